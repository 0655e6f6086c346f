/*
 * Looks up a Latin word in a dictionary and an inflection engine and turns the results into
 * display entries with grammatical labels. INITX loads embedded dictionary, stem and inflection
 * tables into one WDictionary shared with an Inflection object. search and search2 reduce the
 * input to its first run of letters, split direct dictionary hits into plain entries and encoded
 * findings, and add the engine's findings after faciofioCheck. search2 also looks each finding's
 * base form up again and renders its coordinates through the label tables below. createTable and
 * createTable2 forward to the inflection engine.
 */
using Miscs;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using LatDic;
using System.IO;
using LorlevoDict;
using LatinReader.Properties;

namespace LatinReader{
    /// <summary>
    /// Holds one WDictionary that is also handed to the Inflection engine, so both lookups work on
    /// the same loaded dictionary.
    /// </summary>
    public class DicMain
    {
        private Inflection infl;
        private LorlevoDict.WDictionary wdic;

        /// <summary>
        /// Person and number columns for finite verbs, indexed by Cordinate.x: 0-2 are first to
        /// third singular, 3-5 first to third plural.
        /// </summary>
        internal String[] vindexX = new String[]{"1 " + Res.Single, "2 " + Res.Single,
                "3 " + Res.Single, "1 " + Res.Plural, "2 " + Res.Plural,
                "3 " + Res.Plural};
        /// <summary>
        /// Finite verb rows indexed by Cordinate.y 0-18; rows 19 and up go to over19. toPassive and
        /// IsActive depend on this exact order, e.g. rows 0-2 are active indicatives and 6-8 their
        /// passives.
        /// </summary>
        internal String[] vindexY1 = new String[]{
            Res.PRES + " " + Res.ACTIVE + " " + Res.IND,
            Res.IMPF + " " + Res.ACTIVE + " " + Res.IND,
            Res.FUT + " " + Res.ACTIVE + " " + Res.IND,
            Res.PERF + " " + Res.ACTIVE + " " + Res.IND,
            Res.PLUP + " " + Res.ACTIVE + " " + Res.IND,
            Res.FUTP + " " + Res.ACTIVE + " " + Res.IND,
            Res.PRES + " " + Res.PASSIVE + " " + Res.IND,
            Res.IMPF + " " + Res.PASSIVE + " " + Res.IND,
            Res.FUT + " " + Res.PASSIVE + " " + Res.IND,
            Res.PRES + " " + Res.ACTIVE + " " + Res.SUB,
            Res.IMPF + " " + Res.ACTIVE + " " + Res.SUB,
            Res.PERF + " " + Res.ACTIVE + " " + Res.SUB,
            Res.PLUP + " " + Res.ACTIVE + " " + Res.SUB,
            Res.PRES + " " + Res.PASSIVE + " " + Res.SUB,
            Res.IMPF + " " + Res.PASSIVE + " " + Res.SUB,
            Res.PRES + " " + Res.ACTIVE + " " + Res.IMP,
            Res.FUT + " " + Res.ACTIVE + " " + Res.IMP,
            Res.PRES + " " + Res.PASSIVE + " " + Res.IMP,
            Res.FUT + " " + Res.PASSIVE + " " + Res.IMP
        };

        /// <summary>
        /// Case labels indexed by Cordinate.y 0-6, shared by the noun, adjective and participle
        /// formats.
        /// </summary>
        internal String[] indextableY = new String[] {Res.NOM,Res.ACC,Res.GEN,
                Res.DAT,Res.ABL,Res.VOC,Res.LOC};
        /// <summary>
        /// Gender and number columns indexed by Cordinate.x: masculine, feminine, neuter singular
        /// at 0-2, then the same plural at 3-5.
        /// </summary>
        internal String[] indextableX = new String[] {"M " + Res.Single, "F " + Res.Single,  "N " + Res.Single,
                "M " + Res.Plural, "F " + Res.Plural, "N " + Res.Plural};

        public DicMain()
        {
            // Passed to Inflection in this order, together with the same WDictionary instance.
            string[] numerals = { Res.comparative, Res.superlative, Res.ordinal, Res.distributive, Res.numeralAdv };
            wdic = new WDictionary();
            infl = new Inflection(wdic, numerals);
        }

