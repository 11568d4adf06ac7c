/*
 * Slices the shared verse list רשימה_של_פסוקי_התורה_מדוייק.רשימה into per-book ranges. Each book
 * has a starting index and a verse count, and חלוקה sends a book name to the method that slices
 * out that range.
 */
using System.Collections.Generic;

using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;

namespace חישוב_תורני.טקסטים.טקסט_מדוייק
{
    public static class חלוקה_מדוייקת_של_ספרים
    {
        public static Dictionary<string, List<מידע_אות_דילוג>> אותיות_לספרים = new Dictionary<string, List<מידע_אות_דילוג>>();
        /// <summary>
        /// Each start equals the previous book's start plus its count in כמות_פסוקים, so the ranges
        /// follow on without gaps: שמות starts at 0 + 1534 = 1534, and דברים ends before 4890 + 955
        /// = 5845.
        /// </summary>
        public static Dictionary<string, int> מספר_פסוק_ראשון = new Dictionary<string, int>
        {
            { "בראשית" , 0},
            { "שמות" , 1534},
            { "ויקרא" , 2743},
            { "במדבר" , 3602},
            { "דברים" , 4890},
        };

        public static Dictionary<string, int> כמות_פסוקים = new Dictionary<string, int> 
        {
            { "בראשית" , 1534},
            { "שמות" , 1209},
            { "ויקרא" , 859},
            { "במדבר" , 1288},
            { "דברים" , 955},
        };

        public static List<string> חלוקה(string ספר)
        {
            switch(ספר){
                case "בראשית":
                    return בראשית();
                case "שמות":
                    return שמות();
                case "ויקרא":
                    return ויקרא();
                case "במדבר":
                    return במדבר();
                case "דברים":
                    return דברים();
                // Unlike the per-book cases, which get new lists from GetRange, this returns the
                // shared list itself, so changes to it reach every caller.
                case "כל התורה":
                    return רשימה_של_פסוקי_התורה_מדוייק.רשימה;

            }
            // Any unmatched name, null included, yields null rather than throwing.
            return null;
        }

        /// <summary>
        /// GetRange throws if the shared list holds fewer than start plus count entries.
        /// </summary>
        public static List<string> בראשית(){
            return רשימה_של_פסוקי_התורה_מדוייק.רשימה.GetRange(מספר_פסוק_ראשון["בראשית"], כמות_פסוקים["בראשית"]);
        }
        public static List<string> שמות()
        {
            return רשימה_של_פסוקי_התורה_מדוייק.רשימה.GetRange(מספר_פסוק_ראשון["שמות"], כמות_פסוקים["שמות"]);
        }
        public static List<string> ויקרא()
        {
            return רשימה_של_פסוקי_התורה_מדוייק.רשימה.GetRange(מספר_פסוק_ראשון["ויקרא"], כמות_פסוקים["ויקרא"]);
        }
        public static List<string> במדבר()
        {
            return רשימה_של_פסוקי_התורה_מדוייק.רשימה.GetRange(מספר_פסוק_ראשון["במדבר"], כמות_פסוקים["במדבר"]);
        }
        public static List<string> דברים()
        {
            return רשימה_של_פסוקי_התורה_מדוייק.רשימה.GetRange(מספר_פסוק_ראשון["דברים"], כמות_פסוקים["דברים"]);
        }
    }
}
