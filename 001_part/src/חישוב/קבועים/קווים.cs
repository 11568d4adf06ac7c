/*
 * Maps each Hebrew letter and final form to a small count from 1 to 4.
 */
namespace חישוב_תורני.חישוב.קבועים
{
    /// <summary>
    /// קווים
    /// </summary>
    public enum קווים
    {
        א = 3,
        ב = 3,
        ג = 3,
        ד = 2,
        ה = 3,
        ו = 1,
        ז = 1,
        ח = 3,
        ט = 4,
        י = 1,
        כ = 3,
        ל = 3,
        מ = 4,
        נ = 2,
        ס = 4,
        ע = 3,
        פ = 4,
        צ = 3,
        ק = 4,
        ר = 2,
        ש = 3,
        ת = 3,
        /// <summary>
        /// Final forms do not always match their base letter: ך is 2 against כ's 3, and ף is 3
        /// against פ's 4.
        /// </summary>
        ך = 2,
        ם = 4,
        ן = 2,
        ף = 3,
        ץ = 3,
    }
}
