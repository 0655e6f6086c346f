/*
 * Loads a '#'-delimited word list into parallel lists and looks words up in it. INITX fills the
 * lists row by row, so one index across all of them is one entry, and records for each first
 * letter where its block of rows starts and how many rows it holds. Translate reduces the query to
 * lowercase ASCII letters, scans only the block for its first letter, and returns the adjacent
 * rows whose headword matches case-insensitively as DicContent objects. INITX must succeed before
 * Translate, since the block tables exist only after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Linq;
using Miscs;

namespace LorlevoDict
{
    public class WDictionary
    {
        private List<string> PrimaryWords;
        private List<string> PwordMacron;
        private List<string> Notes;
        private List<string> Meanings;
        private List<string> Parts;
        /// <summary>
        /// Indexed by letter minus 'a' (0 for a, 25 for z): the first row and the row count of that
        /// letter's block.
        /// </summary>
        private int[] Start;
        private int[] Length;
        bool IsCaseSensitive;

        private Stream assetstream;

        public WDictionary()
        {

        }

        public List<DicContent> Translate(string instringx, bool macronflag)
        {
            var instring = parseInstring(instringx);
            // Input with no ASCII letters yields null rather than an empty list.
            if (instring.Length == 0) return null;

            var start = Start[instring[0] - 'a'];
            var length = Length[instring[0] - 'a'];
            var hitCount = 0;
            var i = 0;
            bool isHit = false;
            for (; i < length; i++)
            {
                if (PrimaryWords[i + start].ToLower() == instring)
                {
                    isHit = true;
                    hitCount++;
                    break;
                }
            }
            if (isHit == false)
            {
                return null;
            }

            // Matching headwords must be adjacent: counting stops at the first row that differs,
            // so an equal headword further down the block is not returned.
            for (var k = i + 1; k < length; k++)
            {
                if (PrimaryWords[k + start].ToLower() != instring) break;
                ++hitCount;
            }
            var DictContent = new List<DicContent>();
            for (var j = 0; j < hitCount; j++)
            {
                DicContent dc;
                // With macronflag set and a stored macron form, that form is shown; otherwise the
                // plain headword is shown and '>' is prefixed to the meanings, so "love" becomes
                // ">love".
                if (macronflag && (PwordMacron[i + start + j].Length > 0))
                {
                    dc = new DicContent(PwordMacron[i + start + j], Notes[i + start + j], Meanings[i + start + j], Parts[i + start + j]);
                }
                else
                {
                    dc = new DicContent(PrimaryWords[i + start + j], Notes[i + start + j], ">" + Meanings[i + start + j], Parts[i + start + j]);
                }

                DictContent.Add(dc);
            }

            return DictContent;
        }
        /// <summary>
        /// Keeps only ASCII letters, lowercased through alpha; every other character, including
        /// accented or macron letters, is dropped, so "Amo," becomes "amo".
        /// </summary>
        private string parseInstring(string inx)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var c in inx)
            {
                var d = alpha(c);
                if (d != '\0') sb.Append(d);
            }
            return sb.ToString();
        }

        /// <summary>
        /// convert instring to code
        /// </summary>
        /// <param name="c">chara</param>
        /// <returns>if alphabet return lower, else return '\0'
        /// </returns>
        private char alpha(char c)
        {
            if (c >= 'a' && c <= 'z') return c;
            if (c >= 'A' && c <= 'Z') return (char)(c + ('a' - 'A'));
            return '\0';
        }
        /// <summary>
        /// Initialize Dictionary
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public bool INITX(string content)
        {
            PrimaryWords = new List<string>();
            PwordMacron = new List<string>();
            Notes = new List<string>();
            Meanings = new List<string>();
            Parts = new List<string>();
            Start = new int[26];
            Length = new int[26];

            var lines = content.Split('\n');
            // The first block is taken to be 'a' starting at row 0; other letters get their Start
            // only when a row with that letter first appears.
            char letterPrev = 'a';//初期化 
            var head = 0;
            var count = 1;
            Start[0] = 0;
            // The empty piece after a trailing newline is skipped as a blank line.
            for (var i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line[0] == '/') continue;

                string[] fields = line.Split(new char[] { '#' });
                // Any line without exactly six '#' fields aborts loading: PrimaryWords is set to
                // null and false is returned, leaving the rows already added in the other lists.
                if (fields.Length != 6)
                {
                    PrimaryWords = null;
                    return false;
                }

                // Only lines that begin with '#' (empty first field) become entries.
                if (fields[0] != "") continue;
                var macronField = fields[5];
                if (macronField.Length > 0)
                {
                    // Only the first space-separated word of the macron field is kept.
                    string[] macronWords = macronField.Split(' ');
                    PwordMacron.Add(macronWords[0]);
                }
                else
                {
                    PwordMacron.Add("");
                }

                PrimaryWords.Add(fields[1]);
                Notes.Add(fields[2]);
                Meanings.Add(fields[3]);
                Parts.Add(fields[4]);

                var noteWords = fields[2].Split(' ');

                // Notes of exactly four words with "ADV" third, e.g. "w1, w2, ADV x", add rows
                // "w1" and "w2" (commas trimmed) tagged COMP and SUPER, whose meaning is the
                // headword; the three rows advance head and count without the first-letter check.
                if ((noteWords.Length == 4) && (noteWords[2] == "ADV"))
                {
                    PrimaryWords.Add(noteWords[0].Trim(','));
                    PwordMacron.Add("");
                    Notes.Add(" ADV COMP");
                    Meanings.Add(fields[1]);
                    Parts.Add("3");//$SUPP Adverbに略称でのアクセスを禁止しているので適当な符号を付与しておく

                    PrimaryWords.Add(noteWords[1].Trim(','));
                    PwordMacron.Add("");
                    Notes.Add(" ADV SUPER");
                    Meanings.Add(fields[1]);
                    Parts.Add("3");
                    head += 3;
                    count += 3;
                }
                else
                {
                    char letter = fields[1][0];
                    // ASCII capitals are folded by adding the 'a'-'A' offset.
                    if (letter < 'a') letter = (char)(letter + ('a' - 'A'));

                    // On a letter change the finished block's count is stored under the previous
                    // letter and the new block starts at head; a letter seen again later
                    // overwrites its Start, so rows must arrive grouped by first letter.
                    if (letter != letterPrev)
                    {
                        var letNum = letter - 'a';
                        Start[letNum] = head;
                        Length[letterPrev - 'a'] = count;
                        count = 1;
                        head++;
                        letterPrev = letter;
                    }
                    else
                    {
                        head++;
                        count++;
                    }
                }
            }
            // The last block's count is stored under its own letter, since no later letter closes it.
            Length[letterPrev - 'a'] = count;
            return true;
        }
    }
}