        /// <summary>
        /// Reads three embedded text resources in full: the dictionary goes to wdic first, then the
        /// stem list and inflection table go to infl together. Any exception makes it return false,
        /// including a missing resource, where the null stream makes the StreamReader constructor
        /// throw; wdic may already be loaded by then.
        /// </summary>
        public bool INITX()
        {
            try
            {
                Assembly myAssembly = Assembly.GetExecutingAssembly();

                string dictdata;
                using (StreamReader sr = new StreamReader(myAssembly.GetManifestResourceStream("LatinReader.dicTables.newfulldict")))
                {
                    dictdata = sr.ReadToEnd();
                }
                wdic.INITX(dictdata);

                Stream ss = myAssembly.GetManifestResourceStream("LatinReader.dicTables.StemList");
                Stream sile = myAssembly.GetManifestResourceStream("LatinReader.dicTables.NewInflect");

                using (StreamReader sr = new StreamReader(ss))
                {
                    // dictdata is reused and from here on holds the stem list.
                    dictdata = sr.ReadToEnd();
                }
                string infldata;
                using (StreamReader sr = new StreamReader(sile))
                {
                    infldata = sr.ReadToEnd();
                }
                infl.INITX(dictdata, infldata);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    	
        /// <summary>
        /// Results are appended to the caller's lists, which are not cleared and must already
        /// exist. Entries whose PARTS is "0" or "1" carry a finding encoded in NOTES and go to
        /// inflAnswer through convertToFinding; all others go to dicAnswer. The engine's own
        /// findings are then filtered into inflAnswer by faciofioCheck.
        /// </summary>
        public void search(string instring, ref List<Miscs.DicContent> dicAnswer, ref List<Miscs.Findings2> inflAnswer)
        {
            instring = instring.Trim();
            instring = parseString(instring);
            // parseString gives "??" when the input has no letters, so nothing is added.
            if (instring == "??") return;
            List<Miscs.DicContent> answer = wdic.Translate(instring, false);
            if (answer != null && answer.Count > 0)
            {
                foreach (Miscs.DicContent d in answer)
                {
                    if (d.PARTS == "0" || d.PARTS == "1")
                    {
                        Findings2 f2 = convertToFinding(d);
                        inflAnswer.Add(f2);
                    }
                    else
                    {
                        dicAnswer.Add(d);
                    }
                }
            }
            List<Miscs.Findings2> found = this.infl.getInflections(instring);
            if (found.Count > 0)
            {
                faciofioCheck(found, inflAnswer);
            }
        }
        #region public List<Miscs.DicContent> translate(string instring)
        /// <summary>
        /// Looks up the raw string with the same false flag search uses; no trimming or letter
        /// extraction happens here.
        /// </summary>
        public List<Miscs.DicContent> translate(string instring)
        {
            return wdic.Translate(instring, false);
        }
        #endregion
        #region public List<ExdicContent> search2(String instring)
        /// <summary>
        /// Classifies the word exactly as search does on local lists, then flattens everything into
        /// ExdicContent entries. Returns null when the input has no letters or both lists are
        /// empty; otherwise the list can still be empty if nothing passes the filters below.
        /// </summary>
        public List<Miscs.ExdicContent> search2(string word)
        {
            List<Miscs.ExdicContent> exAnswer = new List<Miscs.ExdicContent>();

            List<Miscs.DicContent> dicAnswer = new List<Miscs.DicContent>();
            List<Miscs.Findings2> inflAnswer = new List<Miscs.Findings2>();
            string instring = parseString(word.Trim());
            if (instring == "??") return null;

            List<Miscs.DicContent> answer = wdic.Translate(instring, false);
            if (answer != null)
            {
                foreach (Miscs.DicContent d in answer)
                {
                    if (d.PARTS == "0" || d.PARTS == "1")
                    {
                        Findings2 f2 = convertToFinding(d);
                        inflAnswer.Add(f2);
                    }
                    else
                    {
                        dicAnswer.Add(d);
                    }
                }
            }
            List<Miscs.Findings2> found = this.infl.getInflections(instring);
            if (found.Count > 0)
            {
                faciofioCheck(found, inflAnswer);
            }

            if (dicAnswer.Count == 0 && inflAnswer.Count == 0) return null;

            for (int i = 0; i < dicAnswer.Count; i++)
            {
                Miscs.DicContent dc = dicAnswer[i];
                string part = dc.PARTS.Split(' ')[0];
                Miscs.ExdicContent exd = new Miscs.ExdicContent(dc);
                // Only indeclinable dictionary hits are kept here, with an empty attr; declinable
                // hits appear only if an inflection finding leads back to them in the loop below.
                if (!IsDecline(part))
                {
                    exd.attr = "";
                    exAnswer.Add(exd);
                }
            }
            foreach (Miscs.Findings2 f2 in inflAnswer)
            {
                // Numerals whose attrNum is not "1" are built straight from the finding, with
                // basicForm as WORD, Parts as PARTS and note as MEANINGS, and no second lookup.
                if (f2.Parts.StartsWith("NUM") && f2.attrNum != "1")
                {
                    Miscs.ExdicContent ex2 = new Miscs.ExdicContent(new Miscs.DicContent { WORD = f2.basicForm, PARTS = f2.Parts, MEANINGS = f2.note });
                    ex2.attrNum = f2.attrNum;
                    exAnswer.Add(ex2);
                    continue;
                }
                // The base form is looked up again with the true flag; a null result adds a
                // placeholder marked ERROR whose attr is a single space.
                List<Miscs.DicContent> entries = wdic.Translate(f2.basicForm, true);
                if (entries == null)
                {
                    Miscs.ExdicContent exe1 = new Miscs.ExdicContent(new Miscs.DicContent { WORD = f2.basicForm, MEANINGS = "No such word", NOTES = "ERROR" });
                    exe1.attr = " ";
                    exAnswer.Add(exe1);
                    continue;
                }

                foreach (Miscs.DicContent d in entries)
                {
                    string[] s = d.PARTS.Split(' ');
                    // Only entries whose first PARTS token equals the finding's group are kept, so
                    // one finding can yield several entries or none.
                    if (checkifsame(s[0], f2.group))
                    {
                        Miscs.ExdicContent ex = new Miscs.ExdicContent(d);
                        ex.attrNum = f2.attrNum;
                        // For PRON1 groups the appended note is the entry's second PARTS token up
                        // to its first comma, so PARTS needs at least two tokens; otherwise the
                        // finding's note is appended after a space.
                        if (f2.group.StartsWith("PRON1"))
                        {
                            ex.dic.NOTES = ex.dic.NOTES+" "+s[1].Split(',')[0];
                        }
                        else
                        {
                            ex.dic.NOTES = ex.dic.NOTES+" "+f2.note;
                        }
                        ex.attr = allAttr2string(f2.Attributes, ex);
                        exAnswer.Add(ex);
                    }
                        
                }
            }
            return exAnswer;
        }
        #endregion
        
        /// <summary>
        /// Ordinal string equality; a null on only one side gives false.
        /// </summary>
        private bool checkifsame(string s1,string s2){

            if (s1 == s2) return true;
            return false;
        }

        /// <summary>
        /// Picks a label style, then formats each coordinate and joins them with ", ". verbflag 1
        /// is a verb not read as a participle, 2 a noun (PARTS starting with N but not NU, which
        /// leaves numerals out), 3 a participle whose attrNum starts with PPL and gets its label
        /// prepended with no separator; everything else stays 0. An empty list gives null.
        /// </summary>
        private string allAttr2string(List<Miscs.Cordinate> attrs, Miscs.ExdicContent exdc)
        {
            if (attrs.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                int verbflag = 0;
                if (exdc.dic.PARTS[0] == 'V' && !exdc.attrNum.StartsWith("PPL"))
                    verbflag = 1;
                else if (exdc.dic.PARTS[0] == 'N' && exdc.dic.PARTS[1] != 'U')
                    verbflag = 2;
                else if (exdc.attrNum.StartsWith("PPL"))
                {
                    verbflag = 3;
                    sb.Append(participles(exdc.attrNum));
                }
                for (int i = 0; i < attrs.Count; i++)
                {
                    sb.Append(attrToString(attrs[i], verbflag));
                    sb.Append(", ");
                }
                string s = sb.ToString();
                // Drops the final ", ": two coordinates build "(a), (b), " and return "(a), (b)".
                return s.Substring(0, s.Length - 2);
            }
            return null;
        }

        /// <summary>
        /// vflag 2 reads x only as singular (0) or plural (anything else) plus the case row, so
        /// noun cord (1,2) gives "(" + Plural + " " + GEN + ")". vflag 0 indexes both tables
        /// directly, so x must be 0-5 and y 0-6. A vflag outside 0-3 gives an empty string.
        /// </summary>
        private string attrToString(Miscs.Cordinate cord, int vflag)
        {
            if (vflag == 2)
            {
                string x = (cord.x == 0) ? Res.Single : Res.Plural;
                string y = getCaseString(cord.y);
                return "(" + x + " " + y + ")";
            }
            else if (vflag == 0)
                return "(" + indextableX[cord.x] + " " + indextableY[cord.y] + ")";
            else if (vflag == 3)
            {
                // Rows above 5 shift down by six, e.g. y 7 becomes 1 and reads as ACC; the shift
                // is written into the Cordinate object passed in.
                if (cord.y > 5)
                    cord.y -= 6;
                return "(" + indextableX[cord.x] + " " + indextableY[cord.y] + ")";
            }
            else if (vflag == 1)
            {
                // Rows 0-18 are labelled from vindexX and vindexY1, e.g. (3,6) gives the first
                // plural label with the present passive indicative row.
                if (cord.y < 19)
                    return "( " + vindexX[cord.x] + " " + vindexY1[cord.y] + " )";
                else
                    return over19(cord);
            }
                
            return "";
        }

        #region private string getCaseString(int y)
        private string getCaseString(int y)
        {
            return indextableY[y];
        }
        #endregion
        #region private String over19(Cordinate cord)
        /// <summary>
        /// Row 19 picks an infinitive by x (0 present, 1 perfect, 3 passive) and row 20 a
        /// participle by x (0, 2, 4, 5 as in participles); every other combination, including rows
        /// above 20, gives an empty string.
        /// </summary>
        private string over19(Miscs.Cordinate cord)
        {
            if (cord.y == 19)
            {
                if (cord.x == 0)
                    return Res.INF;
                else if (cord.x == 1)
                    return Res.PERF + Res.INF;
                else if (cord.x ==3)
                    return Res.PASSIVE + " " + Res.INF;
                else
                    return "";
            }
            else if (cord.y == 20)
            {
                if (cord.x == 0)
                    return Res.PRES + Res.PPL;
                else if (cord.x == 2)
                    return Res.FUT + Res.PPL + " " + Res.ACTIVE;
                else if (cord.x == 4)
                    return Res.PERF + Res.PPL + " ( " + Res.PASSIVE + " ) ";
                else if (cord.x == 5)
                    return Res.FUT + Res.PPL + " " + Res.PASSIVE + " ";
            }
            return "";
        }
        #endregion


        /// <summary>
        /// Uses only the last character of attrNum, with the same codes as row 20 in over19, so
        /// "PPL4" gives the perfect passive participle label; other endings give an empty string.
        /// </summary>
        private string participles(string ppl)
        {
            char c = ppl[ppl.Length - 1];
            if (c == '0')
                return Res.PRES + Res.PPL;
            else if (c == '2')
                return Res.FUT + Res.PPL + " " + Res.ACTIVE;
            else if (c == '4')
                return Res.PERF + Res.PPL + " ( " + Res.PASSIVE + " )";
            else if (c == '5')
                return Res.FUT + Res.PPL + " " + Res.PASSIVE;
            else
                return "";
        }

        /// <summary>
        /// Returns false for conjunctions, adverbs, prepositions, interjections, parts starting
        /// with "3" or ending in 98 or 99, and numerals whose fourth character is not '1'. Since
        /// &amp;&amp; binds tighter than ||, the '1' test applies only to NUM parts, which need at
        /// least four characters: "NUM1" counts as declinable, "NUM2" not.
        /// </summary>
        private bool IsDecline(string part)
        {
            if (part.StartsWith("CONJ") || part.StartsWith("ADV") || part.StartsWith("PREP") || part.StartsWith("INTERJ") || part.StartsWith("3")
                || part.StartsWith("NUM") && part[3] != '1' || part.EndsWith("98") || part.EndsWith("99"))
                return false;
            else
                return true;
        }

        /// <summary>
        /// A finding ending in fio is kept and also paired with a built facio finding in group V31
        /// carrying the passive rows of its attributes; for calefio the pair is made only if the
        /// dictionary knows "calefacio", while bare "fio" always yields "facio". A facio finding is
        /// kept once if any attribute is active per IsActive. Other findings pass unchanged.
        /// </summary>
        private void faciofioCheck(List<Miscs.Findings2> dicfind, List<Miscs.Findings2> result)
        {

            foreach (Miscs.Findings2 f2 in dicfind)
            {
                string bform = f2.basicForm;
                if (bform.Length >= 3 && bform.EndsWith("fio"))
                {
                    result.Add(f2);
                    string head = "";
                    if (bform.Length > 3)
                    {
                        head = bform.Substring(0, bform.Length - 3);
                        if (wdic.Translate(head + "facio", false) == null)
                            continue;
                    }

                    Miscs.Findings2 ff2 = new Miscs.Findings2();
                    ff2.basicForm = head + "facio";
                    ff2.Parts = "V";
                    ff2.group = "V31";
                    List<Miscs.Cordinate> cord = f2.Attributes;
                    List<Miscs.Cordinate> ncord = new List<Miscs.Cordinate>();
                    for (int i = 0; i < cord.Count; i++)
                    {
                        // Attributes with no passive counterpart come back null and are left out,
                        // so the built finding can end up with no attributes.
                        Miscs.Cordinate nc = toPassive(cord[i]);
                        if (nc != null)
                            ncord.Add(nc);
                    }
                    ff2.Attributes = ncord;
                    result.Add(ff2);
                }
                else if (bform.Length >= 5 && bform.EndsWith("facio"))
                {
                    foreach (Miscs.Cordinate cord in f2.Attributes)
                    {
                        if (IsActive(cord))
                        {
                            result.Add(f2);
                            break;
                        }
                    }
                }
                else
                    result.Add(f2);
            }
        }

        /// <summary>
        /// Converts an active verb row to its passive row in vindexY1: present, imperfect and
        /// future indicative (0-2) become 6-8, present and imperfect subjunctive (9-10) become
        /// 13-14, the infinitive (row 19) becomes the passive infinitive (x 3), and imperative rows
        /// 15-16 become 17-18. Rows with no mapping return null and are dropped by the caller.
        /// </summary>
        private Miscs.Cordinate toPassive(Miscs.Cordinate cin)
        {
            if (cin.y >= 0 && cin.y <= 2)
                return new Miscs.Cordinate(cin.x, cin.y + 6);
            else if (cin.y == 9 || cin.y == 10)
                return new Miscs.Cordinate(cin.x, cin.y + 4);
            else if (cin.y == 19)
                return new Miscs.Cordinate(3, 19);
            else if (cin.y == 15 || cin.y == 16)
                return new Miscs.Cordinate(cin.x, cin.y + 2);
            return null;
        }

        /// <summary>
        /// Rows 0-5, 9-12 and 15-16, plus present infinitive (x 0, y 19), count as active here.
        /// </summary>
        private bool IsActive(Miscs.Cordinate cin)
        {
            if (cin.y <= 5)
                return true;
            else if (cin.y >= 9 && cin.y <= 12)
                return true;
            else if (cin.y == 15 || cin.y == 16)
                return true;
            else if (cin.x == 0 && cin.y == 19)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Both table builders forward to the inflection engine unchanged.
        /// </summary>
        public string[][] createTable2(Miscs.ExdicContent exdc)
        {
            return infl.createTable2(exdc);
        }

        public string[][] createTable(Miscs.DicContent dc)
        {
            return infl.createTable(dc);
        }


        /// <summary>
        /// Skips leading non-letters, then collects ASCII letters after checkChar until the first
        /// non-letter. Example: "  (amo, est" becomes "amo". Returns "??" when no letter is found.
        /// </summary>
        private string parseString(string ins)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < ins.Length; i++)
            {
                char ch = checkChar(ins[i]);
                if (alpha(ch))
                {
                    sb.Append(ch);
                    i++;
                    for (; i < ins.Length; i++)
                    {
                        ch = checkChar(ins[i]);
                        if (!alpha(ch))
                        {
                            i = ins.Length;
                            break;
                        }
                        else
                            sb.Append(ch);
                    }
                    // Only one word is collected; the outer loop ends after the first run of
                    // letters.
                    break;
                }
            }
            return ((sb.Length == 0) ? "??" : sb.ToString());
        }
        private bool alpha(char c)
        {
            return (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z');
        }

        /// <summary>
        /// Maps each listed code point to the letter shown and leaves every other character
        /// unchanged, so only these become letters for alpha; 562 and 563 both give lowercase 'y'.
        /// </summary>
        private char checkChar(char ch)
        {
            if (ch == 257)
                return 'a';
            else if (ch == 275)
                return 'e';
            else if (ch == 299)
                return 'i';
            else if (ch == 333)
                return 'o';
            else if (ch == 363)
                return 'u';
            else if (ch == 256)
                return 'A';
            else if (ch == 274)
                return 'E';
            else if (ch == 298)
                return 'I';
            else if (ch == 332)
                return 'O';
            else if (ch == 362)
                return 'U';
            else if (ch == 563)
                return 'y';
            else if (ch == 562)
                return 'y';
            else
                return ch;

        }
        /// <summary>
        /// Characters from 'A' to 'z', which include the punctuation between the two alphabets, go
        /// to the returned string and digits are concatenated into catnum; other characters are
        /// dropped. "N1-2" gives "N" and 12, and with no digits catnum is 0.
        /// </summary>
        private string parseParts(string part, out int catnum)
        {
            StringBuilder s1 = new StringBuilder();
            StringBuilder s2 = new StringBuilder();
            for (int i = 0; i < part.Length; i++)
            {
                if (part[i] >= 'A' && part[i] <= 'z')
                    s1.Append(part[i]);
                else if (part[i] <= '9' && part[i] >= '0')
                    s2.Append(part[i]);
            }
            Int32.TryParse(s2.ToString(), out catnum);
            return s1.ToString();
        }

        /// <summary>
        /// Decodes NOTES shaped as a part token, a space, then "x,y" pairs joined by '$': "V
        /// 0,3$1,19" gives Parts and group "V" with (0,3) and (1,19). Unparsable pairs are skipped,
        /// tokens after the second are ignored, and fewer than two tokens returns null.
        /// </summary>
        private Findings2 convertToFinding(DicContent dc)
        {
            Findings2 f2 = new Findings2();
            string[] exp = dc.NOTES.Split(' ');
            if (exp.Length < 2)
                return null;
            f2.Parts = exp[0];
            string[] clss = exp[1].Split('$');


            for (int j = 0; j < clss.Length; j++)
            {
                Cordinate cord = string2cordinate(clss[j]);
                if (cord != null)
                    f2.Attributes.Add(cord);
            }
            f2.group = f2.Parts;
            f2.basicForm = toBasicForm(dc.MEANINGS);
            f2.note = null;
            return f2;
        }
        /// <summary>
        /// Reads the first two comma-separated integers; a missing comma or a non-number gives
        /// null, and further values are ignored.
        /// </summary>
        private Cordinate string2cordinate(string sin)
        {
            try
            {
                string[] s = sin.Split(',');
                int x = int.Parse(s[0]);
                int y = int.Parse(s[1]);
                return new Cordinate(x, y);
            }
            catch (Exception) { }
            return null;
        }

        private String toBasicForm(String meaning)
        {
            // Text before the first colon, trimmed; without a colon, the whole string trimmed.
            return meaning.Split(':')[0].Trim();
        }

    }
}
