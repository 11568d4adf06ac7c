/*
 * Names a subset of decimal digits; 1, 2, 3 and 8 are absent.
 */
namespace חישוב_תורני.חישוב.קבועים
{
    public enum ספרות
    {
        אפס = 0,
        ארבע = 4,
        חמש = 5,
        שש = 6,
        שבע = 7,
        תשע = 9,
    }
}
