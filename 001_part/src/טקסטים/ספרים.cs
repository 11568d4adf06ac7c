using System;
using System.Collections.Generic;

namespace חישוב_תורני.טקסטים
{
    /// <summary>
    /// The books of the Tanakh, the portions of the Torah, the orders and tractates of the Mishnah,
    /// and the Hebrew numerals that label their chapters, verses and mishnayot.
    /// </summary>
    public static class ספרים
    {
        public enum תנך
        {
            בראשית, שמות, ויקרא, במדבר, דברים,
            יהושוע, שופטים, שמואל_א, שמואל_ב, מלכים_א, מלכים_ב, ישעיה, ירמיה, יחזקאל,
            הושע, יואל, עמוס, עובדיה, יונה, מיכה, נחום, חבקוק, צפניה, חגי, זכריה, מלאכי,
            תהילים, משלי, איוב, שיר_השירים, רות, איכה, קהלת, אסתר, דניאל, עזרא, נחמיה, דברי_הימים_א, דברי_הימים_ב
        }

        public enum תורה
        {
            בראשית, שמות, ויקרא, במדבר, דברים
        }

        public enum פרשיות
        {
            בראשית, נח, לך_לך, וירא, חיי_שרה, תולדות, ויצא, וישלח, וישב, מקץ, ויגש, ויחי,
            שמות, וארא, בא, בשלח, יתרו, משפטים, תרומה, תצוה, כי_תשא, ויקהל, פקודי,
            ויקרא, צו, שמיני, תזריע, מצורע, אחרי_מות, קדושים, אמור, בהר, בחוקותי,
            במדבר, נשא, בהעלתך, שלח_לך, קרח, חקת, בלק, פינחס, מטות, מסעי,
            דברים, ואתחנן, עקב, ראה, שפטים, כי_תצא, כי_תבוא, נצבים, וילך, האזינו, וזאת_הברכה
        }

        public enum סדרים
        {
            זרעים, מועד, נשים, נזיקין, קדשים, טהרות
        }

        public enum משניות
        {
            ברכות, פאה, דמאי, כלאים, שביעית, תרומות, מעשרות, מעשר_שני, חלה, ערלה, ביכורים,
            שבת, עירובין, פסחים, שקלים, יומא, סוכה, ביצה, ראש_השנה, תענית, מגילה, מועד_קטן, חגיגה,
            יבמות, כתובות, נדרים, נזיר, סוטה, גיטין, קידושין,
            בבא_קמא, בבא_מציעא, בבא_בתרא, סנהדרין, מכות, שבועות, עדויות, עבודה_זרה, אבות, הוריות,
            זבחים, מנחות, חולין, בכורות, ערכין, תמורה, כריתות, מעילה, תמיד, מדות, קנים,
            כלים, אהלות, נגעים, פרה, טהרות, מקואות, נדה, מכשירין, זבים, טבול_יום, ידים, עוקצין
        }

        public enum נושאי_ספרים
        {
            פרשה, תורה, נביאים, תרי_עשר, כתובים, משנה
        }

        /// <summary>
        /// Where each book's portions start in פרשיות, and where each order's tractates start in
        /// משניות; the last number is the count of all.
        /// </summary>
        static readonly int[] תחילת_פרשיות_הספר = { 0, 12, 23, 33, 43, 54 };
        static readonly int[] תחילת_מסכתות_הסדר = { 0, 11, 23, 30, 40, 51, 63 };

        #region מספרים

        /// <summary>
        /// The Hebrew numeral that labels a chapter, verse or mishnah: one letter takes ' after it
        /// ("א'"), more take " before the last letter ("י\"א"); 15 and 16 are written ט"ו and ט"ז.
        /// Zero or less gives "".
        /// </summary>
        public static string מספר_לאותיות(this int מספר)
        {
            if (מספר <= 0)
                return "";

            string אותיות = new string('ת', מספר / 400);
            מספר %= 400;
            if (מספר >= 100)
                אותיות += "קרש"[מספר / 100 - 1];
            מספר %= 100;
            if (מספר == 15 || מספר == 16)
                אותיות += מספר == 15 ? "טו" : "טז";
            else
            {
                if (מספר >= 10)
                    אותיות += "יכלמנסעפצ"[מספר / 10 - 1];
                if (מספר % 10 > 0)
                    אותיות += "אבגדהוזחט"[מספר % 10 - 1];
            }

            return אותיות.Length == 1 ? אותיות + "'" : אותיות.Insert(אותיות.Length - 1, "\"");
        }

        /// <summary>
        /// The value of a numeral, the sum of its letters; null or "" gives 0.
        /// </summary>
        public static int אותיות_למספר(string אותיות)
        {
            return חישוב.חישוב_גימטריה.רגיל(אותיות, false, false);
        }

        /// <summary>
        /// The numerals from א' up to the numeral given, as the chapters or verses of a list.
        /// </summary>
        public static List<string> הוספת_פסוקים_לרשימה(string עד)
        {
            return הוספת_פסוקים_לרשימה(1, אותיות_למספר(עד));
        }

