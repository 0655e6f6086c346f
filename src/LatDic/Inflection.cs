/*
 * Finds every analysis of an input word by trying each split into a known stem and an ending, and
 * builds display tables for a chosen dictionary entry. INITX must be called first: it loads the
 * stem list and the INFLCTS templates that both getInflections and createTable use. getInflections
 * sends each stem record to INFLCTS.FindMatch3, then fills in the part-of-speech name, notes,
 * attrNum and verb basic forms on each hit. createTable2 later reads attrNum back to choose
 * participle, ADJ00 or NUM00 tables, and wdic is used only to look up the fio entry for facio
 * compounds.
 */
using System;
using System.Collections.Generic;

namespace LatDic
{
    public class Inflection
    {



        private StemList stemlist;
        private INFLCTS endinglist;
        private LorlevoDict.WDictionary wdic;

        private bool IsCaseSensitive;

        // localization.
        private string COMPARATIVE;
        private string SUPERLATIVE;
        private string ORDINAL;
        private string DISTRIBUTIVE;
        private string NUMERALADV;

        public Inflection(LorlevoDict.WDictionary dic, string[] constants)
        {
            // constants must hold at least five localized labels in this order: comparative,
            // superlative, ordinal, distributive and numeral adverb.
            COMPARATIVE = constants[0];
            SUPERLATIVE = constants[1];
            ORDINAL = constants[2];
            DISTRIBUTIVE = constants[3];
            NUMERALADV = constants[4];
            wdic = dic;
        }

        public void INITX(string stem, string tdata)
        {
            // stem and tdata are the raw texts of the stem list and the inflection templates; a
            // second call replaces both.
            stemlist = new StemList();
            endinglist = new INFLCTS();
            stemlist.Initx(stem);
            endinglist.initxTable(tdata);
        }




