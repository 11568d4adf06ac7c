using System;
using System.Collections.Generic;
using חישוב_תורני.טקסטים;
using חישוב_תורני.חישוב.קבועים;

namespace חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר
{
    public partial class מאמרים
    {
        /// <summary>
        /// The articles, read once from מאמרים.txt: the name of the סוגי_מאמרים member, text with
        /// \n for each new line.
        /// </summary>
        static readonly Lazy<Dictionary<string, string[]>> מאמרים_ =
            new Lazy<Dictionary<string, string[]>>(() => קבצי_נתונים.רשומות_לפי_מפתח("מאמרים.txt", 1));

        /// <summary>
        /// The text of the article, "" when the file lacks it.
        /// </summary>
        public string מאמר(סוגי_מאמרים מאמר)
        {
            return מאמרים_.Value.TryGetValue(מאמר.ToString(), out var רשומה) ? רשומה[1].Replace("\\n", "\n") : "";
        }
    }
}