        public static List<string> הוספת_פסוקים_לרשימה(int מ, int עד)
        {
            var רשימה = new List<string>();
            for (int i = מ; i <= עד; i++)
                רשימה.Add(i.מספר_לאותיות());
            return רשימה;
        }

        #endregion

        #region רשימות

        static List<string> שמות_לתצוגה<T>(int מ, int עד)
        {
            var רשימה = new List<string>();
            for (int i = מ; i < עד; i++)
                רשימה.Add(תוספות_למחלקות.טקסט_לקבוע.רווחים_וקו_תחתון(Enum.GetName(typeof(T), i), true));
            return רשימה;
        }

        public static List<string> ספרי_התנך()
        {
            return שמות_לתצוגה<תנך>(0, Enum.GetValues(typeof(תנך)).Length);
        }

        public static List<string> ספרי_תורה()
        {
            return שמות_לתצוגה<תורה>(0, Enum.GetValues(typeof(תורה)).Length);
        }

        public static List<string> כל_הפרשיות()
        {
            return שמות_לתצוגה<פרשיות>(0, Enum.GetValues(typeof(פרשיות)).Length);
        }

        public static List<string> פרשיות_לספר(תורה ספר)
        {
            return שמות_לתצוגה<פרשיות>(תחילת_פרשיות_הספר[(int)ספר], תחילת_פרשיות_הספר[(int)ספר + 1]);
        }

        public static List<string> פרשיות_בראשית()
        {
            return פרשיות_לספר(תורה.בראשית);
        }

        public static List<string> כל_המשניות()
        {
            return שמות_לתצוגה<משניות>(0, Enum.GetValues(typeof(משניות)).Length);
        }

        public static List<string> רשימת_סדרים()
        {
            return שמות_לתצוגה<סדרים>(0, Enum.GetValues(typeof(סדרים)).Length);
        }

        public static List<string> משניות_לסדר(סדרים סדר)
        {
            return שמות_לתצוגה<משניות>(תחילת_מסכתות_הסדר[(int)סדר], תחילת_מסכתות_הסדר[(int)סדר + 1]);
        }

        public static List<string> משניות_סדר_זרעים()
        {
            return משניות_לסדר(סדרים.זרעים);
        }

        #endregion

        #region שייכות והשוואה

        /// <summary>
        /// What a name is: a portion, a book of the Torah, the Prophets, the Twelve or the Writings,
        /// or a tractate. A name that is a book and a portion too is a portion when מתוך_פרשות; a
        /// name that is none of them is a portion. לא_ידוע changes nothing; the callers pass false.
        /// </summary>
        public static נושאי_ספרים נושא_ספר(string ספר, bool לא_ידוע, bool מתוך_פרשות)
        {
            bool פרשה = כל_הפרשיות().Contains(ספר);
            if (מתוך_פרשות && פרשה)
                return נושאי_ספרים.פרשה;

            int מיקום = ספרי_התנך().IndexOf(ספר);
            if (מיקום >= (int)תנך.תהילים)
                return נושאי_ספרים.כתובים;
            if (מיקום >= (int)תנך.הושע)
                return נושאי_ספרים.תרי_עשר;
            if (מיקום >= (int)תנך.יהושוע)
                return נושאי_ספרים.נביאים;
            if (מיקום >= 0)
                return נושאי_ספרים.תורה;
            if (!פרשה && כל_המשניות().Contains(ספר))
                return נושאי_ספרים.משנה;
            return נושאי_ספרים.פרשה;
        }

        /// <summary>
        /// The book of the Torah that holds the portion.
        /// </summary>
        public static תנך פרשה_לספר_תנך(string פרשה)
        {
            int מיקום = (int)תוספות_למחלקות.טקסט_לקבוע.טקסט_לפרשה(פרשה);
            int ספר = 0;
            while (מיקום >= תחילת_פרשיות_הספר[ספר + 1])
                ספר++;
            return (תנך)ספר;
        }

        /// <summary>
        /// 0 when both portions are the same, 1 when the first comes after the second or the
        /// second is not in the book, -1 otherwise.
        /// </summary>
        public static int השוואת_פרשות(תורה ספר, string פרשה1, string פרשה2)
        {
            return השוואת_מיקומים(פרשיות_לספר(ספר), פרשה1, פרשה2);
        }

        /// <summary>
        /// The same as השוואת_פרשות, over the tractates of an order.
        /// </summary>
        public static int השוואת_משניות(סדרים סדר, string מסכת1, string מסכת2)
        {
            return השוואת_מיקומים(משניות_לסדר(סדר), מסכת1, מסכת2);
        }

        static int השוואת_מיקומים(List<string> רשימה, string ראשון, string אחרון)
        {
            int מיקום_ראשון = רשימה.IndexOf(ראשון);
            int מיקום_אחרון = רשימה.IndexOf(אחרון);
            if (מיקום_אחרון == -1 || מיקום_ראשון > מיקום_אחרון)
                return 1;
            return מיקום_ראשון == מיקום_אחרון ? 0 : -1;
        }

        #endregion
    }
}
