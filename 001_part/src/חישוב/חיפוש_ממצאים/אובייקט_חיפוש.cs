/*
 * Plain mutable value type that holds the options of one query: a word list, a word and a number
 * to look for, many independent boolean switches, start and end skip bounds, word and letter
 * counts, and three more flags. It holds no logic, so nothing here checks that the skip bounds are
 * ordered or that the flags fit together.
 */
using System.Collections.Generic;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;

namespace חישוב_תורני.חישוב.חיפוש_ממצאים
{
    public struct אובייקט_חיפוש
    {
        /// <summary>
        /// Assigning or passing this struct copies every property, but all the copies still point
        /// to this same list object, so a change to its items shows through each of them.
        /// </summary>
        public List<string> רשימת_מילים { get; set; }
        public string מילה_לחיפוש { get; set; }
        public int מספר_לחיפוש { get; set; }
        public bool בתוך_פסוק { get; set; }
        public bool שלא_כסדרן { get; set; }
        public bool ראשי_תיבות { get; set; }
        public bool סופי_תיבות { get; set; }
        public bool רת_סת { get; set; }
        public bool אות_שניה { get; set; }
        public bool אות_שניה_הפוך { get; set; }
        public bool אות_שלישית { get; set; }
        public bool אות_שלישית_הפוך { get; set; }
        public bool אות_שלישית_בפועל { get; set; }
        public bool אות_שלישית_בפועל_הפוך { get; set; }
        public bool אות_רביעית { get; set; }
        public bool אות_רביעית_הפוך { get; set; }
        public bool אות_רביעית_בפועל { get; set; }
        public bool אות_רביעית_בפועל_הפוך { get; set; }
        public bool גימטריה_רגיל { get; set; }
        public bool גימטריה_רת { get; set; }
        public bool גימטריה_סת { get; set; }
        public bool גימטריה_רת_סת { get; set; }
        public int דילוג_התחלה { get; set; }
        public int דילוג_סוף { get; set; }
        public int מספר_מילים { get; set; }
        public int מספר_אותיות { get; set; }
        public bool תורה { get; set; }
        public bool נביאים { get; set; }
        public bool כתובים { get; set; }
    }
}
