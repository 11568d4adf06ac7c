/*
 * שמור writes קובץ_שמירה to a fixed file name only when מצב_שמירה is true and the object is
 * non-null, and טען reads that same file into both the instance property and the static property.
 */
namespace חישוב_תורני.מחלקות_בסיס
{
    public class בסיס
    {
        public bool מצב_שמירה { get; set; }
        public שמירה קובץ_שמירה { get; set; }
        public static שמירה קובץ_שמירה_סטטי { get; private set; }

        public enum סוג_קובץ_שמירה
        {
            ראשי,
            מיזוג
        }

        string שם_קובץ = "שמירה.sav";

        public void שמור()
        {
            if (קובץ_שמירה != null && מצב_שמירה)
                שמירה.שמור(שם_קובץ, קובץ_שמירה);
        }

        public void טען()
        {
            קובץ_שמירה_סטטי = קובץ_שמירה = שמירה.טען(שם_קובץ);
        }
    }
}
