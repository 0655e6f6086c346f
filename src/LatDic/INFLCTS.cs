/*
 * Holds inflection templates parsed from a text blob and uses them in two directions: it builds
 * form tables for dictionary entries, and it matches a split input word against the templates.
 * initxTable must run first. It fills tablemaster with one list of raw lines per '#'-named table,
 * and tablemapping with name-to-index pairs; every other method reads these. The get*Table methods
 * pick a table name from an entry's PARTS, build stem keys with setupKeys, expand cells through
 * tableCreation2 or ppltableCreation, and then patch irregular words. FindMatch3 picks a table
 * name for a stem record and calls tmatch, which compares the ending with macron-stripped cells
 * and records the column and row of each hit.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace LatDic
{
    public class INFLCTS
    {

        private Stream infile;
        /// <summary>
        /// One entry per named table, each a list of raw template lines in file order. A line's
        /// cells are tab-separated, and each cell is a one-digit stem key, a space and an ending,
        /// with comma-separated variants.
        /// </summary>
        private List<List<string>> tablemaster;
        /// <summary>
        /// Maps a table name (the text after '#') to its index in tablemaster. Every table builder
        /// and tmatch checks it before indexing tablemaster.
        /// </summary>
        public Dictionary<string, int> tablemapping;

        public INFLCTS(Stream fname)
        {
            infile = fname;
        }

        public INFLCTS()
        {

        }

        /** 
         * This function creates table for deponent verbs. It applies special rule for deponent verbs, 
         * so, it doesnt' use the same rule of regular verbs.
         */
        private string[][] exceptionalDEP(string[][] ret)
        {

            // ret is indexed [column][row]: i walks the six columns and j the rows. Rows 6–8 are
            // copied into rows 0–2, and each source cell is then set to "-".
            for (int j = 6; j < 9; j++)
            {
                for (int i = 0; i < 6; i++)
                {
                    ret[i][j - 6] = ret[i][j];
                    ret[i][j] = "-";
                }
            }
            // Rows 13–14 move to rows 9–10 the same way.
            for (int j = 13; j < 15; j++)
            {
                for (int i = 0; i < 6; i++)
                {
                    ret[i][j - 4] = ret[i][j];
                    ret[i][j] = "-";
                }
            }
            // Rows 17–18 move to rows 15–16.
            for (int j = 17; j < 19; j++)
            {
                for (int i = 0; i < 6; i++)
                {
                    ret[i][j - 2] = ret[i][j];
                    ret[i][j] = "-";
                }

            }

            // temp keeps row 20's column-4 cell before it is cleared. The value goes to column 1
            // of that row and is also the filler for the compound rows below.
            String temp = ret[4][20];
            ret[1][20] = ret[4][20];
            ret[4][20] = "-";
            // Rows 3–5 and 11–12 get temp in column 1 and the literal "+ sum" in column 2. Their
            // other columns keep whatever the template produced.
            for (int j = 3; j < 6; j++)
            {
                ret[1][j] = temp;
                ret[2][j] = "+ sum";
            }
            for (int j = 11; j < 13; j++)
            {
                ret[1][j] = temp;
                ret[2][j] = "+ sum";
            }
            // Row 19's column-3 cell moves to column 0, and the source becomes "-".
            ret[0][19] = ret[3][19];
            ret[3][19] = "-";
            return ret;
        }

        /**
       * This function creates table for semi-deponent verbs. It applies special rule for semi-deponent verbs, 
       * so, it doesnt' use the same rule of regular verbs.
       */
        private string[][] exceptionalSEM(string[][] ret)
        {


            // Unlike exceptionalDEP, nothing is moved. Rows 3–8, 11–14 and 17–18 are blanked with
            // "-" in all six columns, and the template's rows 0–2, 9–10 and 15–16 are kept as
            // built.
            for (int j = 3; j < 9; j++)
            {
                for (int i = 0; i < 6; i++)
                {
                    ret[i][j] = "-";
                }
            }
            for (int j = 11; j < 15; j++)
            {
                for (int i = 0; i < 6; i++)
                {
                    ret[i][j] = "-";
                }
            }
            for (int j = 17; j < 19; j++)
            {
                for (int i = 0; i < 6; i++)
                {
                    ret[i][j] = "-";
                }

            }

            // Row 20's column-4 value goes to column 1. Here the cleared cells get "" rather than
            // "-", as do columns 1 and 3 of row 19.
            String temp = ret[4][20];
            ret[1][20] = temp;
            ret[4][20] = "";
            ret[5][20] = "";
            ret[1][19] = "";
            ret[3][19] = "";
            // This runs after the blanking, so in rows 3–5 and 11–12 column 1 (temp) and column 2
            // ("+ sum") are the only cells that are not "-".
            for (int j = 3; j < 6; j++)
            {
                ret[1][j] = temp;
                ret[2][j] = "+ sum";
            }
            for (int j = 11; j < 13; j++)
            {
                ret[1][j] = temp;
                ret[2][j] = "+ sum";
            }
            return ret;
        }

        /**
       * This function creates table for perfect defective verbs. It applies special rule for perfect defective verbs, 
       * so, it doesnt' use the same rule of regular verbs.
       */
        private string[][] exceptionalPERFDEF(string[][] ret)
        {
            // Rows 3–5 move to rows 0–2 and rows 11–12 move to rows 9–10, with each source cell
            // set to "-".
            for (int j = 3; j < 6; j++)
            {
                for (int i = 0; i < 6; i++)
                {
                    ret[i][j - 3] = ret[i][j];
                    ret[i][j] = "-";
                }

            }
            for (int j = 11; j < 13; j++)
            {
                for (int i = 0; i < 6; i++)
                {
                    ret[i][j - 2] = ret[i][j];
                    ret[i][j] = "-";
                }

            }
            // Row 20's column 4 moves to column 1, and row 19's column 1 moves to column 0. The
            // vacated cells become a single space, not "-".
            ret[1][20] = ret[4][20];
            ret[4][20] = " ";
            ret[0][19] = ret[1][19];
            ret[1][19] = " ";
            return ret;
        }

        /**
       * One of the exceptional cases for memini.
       */
        private string[][] exceptionMemini(string[][] ret)
        {
            // getVtable runs this after exceptionalPERFDEF, so the shifted table is in place
            // before columns 1 and 4 of row 15 are overwritten with fixed forms.
            ret[1][15] = "memento";
            ret[4][15] = "mementote";
            return ret;
        }

        /**
       * One of the exceptional cases for absum
       */
        private string[][] exceptionalABSUM(string[][] ret)
        {
            // Only these two cells are replaced; the rest of the template output is kept.
            ret[2][19] = "afore";
            ret[0][20] = "absens";
            return ret;
        }

        /**
 * One of the exceptional cases for facio
 */
        private string[][] exceptionFacio(string[][] ret, string stem)
        {
            // Each inner array holds the six column forms of one row. list supplies rows 6–8 and
            // list2 rows 13–14, and every form is prefixed with stem.
            List<string[]> list = new List<string[]>();
            list.Add(new string[] { "fīo", "fīs", "fit", "fīmus", "fītis", "fīunt" });
            list.Add(new string[] { "fīēbam", "fīēbas", "fīēbat", "fīēbamus", "fīēbātis", "fīēbant" });
            list.Add(new string[] { "fīām", "fīes", "fīēt", "fīēmus", "fīētis", "fīent" });
            List<string[]> list2;

            // j picks the row offset and i the column, matching the [column][row] layout. For
            // example, stem "cale" writes "calefīo" into ret[0][6].
            for (int j = 0; j < 3; j++)
            {
                for (int i = 0; i < 6; i++)
                {
                    ret[i][j + 6] = stem + list[j][i];
                }
            }
            list2 = new List<string[]>();
            list2.Add(new string[] { "fīām", "fīās", "fiat", "fiamus", "fiatis", "fiant" });
            list2.Add(new string[] { "fierem", "fierēs", "fieret", "fierēmus", "fierētis", "fierent" });

            for (int j = 0; j < 2; j++)
            {
                for (int i = 0; i < 6; i++)
                {
                    ret[i][j + 13] = stem + list2[j][i];
                }
            }

            // Only single cells in rows 17–19 are set here; the other cells of those rows keep
            // their template values.
            ret[1][17] = stem + "fī";
            ret[4][17] = stem + "fīte";
            ret[1][18] = stem + "fītō";
            ret[2][18] = stem + "fītō";
            ret[4][18] = stem + "fītōte";
            ret[5][18] = stem + "fīuntō";
            ret[3][19] = stem + "fierī";

            return ret;
        }

        /**
       * One of the exceptional cases for V62
       */
        private string[][] exceptionV62(string[][] ret)
        {
            // The choice rests on the table's first generated cell, ret[0][0], built from the
            // entry's stems, not on dc.WORD. Only columns 1, 2 and 4 of row 0 change, and any
            // other value leaves the table as it is.
            string temp = ret[0][0];
            if (temp == "vŏlo")
            {
                ret[1][0] = "vīs";
                ret[2][0] = "volt,vult";
                ret[4][0] = "vultis,voltis";
            }
            else if (temp == "mālo")
            {
                ret[1][0] = "māvis";
                ret[2][0] = "māvult";
                ret[4][0] = "māvultis";
            }
            else if (temp == "nōlo")
            {
                ret[1][0] = "nōn vis";
                ret[2][0] = "nōn vult";
                ret[4][0] = "nōn vultis";
            }
            return ret;

        }


        /// <summary>
        /// Patches cells of a noun table for three fixed words, matched exactly on dc.WORD, macrons
        /// included. Because the table is [column][row], table[1][…] edits the second column.
        /// getNTable calls this right after tableCreation, so table must not be null.
        /// </summary>
        private void nounException(string[][] table, Miscs.DicContent dc)
        {
            if (dc.WORD == "vīs")
            {
                table[0][1] = "vim";
                table[0][2] = "vīs";
                table[0][3] = "vī";
                table[0][4] = "vī";
                table[1][0] = "vīrēs";
                table[1][1] = "vīrēs";
                table[1][2] = "vīrium";
                table[1][3] = "vīribus";
                table[1][4] = "vīribus";
                table[1][5] = "vīrēs";
            }
            else if (dc.WORD == "bōs")
            {
                table[1][2] = "boum";
                table[1][3] = "bōbus";
                table[1][4] = "bōbus";
            }
            else if (dc.WORD == "os")
            {
                table[1][2] = "ossium";
            }
        }

        /**
         * initializing lorlevos table
         */
        public void initxTable(string tdata)
        {
            // Both collections are rebuilt, so a second call discards every earlier table.
            tablemaster = new List<List<string>>();
            tablemapping = new Dictionary<string, int>();
            int count = 0;
            string[] lines = tdata.Split(new char[] { '\n' });
            int index = 0;
            // The loop stops before the last piece of the split, so text after the final '\n' is
            // not read. TrimEnd also drops a trailing '\r' from CRLF input.
            for (int j = 0; j < lines.Length - 1; j++)
            {
                string line = lines[j].TrimEnd();
                // Blank or one-character lines are kept as empty rows of the current table, so
                // they still count in row numbers. A '#' header must come before the first such
                // line.
                if (line.Length == 0 || line.Length == 1)
                {

                    tablemaster[index].Add("");
                    continue;
                }
                // A '#name' line starts a new table, or resumes appending to the existing table if
                // the name repeats. For example, "#N31 C" names a table "N31 C".
                if (line[0] == '#')
                {
                    string tname = line.Substring(1, line.Length - 1);
                    if (!tablemapping.ContainsKey(tname))
                    {
                        tablemaster.Add(new List<string>());
                        tablemapping.Add(tname, count);
                        index = count++;
                    }
                    else
                    {
                        index = tablemapping[tname];
                    }
                }
                else if (line[0] == '/')
                {
                    // Lines starting with '/' are skipped and do not count as rows.
                    continue;
                }
                else
                {
                    tablemaster[index].Add(line);
                }
            }

        }

        public string[][] getNTable(Miscs.DicContent dc)
        {
            // PARTS is space-separated. The first token is the group; the second is a comma list,
            // and the first letter of its first field is appended to the group. For example, group
            // N31 with a first field starting 'F' gives "N31 F".
            string[] parts = dc.PARTS.Split(new char[] { ' ' });
            string[] parts2 = parts[1].Split(new char[] { ',' });
            string type = parts2[0].Substring(0, 1); //To get Declension Substring.
            string tname = parts[0] + " " + type;
            // Types F, M and X fall back to the shared "<group> C" table only when that exact name
            // is missing.
            if (!tablemapping.ContainsKey(tname))
            {
                if (type == "F" || type == "M" || type == "X")
                {
                    tname = parts[0] + " C";
                }
            }
            // parts2 is reused to hold the stem keys; key index k feeds every cell keyed k.
            parts2 = setupKeys(dc);
            string[][] table = this.tableCreation(tname, parts2);
            nounException(table, dc);
            // A one-column result is widened to two columns, with the second filled with "", so
            // callers can always read column 1. table[0].Length is the row count because tables
            // are [column][row].
            if (table.Length == 1)
            {
                string[][] ret = new string[2][];
                for (int i = 0; i < 2; i++)
                {
                    ret[i] = new string[table[0].Length];
                }
                for (int i = 0; i < table[0].Length; i++)
                {
                    ret[0][i] = table[0][i];
                    ret[1][i] = "";
                }
                return ret;
            }
            else
            {
                // When WORD starts with a character below 'a', such as a capital letter, every
                // cell of the second column is blanked.
                if (dc.WORD[0] < 'a' && table.Length > 1)
                {
                    for (int i = 0; i < table[0].Length; i++)
                    {
                        table[1][i] = "";
                    }
                }
                return table;
            }
        }

        public string[][] getPRONTable(Miscs.DicContent dc)
        {
            string[] parts = dc.PARTS.Split(new char[] { ' ' });
            string tname = parts[0];
            string[] parts2 = setupKeys(dc);
            string clitic = "";
            // PRON21 and PRON22 borrow the PRON11 and PRON12 templates. Together with PRON24–26,
            // they get the word's trailing clitic, which tableCreation2 appends to each generated
            // cell.
            if (tname == "PRON21")
            {
                tname = "PRON11";
                clitic = getEnclitic(dc);
            }
            else if (tname == "PRON22")
            {
                tname = "PRON12";
                clitic = getEnclitic(dc);
            }
            else if (tname == "PRON24" || tname == "PRON25" || tname == "PRON26")
            {
                clitic = getEnclitic(dc);
            }
            string[][] table = this.tableCreation2(tname, parts2, clitic);
            // For these two words, cells [0][0] and [3][0] get "qui" replaced by "quis", so
            // "quique" becomes "quisque".
            if (dc.WORD == "quisque" || dc.WORD == "quispiam")
            {
                table[0][0] = table[0][0].Replace("qui", "quis");
                table[3][0] = table[3][0].Replace("qui", "quis");
            }
            return table;
        }

        private string getEnclitic(Miscs.DicContent dc)
        {
            // Drops the first three letters, or four when the word starts with "quis". For
            // example, "quisque" gives "que" and "quidam" gives "dam". Unlike encliticcommon, no
            // list of suffixes is checked.
            string word = dc.WORD;
            int index = 3;
            if (word.StartsWith("quis"))
            {
                index = 4;
            }
            return word.Substring(index, word.Length - index);
        }

        public string[][] getADJTable(Miscs.DicContent dc)
        {
            string[] parts = dc.PARTS.Split(new char[] { ' ' });
            // The group token is used unchanged as the table name, so a template with exactly that
            // name must exist. Inflection.createTable also routes NUM entries here.
            string tname = parts[0];
            string[] parts2 = setupKeys(dc);
            string[][] table = this.tableCreation(tname, parts2);
            return table;
        }

        public string[][] getVtable(Miscs.DicContent dc)
        {
            // PARTS is split on commas first, then its first field on spaces. The first token is
            // the table name, and an optional second token (such as DEP) selects a special rule.
            var fields = dc.PARTS.Split(new char[] { ',' });
            var decSplit = fields[0].Split(new char[] { ' ' });
            var decl = "";
            if (decSplit.Length > 1)
                decl = decSplit[1];
            string tname = decSplit[0];
            string[] parts2 = setupKeys(dc);
            string[][] table = this.tableCreation(tname, parts2);
            // The checks run in order and the first hit wins. So a word ending in facio never gets
            // the DEP, SEMIDEP or PERFDEF patch, and mĕmĭni gets the PERFDEF shift plus its own
            // patch.
            if (dc.WORD == "mĕmĭni")
            {
                return exceptionMemini(exceptionalPERFDEF(table));
            }
            else if (dc.WORD == "absum")
            {
                return exceptionalABSUM(table);
            }
            else if (dc.WORD.EndsWith("facio") || dc.WORD.EndsWith("făcĭo"))
            {
                // Both spellings are five characters long, so the stem is whatever precedes them:
                // "calefacio" gives "cale".
                string stem = dc.WORD.Substring(0, dc.WORD.Length - 5);
                return exceptionFacio(table, stem);
            }
            else if (tname == "V62")
            {
                return exceptionV62(table);
            }
            else if (decl == "DEP")
            {
                return exceptionalDEP(table);
            }
            else if (decl == "SEMIDEP")
            {
                return exceptionalSEM(table);
            }
            else if (decl == "PERFDEF")
            {
                return exceptionalPERFDEF(table);
            }
            else
            {
                return table;
            }
        }

        public string[][] pplTable(Miscs.ExdicContent exdc)
        {

            // attrNum has the form "PPL n", as set by FindMatch3. An n of 0 or 5 selects the
            // conjugation's own participle table, and 2 or 4 selects VPAR00; any other n leaves
            // tname empty, and ppltableCreation then returns null.
            var attr_number = exdc.attrNum.Split(new char[] { ' ' })[1];

            string tname = "";
            if (attr_number == "0" || attr_number == "5")
            {
                var group = exdc.dic.PARTS.Split(new char[] { ' ' })[0];
                // group[1] is the conjugation digit. Digits up to 3 give "VPARd0" and 7 gives
                // "VPAR62"; other digits keep two characters, so group V52 gives "VPAR52".
                int conjugation = group[1] - '0';
                if (conjugation <= 3)
                {
                    tname = "VPAR" + group[1] + "0";
                }
                else if (conjugation == 7)
                {
                    tname = "VPAR62";
                }
                else
                {
                    tname = "VPAR" + group.Substring(1, 2);
                }

            }
            else if (attr_number == "2" || attr_number == "4")
            {
                tname = "VPAR00";
            }
            var parts2 = setupKeys(exdc.dic);
            // An n of 5 or 4 reads template rows 6–11 instead of 0–5, matching FindMatch3, which
            // picks 5 or 4 when its first hit was in a row above 5.
            var offset = (attr_number == "5" || attr_number == "4") ? 6 : 0;
            string[][] table = this.ppltableCreation(tname, parts2, offset);
            return table;
        }



        public string[][] getADJ00Table2(Miscs.ExdicContent exdc)
        {

            // attrNum "200" selects "ADJ00 200"; any other value, including "100", uses "ADJ00
            // 100". Inflection.getInflections sets these values for keys 3 and 4.
            string tname = "ADJ00 100";
            if (exdc.attrNum == "200")
            {
                tname = "ADJ00 200";
            }

            string[] parts2 = setupKeys(exdc.dic);
            string[][] table = this.tableCreation(tname, parts2);
            return table;
        }

        public string[][] NUM00Table(Miscs.ExdicContent exdc)
        {

            // Only attrNum "3" changes the table; "2" and every other value use "NUM00 2".
            string tname = "NUM00 2";
            if (exdc.attrNum == "3")
            {
                tname = "NUM00 3";
            }

            string[] parts2 = setupKeys(exdc.dic);
            string[][] table = this.tableCreation(tname, parts2);
            return table;
        }

        private bool IsMacron(char inc)
        {
            // Any code above 192 counts, not only the letters ToPlain maps. For those other
            // letters ToPlain returns the char unchanged, so the comparison in setupKeys fails and
            // nothing is copied.
            if (inc > 192)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        private string[] setupKeys(Miscs.DicContent dc)
        {
            // Returns five keys. Index 0 is the first comma field of PARTS' second token, and
            // indices 1–4 are the stems used by template cells keyed 1–4. Shorter lists are padded
            // with "".
            string[] parts = dc.PARTS.Split(new char[] { ' ' });
            string group = parts[0];
            string[] parts2 = parts[1].Split(new char[] { ',' });
            if (parts2.Length < 5)
            {
                parts2 = new string[5];
                string[] parts3 = parts[1].Split(new char[] { ',' });
                int x = 0;
                for (; x < parts3.Length; x++)
                {
                    parts2[x] = parts3[x];
                }
                for (; x < 5; x++)
                {
                    parts2[x] = "";
                }
            }
            // Macrons are copied from WORD into each stem by position. Where WORD has a letter
            // above code 192 and the stem has its plain form at the same index, WORD's letter is
            // used; for example, WORD "vīvo" and stem "viv" give "vīv".
            char[] chars = dc.WORD.ToCharArray();
            for (int i = 1; i < 5; i++)
            {
                // "zzz" marks a stem that does not exist, and it is left as is. Both table
                // builders leave cells with a "zzz" key empty.
                if (parts2[i] == "zzz") continue;
                char[] chars2 = parts2[i].ToCharArray();
                for (int j = 0; j < chars2.Length; j++)
                {
                    if (j < chars.Length && IsMacron(chars[j]) && chars2[j] == ToPlain(chars[j]))
                    {
                        chars2[j] = chars[j];
                    }
                }
                // Group rules then lengthen one vowel. V11 stems 3 and 4 change their second-last
                // char ("amav" becomes "amāv"). V61 and V34 change the last char of stem 2 and the
                // second-last of stem 3, via index Length-(i-1). N31 stem 2 changes its
                // second-last char, but only for a or o.
                if (group == "V11" && i >= 3)
                {
                    char temp = chars2[chars2.Length - 2];
                    chars2[chars2.Length - 2] = macron(temp);
                }
                else if ((group == "V61" || group == "V34") && (i == 3 || i == 2))
                {
                    char temp = chars2[chars2.Length - (i - 1)];
                    chars2[chars2.Length - (i - 1)] = macron(temp);
                }
                else if (group == "N31" && i == 2)
                {
                    char temp = chars2[chars2.Length - 2];
                    chars2[chars2.Length - 2] = macronmini(temp);
                }
                parts2[i] = new string(chars2);

            }
            // For SUPER entries, key 4 is a copy of key 1.
            if (parts2[0] == "SUPER")
            {
                parts2[4] = parts2[1];
            }
            return parts2;
        }


        private string[][] tableCreation(string tname, string[] keys)
        {
            return tableCreation2(tname, keys, "");
        }

        private string[][] tableCreation2(string tname, string[] keys, string enclitic)
        {
            // An unknown name returns null, and the get*Table callers pass that null on.
            if (tablemapping.ContainsKey(tname))
            {
                List<string> table = tablemaster[tablemapping[tname]];
                // The first line's tab-separated cell count fixes the number of columns. The
                // result is [column][row], so ret[j][i] is column j of template line i.
                string[] parts0 = table[0].Split(new char[] { '\t' });
                string[][] ret = new string[parts0.Length][];
                for (int i = 0; i < parts0.Length; i++)
                {
                    ret[i] = new string[table.Count];
                }
                for (int i = 0; i < table.Count; i++)
                {
                    var parts = table[i].Split(new char[] { '\t' });
                    for (var j = 0; j < parts.Length; j++)
                    {
                        // Empty cells, single-space cells and cells without a space stay null in
                        // ret.
                        if (parts[j].Length == 0) continue;
                        if (parts[j] == " ") continue;
                        var parts1 = parts[j].Split(new char[] { ' ' });
                        if (parts1.Length >= 2)
                        {
                            // Key 0 means the ending is a whole form. Any other digit prefixes
                            // that stem, so key 2 with stem "laud" and ending "āvī" gives
                            // "laudāvī"; a "zzz" stem leaves the cell null. enclitic is appended
                            // once, after the whole comma-separated cell text.
                            int key = getInt(parts1[0]);
                            if (key == 0)
                            {
                                ret[j][i] = parts1[1] + enclitic;
                            }
                            else
                            {
                                if (keys[key] != "zzz")
                                {
                                    ret[j][i] = keys[key] + parts1[1] + enclitic;
                                }
                            }
                        }
				    }
                }
                return ret;
            }
            else
            {
                return null;
            }
        }

        private int getInt(string num)
        {
            // Only the first character is read as a digit, so keys are 0–9, and setupKeys fills
            // indices 0–4.
            return num[0] - '0';
        }

        private string[][] ppltableCreation(string tname, string[] keys, int offset)
        {
            // Always builds a 6×6 table from the six template lines starting at offset. Unlike
            // tableCreation2, key 0 is not special: it indexes keys[0] like any other digit, and a
            // "zzz" stem leaves the cell null.
            if (tablemapping.ContainsKey(tname))
            {
                List<string> table = tablemaster[tablemapping[tname]];
                string[][] ret = new string[6][];
                for (int i = 0; i < 6; i++)
                {
                    ret[i] = new string[6];
                }
                for (int i = 0; i < 6; i++)
                {
                    var parts = table[i + offset].Split(new char[] { '\t' });
                    for (var j = 0; j < parts.Length; j++)
                    {
                        if (parts[j].Length == 0) continue;
                        var parts1 = parts[j].Split(new char[] { ' ' });
                        if (keys[getInt(parts1[0])] != "zzz")
                        {
                            ret[j][i] = keys[getInt(parts1[0])] + parts1[1];
                        }

                    }
                }
                return ret;
            }
            else
            {
                return null;
            }
        }

        private char macron(char c)
        {
            // Only the five lowercase vowels are lengthened; any other char, including capitals,
            // comes back unchanged.
            if (c == 'a') return 'ā';
            else if (c == 'i') return 'ī';
            else if (c == 'u') return 'ū';
            else if (c == 'e') return 'ē';
            else if (c == 'o') return 'ō';
            else return c;
        }
        private char macronmini(char c)
        {
            // Only a and o are lengthened; setupKeys uses this for N31 stem 2.
            if (c == 'a') return 'ā';
            else if (c == 'o') return 'ō';
            else return c;
        }

        public Miscs.Findings2 FindMatch3(Miscs.STEMListData sld, string endingword, string sword)
        {
            // Split the additional section from STEM file.
            string[] additional = sld.Additional.Split(new char[] { ',' });
            // Picks a template for the stem record by part of speech and returns tmatch's result,
            // or null when nothing matches. endingword is the part of the input after sword, and
            // sword + endingword is the whole input.
            string group = sld.Group;

            string bname = "";
            string enclitic = "";
            // Parse additional section.
            // create a table name for the group
            if ((sld.Group[0] == 'N') && (sld.Group[1] != 'U'))
            {
                // Nouns need a gender in the second Additional field; records without one cannot
                // match. For example, N31 with F matches against "N31 C".
                if (additional.Length < 2) return null;
                var gender = additional[1];
                // For some reason, X should be C in this case. 
                if (additional[1] == "M" || additional[1] == "F" || additional[1] == "X") gender = "C";
                group = group + " " + gender;
                var f = tmatch(sld, group, endingword, sword, bname, enclitic);
                return f;

            } // Some additional conditions are need for Adjs.
            else if (sld.Group.StartsWith("ADJ"))
            {
                // For adjectives other than ADJ00 groups, bname keeps the original group. The
                // basic form then still comes from that table when keys 3 and 4 switch matching to
                // "ADJ00 200" and "ADJ00 100".
                if (sld.Group[3] != '0')
                {
                    bname = group;
                }
                if (sld.Key == 3)
                {
                    group = "ADJ00 200";
                }
                else if (sld.Key == 4)
                {
                    group = "ADJ00 100";
                }
                return tmatch(sld, group, endingword, sword, bname, "");

            }
            else if (sld.Group.StartsWith("NUM"))
            {
                // NUM keys 2 and 3 match against the shared NUM00 tables; other keys use the
                // group's own table.
                if (sld.Key == 2)
                {
                    group = "NUM00 2";
                }
                else if (sld.Key == 3)
                {
                    group = "NUM00 3";
                }
                var f = tmatch(sld, group, endingword, sword, bname, enclitic);
                return f;
            }
            else if (sld.Group.StartsWith("PRON"))
            {
                // Group[4] is the digit after "PRON", so only PRON2x groups go through clitic
                // handling.
                if (sld.Group[4] != '2') // Do nothing.
                {
                    return tmatch(sld, group, endingword, sword, bname, enclitic);
                }
                else
                {
                    if (sld.Group == "PRON21" || sld.Group == "PRON24")
                    {

                        if (sword + endingword == "quisque" || sword + endingword == "quispiam") // Special care for quisque, and quispiam, they are indeclinable
                        {
                            return new Miscs.Findings2() { basicForm = sword + endingword, Attributes = new List<Miscs.Cordinate> { new Miscs.Cordinate(0, 0) } };
                        }
                        enclitic = getEnclitic21(sword + endingword);
                        if (sld.Group == "PRON21") group = "PRON11"; // since PRON21 table isn't supported yet. We will use PRON11 temporarily.
                    }
                    else if (sld.Group == "PRON22")
                    {
                        enclitic = getEnclitic22(sword + endingword);
                        group = "PRON12";
                    }
                    else if (sld.Group == "PRON25" || sld.Group == "PRON26")
                    {
                        enclitic = getEnclitic25(sword + endingword);
                    }

                }
                // A PRON21, 22, 24, 25 or 26 word that ends in none of the listed suffixes is
                // rejected. Other PRON2x groups keep enclitic "" and match normally.
                if (enclitic == null)
                {
                    return null;
                }
                // The clitic is cut off the ending before matching, and tmatch reattaches it to
                // the basic form. For example, sword "qu" with ending "aeque" gives clitic "que"
                // and ending "ae"; an ending shorter than the clitic is left whole.
                if (endingword.Length >= enclitic.Length)
                {
                    endingword = endingword.Substring(0, endingword.Length - enclitic.Length);
                }
                return tmatch(sld, group, endingword, sword, bname, enclitic);
            }
            else if (sld.Group.StartsWith("V")) // Special care for Verbs, because they have deponent, and perfect participals.
            {
                // Verbs try their own table first. Participle tables are tried only when that
                // finds nothing, and bname is then set so the basic form still comes from the
                // verb's table.
                var f = tmatch(sld, group, endingword, sword, bname, enclitic);
                if (f != null && f.Attributes.Count > 0) return f;
                bname = group;
                var attrNum = 0; // Case atributes
                char verbConjugation = group[1];
                string tname;
                // The naming follows pplTable: V21 gives "VPAR20", V7x gives "VPAR62", and V52
                // gives "VPAR52".
                if ((verbConjugation == '1') || (verbConjugation == '2') || (verbConjugation == '3'))
                {
                    tname = "VPAR" + group[1] + "0";
                }
                else if (verbConjugation == '7') // special care for VPAR7.
                {
                    tname = "VPAR62";
                }
                else
                {
                    tname = "VPAR" + group.Substring(1, 2);
                }

                f = tmatch(sld, tname, endingword, sword, bname, "");
                if (f != null)
                {
                    // attrNum records which half of the participle table held the first hit: a row
                    // above 5 gives 5, otherwise 0. pplTable reads the value back to choose both
                    // the table and the row offset.
                    if (f.Attributes[0].y > 5) { attrNum = 5; }
                    else { attrNum = 0; }
                    f.attrNum = "PPL " + attrNum;
                    return f;
                }

                // The last fallback is the shared VPAR00 table, tagged 4 or 2 by the same row
                // test.
                f = tmatch(sld, "VPAR00", endingword, sword, bname, enclitic);
                if (f != null && f.Attributes.Count > 0)
                {
                    if (f.Attributes[0].y > 5) { attrNum = 4; }
                    else { attrNum = 2; }
                    f.attrNum = "PPL " + attrNum;
                    return f;
                }
            }
            return null;
        }
        // Main funtion to call match table.
        private Miscs.Findings2 tmatch(Miscs.STEMListData sld, string tname, string endingword, string sword, string bname, string enclitic)
        {
            // Returns null when the table is missing or no cell matches. Otherwise f holds the
            // basic form and one (column, row) coordinate for each matching cell.
            var f = new Miscs.Findings2();
            if (tablemapping.ContainsKey(tname))
            {
                var table = tablemaster[tablemapping[tname]];
                bool tIsZeroEnding = false;
                string formToMatch;
                // Deponent, semi-deponent is only available to base tempalte.

                if (bname.Length > 0)
                {
                    // bname must also be a known table name; its first cell, not the matched
                    // table's, gives the basic form.
                    var basetable = tablemaster[tablemapping[bname]];
                    f.basicForm = this.getBasicform(basetable, sld, sword, out tIsZeroEnding) + enclitic;
                }
                else
                {
                    // find basicForm
                    f.basicForm = this.getBasicform(table, sld, sword, out tIsZeroEnding) + enclitic;
                }
                // PRON54 and PRON53 override the computed basic form; PRON53 uses the stem plus
                // "os".
                if (tname == "PRON54")
                {
                    f.basicForm = "sui";
                }
                if (tname == "PRON53")
                {
                    f.basicForm = sword + "os";
                }
                // For V71 the ending is matched on its own, even when the basic form came from a
                // whole-form cell.
                if (bname.Length > 0 && bname == "V71")
                {
                    tIsZeroEnding = false;
                }
                formToMatch = endingword;
                // When the basic form came from a key-0 cell, the cells hold whole words, so the
                // full input sword + ending is compared.
                if (tIsZeroEnding)
                {
                    formToMatch = sword + endingword;
                }

                var tsize = table.Count;
                // A 21-row table has its last row skipped during matching.
                if (tsize == 21) tsize--;
                for (int i = 0; i < tsize; i++)
                {
                    // parsing a row. 
                    var parts = table[i].Split(new char[] { '\t' });
                    for (int j = 0; j < parts.Length; j++)
                    {
                        var d = parts[j].Split(new char[] { ' ' });
                        if (d.Length < 2) continue;
                        // pronouns do not have the same keys as verb tables
                        if (sld.Key == 0 || d[0].Equals("0") || d[0].Equals("" + sld.Key))
                        {
                            // A cell is tried when the record's key is 0, when the cell's key is
                            // 0, or when both keys agree, but a key-0 record still skips cells
                            // keyed 3 or 4. Comparison is exact against the macron-stripped
                            // variants, and the first equal variant adds one coordinate for that
                            // cell.
                            if (sld.Key == 0 && (d[0] == "3" || d[0] == "4")) continue;
                            {
                                var list = stripMacron(d[1]).Split(new char[] { ',' });
                                foreach (var s in list)
                                {
                                    if (formToMatch.Equals(s))
                                    {
                                        //adjusting the coordinates.
                                        f.Attributes.Add(new Miscs.Cordinate(j, i));
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                if (f.Attributes.Count != 0)
                {
                    return f;
                }
            }
            return null;

        }
        private string getBasicform(List<string> table, Miscs.STEMListData sld, string sword, out bool zero)
        {
            // The basic form comes from the first template line's first cell, or from its fourth
            // cell when the first is blank. Key 0 returns the stripped ending and sets zero.
            // Otherwise the stem is sword, or Additional's third field when there are exactly
            // three fields and it is non-empty; stem "laud" plus "o" gives "laudo".
            zero = false;
            var parts = table[0].Split(new char[] { '\t' });
            var d = parts[0].Split(new char[] { ' ' });
            if (parts[0].Trim().Length == 0)
            {
                d = parts[3].Split(new char[] { ' ' });
            }
            if (d[0] == "0")
            {
                zero = true;
                return stripMacron(d[1]);
            }
            else
            {
                var add = sld.Additional.Split(new char[] { ',' });
                var st = sword;
                if (add.Length == 3 && add[2].Length > 0) { st = add[2]; }
                return st + stripMacron(d[1]);
            }
        }
        private string stripMacron(string sin)
        {
            // Every char goes through ToPlain and the length is unchanged, so indices in the
            // result line up with the input.
            char[] cin = sin.ToCharArray();
            char[] cout = new char[cin.Length];
            for (int i = 0; i < cin.Length; i++)
            {
                cout[i] = this.ToPlain(cin[i]);
            }
            return new string(cout);
        }
        private string getEnclitic21(string sin)
        {
            var selections = new string[] { "libet", "lubet", "vis", "piam", "cum", "que", "nam" };
            return encliticcommon(sin, selections);
        }
        private string getEnclitic22(string sin)
        {
            var selections = new string[] { "quam", "nam" };
            return encliticcommon(sin, selections);
        }
        private string getEnclitic25(string sin)
        {
            return encliticcommon(sin, new string[] { "dam" });
        }
        private string encliticcommon(string sin, string[] selections)
        {
            // Returns the first suffix in list order that sin ends with, or null when none does,
            // so list order decides between suffixes that overlap.
            foreach (var c in selections)
            {
                if (sin.EndsWith(c))
                {
                    return c;
                }
            }
            return null;
        }
        private char ToPlain(char ch)
        {
            // Twelve specific codes above 192 map to the plain letters a, e, i, o, u, A, E, I, O,
            // U, y and Y. Every other char is returned as is.
            if (ch > 192)
            {
                if (ch == 257)
                {
                    return 'a';
                }
                else if (ch == 275)
                {
                    return 'e';
                }
                else if (ch == 299)
                {
                    return 'i';
                }
                else if (ch == 333)
                {
                    return 'o';
                }
                else if (ch == 363)
                {
                    return 'u';
                }
                else if (ch == 256)
                {
                    return 'A';
                }
                else if (ch == 274)
                {
                    return 'E';
                }
                else if (ch == 298)
                {
                    return 'I';
                }
                else if (ch == 332)
                {
                    return 'O';
                }
                else if (ch == 362)
                {
                    return 'U';
                }
                else if (ch == 563)
                {
                    return 'y';
                }
                else if (ch == 562)
                {
                    return 'Y';
                }

            }
            return ch;
        }

    }
}
