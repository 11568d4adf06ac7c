/*
 * Serializable holder of four integers kept inside the saved settings; they start at zero because
 * no constructor sets them.
 */
using System;

namespace חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר
{
   [Serializable]
    public class לשוניות
    {
        public int ראשי { get; set; }
        public int טקסט_לחישוב { get; set; }
        public int מספרי_פסוק_הגדרות_מילוי { get; set; }
        public int חילופים_הגדרות { get; set; }
    }
}
