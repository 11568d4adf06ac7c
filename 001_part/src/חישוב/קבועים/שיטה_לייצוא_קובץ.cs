namespace חישוב_תורני.חישוב.קבועים
{
    /// <summary>
    /// שיטה לייצוא קובץ
    /// </summary>
    public enum שיטה_לייצוא_קובץ
    {
        /// <summary>
        /// The explicit values keep these numbers fixed even if members are reordered.
        /// </summary>
        גימטריה = 0,
        חילוף = 1,
        גימטריה_לא_רשמי = 2,
        חילוף_לא_רשמי = 3,
    }
}
