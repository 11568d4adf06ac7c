namespace חישוב_תורני.טקסטים
{
    /// <summary>
    /// Marks the text units of the program, a verse (פסוק) and a mishnah (משנה).
    /// </summary>
    public interface Iטקסטים
    {
    }
}
