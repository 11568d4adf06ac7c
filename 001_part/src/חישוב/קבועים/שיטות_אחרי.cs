namespace חישוב_תורני.חישוב.קבועים
{
    /// <summary>
    /// שיטות אחרי
    /// </summary>
    public enum שיטות_אחרי
    {
        /// <summary>
        /// Explicit values, with הארי before בן_איש_חי, unlike the אחרי order in סוגי_חילופים.
        /// </summary>
        ספר_הפליאה = 0,
        הארי = 1,
        בן_איש_חי = 2,
    }
}
