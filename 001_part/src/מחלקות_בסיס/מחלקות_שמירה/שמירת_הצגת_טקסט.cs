/*
 * Serializable display settings stored with the rest of the settings: two integers that start at
 * zero, a flag for including the last verse that starts off, and a short-source flag that starts
 * on.
 */
using System;

namespace חישוב_תורני.מחלקות_בסיס.מחלקות_שמירה
{
    [Serializable]
    public class שמירת_הצגת_טקסט
    {
        public bool מקור_פסוק_קצר { get; set; }
        public bool כולל_פסוק_אחרון { get; set; }
        public int הצגה { get; set; }
        public int התחלה_סוף { get; set; }

        public שמירת_הצגת_טקסט()
        {
            this.הצגה = 0;
            this.התחלה_סוף = 0;
            this.כולל_פסוק_אחרון = false;
            this.מקור_פסוק_קצר = true;
        }
    }
}
