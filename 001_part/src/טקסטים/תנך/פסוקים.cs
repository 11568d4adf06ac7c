/*
 * Gives the partial class פסוקים a public, parameterless constructor that does nothing.
 */
namespace חישוב_תורני.טקסטים.תנך
{
    internal partial class פסוקים
    {
        public פסוקים() { }
    }
}
