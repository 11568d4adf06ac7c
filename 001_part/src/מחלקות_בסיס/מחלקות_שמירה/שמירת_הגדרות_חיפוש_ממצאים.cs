/*
 * Serializable group of search options stored inside the settings object, so they are written and
 * read with the rest of that graph: eighteen boolean switches, two skip bounds, two integer limits
 * and a nested group of four text-selection flags.
 */
using System;

namespace חישוב_תורני.מחלקות_בסיס.מחלקות_שמירה
{
    [Serializable]
    public class שמירת_הגדרות_חיפוש_ממצאים
    {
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
        public bool דילוג { get; set; }
        public bool גימטריה { get; set; }
        public bool גימטריה_רת { get; set; }
        public bool גימטריה_סת { get; set; }
        public bool גימטריה_רת_סת { get; set; }
        public int התחלת_דילוג { get; set; }
        public int סוף_דילוג { get; set; }
        public bool כסדרן { get; set; }
        public bool חיפוש_בתוך_פסוק { get; set; }
        public int הגבלת_מילים { get; set; }
        public int הגבלת_אותיות { get; set; }
        public בחירת_טקסטים בחירת_טקסטים_ { get; set; }

        /// <summary>
        /// A new instance turns on every boolean option except כסדרן and חיפוש_בתוך_פסוק. It also
        /// creates the nested selection, so בחירת_טקסטים_ is never null on a freshly built object.
        /// </summary>
        public שמירת_הגדרות_חיפוש_ממצאים()
        {
            this.ראשי_תיבות = true;
            this.סופי_תיבות = true;
            this.רת_סת = true;
            this.אות_שניה = true;
            this.אות_שניה_הפוך = true;
            this.אות_שלישית = true;
            this.אות_שלישית_הפוך = true;
            this.אות_שלישית_בפועל = true;
            this.אות_שלישית_בפועל_הפוך = true;
            this.אות_רביעית = true;
            this.אות_רביעית_הפוך = true;
            this.אות_רביעית_בפועל = true;
            this.אות_רביעית_בפועל_הפוך = true;
            this.דילוג = true;
            this.גימטריה = true;
            this.גימטריה_רת = true;
            this.גימטריה_סת = true;
            this.גימטריה_רת_סת = true;
            // Both skip bounds start at the same value, 2.
            this.התחלת_דילוג = 2;
            this.סוף_דילוג = 2;
            this.כסדרן = false;
            this.חיפוש_בתוך_פסוק = false;
            // Both limits start at zero.
            this.הגבלת_מילים = 0;
            this.הגבלת_אותיות = 0;
            this.בחירת_טקסטים_ = new בחירת_טקסטים();
        }
        /// <summary>
        /// The nested class lives in the settings assembly, so the load-time type check in שמירה
        /// accepts it. A new instance has all four text flags on.
        /// </summary>
        [Serializable]
        public class בחירת_טקסטים
        {
            public bool תורה { get; set; }
            public bool נביאים { get; set; }
            public bool כתובים { get; set; }
            public bool משנה { get; set; }

            public בחירת_טקסטים()
            {
                this.תורה = true;
                this.נביאים = true;
                this.כתובים = true;
                this.משנה = true;
            }
        }
    }
    }