        /**
         * This function returns list of all correct inflections.
         */
        public List<Miscs.Findings2> getInflections(string word)
        {
            int swordlen = word.Length;
            string sword;
            string ending = null;
            List<Miscs.STEMListData> ScanList = null;
            List<Miscs.Findings2> retlist = new List<Miscs.Findings2>();
            // Every split is tried, from the longest stem down to the empty stem. For "amat",
            // index 0 gives stem "amat" with ending "", index 1 gives "ama" + "t", and so on up to
            // "a" + "mat"; index 4 uses stem "" with the whole lowercased word as the ending.
            for (int index = 0; index < swordlen + 1; index++)
            {
                if (index == swordlen)
                {
                    sword = "";
                    ending = word.ToLower();
                    ScanList = new List<Miscs.STEMListData>();
                    // The empty-stem case is checked only against one built-in V51 record with key
                    // 2. Its third Additional field "s" makes getBasicform and basicStem start
                    // from "s".
                    ScanList.Add(new Miscs.STEMListData("V51", 2, "TO_BE,,s"));
                }
                else
                {
                    sword = word.Substring(0, swordlen - index);
                    ending = word.Substring(swordlen - index, index);
                    ScanList = this.stemlist.getMatch(sword, IsCaseSensitive);
                }
                // A null list from getMatch means no stem record of this length, so the loop moves
                // on to the next split.
                if (ScanList == null)
                {
                    continue;
                }

                else
                {
                    foreach (var entry in ScanList)
                    {
                        // Match them with tables from inflect data.
                        var f = this.endinglist.FindMatch3(entry, ending, sword);


                        if (f != null)
                        {
                            f.group = entry.Group;
                            string basicStem = null;
                            bool passiveOnly = false;

                            string[] additional = entry.Additional.Split(new char[] { ',' });
                            // Additional must have at least three comma fields. An empty or "zzz"
                            // third field means the basic stem is the matched stem itself.
                            if (additional[2].Length == 0 || additional[2] == "zzz")
                            {
                                basicStem = sword;
                            }
                            else
                            {
                                basicStem = additional[2];
                            }
                            // Generate Notes and basicStem. Each part of speech has different type of notes.
                            f.note = null;
                            f.Parts = getPartsName(entry.Group);
                            if (f.group.StartsWith("ADJ")) // ADJ note generator.
                            {
                                // The three-character attrNum values are read back by
                                // createTable2, which sends them to getADJ00Table2.
                                if (entry.Key == 3)
                                {
                                    f.note = COMPARATIVE;
                                    f.attrNum = "200";
                                }
                                else if (entry.Key == 4)
                                {
                                    f.note = SUPERLATIVE;
                                    f.attrNum = "100";
                                }
                            }
                            else if (f.group.StartsWith("NUM"))
                            {
                                // Keys 0–1 are cardinal, 2 ordinal, 3 distributive and the rest
                                // numeral adverbs, and the second Additional field is the note
                                // text. Ordinals and distributives replace Parts with a "NUM00 X"
                                // list that repeats basicStem two or three times; attrNum "4"
                                // makes createTable2 return null.
                                if (entry.Key == 0 || entry.Key == 1)
                                {
                                    f.note = additional[1];
                                    f.attrNum = "1"; //Cardinal
                                }
                                else if (entry.Key == 2)
                                {
                                    f.note = ORDINAL + " " + additional[1];
                                    f.attrNum = "2";
                                    f.Parts = "NUM00 X," + basicStem + "," + basicStem + ",,";
                                }
                                else if (entry.Key == 3)
                                {
                                    f.note = DISTRIBUTIVE + " " + additional[1];
                                    f.attrNum = "3";
                                    f.Parts = "NUM00 X," + basicStem + "," + basicStem + "," + basicStem + ",";
                                }
                                else
                                {
                                    f.note = NUMERALADV + " " + additional[1];
                                    f.attrNum = "4";
                                }
                            }
                            else if (entry.Group.StartsWith("PRON"))
                            {
                                // f.note is still null here, and C# concatenation treats null as
                                // empty, so the note becomes a space followed by the first
                                // Additional field.
                                f.note = f.note + " " + additional[0];
                            }
                            if (entry.Group[0] == 'V') // verb specific informations
                            {
                                // Deponent verbs get the basic form stem + "or" ("eor" when the
                                // group digit is 2). Non-participle hits then keep only passive
                                // coordinates.
                                if (additional[0] == "DEP")
                                {
                                    f.basicForm = basicStem + this.endingDEP(entry.Group);
                                    f.Parts += " Deponent";
                                    if (!f.attrNum.StartsWith("PPL")) passiveOnly = true;


                                }
                                else if (additional[0] == "IMPERS")
                                {
                                    f.basicForm = basicStem + this.endingIMPERS(entry.Group);
                                    f.Parts += " Impersonal";
                                }
                                else if (additional[0] == "PERFDEF")
                                {
                                    f.basicForm = basicStem + "i";
                                    f.Parts += " Perfect Defective";
                                }
                            }
                            if (passiveOnly)
                            {
                                // Keeps only the coordinates IsPassive accepts; if none remain,
                                // the finding is dropped below.
                                List<Miscs.Cordinate> passive = new List<Miscs.Cordinate>();

                                for (int i = 0; i < f.Attributes.Count; i++)
                                {
                                    if (this.IsPassive(f.Attributes[i].x, f.Attributes[i].y))
                                    {
                                        passive.Add(f.Attributes[i]);
                                    }
                                }
                                f.Attributes = passive;
                            }

                            // Different basic form for enclitic
                            if (f.basicForm == "quipiam" || f.basicForm == "quique")
                            {
                                // Basic forms built from PRON11 as "qui" + clitic are respelled,
                                // so "quique" becomes "quisque" and "quipiam" becomes "quispiam".
                                f.basicForm = "quis" + f.basicForm.Substring(3, f.basicForm.Length - 3);
                            }
                            if (f.Attributes.Count > 0)
                            {
                                retlist.Add(f);
                            }


                        }
                    }
                }
            }
            return retlist;
        }

        private bool IsPassive(int x, int y)
        {
            // x is the column and y the row. Rows 6–8, 13, 14, 17 and 18 pass in any column, and
            // rows 19–20 pass only in columns 3–5, so (0,7) and (4,19) are true but (0,19) is
            // false. These are the source cells that exceptionalDEP moves or clears.
            if (y >= 6 && y <= 8) { return true; }
            else if (y == 13 || y == 14 || y == 17 || y == 18) { return true; }
            else if (y == 19 || y == 20)
            {
                if (x >= 3 && x <= 5) { return true; }
            }
            return false;

        }
        private string endingDEP(string group)
        {
            // group[1] is the conjugation digit: '2' gives "eor", and any other digit gives "or".
            if (group[1] == '2')
            {
                return "eor";
            }
            else
            {
                return "or";
            }

        }
        private string endingIMPERS(string group)
        {
            // Exact group names are checked before the digit test, so V32 gives "t" while other
            // V3x groups give "it" and V5x groups give "est".
            if (group == "V11")
            {
                return "at";
            }
            else if (group == "V21")
            {
                return "et";
            }
            else if (group == "V32" || group == "V34" || group == "V61" || group == "V71")
            {
                return "t";
            }
            else if (group[1] == '5')
            {
                return "est";
            }
            else
            {
                return "it";
            }
        }


