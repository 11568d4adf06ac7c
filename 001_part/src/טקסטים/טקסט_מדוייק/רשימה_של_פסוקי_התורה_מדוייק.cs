using System.Collections.Generic;
using System.Linq;

namespace חישוב_תורני.טקסטים.טקסט_מדוייק
{
    public static class רשימה_של_פסוקי_התורה_מדוייק
    {
        /// <summary>
        /// The 5,845 verses of the Torah in order, letters and spaces only, read from
        /// תורה_מדוייק.txt (number from 1, text); "ריק" for a verse the file lacks.
        /// </summary>
        public static List<string> רשימה = טעינה();

        static List<string> טעינה()
        {
            var רשימה_ = Enumerable.Repeat("ריק", 5845).ToList();
            foreach (var רשומה in קבצי_נתונים.רשומות("תורה_מדוייק.txt"))
            {
                if (רשומה.Length > 1 && int.TryParse(רשומה[0], out int מספר) && מספר >= 1 && מספר <= רשימה_.Count)
                    רשימה_[מספר - 1] = רשומה[1];
            }
            return רשימה_;
        }
    }
}
