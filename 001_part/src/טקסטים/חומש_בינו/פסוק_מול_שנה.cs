/*
 * Declares a partial class whose public parameterless constructor runs no statements of its own.
 */
namespace חישוב_תורני.טקסטים.חומש_בינו
{
    public partial class פסוק_מול_שנה
    {
        #region בונה
        public פסוק_מול_שנה()
        {

        }
        #endregion
    }
}
