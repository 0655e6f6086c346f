/*
 * Runs Form3 in the Windows Forms message loop with visual styles enabled; any exception escaping
 * that loop is shown by its message only, then Main returns.
 */
using System;
using System.Windows.Forms;

namespace LatinReader
{
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                Application.Run(new Form3());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
