using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace חישוב_תורני.טקסטים
{
    /// <summary>
    /// Reads the data files that stand beside the program: UTF-8, one record a line, its fields
    /// separated by tabs; a line that starts with # is a note. A missing file has no records.
    /// </summary>
    public static class קבצי_נתונים
    {
        public static List<string[]> רשומות(string שם_קובץ)
        {
            var נתיב = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, שם_קובץ);
            if (!File.Exists(נתיב))
                return new List<string[]>();
            return File.ReadLines(נתיב, Encoding.UTF8)
                .Where(שורה => שורה.Length > 0 && !שורה.StartsWith("#"))
                .Select(שורה => שורה.Split('\t'))
                .ToList();
        }

        /// <summary>
        /// The records keyed by their first fields joined with tabs; a record with no field after
        /// the key or an empty last field is left out, and a later record of the same key
        /// replaces an earlier one.
        /// </summary>
        public static Dictionary<string, string[]> רשומות_לפי_מפתח(string שם_קובץ, int שדות_מפתח)
        {
            var רשומות_ = new Dictionary<string, string[]>();
            foreach (var רשומה in רשומות(שם_קובץ).Where(ר => ר.Length > שדות_מפתח && ר.Last() != ""))
                רשומות_[string.Join("\t", רשומה.Take(שדות_מפתח))] = רשומה;
            return רשומות_;
        }

        /// <summary>
        /// The text of a verse or mishnah: "" where the tables do not list the place (כמות is the
        /// count of its chapter there, "" for a chapter they lack; the label must be spelled as
        /// the tables spell it), "ריק" where they list it and the data lacks it.
        /// </summary>
        public static string טקסט_במקום(Dictionary<string, string[]> טקסטים, string מפתח, string מספר, string כמות)
        {
            int מספר_ = ספרים.אותיות_למספר(מספר);
            if (מספר_ < 1 || מספר_ > ספרים.אותיות_למספר(כמות) || ספרים.מספר_לאותיות(מספר_) != מספר)
                return "";
            return טקסטים.TryGetValue(מפתח, out var רשומה) ? רשומה.Last() : "ריק";
        }
    }
}
