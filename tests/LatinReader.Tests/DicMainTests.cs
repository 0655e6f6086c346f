/*
 * Checks DicMain against its loaded dictionary data: search2 turns a typed word into entries with
 * a headword, notes, a label in attr and sometimes attrNum, and createTable2 builds an entry's
 * table indexed [column][row]. One DicMain is initialised once and shared by every test, and the
 * tests only read search results from it. The helpers pick one entry, failing on zero or several,
 * check its label and compare one table cell.
 */
using System.Linq;
using LatinReader;
using Miscs;
using Xunit;

namespace LatinReader.Tests
{
    public class DicMainTests
    {
        /// <summary>
        /// Init runs when the static field is initialised, so a false INITX makes the type
        /// initializer throw and every test in the class fails.
        /// </summary>
        private static readonly DicMain dic = Init();

        private static DicMain Init()
        {
            DicMain d = new DicMain();
            Assert.True(d.INITX());
            return d;
        }

        /// <summary>
        /// Picks the one entry whose headword matches, for words that return several entries;
        /// Single throws if none or more than one match.
        /// </summary>
        private static ExdicContent Entry(string word, string headword)
        {
            return dic.search2(word).Single(e => e.dic.WORD == headword);
        }

        /// <summary>
        /// Requires the search to return exactly one entry in total, then checks its headword and
        /// label.
        /// </summary>
        private static ExdicContent AssertLine(string word, string headword, string attr)
        {
            ExdicContent e = dic.search2(word).Single();
            Assert.Equal(headword, e.dic.WORD);
            Assert.Equal(attr, e.attr);
            return e;
        }

        private static void AssertCell(ExdicContent e, int column, int row, string cell)
        {
            Assert.Equal(cell, dic.createTable2(e)[column][row]);
        }

        /// <summary>
        /// cell00 is table[0][0]. For a participle such as amantem it is the participle's own form
        /// amāns, while the entry's headword stays amō.
        /// </summary>
        [Theory]
        [InlineData("amavit", "( 3 Single Praeteritum perfectum ACTIVE Indicativus )", "amō")]
        [InlineData("amari", "PASSIVE Infinitivus", "amō")]
        [InlineData("amantem", "PraesensPPL(M Single Accusativus), (F Single Accusativus)", "amāns")]
        [InlineData("amatus", "Praeteritum perfectumPPL ( PASSIVE )(M Single Nominativus)", "amātus")]
        public void VerbLabelsAndParticipleTables(string word, string attr, string cell00)
        {
            AssertCell(AssertLine(word, "amō", attr), 0, 0, cell00);
        }

        [Fact]
        public void DeponentKeepsPassiveCellsAndShowsThemAsActive()
        {
            // The deponent's forms keep the PASSIVE label, and cell [2][6] of its table is "-".
            // The bare stem "hortat" is not a word, so search2 returns null.
            ExdicContent e = AssertLine("hortatur", "hortor", "( 3 Single Praesens PASSIVE Indicativus )");
            AssertCell(e, 2, 0, "hortātur");
            AssertCell(e, 2, 6, "-");
            Assert.Null(dic.search2("hortat"));
        }

        /// <summary>
        /// A fio form yields two entries joined by "|", fīo first and then făcĭo read as passive.
        /// facit gives only the făcĭo line.
        /// </summary>
        [Theory]
        [InlineData("fit", "fīo ( 3 Single Praesens ACTIVE Indicativus )|făcĭo ( 3 Single Praesens PASSIVE Indicativus )")]
        [InlineData("fiat", "fīo ( 3 Single Praesens ACTIVE Subiunctivus )|făcĭo ( 3 Single Praesens PASSIVE Subiunctivus )")]
        [InlineData("fieri", "fīo Infinitivus|făcĭo PASSIVE Infinitivus")]
        [InlineData("facit", "făcĭo ( 3 Single Praesens ACTIVE Indicativus )")]
        public void FioFormsAreAlsoThePassiveOfFacio(string word, string lines)
        {
            Assert.Equal(lines, string.Join("|", dic.search2(word).Select(e => e.dic.WORD + " " + e.attr)));
        }

        [Fact]
        public void FacioAndFioTables()
        {
            // făcĭo's table holds fit at [2][6] and fierem at [0][14], and fīo's table holds
            // factus at [1][3].
            AssertCell(Entry("fit", "făcĭo"), 2, 6, "fit");
            AssertCell(Entry("fit", "fīo"), 1, 3, "factus");
            AssertCell(Entry("fierem", "făcĭo"), 0, 14, "fierem");
        }

