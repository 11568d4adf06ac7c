using System;
using System.Collections.Generic;

namespace חישוב_תורני.טקסטים.חומש_בינו
{
    public partial class פסוק_מול_שנה
    {
        /// <summary>
        /// The notes on the years, read once from שנים.txt: year, note.
        /// </summary>
        static readonly Lazy<Dictionary<string, string[]>> הערות =
            new Lazy<Dictionary<string, string[]>>(() => קבצי_נתונים.רשומות_לפי_מפתח("שנים.txt", 1));

        /// <summary>
        /// The note on the year, or "אין מידע" when there is none.
        /// </summary>
        public string מידע_על_השנה(int מספר)
        {
            return הערות.Value.TryGetValue(מספר.ToString(), out var רשומה) ? רשומה[1] : "אין מידע";
        }
    }
}
