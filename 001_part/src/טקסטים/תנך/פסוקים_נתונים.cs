using System;
using System.Collections.Generic;

namespace חישוב_תורני.טקסטים.תנך
{
    internal partial class פסוקים
    {
        /// <summary>
        /// The verses of the Tanakh, read once from תנך.txt: book (the name of its ספרים.תנך
        /// member), chapter, verse, text.
        /// </summary>
        static readonly Lazy<Dictionary<string, string[]>> טקסטים =
            new Lazy<Dictionary<string, string[]>>(() => קבצי_נתונים.רשומות_לפי_מפתח("תנך.txt", 3));

        public string פסוק(ספרים.תנך ספר, string פרק, string פסוק_)
        {
            return קבצי_נתונים.טקסט_במקום(טקסטים.Value, $"{ספר}\t{פרק}\t{פסוק_}", פסוק_,
                פרקים_ופסוקים_לספר.פסוקים_לפרק(ספר, פרק));
        }
    }
}
