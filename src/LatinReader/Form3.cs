/*
 * Runs a word lookup in one window: button1, which is also the AcceptButton so Enter triggers it,
 * sends the text box to DicMain.search2 and lists one line per returned entry, and choosing a list
 * line asks createTable2 for that entry's table and fills the read-only grid. The two handlers
 * share answers, whose indices match the list lines one to one until the next search replaces it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LatinReader.Properties;

namespace LatinReader
{
    /// <summary>
    /// Main window: a word goes in the box, its entries fill the list, and the entry chosen in the
    /// list shows its inflection table in the grid.
    /// </summary>
    public partial class Form3 : Form
    {
        private DicMain dicMain;
        private List<Miscs.ExdicContent> answers;

        public Form3()
        {
            InitializeComponent();
            dicMain = new DicMain();
            // A false result from INITX only shows a message; the form still opens.
            if (!dicMain.INITX())
                MessageBox.Show(Res.initError);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Clearing the grid's columns here keeps a table from the previous search from staying
            // on screen next to the new list.
            listBox1.Items.Clear();
            dataGridView1.Columns.Clear();
            answers = dicMain.search2(textBox1.Text);
            // On no match, answers stays null, so selecting the "not found" line is ignored by the
            // guard in listBox1_SelectedIndexChanged.
            if (answers == null)
            {
                listBox1.Items.Add(Res.notfound);
                return;
            }
            foreach (Miscs.ExdicContent exd in answers)
                listBox1.Items.Add(exd.dic.WORD + "  " + exd.dic.NOTES + "  " + exd.dic.MEANINGS + "  " + exd.attr);
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            dataGridView1.Columns.Clear();
            int n = listBox1.SelectedIndex;
            if (answers == null || n < 0 || n >= answers.Count) return;
            Miscs.ExdicContent exd = answers[n];
            // Entries without PARTS get no table, and createTable2 can also return null, for
            // example for adverbs, prepositions and conjunctions.
            if (string.IsNullOrEmpty(exd.dic.PARTS)) return;
            string[][] table = dicMain.createTable2(exd);
            if (table == null) return;

            string[] columns = dicMain.indextableX;
            string[] rows = dicMain.indextableY;
            // Participle entries, whose attrNum starts with "PPL", keep the default headers. Other
            // verbs get verb headers, with INF and PPL as the two labels after vindexY1. amavit's
            // grid therefore has 21 rows, and the last one is PPL.
            if (exd.dic.PARTS[0] == 'V' && !exd.attrNum.StartsWith("PPL"))
            {
                columns = dicMain.vindexX;
                rows = new string[dicMain.vindexY1.Length + 2];
                dicMain.vindexY1.CopyTo(rows, 0);
                rows[19] = Res.INF;
                rows[20] = Res.PPL;
            }
            else if (exd.dic.PARTS[0] == 'N' && !exd.dic.PARTS.StartsWith("NUM"))
            {
                // Plain nouns get two columns, Single and Plural. Numerals, whose PARTS starts
                // with "NUM", keep the default headers.
                columns = new string[] { Res.Single, Res.Plural };
            }

            // The table is table[column][row].
            for (int c = 0; c < table.Length; c++)
                dataGridView1.Columns.Add("c" + c, c < columns.Length ? columns[c] : "");
            // The row count comes from table[0]: a shorter column gets null cells, columns without
            // a header name get an empty header, and rows past the label list get no row header.
            for (int r = 0; r < table[0].Length; r++)
            {
                object[] cells = new object[table.Length];
                for (int c = 0; c < table.Length; c++)
                    cells[c] = r < table[c].Length ? table[c][r] : null;
                int i = dataGridView1.Rows.Add(cells);
                if (r < rows.Length)
                    dataGridView1.Rows[i].HeaderCell.Value = rows[r];
            }
        }
    }
}
