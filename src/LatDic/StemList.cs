/*
 * Loads a tab-separated stem table and looks stems up in it. Initx must run first: it fills four
 * parallel lists in file order and records, for each first letter a–z, where that letter's run
 * starts and how long it is. getMatch scans only the run for the query's first letter and returns
 * the block of adjacent equal stems. Rows must therefore be grouped by first letter, with
 * identical stems next to each other.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace LatDic {
    public class StemList {
        List<string> Stems;		//語幹
        List<short> Keys;		//キー
        List<string> Group;		//語群
        List<string> Info;		//語情報

        int[] Start;			//その文字で始まる開始位置
        int[] Length;			//その文字で始まる語幹の長さ
        Stream infile;

        public StemList(Stream stream) {
            infile = stream;
        }
        public StemList() { }
        public void Initx(string stemcontent) {
            Stems = new List<string>();
            Keys = new List<short>();
            Group = new List<string>();
            Info = new List<string>();
            Start = new int[26];
            Length = new int[26];

            string[] lines = stemcontent.Split('\n');
            char c = 'a';
            int l = 1;
            int nl = 0;
            Start[0] = 0;

            short key;
            // The empty piece after a trailing newline has fewer than four fields and is skipped.
            for (int i = 0; i < lines.Length; i++) {
                string[] fields = lines[i].TrimEnd().Split('\t');

                if (fields.Length >= 4 && fields[0][0] != '/') {
                    Stems.Add(fields[0]);
                    Group.Add(fields[1]);
                    // PREP and ADV rows take the key from the fourth column and the info from the
                    // third. A key that is not a 16-bit integer throws ArgumentException.
                    if (fields[1] == "PREP" || fields[1] == "ADV") {
                        if (!Int16.TryParse(fields[3], out key))
                            throw new ArgumentException();
                        Keys.Add(key);
                        Info.Add(fields[2]);
                    } else {
                        if (!Int16.TryParse(fields[2], out key))
                            throw new ArgumentException();
                        Keys.Add(key);
                        Info.Add(fields[3]);
                    }
                    char n=fields[0][0];
                    // Characters below 'a' are shifted to lowercase, so 'B' (66) becomes 'b' (98)
                    // and both cases share one letter slot.
                    if (n < 'a') n = (char)( n + 'a' - 'A');
                    // A new first letter closes the previous letter's run length and starts the
                    // new letter's run at the current entry index nl.
                    if (n != c) {
                        int m = n - 'a';
                        Start[m] = nl;
                        Length[c - 'a'] = l;
                        l = 1;
                        nl++;
                        c = n;
                    } else {
                        nl++; l++;
                    }
                }
            }
            Length[c - 'a'] = l;
        }
        public List<Miscs.STEMListData> getMatch(string instem, bool casesensitive) {
            List<Miscs.STEMListData> arr = new List<Miscs.STEMListData>();
            // Only strings whose first character is below 'a' are lowered. The index key is always
            // lowercase, while case-sensitive matching keeps the query unchanged.
            if (!casesensitive && instem[0] < 'a') instem = instem.ToLower();
            string key = instem;
            if (instem[0] < 'a') key = instem.ToLower();

            int fc = key[0] - 'a';
            int nstart = Start[fc];
            int nlength = Length[fc];
            bool ismatch = false;
            for (int i = 0; i < nlength; i++) {
                string s = Stems[i + nstart];
                if (!casesensitive && s[0] < 'a') s = s.ToLower();
                if (instem == s) {
                    ismatch = true;
                    arr.Add(new Miscs.STEMListData(Group[i + nstart], Keys[i + nstart], Info[i + nstart]));
                    // A V61 entry with key 2 is reported twice, the second time with key 3.
                    if (Group[i + nstart] == "V61" && Keys[i + nstart] == 2)
                        arr.Add(new Miscs.STEMListData(Group[i + nstart], 3, Info[i + nstart]));
                }
                if (ismatch) {
                    for (i++; i < nlength; i++) {
                        s = Stems[i + nstart];
                        if (!casesensitive && s[0] < 'a') s = s.ToLower();
                        // Matches come from one contiguous block only, and the first differing
                        // stem ends the search.
                        if (instem != s) return arr;
                        arr.Add(new Miscs.STEMListData(Group[i + nstart], Keys[i + nstart], Info[i + nstart]));
                        if (Group[i + nstart] == "V61" && Keys[i + nstart] == 2)
                            arr.Add(new Miscs.STEMListData(Group[i + nstart], 3, Info[i + nstart]));
                    }
                    if (arr.Count > 0) return arr;
                }
            }
            // When nothing matches, the method returns null rather than an empty list.
            return null;
        }
    }
}
