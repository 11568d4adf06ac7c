/*
 * Names two selectable methods, with explicit values 0 and 1.
 */
namespace חישוב_תורני.חישוב.קבועים
{
    public enum שיטות_אט_בח
    {
        רבנו_חננאל = 0,
        רשי = 1,
    }
}
