/*
 * Data holders for dictionary results. DicContent carries one row as WDictionary.Translate builds
 * it: word, notes, meanings and parts. Findings2, ExdicContent and STEMListData hold further
 * per-word data set through their fields and constructors.
 */
using System;
using System.Collections.Generic;

namespace Miscs
{
    public class DicContent
    {
        public string WORD { get; set; }
        public string NOTES { get; set; }
        public string MEANINGS { get; set; }
        public string PARTS { get; set; }
        public DicContent() { }
        public DicContent(string w, string n, string m, string p)
        {
            WORD = w;
            NOTES = n;
            MEANINGS = m;
            PARTS = p;
        }
    }

    public class Findings2
    {
        public string Parts { get; set; }
        public string basicForm { get; set; }
        public string note { get; set; }
        public List<Cordinate> Attributes { get; set; }
        public string group;
        public string attrNum;

        /// <summary>
        /// Attributes and attrNum start empty rather than null; group is left null.
        /// </summary>
        public Findings2()
        {
            Attributes = new List<Cordinate>();
            attrNum = "";
        }
    }
    public class ExdicContent
    {
        public DicContent dic;
        public string attr;
        public string attrNum;

        /// <summary>
        /// Stores the given DicContent reference itself, not a copy; attr stays null.
        /// </summary>
        public ExdicContent(DicContent dc)
        {

            dic = dc;
            attrNum = "";
        }
    }

    public class STEMListData
    {
        public string Group;
        public Int16 Key;
        public string Additional;
        public STEMListData(string s, Int16 k, string a)
        {
            Group = s;
            Key = k;
            Additional = a;
        }
    }



}
