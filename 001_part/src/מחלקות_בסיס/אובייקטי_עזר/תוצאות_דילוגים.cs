using System.Collections.Generic;

namespace חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר
{
    public class תוצאות_דילוגים
    {
        public string מילה { get; set; }
        public List<תוצאת_דילוג> תוצאות { get; set; }
        /// <summary>
        /// The letters the search ran over, which its results are drawn against.
        /// </summary>
        public List<מידע_אות_דילוג> אותיות { get; set; }

        /// <summary>
        /// The list is created here so results can be added without a null check.
        /// </summary>
        public תוצאות_דילוגים()
        {
            תוצאות = new List<תוצאת_דילוג>();
        }
    }
}
