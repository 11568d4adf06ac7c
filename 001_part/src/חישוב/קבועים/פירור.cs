/*
 * Maps each of the 22 Hebrew letters and the 5 final forms to a fixed integer weight.
 */
namespace חישוב_תורני.חישוב.קבועים
{
    /// <summary>
    /// גימטריא דקה
    /// </summary>
    public enum פירור
    {
        /// <summary>
        /// Weights repeat across letters, so a number cast back to this enum cannot tell which
        /// letter it came from.
        /// </summary>
        א = 5,
        ב = 9,
        ג = 5,
        ד = 6,
        ה = 9,
        ו = 3,
        ז = 3,
        ח = 9,
        ט = 12,
        י = 1,
        כ = 9,
        ל = 12,
        מ = 12,
        נ = 4,
        ס = 12,
        ע = 9,
        פ = 10,
        צ = 9,
        ק = 12,
        ר = 6,
        ש = 9,
        ת = 9,
        /// <summary>
        /// Each final form has its base letter's weight; for example, ם and מ are both 12.
        /// </summary>
        ך = 9,
        ם = 12,
        ן = 4,
        ף = 10,
        ץ = 9,
    }
}
