/*
 * Feeds small inline texts to three loaders, WDictionary, StemList and INFLCTS, and checks lookups
 * on what they loaded.
 */
using LatDic;
using LorlevoDict;
using Miscs;
using Xunit;

namespace LatinReader.Tests
{
    public class LoaderTests
    {
        [Fact]
        public void DictionaryFindsWordsAfterALetterGapAndALastLetterBeforeZ()
        {
            WDictionary w = new WDictionary();
            // Dictionary lines hold six '#'-separated fields, with the headword last. The input
            // also holds a "/ comment" line. vim is not found although vīs is, because Translate
            // needs the stored spelling.
            Assert.True(w.INITX("/ comment\n#amo#amo#love#V11 X,am#amō\n#vis#vis#force#N31 F,vis#vīs\n"));
            Assert.Equal("amō", w.Translate("amo", true)[0].WORD);
            Assert.Equal("vīs", w.Translate("vis", true)[0].WORD);
            Assert.Null(w.Translate("vim", true));
        }

        [Fact]
        public void DictionaryLineWithoutSixFieldsFails()
        {
            // A line with only four fields makes INITX return false.
            Assert.False(new WDictionary().INITX("#amo#amo#love#V11\n"));
        }

        [Fact]
        public void StemListFindsStemsAfterALetterGapAndSwapsPrepAndAdvColumns()
        {
            StemList s = new StemList();
            s.Initx("am\tV11\t0\tX,,\nin\tPREP\tACC\t0\nsaep\tADV\tPOS\t1\nvol\tV62\t1\tX,,\n");
            Assert.Equal("V11", s.getMatch("am", false)[0].Group);
            Assert.Equal("V62", s.getMatch("vol", false)[0].Group);
            // For PREP and ADV lines, Key comes from the fourth tab column and Additional from the
            // third, the reverse of the order in the text.
            STEMListData prep = s.getMatch("in", false)[0];
            Assert.Equal(0, prep.Key);
            Assert.Equal("ACC", prep.Additional);
            STEMListData adv = s.getMatch("saep", false)[0];
            Assert.Equal(1, adv.Key);
            Assert.Equal("POS", adv.Additional);
        }

        [Fact]
        public void CaseSensitiveMatchSkipsTheNextStemInOtherCase()
        {
            StemList s = new StemList();
            s.Initx("ros\tN11\t0\tX,F,\nRos\tN31\t0\tX,F,\n");
            // A case-sensitive match on "ros" returns only the lowercase stem, not "Ros".
            Assert.Single(s.getMatch("ros", true));
        }

        [Fact]
        public void RepeatedTableNameAppendsRows()
        {
            INFLCTS t = new INFLCTS();
            t.initxTable("/ comment\n#T\n1 a\n#U\n1 b\n#T\n1 c\n");
            // Both "#T" blocks feed one table, so getADJTable puts the stem "st" before endings a
            // and c and skips U's b.
            Assert.Equal(new[] { "sta", "stc" }, t.getADJTable(new DicContent("st", "", "", "T X,st"))[0]);
        }
    }
}
