/*
 * Four selectable methods with implicit values 0 to 3, so declaration order fixes each number.
 */
namespace חישוב_תורני.חישוב.קבועים
{
    public enum שיטות_לפני
    {
        פענח_רזא,
        ספר_הפליאה,
        הארי,
        בן_איש_חי,
    }
}
