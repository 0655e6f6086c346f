/*
 * Drives Form3 as a user would: each test builds and shows a new form, types into textBox1, clicks
 * button1 and selects list lines. Controls are found by their designer names. The assembly
 * attribute turns off parallel runs across the whole test assembly, so no two tests run at the
 * same time.
 */
using System.Linq;
using System.Windows.Forms;
using LatinReader;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LatinReader.Tests
{
    public class Form3Tests
    {
        /// <summary>
        /// Searches nested controls too; Single fails if the name is missing or repeated.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Returns the form after the click has run, and callers dispose it with using.
        /// </summary>
        private static Form3 Search(string word)
        {
            Form3 form = new Form3();
            form.Show();
            Find<TextBox>(form, "textBox1").Text = word;
            Find<Button>(form, "button1").PerformClick();
            return form;
        }

        private static string[] Lines(Form3 form)
        {
            return Find<ListBox>(form, "listBox1").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        [Fact]
        public void InflectedFormListsItsEntryAndLabel()
        {
            using (Form3 form = Search("amavit"))
            {
                string line = Lines(form).Single();
                Assert.StartsWith("amō  amo, amare, amavi, amatus", line);
                Assert.EndsWith("( 3 Single Praeteritum perfectum ACTIVE Indicativus )", line);
                Assert.Same(Find<Button>(form, "button1"), form.AcceptButton);
            }
        }

        /// <summary>
        /// amavit's verb grid has 21 rows ending with PPL. regem's noun grid has 7 rows with column
        /// 1 headed Plural and a last row of Locativus. meliorem and amantem use the adjective
        /// headers: 6 rows ending with Vocativus.
        /// </summary>
        [Theory]
        [InlineData("amavit", "2 Single", "Imperfectum ACTIVE Indicativus", 21, "PPL", "amābis")]
        [InlineData("regem", "Plural", "Accusativus", 7, "Locativus", "rēgum")]
        [InlineData("meliorem", "F Single", "Accusativus", 6, "Vocativus", "meliōris")]
        [InlineData("amantem", "F Single", "Accusativus", 6, "Vocativus", "amantis")]
        public void ChosenLineShowsItsTableWithHeaders(string word, string column1, string row1, int rows, string lastRow, string row2column1)
        {
            using (Form3 form = Search(word))
            {
                Find<ListBox>(form, "listBox1").SelectedIndex = 0;
                DataGridView grid = Find<DataGridView>(form, "dataGridView1");
                Assert.True(grid.ReadOnly);
                Assert.Equal(column1, grid.Columns[1].HeaderText);
                Assert.Equal(rows, grid.Rows.Count);
                Assert.Equal(row1, grid.Rows[1].HeaderCell.Value);
                Assert.Equal(lastRow, grid.Rows[rows - 1].HeaderCell.Value);
                Assert.Equal(row2column1, grid.Rows[2].Cells[1].Value);
            }
        }

        /// <summary>
        /// An empty box, letters and digits all give the single "Not Found" line, and selecting
        /// that line leaves the grid without columns.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("xyz")]
        [InlineData("123")]
        public void EmptyBoxOrUnknownWordShowsNotFound(string word)
        {
            using (Form3 form = Search(word))
            {
                Assert.Equal(new[] { "Not Found" }, Lines(form));
                Find<ListBox>(form, "listBox1").SelectedIndex = 0;
                Assert.Empty(Find<DataGridView>(form, "dataGridView1").Columns);
            }
        }

        [Fact]
        public void LineWithoutATableLeavesTheGridEmpty()
        {
            // Selecting amo's line first fills the grid, so the later empty checks show that the
            // new search cleared it and that saepe's line adds nothing.
            using (Form3 form = Search("amo"))
            {
                Find<ListBox>(form, "listBox1").SelectedIndex = 0;
                Find<TextBox>(form, "textBox1").Text = "saepe";
                Find<Button>(form, "button1").PerformClick();
                Assert.Empty(Find<DataGridView>(form, "dataGridView1").Columns);
                Find<ListBox>(form, "listBox1").SelectedIndex = 0;
                Assert.Empty(Find<DataGridView>(form, "dataGridView1").Columns);
            }
        }
    }
}
