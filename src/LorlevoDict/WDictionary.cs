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
        private int[] Start;
        private int[] Length;
        bool IsCaseSesible;

        private Stream assetstream;

        public WDictionary()
        {

        }

        /// <summary>
        /// Returns null for input with no letters or for no match; otherwise every consecutive
        /// entry whose lowercased word equals the letters-only input.
        /// </summary>
        public List<DicContent> Translate(string instringx, bool macronflag)
        {
            var instring = parseInstring(instringx);
            if (instring.Length == 0) return null;

            // Only 'a'..'z' survive parseInstring, so instring[0] - 'a' is always 0..25 and
            // indexes the 26-slot Start/Length tables.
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

            // Matches are contiguous within a letter block, so counting stops at the first
            // non-matching entry after the first hit.
            for (var k = i + 1; k < length; k++)
            {
                if (PrimaryWords[k + start].ToLower() != instring) break;
                ++hitCount;
            }
            var DictContent = new List<DicContent>();
            for (var j = 0; j < hitCount; j++)
            {
                DicContent dc;
                if (macronflag && (PwordMacron[i + start + j].Length > 0))
                {
                    dc = new DicContent(PwordMacron[i + start + j], Notes[i + start + j], Meanings[i + start + j], Parts[i + start + j]);
                }
                else
                {
                    // The plain spelling is used when no macron form exists or macrons are off;
                    // its meanings gain a leading ">".
                    dc = new DicContent(PrimaryWords[i + start + j], Notes[i + start + j], ">" + Meanings[i + start + j], Parts[i + start + j]);
                }

                DictContent.Add(dc);
            }

            return DictContent;
        }
        /// <summary>
        /// Drops every character that is not an ASCII letter and lowercases the rest, e.g. "Amo!"
        /// becomes "amo".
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

            var linestemp = content.Split('\n');
            char letterPrev = 'a';//初期化 
            var head = 0;
            var line = 1;
            Start[0] = 0;
            // The empty piece after a trailing newline is skipped as a blank line.
            for (var i = 0; i < linestemp.Length; i++)
            {
                string stmp = linestemp[i].Trim();
                if (stmp.Length == 0 || stmp[0] == '/') continue;

                string[] tmp = stmp.Split(new char[] { '#' });
                if (tmp.Length != 6)
                {
                    PrimaryWords = null;
                    return false;
                }

                // Only lines whose first field is empty become entries.
                if (tmp[0] != "") continue;
                var pwTmp = tmp[5];
                if (pwTmp.Length > 0)
                {
                    string[] pmTmp = pwTmp.Split(' ');
                    PwordMacron.Add(pmTmp[0]);
                }
                else
                {
                    PwordMacron.Add("");
                }

                PrimaryWords.Add(tmp[1]);
                Notes.Add(tmp[2]);
                Meanings.Add(tmp[3]);
                Parts.Add(tmp[4]);

                var w = (tmp[2].Split(' '));

                // A four-word note with "ADV" third adds two extra entries, comparative and
                // superlative, whose meaning is the base word.
                if ((w.Length == 4) && (w[2] == "ADV"))
                {
                    PrimaryWords.Add((w[0].Trim(',')));
                    PwordMacron.Add("");
                    Notes.Add(" ADV COMP");
                    Meanings.Add(tmp[1]);
                    Parts.Add("3");//$SUPP Adverbに略称でのアクセスを禁止しているので適当な符号を付与しておく

                    PrimaryWords.Add((w[1].Trim(',')));
                    PwordMacron.Add("");
                    Notes.Add(" ADV SUPER");
                    Meanings.Add(tmp[1]);
                    Parts.Add("3");
                    // The base entry and its two added forms all count toward the current letter
                    // block without opening a new one.
                    head += 3;
                    line += 3;
                }
                else
                {
                    char letter = tmp[1][0];
                    if (letter < 'a') letter = (char)(letter + ('a' - 'A'));

                    // Assumes entries are grouped by first letter in ascending order; a new letter
                    // closes the previous letter's count, e.g. seven 'a' lines then 'b' gives
                    // Length[0] = 7.
                    if (letter != letterPrev)
                    {
                        var letNum = letter - 'a';
                        Start[letNum] = head;
                        Length[letterPrev - 'a'] = line;
                        line = 1;
                        head++;
                        letterPrev = letter;
                    }
                    else
                    {
                        head++;
                        line++;
                    }
                }
            }
            // The last block's count is stored under its own letter, since no later letter closes it.
            Length[letterPrev - 'a'] = line;
            return true;
        }
    }
}