        /// <summary>
        /// In Romae's table, cell [1][0] is the empty string even though the entry lists five case
        /// readings.
        /// </summary>
        [Theory]
        [InlineData("est", "sum", "( 3 Single Praesens ACTIVE Indicativus )", 2, 0, "est")]
        [InlineData("meminit", "mĕmĭni", "( 3 Single Praeteritum perfectum ACTIVE Indicativus )", 1, 15, "memento")]
        [InlineData("volumus", "vŏlo", "( 1 Plural Praesens ACTIVE Indicativus )", 1, 0, "vīs")]
        [InlineData("malo", "mālo", "( 1 Single Praesens ACTIVE Indicativus )", 1, 0, "māvis")]
        [InlineData("nolle", "nōlo", "Infinitivus", 1, 0, "nōn vis")]
        [InlineData("rosam", "rosa", "(Single Accusativus)", 1, 2, "rosārum")]
        [InlineData("Romae", "Rōma", "(Plural Nominativus), (Single Genetivus), (Single Dativus), (Plural Vocativus), (Single Locativus)", 1, 0, "")]
        [InlineData("domini", "dominus", "(Plural Nominativus), (Single Genetivus), (Plural Vocativus), (Single Locativus)", 0, 4, "dominō")]
        [InlineData("regem", "rēx", "(Single Accusativus)", 0, 0, "rēx")]
        [InlineData("bovem", "bōs", "(Single Accusativus)", 1, 2, "boum")]
        [InlineData("vim", "vīs", "(Single Accusativus)", 1, 0, "vīrēs")]
        [InlineData("ossa", "os", "(Plural Nominativus), (Plural Accusativus), (Plural Vocativus)", 1, 2, "ossium")]
        public void IrregularVerbsAndNouns(string word, string headword, string attr, int column, int row, string cell)
        {
            AssertCell(AssertLine(word, headword, attr), column, row, cell);
        }

        /// <summary>
        /// Comparative and superlative entries keep the headword bonus, add "comparative" or
        /// "superlative" to NOTES and carry attrNum "200" or "100". The positive form has an empty
        /// attrNum, and its NOTES end in a space.
        /// </summary>
        [Theory]
        [InlineData("meliorem", "bonus, bona, bonum comparative", "200", "(M Single Accusativus), (F Single Accusativus)", "melior")]
        [InlineData("optimum", "bonus, bona, bonum superlative", "100", "(N Single Nominativus), (M Single Accusativus), (N Single Accusativus), (N Single Vocativus)", "optimus")]
        [InlineData("bonus", "bonus, bona, bonum ", "", "(M Single Nominativus)", "bonus")]
        public void Comparison(string word, string notes, string attrNum, string attr, string cell00)
        {
            ExdicContent e = AssertLine(word, "bonus", attr);
            Assert.Equal(notes, e.dic.NOTES);
            Assert.Equal(attrNum, e.attrNum);
            AssertCell(e, 0, 0, cell00);
        }

        [Theory]
        [InlineData("unum", "ūnus", "unus, una, unum 1", 2, 0, "ūnum")]
        [InlineData("primus", "primus", "ordinal 1", 0, 0, "primus")]
        [InlineData("singuli", "singuli", "distributive 1", 3, 0, "singulī")]
        public void Numerals(string word, string headword, string text, int column, int row, string cell)
        {
            ExdicContent e = dic.search2(word).Single();
            Assert.Equal(headword, e.dic.WORD);
            // For attrNum "1" the expected text is in NOTES, for the other numerals it is in
            // MEANINGS, as with "ordinal 1" for primus.
            Assert.Equal(text, e.attrNum == "1" ? e.dic.NOTES : e.dic.MEANINGS);
            AssertCell(e, column, row, cell);
        }

        [Theory]
        [InlineData("cui", "quī", "qui, quae, quod REL", "(M Single Dativus), (F Single Dativus), (N Single Dativus)", "qui")]
        [InlineData("cuique", "quisque", "quisque, quaeque, quodque  INDEF", "(M Single Dativus), (F Single Dativus), (N Single Dativus)", "quisque")]
        [InlineData("quisque", "quisque", "quisque, quaeque, quodque  INDEF", "(M Single Nominativus)", "quisque")]
        public void PronounsAndTheEnclitic(string word, string headword, string notes, string attr, string cell00)
        {
            ExdicContent e = AssertLine(word, headword, attr);
            Assert.Equal(notes, e.dic.NOTES);
            AssertCell(e, 0, 0, cell00);
        }

        /// <summary>
        /// The -que enclitic is added to every cell: the table for quisque holds quīque at [3][0]
        /// and cuique at [0][3].
        /// </summary>
        [Fact]
        public void QuisqueTableAddsTheEncliticToEveryCell()
        {
            ExdicContent e = Entry("quisque", "quisque");
            AssertCell(e, 3, 0, "quīque");
            AssertCell(e, 0, 3, "cuique");
        }

        /// <summary>
        /// Each of these words is its own headword with an empty label, and createTable2 returns
        /// null for it. saepius has PARTS "3".
        /// </summary>
        [Theory]
        [InlineData("saepe", "ADV")]
        [InlineData("saepius", "3")]
        [InlineData("in", "PREP")]
        [InlineData("et", "CONJ")]
        [InlineData("heu", "INTERJ")]
        public void WordsWithoutATable(string word, string parts)
        {
            ExdicContent e = AssertLine(word, word, "");
            Assert.Equal(parts, e.dic.PARTS);
            Assert.Null(dic.createTable2(e));
        }

        [Fact]
        public void MacronsAndPunctuationAreReadAsTheFirstPlainWord()
        {
            // Leading spaces, the macron, the comma and the second word are dropped, so only amo
            // is looked up.
            AssertLine("  amō, amas", "amō", "( 1 Single Praesens ACTIVE Indicativus )");
        }
    }
}
