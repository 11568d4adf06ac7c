using System;
using System.Collections.Generic;

namespace חישוב_תורני.טקסטים.חומש_בינו
{
    public partial class פסוקי_בינו
    {
        /// <summary>
        /// The verses of Chumash Bino, read once from חומש_בינו.txt: number of the verse in the
        /// Torah from 1, open and closed sections, source, verse.
        /// </summary>
        static readonly Lazy<Dictionary<string, string[]>> פסוקים =
            new Lazy<Dictionary<string, string[]>>(() => קבצי_נתונים.רשומות_לפי_מפתח("חומש_בינו.txt", 1));

        /// <summary>
        /// A verse the file lacks has the text "ריק" and its number as source.
        /// </summary>
        public אובייקט_בינו פסוק_בינו(int מספר)
        {
            if (פסוקים.Value.TryGetValue(מספר.ToString(), out var רשומה) && רשומה.Length > 3)
                return new אובייקט_בינו(רשומה[1], רשומה[2], רשומה[3]);
            return new אובייקט_בינו("", מספר.ToString(), "ריק");
        }
    }
}