        public string[][] createTable2(Miscs.ExdicContent exdc)
        {
            // Participle hits (attrNum "PPL n") go to pplTable. ADJ entries with a three-character
            // attrNum go to the ADJ00 tables. For NUM, "1" uses the entry's own table, "4" and ""
            // give no table, and other values use NUM00.
            if (exdc.dic.PARTS[0] == 'V' && exdc.attrNum.StartsWith("PPL"))
            {
                return endinglist.pplTable(exdc);
            }
            if (exdc.dic.PARTS.StartsWith("ADJ"))
            {
                if (exdc.attrNum.Length == 3) { return endinglist.getADJ00Table2(exdc); }
            }
            if (exdc.dic.PARTS.StartsWith("NUM"))
            {
                if (exdc.attrNum == "1") { return createTable(exdc.dic); }
                else if (exdc.attrNum == "4") { return null; }
                else if (exdc.attrNum == "") { return null; }
                else { return endinglist.NUM00Table(exdc); }
            }
            return createTable(exdc.dic);
        }
        public string[][] createTable(Miscs.DicContent dc)
        {
            // Words ending in "facio" go to specialFio before the generic verb path. The spelling
            // with breves skips specialFio, but getVtable still applies exceptionFacio to it.
            if (dc.PARTS[0] == 'V' && dc.WORD.EndsWith("facio"))
            {
                return this.specialFio(dc);
            }
            else
            {
                string part = dc.PARTS.Split(new char[] { ' ' })[0];
                if (part.StartsWith("V"))
                {
                    return endinglist.getVtable(dc);
                }
                else if (part.StartsWith("ADJ") || part.StartsWith("NUM"))
                {
                    return endinglist.getADJTable(dc);
                }
                else if (part.StartsWith("N"))
                {
                    return endinglist.getNTable(dc);
                }
                else if (part.StartsWith("PRON"))
                {
                    return endinglist.getPRONTable(dc);
                }
            }
            return null;
        }


        private string[][] specialFio(Miscs.DicContent dc)
        {
            // getVtable has already applied exceptionFacio; when the dictionary has a prefix +
            // "fio" entry, that entry's table overrides the same rows.
            var ret = endinglist.getVtable(dc);
            // find prefix
            string pf = "";
            // A word of exactly five letters gives prefix "", so plain facio looks up "fio", while
            // "calefacio" looks up "calefio".
            if (dc.WORD.Length > 5) { pf = dc.WORD.Substring(0, dc.WORD.Length - 5); }
            var t = wdic.Translate(pf + "fio", false);
            if (t != null)
            {
                // Only the first translation is used. Its rows 0–2 go to rows 6–8, rows 9–10 to
                // 13–14, rows 15–16 to 17–18, and cell [0][19] to [3][19], the reverse of the
                // moves exceptionalDEP makes.
                var fio = endinglist.getVtable(t[0]);
                // set related cases.
                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 6; j++)
                    {
                        ret[j][(i + 6)] = fio[j][i];
                    }
                }

                for (int i = 9; i < 11; i++)
                {
                    for (int j = 0; j < 6; j++)
                    {
                        ret[j][(i + 4)] = fio[j][i];
                    }
                }

                for (int i = 15; i < 17; i++)
                {
                    for (int j = 0; j < 6; j++)
                    {
                        ret[j][(i + 2)] = fio[j][i];
                    }
                }
                ret[3][19] = fio[0][19];
            }
            return ret;
        }
        private string getPartsName(string part)
        {

            // Only the leading letters are read: N followed by U is NUM, A not followed by "DJ" is
            // ADV, P not followed by "RON" is PREP, and any other first letter gives "X". Groups
            // starting with A or P need at least three or four characters.
            char first = part[0];
            if (first == 'V')
            {
                return "V";
            }
            else if (first == 'N')
            {
                if (part[1] == 'U') { return "NUM"; }
                else { return "N"; }
            }
            else if (first == 'A')
            {
                if (part.Substring(0, 3).Equals("ADJ")) { return "ADJ"; }
                else { return "ADV"; }
            }
            else if (first == 'P')
            {
                if (part.Substring(0, 4).Equals("PRON")) { return "PRON"; }
                else { return "PREP"; }
            }
            else if (first == 'C')
            {
                return "CONJ";
            }
            else
            {
                return "X";
            }
        }
    }
}
