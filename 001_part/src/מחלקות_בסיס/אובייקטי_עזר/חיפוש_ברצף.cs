/*
 * Holds a text together with a verse range and a source label, and ToString joins the text and the
 * label.
 */
using חישוב_תורני.טקסטים.תנך;

namespace חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר
{
    public class חיפוש_ברצף
    {
        public string טקסט { get; set; }
        public פסוק_ראשון_ואחרון טווח { get; set; }
        public string מקור { get; set; }

        public חיפוש_ברצף(string טקסט, פסוק_ראשון_ואחרון טווח)
        {
            this.טקסט = טקסט;
            this.טווח = טווח;
            // The label is built once here as "first - last" from the short sources of the two
            // verses, so setting טווח later leaves מקור unchanged; a null range throws here.
            this.מקור = string.Format("{0} - {1}", טווח.פסוק_ראשון.מקור_קצר(), טווח.פסוק_אחרון.מקור_קצר());
        }
        public override string ToString()
        {
            return string.Format("טקסט: {0}. טווח: {1}", טקסט, מקור);
        }
    }
}
