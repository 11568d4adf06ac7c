using System;
using System.Collections.Generic;

namespace חישוב_תורני.טקסטים.משנה
{
    public class משניות
    {
        /// <summary>
        /// The mishnayot, read once from משנה.txt: tractate (the name of its ספרים.משניות member),
        /// chapter, mishnah, text.
        /// </summary>
        static readonly Lazy<Dictionary<string, string[]>> טקסטים =
            new Lazy<Dictionary<string, string[]>>(() => קבצי_נתונים.רשומות_לפי_מפתח("משנה.txt", 3));

        public string משנה(ספרים.משניות מסכת, string פרק, string משנה_)
        {
            return קבצי_נתונים.טקסט_במקום(טקסטים.Value, $"{מסכת}\t{פרק}\t{משנה_}", משנה_,
                פרקים_ומשניות_למסכת.משניות_לפרק(מסכת, פרק));
        }
    }
}
