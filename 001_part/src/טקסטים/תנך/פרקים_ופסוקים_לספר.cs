/*
 * Maps the weekly Torah portions and the books of the Hebrew Bible to chapter labels and verse
 * counts, all stored as Hebrew-numeral strings. The data sits in hard-coded switch statements, and
 * the class has no fields or other shared state. פרקים_לפרשה gives the chapter labels a portion
 * spans, פרקים_לספר gives a book's last chapter label, and פסוקים_לפרק gives the verse count for
 * one book and one chapter label. שייכות_פרק_לפרשה works in the opposite direction. It walks a
 * book's portion names, converts each name through טקסט_לקבוע, and tests that portion's labels
 * from פרקים_לפרשה for the chapter. Input that matches nothing gives an empty array, an empty
 * string, or the portion בראשית.
 */
using חישוב_תורני.תוספות_למחלקות;
using System;
using System.Linq;

namespace חישוב_תורני.טקסטים.תנך
{
    /// <summary>
    /// Static lookup tables for the weekly portions and the books of the Hebrew Bible. Every
    /// chapter label, chapter count and verse count here is text in Hebrew numerals, and nothing in
    /// this class turns them into integers. A single-letter number ends in an ASCII apostrophe (ד'
    /// = 4). A longer one has an ASCII double quote before its last letter (ל"ו = 30 + 6 = 36).
    /// Lookups compare text exactly, so a label written with the Hebrew geresh or gershayim marks,
    /// or with extra spaces, matches no case.
    /// </summary>
    public static class פרקים_ופסוקים_לספר
    {
        /// <summary>
        /// Returns the chapter labels that portion פרשה covers, in ascending order, with no
        /// duplicates inside one list. Within a book, each list starts with the label the previous
        /// portion ended on, so the first and last entries can be chapters that two portions share.
        /// For example, בראשית ends at ו' and נח begins at ו'. Every call builds a new array, so a
        /// caller can change the result without affecting later calls or other callers.
        /// </summary>
        public static string[] פרקים_לפרשה(ספרים.פרשיות פרשה)
        {
            // There are 54 cases, grouped by book in reading order. The first portion of each book
            // restarts at א'. The same label therefore means a different chapter depending on the
            // book, and only the portion tells which book the labels belong to.
            switch (פרשה)
            {
                // This is the ספרים.פרשיות member for the portion. It is a different enum from
                // ספרים.תנך, whose member of the same name is used by the other two methods for
                // the whole book.
                case ספרים.פרשיות.בראשית:
                    // Six labels, א' to ו' (1 to 6). The twelve lists for this book run from this
                    // case through ויחי and join end to start with no gap. Every label from א' to
                    // נ' therefore appears in at least one of them. No label appears in more than
                    // two, because no portion here has a single-label list that could sit between
                    // two others.
                    return new string[] { "א'", "ב'", "ג'", "ד'", "ה'", "ו'" };
                // נח shares ו' with בראשית and י"ב with לך_לך. A lookup by chapter alone, as in
                // שייכות_פרק_לפרשה, finds either of these chapters in two portions.
                case ספרים.פרשיות.נח:
                    // Seven labels, ו' (6) to י"ב (10 + 2 = 12). From 11 on, a label has two
                    // letters, so the double quote goes before the last letter: 11 is י"א and 12
                    // is י"ב.
                    return new string[] { "ו'", "ז'", "ח'", "ט'", "י'", "י\"א", "י\"ב" };
                // Take the trace שייכות_פרק_לפרשה(book, "י\"ב"). The loop tests נח and לך_לך, and
                // whichever of them פרשיות_לספר yields first is returned. The other one is never
                // reached for this label.
                case ספרים.פרשיות.לך_לך:
                    // ט"ו and ט"ז are 15 (9 + 6) and 16 (9 + 7). The same spelling holds in every
                    // table of this file, so a label built as י"ה or י"ו for those numbers matches
                    // nothing.
                    return new string[] { "י\"ב", "י\"ג", "י\"ד", "ט\"ו", "ט\"ז", "י\"ז", "י\"ח" };
                // Six labels, י"ח (18) to כ"ג (23). כ' (20) is a single letter, so it takes an
                // apostrophe even though its neighbours use the double quote. Code that builds
                // labels has to pick the mark by letter count, not by the size of the number.
                case ספרים.פרשיות.וירא:
                    return new string[] { "י\"ח", "י\"ט", "כ'", "כ\"א", "כ\"ב", "כ\"ג" };
                case ספרים.פרשיות.חיי_שרה:
                    // This portion has only three labels, and both ends are shared: כ"ג with וירא
                    // and כ"ה with תולדות.
                    return new string[] { "כ\"ג", "כ\"ד", "כ\"ה" };
                case ספרים.פרשיות.תולדות:
                    // Four labels, כ"ה to כ"ח (25 to 28). Only the middle two, כ"ו and כ"ז, appear
                    // in no other portion, so a search for either of them can return only תולדות.
                    return new string[] { "כ\"ה", "כ\"ו", "כ\"ז", "כ\"ח" };
                case ספרים.פרשיות.ויצא:
                    // Five labels, כ"ח (28) to ל"ב (32). ל' (30) takes an apostrophe as a single
                    // letter, and ל"א and ל"ב go back to the double quote.
                    return new string[] { "כ\"ח", "כ\"ט", "ל'", "ל\"א", "ל\"ב" };
                case ספרים.פרשיות.וישלח:
                    // Six labels, ל"ב (32) to ל"ז (37). The first is shared with ויצא and the last
                    // with וישב.
                    return new string[] { "ל\"ב", "ל\"ג", "ל\"ד", "ל\"ה", "ל\"ו", "ל\"ז" };
                case ספרים.פרשיות.וישב:
                    // Five labels, ל"ז (37) to מ"א (41). מ' (40) is the single-letter label inside
                    // this range.
                    return new string[] { "ל\"ז", "ל\"ח", "ל\"ט", "מ'", "מ\"א" };
                case ספרים.פרשיות.מקץ:
                    // Four labels, מ"א to מ"ד (41 to 44). מ"ב and מ"ג appear in no other portion.
                    return new string[] { "מ\"א", "מ\"ב", "מ\"ג", "מ\"ד" };
                case ספרים.פרשיות.ויגש:
                    // Four labels, מ"ד to מ"ז (44 to 47). The first is shared with מקץ and the
                    // last with ויחי.
                    return new string[] { "מ\"ד", "מ\"ה", "מ\"ו", "מ\"ז" };
                case ספרים.פרשיות.ויחי:
                    // The list ends at נ', the same label פרקים_לספר returns for the book בראשית.
                    // The last portion of this book therefore reaches the book's final chapter.
                    return new string[] { "מ\"ז", "מ\"ח", "מ\"ט", "נ'" };
                // This is the first portion of the second book, so numbering restarts at א'. א'
                // here is a different chapter from א' in the portion בראשית.
                case ספרים.פרשיות.שמות:
                    // These six strings are identical, element for element, to the arrays returned
                    // for the portions בראשית and ויקרא. Comparing two results by content cannot
                    // tell those portions apart.
                    return new string[] { "א'", "ב'", "ג'", "ד'", "ה'", "ו'" };
                case ספרים.פרשיות.וארא:
                    // Five labels, ו' to י' (6 to 10). Every label here is a single letter with an
                    // apostrophe, י' = 10 included.
                    return new string[] { "ו'", "ז'", "ח'", "ט'", "י'" };
                case ספרים.פרשיות.בא:
                    // Four labels, י' to י"ג (10 to 13). י' is shared with וארא and י"ג with בשלח.
                    return new string[] { "י'", "י\"א", "י\"ב", "י\"ג" };
                case ספרים.פרשיות.בשלח:
                    // The list starts at י"ג, where בא ended. It includes ט"ו and ט"ז, the 15 and
                    // 16 spellings (9 + 6 and 9 + 7).
                    return new string[] { "י\"ג", "י\"ד", "ט\"ו", "ט\"ז", "י\"ז", "י\"ח" };
                case ספרים.פרשיות.יתרו:
                    // Four labels, י"ח (18) to כ"א (21). Only the middle two, י"ט and כ', belong
                    // to this portion alone.
                    return new string[] { "י\"ח", "י\"ט", "כ'", "כ\"א" };
                case ספרים.פרשיות.משפטים:
                    // Five labels, כ"א to כ"ה (21 to 25).
                    return new string[] { "כ\"א", "כ\"ב", "כ\"ג", "כ\"ד", "כ\"ה" };
                case ספרים.פרשיות.תרומה:
                    // Three labels, כ"ה to כ"ז (25 to 27). Only כ"ו is not shared with a
                    // neighbour.
                    return new string[] { "כ\"ה", "כ\"ו", "כ\"ז" };
                case ספרים.פרשיות.תצוה:
                    // Four labels, כ"ז (27) to ל' (30).
                    return new string[] { "כ\"ז", "כ\"ח", "כ\"ט", "ל'" };
                // Six labels, ל' to ל"ה. ל' is shared with תצוה and ל"ה with ויקהל.
                case ספרים.פרשיות.כי_תשא:
                    return new string[] { "ל'", "ל\"א", "ל\"ב", "ל\"ג", "ל\"ד", "ל\"ה" };
                case ספרים.פרשיות.ויקהל:
                    // Four labels, ל"ה to ל"ח (35 to 38).
                    return new string[] { "ל\"ה", "ל\"ו", "ל\"ז", "ל\"ח" };
                case ספרים.פרשיות.פקודי:
                    // The list ends at מ', the same label פרקים_לספר returns for the book שמות.
                    return new string[] { "ל\"ח", "ל\"ט", "מ'" };
                // The third book restarts at א' with six labels, א' to ו'. ו' is shared with צו.
                case ספרים.פרשיות.ויקרא:
                    return new string[] { "א'", "ב'", "ג'", "ד'", "ה'", "ו'" };
                case ספרים.פרשיות.צו:
                    // Four labels, ו' to ט' (6 to 9), all single letters with an apostrophe.
                    return new string[] { "ו'", "ז'", "ח'", "ט'" };
                case ספרים.פרשיות.שמיני:
                    // Four labels, ט' (9) to י"ב (12). The mark changes from apostrophe to double
                    // quote between י' and י"א.
                    return new string[] { "ט'", "י'", "י\"א", "י\"ב" };
                case ספרים.פרשיות.תזריע:
                    // Three labels, י"ב to י"ד (12 to 14). Only י"ג belongs to this portion alone.
                    return new string[] { "י\"ב", "י\"ג", "י\"ד" };
                case ספרים.פרשיות.מצורע:
                    // Three labels, י"ד (14) to ט"ז (16). ט"ו is the only one not shared with a
                    // neighbour.
                    return new string[] { "י\"ד", "ט\"ו", "ט\"ז" };
                case ספרים.פרשיות.אחרי_מות:
                    // Four labels, ט"ז (16) to י"ט (19). The list steps from the 9 + 7 spelling
                    // back to the 10 + n spelling at י"ז.
                    return new string[] { "ט\"ז", "י\"ז", "י\"ח", "י\"ט" };
                case ספרים.פרשיות.קדושים:
                    // Three labels, י"ט (19) to כ"א (21). Only כ' belongs to this portion alone.
                    return new string[] { "י\"ט", "כ'", "כ\"א" };
                case ספרים.פרשיות.אמור:
                    // Five labels, כ"א to כ"ה (21 to 25).
                    return new string[] { "כ\"א", "כ\"ב", "כ\"ג", "כ\"ד", "כ\"ה" };
                case ספרים.פרשיות.בהר:
                    // Both labels are shared, כ"ה with אמור and כ"ו with בחוקותי, so no chapter
                    // belongs to בהר alone. שייכות_פרק_לפרשה returns בהר only when its loop
                    // reaches this portion before the other one that lists the same label.
                    return new string[] { "כ\"ה", "כ\"ו" };
                case ספרים.פרשיות.בחוקותי:
                    // Two labels. The last, כ"ז = 27, equals the string פרקים_לספר returns for the
                    // book ויקרא. The ten lists from ויקרא through this one join end to start with
                    // no gap.
                    return new string[] { "כ\"ו", "כ\"ז" };
                // The fourth book restarts at א'.
                case ספרים.פרשיות.במדבר:
                    // Four labels, א' to ד' (1 to 4). Numbering restarts here, so these strings
                    // repeat labels already used for earlier books.
                    return new string[] { "א'", "ב'", "ג'", "ד'" };
                case ספרים.פרשיות.נשא:
                    // Five labels, ד' to ח' (4 to 8).
                    return new string[] { "ד'", "ה'", "ו'", "ז'", "ח'" };
                case ספרים.פרשיות.בהעלתך:
                    // Six labels, ח' (8) to י"ג (13). The run crosses both mark styles: ח', ט' and
                    // י' use the apostrophe, and י"א to י"ג use the double quote.
                    return new string[] { "ח'", "ט'", "י'", "י\"א", "י\"ב", "י\"ג" };
                case ספרים.פרשיות.שלח_לך:
                    // Four labels, י"ג (13) to ט"ז (16). The middle two use the 9 + 6 and 9 + 7
                    // spellings.
                    return new string[] { "י\"ג", "י\"ד", "ט\"ו", "ט\"ז" };
                case ספרים.פרשיות.קרח:
                    // Four labels, ט"ז (16) to י"ט (19).
                    return new string[] { "ט\"ז", "י\"ז", "י\"ח", "י\"ט" };
                case ספרים.פרשיות.חקת:
                    // Four labels, י"ט (19) to כ"ב (22).
                    return new string[] { "י\"ט", "כ'", "כ\"א", "כ\"ב" };
                case ספרים.פרשיות.בלק:
                    // Four labels, כ"ב to כ"ה (22 to 25).
                    return new string[] { "כ\"ב", "כ\"ג", "כ\"ד", "כ\"ה" };
                // Six labels, כ"ה (20 + 5 = 25) to ל' (30). The first is shared with בלק and the
                // last with מטות.
                case ספרים.פרשיות.פינחס:
                    return new string[] { "כ\"ה", "כ\"ו", "כ\"ז", "כ\"ח", "כ\"ט", "ל'" };
                case ספרים.פרשיות.מטות:
                    // Four labels, ל' (30) to ל"ג (33).
                    return new string[] { "ל'", "ל\"א", "ל\"ב", "ל\"ג" };
                case ספרים.פרשיות.מסעי:
                    // The list ends at ל"ו, the same label פרקים_לספר returns for the book במדבר
                    // (30 + 6 = 36).
                    return new string[] { "ל\"ג", "ל\"ד", "ל\"ה", "ל\"ו" };
                // The fifth book restarts at א'.
                case ספרים.פרשיות.דברים:
                    // Three labels, א' to ג' (1 to 3). This is the first list of the fifth book,
                    // so the labels restart.
                    return new string[] { "א'", "ב'", "ג'" };
                case ספרים.פרשיות.ואתחנן:
                    // Five labels, ג' to ז' (3 to 7).
                    return new string[] { "ג'", "ד'", "ה'", "ו'", "ז'" };
                case ספרים.פרשיות.עקב:
                    // Five labels, ז' (7) to י"א (11).
                    return new string[] { "ז'", "ח'", "ט'", "י'", "י\"א" };
                case ספרים.פרשיות.ראה:
                    // Six labels, י"א (11) to ט"ז (16), with the 9 + 6 and 9 + 7 spellings for 15
                    // and 16.
                    return new string[] { "י\"א", "י\"ב", "י\"ג", "י\"ד", "ט\"ו", "ט\"ז" };
                case ספרים.פרשיות.שפטים:
                    // Six labels, ט"ז (16) to כ"א (21).
                    return new string[] { "ט\"ז", "י\"ז", "י\"ח", "י\"ט", "כ'", "כ\"א" };
                case ספרים.פרשיות.כי_תצא:
                    // Six labels, כ"א to כ"ו (21 to 26).
                    return new string[] { "כ\"א", "כ\"ב", "כ\"ג", "כ\"ד", "כ\"ה", "כ\"ו" };
                case ספרים.פרשיות.כי_תבוא:
                    // Four labels, כ"ו to כ"ט (26 to 29).
                    return new string[] { "כ\"ו", "כ\"ז", "כ\"ח", "כ\"ט" };
                case ספרים.פרשיות.נצבים:
                    // Three labels, כ"ט (29) to ל"א (31). The middle one, ל', belongs to this
                    // portion alone.
                    return new string[] { "כ\"ט", "ל'", "ל\"א" };
                // The last three portions have two labels each, and each pair overlaps with the
                // next: ל"א/ל"ב, ל"ב/ל"ג, ל"ג/ל"ד. Chapter ל"ב therefore appears in both וילך and
                // האזינו, and ל"ג in both האזינו and וזאת_הברכה.
                case ספרים.פרשיות.וילך:
                    return new string[] { "ל\"א", "ל\"ב" };
                case ספרים.פרשיות.האזינו:
                    return new string[] { "ל\"ב", "ל\"ג" };
                case ספרים.פרשיות.וזאת_הברכה:
                    // ל"ד (30 + 4 = 34) is the label פרקים_לספר returns for the book דברים.
                    return new string[] { "ל\"ג", "ל\"ד" };
                // Any value without a case gets an empty array rather than null. This includes an
                // integer cast to the enum. Contains on the empty array is false, so
                // שייכות_פרק_לפרשה moves on to the next portion instead of failing.
                default:
                    // The array has length 0. Reading element [0] or [Length - 1] on it throws
                    // IndexOutOfRangeException, so a caller that takes a portion's first or last
                    // chapter must check Length first.
                    return new string[] { };
            }
        }
        /// <summary>
        /// Returns a book's chapter count, written as the label of its last chapter. For example,
        /// תהילים gives ק"נ = 100 + 50 = 150, and עובדיה gives א' = 1. Counts follow the enum's
        /// split of books, so שמואל_א and שמואל_ב each have their own. A value without a case gets
        /// an empty string, not null. A caller that turns the result into a number has to handle ""
        /// on its own.
        /// </summary>
        public static string פרקים_לספר(ספרים.תנך ספר)
        {
            // There are 39 cases, the same 39 books that have an inner table in פסוקים_לפרק. A
            // member added to ספרים.תנך needs a case in both methods, or each returns "" for it.
            switch (ספר)
            {
                case ספרים.תנך.בראשית:
                    // נ' = 50. It matches the last chapter key in the בראשית table of פסוקים_לפרק.
                    return "נ'";
                case ספרים.תנך.שמות:
                    // מ' = 40, a single letter with an apostrophe. It is the last label of פקודי
                    // in פרקים_לפרשה and the last key of the שמות table in פסוקים_לפרק.
                    return "מ'";
                case ספרים.תנך.ויקרא:
                    // כ"ז = 20 + 7 = 27. It is the last label of בחוקותי and the last key of the
                    // ויקרא table.
                    return "כ\"ז";
                case ספרים.תנך.במדבר:
                    return "ל\"ו";
                case ספרים.תנך.דברים:
                    // ל"ד = 30 + 4 = 34. It is the last label of וזאת_הברכה.
                    return "ל\"ד";
                case ספרים.תנך.יהושוע:
                    // כ"ד = 20 + 4 = 24. שמואל_ב returns the same string, so a chapter count alone
                    // never identifies the book.
                    return "כ\"ד";
                case ספרים.תנך.שופטים:
                    // כ"א = 20 + 1 = 21, the last key of the שופטים table in פסוקים_לפרק.
                    return "כ\"א";
                case ספרים.תנך.שמואל_א:
                    // ל"א = 30 + 1 = 31. משלי returns the same string.
                    return "ל\"א";
                case ספרים.תנך.שמואל_ב:
                    return "כ\"ד";
                case ספרים.תנך.מלכים_א:
                    // כ"ב = 22 for מלכים_א and כ"ה = 25 for the next case. Each part of the book
                    // has its own enum member and its own count.
                    return "כ\"ב";
                case ספרים.תנך.מלכים_ב:
                    return "כ\"ה";
                case ספרים.תנך.ישעיה:
                    // ס"ו = 60 + 6 = 66, the largest count in this method after ק"נ.
                    return "ס\"ו";
                case ספרים.תנך.ירמיה:
                    // נ"ב = 50 + 2 = 52.
                    return "נ\"ב";
                case ספרים.תנך.יחזקאל:
                    // מ"ח = 40 + 8 = 48.
                    return "מ\"ח";
                case ספרים.תנך.הושע:
                    // י"ד = 10 + 4 = 14. זכריה returns the same string.
                    return "י\"ד";
                case ספרים.תנך.יואל:
                    // ד' = 4. יונה and רות return the same single-letter label.
                    return "ד'";
                case ספרים.תנך.עמוס:
                    // ט' = 9, the last single-letter label below 10 that this method returns.
                    return "ט'";
                case ספרים.תנך.עובדיה:
                    // This is a one-chapter book. Its verse table in פסוקים_לפרק likewise has only
                    // the key א'.
                    return "א'";
                case ספרים.תנך.יונה:
                    return "ד'";
                case ספרים.תנך.מיכה:
                    // ז' = 7.
                    return "ז'";
                case ספרים.תנך.נחום:
                    // ג' = 3. נחום, חבקוק, צפניה and מלאכי all return this string, the most shared
                    // value in this method.
                    return "ג'";
                case ספרים.תנך.חבקוק:
                    return "ג'";
                case ספרים.תנך.צפניה:
                    return "ג'";
                case ספרים.תנך.חגי:
                    // ב' = 2, the lowest count in this method except עובדיה's א'.
                    return "ב'";
                case ספרים.תנך.זכריה:
                    return "י\"ד";
                case ספרים.תנך.מלאכי:
                    return "ג'";
                case ספרים.תנך.תהילים:
                    // ק"נ places the double quote right after ק, because the rest of the number
                    // (50) is a single letter. This is the same rule as for one letter alone with
                    // an apostrophe.
                    return "ק\"נ";
                case ספרים.תנך.משלי:
                    return "ל\"א";
                case ספרים.תנך.איוב:
                    // מ"ב = 40 + 2 = 42.
                    return "מ\"ב";
                case ספרים.תנך.שיר_השירים:
                    // ח' = 8.
                    return "ח'";
                case ספרים.תנך.רות:
                    return "ד'";
                case ספרים.תנך.איכה:
                    // ה' = 5.
                    return "ה'";
                case ספרים.תנך.קהלת:
                    // י"ב = 10 + 2 = 12. דניאל returns the same string.
                    return "י\"ב";
                case ספרים.תנך.אסתר:
                    // י' = 10 as a single letter with an apostrophe. עזרא returns the same string.
                    return "י'";
                case ספרים.תנך.דניאל:
                    return "י\"ב";
                case ספרים.תנך.עזרא:
                    return "י'";
                case ספרים.תנך.נחמיה:
                    // י"ג = 10 + 3 = 13.
                    return "י\"ג";
                case ספרים.תנך.דברי_הימים_א:
                    // כ"ט = 20 + 9 = 29.
                    return "כ\"ט";
                case ספרים.תנך.דברי_הימים_ב:
                    // ל"ו = 30 + 6 = 36. It is the same label the table for this book in
                    // פסוקים_לפרק ends on.
                    return "ל\"ו";
                // The empty string is the only sign of a book with no case.
                default:
                    // If this "" is passed on as the chapter label to פסוקים_לפרק, it matches no
                    // key and gives "" again, so the empty value carries through the chain of
                    // calls.
                    return "";
            }
        }

        /// <summary>
        /// Returns the number of verses in chapter פרק of book ספר as a Hebrew-numeral label. For
        /// example, (תהילים, "קי"ט") gives "קע"ו" = 100 + 70 + 6 = 176. Both keys must match
        /// exactly. An unlisted book, a label beyond the book's chapters, a label spelled another
        /// way, or a null פרק all give "" and throw nothing, because a null string in a C# string
        /// switch goes to the default branch. The chapter label must be the one for that book: the
        /// same text א' means a different chapter under each book.
        /// </summary>
        public static string פסוקים_לפרק(ספרים.תנך ספר, string פרק)
        {
            // Each book case holds its own switch on the chapter label. Every inner switch ends
            // with a default that returns, so control can never reach the end of a book case.
            // Removing one of those defaults would let the outer case fall through, which C#
            // refuses to compile. The outer switch has no default of its own, so a book without a
            // case drops to the final return after it.
            switch (ספר)
            {
                // The chapter keys run from א' to נ', the last label פרקים_לספר gives for this
                // book.
                case ספרים.תנך.בראשית:
                    // A C# string switch compares by ordinal, character by character. ט"ו written
                    // with the Hebrew gershayim mark is a different key from the one below and
                    // ends in the default.
                    switch (פרק)
                    {
                        // Trace פסוקים_לפרק(בראשית, "א'"). The outer switch picks this book, this
                        // key matches, and the result is ל"א = 30 + 1 = 31. Under שמות the same
                        // key returns כ"ב (22), so the result always depends on both arguments
                        // together.
                        case "א'":
                            return "ל\"א";
                        case "ב'":
                            return "כ\"ה";
                        case "ג'":
                            return "כ\"ד";
                        case "ד'":
                            return "כ\"ו";
                        case "ה'":
                            return "ל\"ב";
                        case "ו'":
                            return "כ\"ב";
                        case "ז'":
                            return "כ\"ד";
                        case "ח'":
                            return "כ\"ב";
                        case "ט'":
                            return "כ\"ט";
                        case "י'":
                            return "ל\"ב";
                        case "י\"א":
                            return "ל\"ב";
                        case "י\"ב":
                            // Values follow the same spelling rules as keys. 20 is the single
                            // letter כ with an apostrophe, so a caller parsing the result has to
                            // accept both mark styles.
                            return "כ'";
                        case "י\"ג":
                            return "י\"ח";
                        case "י\"ד":
                            return "כ\"ד";
                        // 15 is spelled ט"ו (9 + 6), as in the portion tables. A caller that
                        // builds labels digit by digit as י"ה gets "" here.
                        case "ט\"ו":
                            return "כ\"א";
                        case "ט\"ז":
                            // Here the key and the value are the same string, ט"ז (16). Key and
                            // value are independent lookups, and equal strings carry no special
                            // meaning.
                            return "ט\"ז";
                        case "י\"ז":
                            return "כ\"ז";
                        case "י\"ח":
                            return "ל\"ג";
                        case "י\"ט":
                            return "ל\"ח";
                        case "כ'":
                            return "י\"ח";
                        case "כ\"א":
                            return "ל\"ד";
                        case "כ\"ב":
                            return "כ\"ד";
                        case "כ\"ג":
                            return "כ'";
                        // The value ס"ז = 60 + 7 = 67 is the largest verse count in this book's
                        // table.
                        case "כ\"ד":
                            return "ס\"ז";
                        case "כ\"ה":
                            return "ל\"ד";
                        case "כ\"ו":
                            return "ל\"ה";
                        case "כ\"ז":
                            return "מ\"ו";
                        case "כ\"ח":
                            return "כ\"ב";
                        case "כ\"ט":
                            return "ל\"ה";
                        case "ל'":
                            return "מ\"ג";
                        case "ל\"א":
                            return "נ\"ד";
                        case "ל\"ב":
                            return "ל\"ג";
                        case "ל\"ג":
                            return "כ'";
                        case "ל\"ד":
                            return "ל\"א";
                        case "ל\"ה":
                            return "ל'";
                        case "ל\"ו":
                            return "מ\"ג";
                        case "ל\"ז":
                            return "ל\"ו";
                        case "ל\"ח":
                            return "ל'";
                        case "ל\"ט":
                            return "כ\"ג";
                        case "מ'":
                            return "כ\"ג";
                        case "מ\"א":
                            return "נ\"ז";
                        case "מ\"ב":
                            return "ל\"ח";
                        case "מ\"ג":
                            return "ל\"ד";
                        case "מ\"ד":
                            return "ל\"ד";
                        case "מ\"ה":
                            return "כ\"ח";
                        case "מ\"ו":
                            return "ל\"ד";
                        case "מ\"ז":
                            return "ל\"א";
                        case "מ\"ח":
                            return "כ\"ב";
                        case "מ\"ט":
                            return "ל\"ג";
                        case "נ'":
                            return "כ\"ו";
                        // A label past נ', or one in another format, ends here with "". It never
                        // moves on to another book's table.
                        default:
                            return "";
                    }
                // Forty keys, א' to מ', one for each label up to this book's count in פרקים_לספר.
                // The values range from י' (10, for י"א) to נ"א (50 + 1 = 51, for י"ב).
                case ספרים.תנך.שמות:
                    switch (פרק)
                    {
                        case "א'":
                            return "כ\"ב";
                        case "ב'":
                            return "כ\"ה";
                        case "ג'":
                            return "כ\"ב";
                        case "ד'":
                            return "ל\"א";
                        case "ה'":
                            return "כ\"ג";
                        case "ו'":
                            return "ל'";
                        case "ז'":
                            return "כ\"ט";
                        case "ח'":
                            return "כ\"ח";
                        case "ט'":
                            return "ל\"ה";
                        case "י'":
                            return "כ\"ט";
                        case "י\"א":
                            return "י'";
                        case "י\"ב":
                            return "נ\"א";
                        case "י\"ג":
                            return "כ\"ב";
                        case "י\"ד":
                            return "ל\"א";
                        case "ט\"ו":
                            return "כ\"ז";
                        case "ט\"ז":
                            return "ל\"ו";
                        case "י\"ז":
                            return "ט\"ז";
                        case "י\"ח":
                            return "כ\"ז";
                        case "י\"ט":
                            return "כ\"ה";
                        case "כ'":
                            return "כ\"ג";
                        case "כ\"א":
                            return "ל\"ז";
                        case "כ\"ב":
                            return "ל'";
                        case "כ\"ג":
                            return "ל\"ג";
                        case "כ\"ד":
                            return "י\"ח";
                        case "כ\"ה":
                            return "מ'";
                        case "כ\"ו":
                            return "ל\"ז";
                        case "כ\"ז":
                            return "כ\"א";
                        case "כ\"ח":
                            return "מ\"ג";
                        case "כ\"ט":
                            return "מ\"ו";
                        case "ל'":
                            return "ל\"ח";
                        case "ל\"א":
                            return "י\"ח";
                        case "ל\"ב":
                            return "ל\"ה";
                        case "ל\"ג":
                            return "כ\"ג";
                        case "ל\"ד":
                            return "ל\"ה";
                        case "ל\"ה":
                            // The key ל"ה maps to the same string ל"ה (35).
                            return "ל\"ה";
                        case "ל\"ו":
                            return "ל\"ח";
                        case "ל\"ז":
                            return "כ\"ט";
                        case "ל\"ח":
                            return "ל\"א";
                        case "ל\"ט":
                            return "מ\"ג";
                        case "מ'":
                            return "ל\"ח";
                        default:
                            return "";
                    }
                // Like every book case, this inner switch returns on every path, its default
                // included.
                case ספרים.תנך.ויקרא:
                    // Twenty-seven keys, א' to כ"ז. The smallest value is ח' (8) for י"ב, and the
                    // largest is נ"ט (50 + 9 = 59) for י"ג.
                    switch (פרק)
                    {
                        case "א'":
                            return "י\"ז";
                        case "ב'":
                            return "ט\"ז";
                        case "ג'":
                            return "י\"ז";
                        case "ד'":
                            return "ל\"ה";
                        case "ה'":
                            return "כ\"ו";
                        case "ו'":
                            return "כ\"ג";
                        case "ז'":
                            return "ל\"ח";
                        case "ח'":
                            return "ל\"ו";
                        case "ט'":
                            return "כ\"ד";
                        case "י'":
                            return "כ'";
                        case "י\"א":
                            return "מ\"ז";
                        case "י\"ב":
                            return "ח'";
                        case "י\"ג":
                            return "נ\"ט";
                        case "י\"ד":
                            return "נ\"ז";
                        case "ט\"ו":
                            return "ל\"ג";
                        case "ט\"ז":
                            return "ל\"ד";
                        case "י\"ז":
                            return "ט\"ז";
                        case "י\"ח":
                            return "ל'";
                        case "י\"ט":
                            return "ל\"ז";
                        case "כ'":
                            return "כ\"ז";
                        case "כ\"א":
                            return "כ\"ד";
                        case "כ\"ב":
                            return "ל\"ג";
                        case "כ\"ג":
                            return "מ\"ד";
                        case "כ\"ד":
                            return "כ\"ג";
                        case "כ\"ה":
                            return "נ\"ה";
                        case "כ\"ו":
                            return "מ\"ו";
                        case "כ\"ז":
                            return "ל\"ד";
                        default:
                            return "";
                    }
                // ז' maps to פ"ט = 80 + 9 = 89. Of all the verse counts in the file, only קע"ו in
                // תהילים is larger.
                case ספרים.תנך.במדבר:
                    switch (פרק)
                    {
                        case "א'":
                            return "נ\"ד";
                        case "ב'":
                            return "ל\"ד";
                        case "ג'":
                            return "נ\"א";
                        case "ד'":
                            return "מ\"ט";
                        case "ה'":
                            return "ל\"א";
                        case "ו'":
                            return "כ\"ז";
                        case "ז'":
                            return "פ\"ט";
                        case "ח'":
                            return "כ\"ו";
                        case "ט'":
                            return "כ\"ג";
                        case "י'":
                            return "ל\"ו";
                        case "י\"א":
                            return "ל\"ה";
                        case "י\"ב":
                            return "ט\"ז";
                        case "י\"ג":
                            return "ל\"ג";
                        case "י\"ד":
                            return "מ\"ה";
                        case "ט\"ו":
                            return "מ\"א";
                        case "ט\"ז":
                            return "ל\"ה";
                        case "י\"ז":
                            return "כ\"ח";
                        case "י\"ח":
                            return "ל\"ב";
                        case "י\"ט":
                            return "כ\"ב";
                        case "כ'":
                            return "כ\"ט";
                        case "כ\"א":
                            return "ל\"ה";
                        case "כ\"ב":
                            return "מ\"א";
                        case "כ\"ג":
                            return "ל'";
                        case "כ\"ד":
                            return "כ\"ה";
                        case "כ\"ה":
                            return "י\"ט";
                        case "כ\"ו":
                            // ס"ד = 60 + 4 = 64, the second largest value in this table after פ"ט.
                            return "ס\"ד";
                        case "כ\"ז":
                            return "כ\"ג";
                        case "כ\"ח":
                            return "ל\"א";
                        case "כ\"ט":
                            return "ל\"ט";
                        case "ל'":
                            return "י\"ז";
                        case "ל\"א":
                            return "נ\"ד";
                        case "ל\"ב":
                            return "מ\"ב";
                        case "ל\"ג":
                            return "נ\"ו";
                        case "ל\"ד":
                            return "כ\"ט";
                        case "ל\"ה":
                            return "ל\"ד";
                        case "ל\"ו":
                            // י"ג = 13, the smallest value in the במדבר table, for its last key.
                            return "י\"ג";
                        default:
                            return "";
                    }
                // The keys run from א' to ל"ד, the label פרקים_לספר gives for this book (30 + 4 =
                // 34).
                case ספרים.תנך.דברים:
                    switch (פרק)
                    {
                        case "א'":
                            return "מ\"ו";
                        case "ב'":
                            return "ל\"ז";
                        case "ג'":
                            return "כ\"ט";
                        case "ד'":
                            return "מ\"ט";
                        case "ה'":
                            return "כ\"ט";
                        case "ו'":
                            return "כ\"ה";
                        case "ז'":
                            return "כ\"ו";
                        case "ח'":
                            return "כ'";
                        case "ט'":
                            return "כ\"ט";
                        case "י'":
                            return "כ\"ב";
                        case "י\"א":
                            return "ל\"ב";
                        case "י\"ב":
                            return "ל\"א";
                        case "י\"ג":
                            return "י\"ט";
                        case "י\"ד":
                            return "כ\"ט";
                        case "ט\"ו":
                            return "כ\"ג";
                        case "ט\"ז":
                            return "כ\"ב";
                        case "י\"ז":
                            return "כ'";
                        case "י\"ח":
                            return "כ\"ב";
                        case "י\"ט":
                            return "כ\"א";
                        case "כ'":
                            return "כ'";
                        case "כ\"א":
                            return "כ\"ג";
                        case "כ\"ב":
                            return "כ\"ט";
                        case "כ\"ג":
                            return "כ\"ו";
                        case "כ\"ד":
                            return "כ\"ב";
                        case "כ\"ה":
                            // כ"ה and the next key כ"ו both return י"ט (19). Values repeat across
                            // keys, so a count cannot be mapped back to a single chapter.
                            return "י\"ט";
                        case "כ\"ו":
                            return "י\"ט";
                        case "כ\"ז":
                            return "כ\"ו";
                        case "כ\"ח":
                            // ס"ט = 60 + 9 = 69.
                            return "ס\"ט";
                        case "כ\"ט":
                            return "כ\"ח";
                        case "ל'":
                            return "כ'";
                        case "ל\"א":
                            return "ל'";
                        case "ל\"ב":
                            return "נ\"ב";
                        case "ל\"ג":
                            return "כ\"ט";
                        case "ל\"ד":
                            // י"ב = 12, the smallest value in the דברים table, for its last key.
                            return "י\"ב";
                        default:
                            return "";
                    }
                // Keys א' to כ"ד (24). The values range from ט' (9, for כ') to ס"ג (60 + 3 = 63,
                // for ט"ו).
                case ספרים.תנך.יהושוע:
                    switch (פרק)
                    {
                        case "א'":
                            return "י\"ח";
                        case "ב'":
                            return "כ\"ד";
                        case "ג'":
                            return "י\"ז";
                        case "ד'":
                            return "כ\"ד";
                        case "ה'":
                            // The value uses the ט"ו spelling for 15, the same one the keys use.
                            return "ט\"ו";
                        case "ו'":
                            return "כ\"ז";
                        case "ז'":
                            return "כ\"ו";
                        case "ח'":
                            return "ל\"ה";
                        case "ט'":
                            return "כ\"ז";
                        case "י'":
                            return "מ\"ג";
                        case "י\"א":
                            return "כ\"ג";
                        case "י\"ב":
                            return "כ\"ד";
                        case "י\"ג":
                            return "ל\"ג";
                        case "י\"ד":
                            return "ט\"ו";
                        case "ט\"ו":
                            return "ס\"ג";
                        case "ט\"ז":
                            return "י'";
                        case "י\"ז":
                            return "י\"ח";
                        case "י\"ח":
                            return "כ\"ח";
                        case "י\"ט":
                            return "נ\"א";
                        case "כ'":
                            return "ט'";
                        case "כ\"א":
                            return "מ\"ה";
                        case "כ\"ב":
                            return "ל\"ד";
                        case "כ\"ג":
                            return "ט\"ז";
                        case "כ\"ד":
                            return "ל\"ג";
                        default:
                            return "";
                    }
                // Keys א' to כ"א (21). The values run from י"ג (13, for י"ז) up to נ"ז (50 + 7 =
                // 57, for ט').
                case ספרים.תנך.שופטים:
                    switch (פרק)
                    {
                        case "א'":
                            return "ל\"ו";
                        case "ב'":
                            return "כ\"ג";
                        case "ג'":
                            return "ל\"א";
                        case "ד'":
                            return "כ\"ד";
                        case "ה'":
                            return "ל\"א";
                        case "ו'":
                            return "מ'";
                        case "ז'":
                            return "כ\"ה";
                        case "ח'":
                            return "ל\"ה";
                        case "ט'":
                            return "נ\"ז";
                        case "י'":
                            return "י\"ח";
                        case "י\"א":
                            return "מ'";
                        case "י\"ב":
                            return "ט\"ו";
                        case "י\"ג":
                            return "כ\"ה";
                        case "י\"ד":
                            return "כ'";
                        case "ט\"ו":
                            return "כ'";
                        case "ט\"ז":
                            return "ל\"א";
                        case "י\"ז":
                            return "י\"ג";
                        case "י\"ח":
                            return "ל\"א";
                        case "י\"ט":
                            return "ל'";
                        case "כ'":
                            return "מ\"ח";
                        case "כ\"א":
                            return "כ\"ה";
                        default:
                            return "";
                    }
                // Keys א' to ל"א (31). The largest value is נ"ח (58) for י"ז, and the smallest is
                // י"א (11) for כ"ט.
                case ספרים.תנך.שמואל_א:
                    switch (פרק)
                    {
                        case "א'":
                            return "כ\"ח";
                        case "ב'":
                            return "ל\"ו";
                        case "ג'":
                            return "כ\"א";
                        case "ד'":
                            return "כ\"ב";
                        case "ה'":
                            return "י\"ב";
                        case "ו'":
                            return "כ\"א";
                        case "ז'":
                            return "י\"ז";
                        case "ח'":
                            return "כ\"ב";
                        case "ט'":
                            return "כ\"ז";
                        case "י'":
                            return "כ\"ז";
                        case "י\"א":
                            return "ט\"ו";
                        case "י\"ב":
                            return "כ\"ה";
                        case "י\"ג":
                            return "כ\"ג";
                        case "י\"ד":
                            return "נ\"ב";
                        case "ט\"ו":
                            return "ל\"ה";
                        case "ט\"ז":
                            return "כ\"ג";
                        case "י\"ז":
                            return "נ\"ח";
                        case "י\"ח":
                            return "ל'";
                        case "י\"ט":
                            return "כ\"ד";
                        case "כ'":
                            return "מ\"ב";
                        case "כ\"א":
                            return "ט\"ז";
                        case "כ\"ב":
                            return "כ\"ג";
                        case "כ\"ג":
                            return "כ\"ח";
                        case "כ\"ד":
                            return "כ\"ג";
                        case "כ\"ה":
                            return "מ\"ד";
                        case "כ\"ו":
                            return "כ\"ה";
                        case "כ\"ז":
                            return "י\"ב";
                        case "כ\"ח":
                            return "כ\"ה";
                        case "כ\"ט":
                            return "י\"א";
                        case "ל'":
                            return "ל\"א";
                        case "ל\"א":
                            return "י\"ג";
                        default:
                            return "";
                    }
                // These are the same 24 keys as the יהושוע table, but with different values. For
                // example, א' gives כ"ז here and י"ח there. The largest value here is נ"א (51) for
                // כ"ב.
                case ספרים.תנך.שמואל_ב:
                    switch (פרק)
                    {
                        case "א'":
                            return "כ\"ז";
                        case "ב'":
                            return "ל\"ב";
                        case "ג'":
                            return "ל\"ט";
                        case "ד'":
                            return "י\"ב";
                        case "ה'":
                            return "כ\"ה";
                        case "ו'":
                            return "כ\"ג";
                        case "ז'":
                            return "כ\"ט";
                        case "ח'":
                            return "י\"ח";
                        case "ט'":
                            return "י\"ג";
                        case "י'":
                            return "י\"ט";
                        case "י\"א":
                            return "כ\"ז";
                        case "י\"ב":
                            return "ל\"א";
                        case "י\"ג":
                            return "ל\"ט";
                        case "י\"ד":
                            return "ל\"ג";
                        case "ט\"ו":
                            return "ל\"ז";
                        case "ט\"ז":
                            return "כ\"ג";
                        case "י\"ז":
                            return "כ\"ט";
                        case "י\"ח":
                            return "ל\"ב";
                        case "י\"ט":
                            return "מ\"ד";
                        case "כ'":
                            return "כ\"ו";
                        case "כ\"א":
                            return "כ\"ב";
                        case "כ\"ב":
                            return "נ\"א";
                        case "כ\"ג":
                            return "ל\"ט";
                        case "כ\"ד":
                            return "כ\"ה";
                        default:
                            return "";
                    }
                // Keys א' to כ"ב (22). ח' returns ס"ו (66), the largest value in this table, and
                // ד' returns כ' (20), the smallest.
                case ספרים.תנך.מלכים_א:
                    switch (פרק)
                    {
                        case "א'":
                            return "נ\"ג";
                        case "ב'":
                            return "מ\"ו";
                        case "ג'":
                            return "כ\"ח";
                        case "ד'":
                            return "כ'";
                        case "ה'":
                            return "ל\"ב";
                        case "ו'":
                            return "ל\"ח";
                        case "ז'":
                            return "נ\"א";
                        case "ח'":
                            return "ס\"ו";
                        case "ט'":
                            return "כ\"ח";
                        case "י'":
                            return "כ\"ט";
                        case "י\"א":
                            return "מ\"ג";
                        case "י\"ב":
                            return "ל\"ג";
                        case "י\"ג":
                            return "ל\"ד";
                        case "י\"ד":
                            return "ל\"א";
                        case "ט\"ו":
                            return "ל\"ד";
                        case "ט\"ז":
                            return "ל\"ד";
                        case "י\"ז":
                            return "כ\"ד";
                        case "י\"ח":
                            return "מ\"ו";
                        case "י\"ט":
                            return "כ\"א";
                        case "כ'":
                            return "מ\"ג";
                        case "כ\"א":
                            return "כ\"ט";
                        case "כ\"ב":
                            return "נ\"ד";
                        default:
                            return "";
                    }
                // Keys א' to כ"ה (25). כ' (20) is returned for five different keys, and the
                // largest value is מ"ד (44) for ד'.
                case ספרים.תנך.מלכים_ב:
                    switch (פרק)
                    {
                        case "א'":
                            return "י\"ח";
                        case "ב'":
                            return "כ\"ה";
                        case "ג'":
                            return "כ\"ז";
                        case "ד'":
                            return "מ\"ד";
                        case "ה'":
                            return "כ\"ז";
                        case "ו'":
                            return "ל\"ג";
                        case "ז'":
                            return "כ'";
                        case "ח'":
                            return "כ\"ט";
                        case "ט'":
                            return "ל\"ז";
                        case "י'":
                            return "ל\"ו";
                        case "י\"א":
                            return "כ'";
                        case "י\"ב":
                            return "כ\"ב";
                        case "י\"ג":
                            return "כ\"ה";
                        case "י\"ד":
                            return "כ\"ט";
                        case "ט\"ו":
                            return "ל\"ח";
                        case "ט\"ז":
                            return "כ'";
                        case "י\"ז":
                            return "מ\"א";
                        case "י\"ח":
                            return "ל\"ז";
                        case "י\"ט":
                            return "ל\"ז";
                        case "כ'":
                            return "כ\"א";
                        case "כ\"א":
                            return "כ\"ו";
                        case "כ\"ב":
                            return "כ'";
                        case "כ\"ג":
                            return "ל\"ז";
                        case "כ\"ד":
                            return "כ'";
                        case "כ\"ה":
                            return "ל'";
                        default:
                            return "";
                    }
                // The keys run from א' to ס"ו (60 + 6 = 66), the label פרקים_לספר gives for ישעיה.
                case ספרים.תנך.ישעיה:
                    // Sixty-six keys. The smallest value, ו' (6), is returned for ד', י"ב and כ'.
                    // The largest is ל"ח (38) for ל"ז.
                    switch (פרק)
                    {
                        case "א'":
                            return "ל\"א";
                        case "ב'":
                            return "כ\"ב";
                        case "ג'":
                            return "כ\"ו";
                        case "ד'":
                            return "ו'";
                        case "ה'":
                            return "ל'";
                        case "ו'":
                            return "י\"ג";
                        case "ז'":
                            return "כ\"ה";
                        case "ח'":
                            return "כ\"ג";
                        case "ט'":
                            return "כ'";
                        case "י'":
                            return "ל\"ד";
                        case "י\"א":
                            return "ט\"ז";
                        case "י\"ב":
                            return "ו'";
                        case "י\"ג":
                            return "כ\"ב";
                        case "י\"ד":
                            return "ל\"ב";
                        case "ט\"ו":
                            return "ט'";
                        case "ט\"ז":
                            return "י\"ד";
                        case "י\"ז":
                            return "י\"ד";
                        case "י\"ח":
                            return "ז'";
                        case "י\"ט":
                            return "כ\"ה";
                        case "כ'":
                            return "ו'";
                        case "כ\"א":
                            return "י\"ז";
                        case "כ\"ב":
                            return "כ\"ה";
                        case "כ\"ג":
                            return "י\"ח";
                        case "כ\"ד":
                            return "כ\"ג";
                        case "כ\"ה":
                            return "י\"ב";
                        case "כ\"ו":
                            return "כ\"א";
                        case "כ\"ז":
                            return "י\"ג";
                        case "כ\"ח":
                            return "כ\"ט";
                        case "כ\"ט":
                            return "כ\"ד";
                        case "ל'":
                            return "ל\"ג";
                        case "ל\"א":
                            return "ט'";
                        case "ל\"ב":
                            return "כ'";
                        case "ל\"ג":
                            return "כ\"ד";
                        case "ל\"ד":
                            return "י\"ז";
                        case "ל\"ה":
                            return "י'";
                        case "ל\"ו":
                            return "כ\"ב";
                        case "ל\"ז":
                            return "ל\"ח";
                        case "ל\"ח":
                            return "כ\"ב";
                        case "ל\"ט":
                            return "ח'";
                        case "מ'":
                            return "ל\"א";
                        case "מ\"א":
                            return "כ\"ט";
                        case "מ\"ב":
                            return "כ\"ה";
                        case "מ\"ג":
                            return "כ\"ח";
                        case "מ\"ד":
                            return "כ\"ח";
                        case "מ\"ה":
                            return "כ\"ה";
                        case "מ\"ו":
                            return "י\"ג";
                        case "מ\"ז":
                            return "ט\"ו";
                        case "מ\"ח":
                            return "כ\"ב";
                        case "מ\"ט":
                            return "כ\"ו";
                        case "נ'":
                            return "י\"א";
                        case "נ\"א":
                            return "כ\"ג";
                        case "נ\"ב":
                            return "ט\"ו";
                        case "נ\"ג":
                            return "י\"ב";
                        case "נ\"ד":
                            return "י\"ז";
                        case "נ\"ה":
                            return "י\"ג";
                        case "נ\"ו":
                            return "י\"ב";
                        case "נ\"ז":
                            return "כ\"א";
                        case "נ\"ח":
                            return "י\"ד";
                        case "נ\"ט":
                            return "כ\"א";
                        // 60 is the single letter ס, so this key ends in an apostrophe while ס"א
                        // to ס"ו use the double quote.
                        case "ס'":
                            return "כ\"ב";
                        case "ס\"א":
                            return "י\"א";
                        case "ס\"ב":
                            return "י\"ב";
                        case "ס\"ג":
                            return "י\"ט";
                        case "ס\"ד":
                            return "י\"א";
                        case "ס\"ה":
                            return "כ\"ה";
                        case "ס\"ו":
                            return "כ\"ד";
                        default:
                            return "";
                    }
                // The keys run from א' to נ"ב (50 + 2 = 52), matching פרקים_לספר.
                case ספרים.תנך.ירמיה:
                    // The largest value is ס"ד (64) for נ"א, and the smallest is ה' (5) for מ"ה.
                    switch (פרק)
                    {
                        case "א'":
                            return "י\"ט";
                        case "ב'":
                            return "ל\"ז";
                        case "ג'":
                            return "כ\"ה";
                        case "ד'":
                            return "ל\"א";
                        case "ה'":
                            return "ל\"א";
                        case "ו'":
                            return "ל'";
                        case "ז'":
                            return "ל\"ד";
                        case "ח'":
                            return "כ\"ג";
                        case "ט'":
                            return "כ\"ה";
                        case "י'":
                            return "כ\"ה";
                        case "י\"א":
                            return "כ\"ג";
                        case "י\"ב":
                            return "י\"ז";
                        case "י\"ג":
                            return "כ\"ז";
                        case "י\"ד":
                            return "כ\"ב";
                        case "ט\"ו":
                            return "כ\"א";
                        case "ט\"ז":
                            return "כ\"א";
                        case "י\"ז":
                            return "כ\"ז";
                        case "י\"ח":
                            return "כ\"ג";
                        case "י\"ט":
                            return "ט\"ו";
                        case "כ'":
                            return "י\"ח";
                        case "כ\"א":
                            return "י\"ד";
                        case "כ\"ב":
                            return "ל'";
                        case "כ\"ג":
                            return "מ'";
                        case "כ\"ד":
                            return "י'";
                        case "כ\"ה":
                            return "ל\"ח";
                        case "כ\"ו":
                            return "כ\"ד";
                        case "כ\"ז":
                            return "כ\"ב";
                        case "כ\"ח":
                            return "י\"ז";
                        case "כ\"ט":
                            return "ל\"ב";
                        case "ל'":
                            return "כ\"ד";
                        case "ל\"א":
                            return "מ'";
                        case "ל\"ב":
                            return "מ\"ד";
                        case "ל\"ג":
                            return "כ\"ו";
                        case "ל\"ד":
                            return "כ\"ב";
                        case "ל\"ה":
                            return "י\"ט";
                        case "ל\"ו":
                            return "ל\"ב";
                        case "ל\"ז":
                            return "כ\"א";
                        case "ל\"ח":
                            return "כ\"ח";
                        case "ל\"ט":
                            return "י\"ח";
                        case "מ'":
                            return "ט\"ז";
                        case "מ\"א":
                            return "י\"ח";
                        case "מ\"ב":
                            return "כ\"ב";
                        case "מ\"ג":
                            return "י\"ג";
                        case "מ\"ד":
                            return "ל'";
                        case "מ\"ה":
                            return "ה'";
                        case "מ\"ו":
                            return "כ\"ח";
                        case "מ\"ז":
                            return "ז'";
                        case "מ\"ח":
                            return "מ\"ז";
                        case "מ\"ט":
                            return "ל\"ט";
                        case "נ'":
                            return "מ\"ו";
                        case "נ\"א":
                            return "ס\"ד";
                        case "נ\"ב":
                            return "ל\"ד";
                        default:
                            return "";
                    }
                // The keys run from א' to מ"ח (40 + 8 = 48), matching פרקים_לספר.
                case ספרים.תנך.יחזקאל:
                    // The values run from ח' (8, for ט"ו) to ס"ג (63, for ט"ז). ל"ב and ל"ג each
                    // map to their own label.
                    switch (פרק)
                    {
                        case "א'":
                            return "כ\"ח";
                        case "ב'":
                            return "י'";
                        case "ג'":
                            return "כ\"ז";
                        case "ד'":
                            return "י\"ז";
                        case "ה'":
                            return "י\"ז";
                        case "ו'":
                            return "י\"ד";
                        case "ז'":
                            return "כ\"ז";
                        case "ח'":
                            return "י\"ח";
                        case "ט'":
                            return "י\"א";
                        case "י'":
                            return "כ\"ב";
                        case "י\"א":
                            return "כ\"ה";
                        case "י\"ב":
                            return "כ\"ח";
                        case "י\"ג":
                            return "כ\"ג";
                        case "י\"ד":
                            return "כ\"ג";
                        case "ט\"ו":
                            return "ח'";
                        case "ט\"ז":
                            return "ס\"ג";
                        case "י\"ז":
                            return "כ\"ד";
                        case "י\"ח":
                            return "ל\"ב";
                        case "י\"ט":
                            return "י\"ד";
                        case "כ'":
                            return "מ\"ד";
                        case "כ\"א":
                            return "ל\"ז";
                        case "כ\"ב":
                            return "ל\"א";
                        case "כ\"ג":
                            return "מ\"ט";
                        case "כ\"ד":
                            return "כ\"ז";
                        case "כ\"ה":
                            return "י\"ז";
                        case "כ\"ו":
                            return "כ\"א";
                        case "כ\"ז":
                            return "ל\"ו";
                        case "כ\"ח":
                            return "כ\"ו";
                        case "כ\"ט":
                            return "כ\"א";
                        case "ל'":
                            return "כ\"ו";
                        case "ל\"א":
                            return "י\"ח";
                        case "ל\"ב":
                            return "ל\"ב";
                        case "ל\"ג":
                            return "ל\"ג";
                        case "ל\"ד":
                            return "ל\"א";
                        case "ל\"ה":
                            return "ט\"ו";
                        case "ל\"ו":
                            return "ל\"ח";
                        case "ל\"ז":
                            return "כ\"ח";
                        case "ל\"ח":
                            return "כ\"ג";
                        case "ל\"ט":
                            return "כ\"ט";
                        case "מ'":
                            return "מ\"ט";
                        case "מ\"א":
                            return "כ\"ו";
                        case "מ\"ב":
                            return "כ'";
                        case "מ\"ג":
                            return "כ\"ז";
                        case "מ\"ד":
                            return "ל\"א";
                        case "מ\"ה":
                            return "כ\"ה";
                        case "מ\"ו":
                            return "כ\"ד";
                        case "מ\"ז":
                            return "כ\"ג";
                        case "מ\"ח":
                            return "ל\"ה";
                        default:
                            return "";
                    }
                // Fourteen keys, א' to י"ד. ט"ו (15) is returned for four keys: ה', י', י"ב and
                // י"ג.
                case ספרים.תנך.הושע:
                    switch (פרק)
                    {
                        case "א'":
                            return "ט'";
                        case "ב'":
                            return "כ\"ה";
                        case "ג'":
                            return "ה'";
                        case "ד'":
                            return "י\"ט";
                        case "ה'":
                            return "ט\"ו";
                        case "ו'":
                            return "י\"א";
                        case "ז'":
                            return "ט\"ז";
                        case "ח'":
                            return "י\"ד";
                        case "ט'":
                            return "י\"ז";
                        case "י'":
                            return "ט\"ו";
                        case "י\"א":
                            return "י\"א";
                        case "י\"ב":
                            return "ט\"ו";
                        case "י\"ג":
                            return "ט\"ו";
                        case "י\"ד":
                            return "י'";
                        default:
                            return "";
                    }
                // Four keys. ג' gives ה' (5), the only single-letter value in this table.
                case ספרים.תנך.יואל:
                    switch (פרק)
                    {
                        case "א'":
                            return "כ'";
                        case "ב'":
                            return "כ\"ז";
                        case "ג'":
                            return "ה'";
                        case "ד'":
                            return "כ\"א";
                        default:
                            return "";
                    }
                // Nine keys, all single letters from א' to ט'. ט"ו is returned for א', ג' and ט'.
                case ספרים.תנך.עמוס:
                    switch (פרק)
                    {
                        case "א'":
                            return "ט\"ו";
                        case "ב'":
                            return "ט\"ז";
                        case "ג'":
                            return "ט\"ו";
                        case "ד'":
                            return "י\"ג";
                        case "ה'":
                            return "כ\"ז";
                        case "ו'":
                            return "י\"ד";
                        case "ז'":
                            return "י\"ז";
                        case "ח'":
                            return "י\"ד";
                        case "ט'":
                            return "ט\"ו";
                        default:
                            return "";
                    }
                // The only key is א'. Any other label, even ב', returns "" through the default.
                case ספרים.תנך.עובדיה:
                    switch (פרק)
                    {
                        case "א'":
                            return "כ\"א";
                        default:
                            return "";
                    }
                // Four keys. ב' and ד' both return י"א (11).
                case ספרים.תנך.יונה:
                    switch (פרק)
                    {
                        case "א'":
                            return "ט\"ז";
                        case "ב'":
                            return "י\"א";
                        case "ג'":
                            return "י'";
                        case "ד'":
                            return "י\"א";
                        default:
                            return "";
                    }
                // Seven keys, א' to ז'. ד' and ה' both return י"ד, and א' and ו' both return ט"ז.
                case ספרים.תנך.מיכה:
                    switch (פרק)
                    {
                        case "א'":
                            return "ט\"ז";
                        case "ב'":
                            return "י\"ג";
                        case "ג'":
                            return "י\"ב";
                        case "ד'":
                            return "י\"ד";
                        case "ה'":
                            return "י\"ד";
                        case "ו'":
                            return "ט\"ז";
                        case "ז'":
                            return "כ'";
                        default:
                            return "";
                    }
                // נחום, חבקוק and צפניה share the keys א' to ג', so the same chapter label can be
                // valid for all three books. For ג', נחום and חבקוק both return י"ט, while צפניה
                // returns כ'.
                case ספרים.תנך.נחום:
                    switch (פרק)
                    {
                        case "א'":
                            return "י\"ד";
                        case "ב'":
                            return "י\"ד";
                        case "ג'":
                            return "י\"ט";
                        default:
                            return "";
                    }
                case ספרים.תנך.חבקוק:
                    switch (פרק)
                    {
                        case "א'":
                            return "י\"ז";
                        case "ב'":
                            return "כ'";
                        case "ג'":
                            return "י\"ט";
                        default:
                            return "";
                    }
                case ספרים.תנך.צפניה:
                    switch (פרק)
                    {
                        case "א'":
                            return "י\"ח";
                        case "ב'":
                            return "ט\"ו";
                        case "ג'":
                            return "כ'";
                        default:
                            return "";
                    }
                // Two keys, so ג' already falls to the default here, although it is valid for the
                // three books above.
                case ספרים.תנך.חגי:
                    switch (פרק)
                    {
                        case "א'":
                            return "ט\"ו";
                        case "ב'":
                            return "כ\"ג";
                        default:
                            return "";
                    }
                // This table has the same fourteen keys as the הושע table but different values.
                // For example, א' gives י"ז here and ט' there.
                case ספרים.תנך.זכריה:
                    switch (פרק)
                    {
                        case "א'":
                            return "י\"ז";
                        case "ב'":
                            return "י\"ז";
                        case "ג'":
                            return "י'";
                        case "ד'":
                            return "י\"ד";
                        case "ה'":
                            return "י\"א";
                        case "ו'":
                            return "ט\"ו";
                        case "ז'":
                            return "י\"ד";
                        case "ח'":
                            return "כ\"ג";
                        case "ט'":
                            return "י\"ז";
                        case "י'":
                            return "י\"ב";
                        case "י\"א":
                            return "י\"ז";
                        case "י\"ב":
                            return "י\"ד";
                        case "י\"ג":
                            return "ט'";
                        case "י\"ד":
                            return "כ\"א";
                        default:
                            return "";
                    }
                // Three keys, א' to ג'. ג' gives the largest value, כ"ד (24).
                case ספרים.תנך.מלאכי:
                    switch (פרק)
                    {
                        case "א'":
                            return "י\"ד";
                        case "ב'":
                            return "י\"ז";
                        case "ג'":
                            return "כ\"ד";
                        default:
                            return "";
                    }
                // The keys reach ק"נ (150). From 100 on, a label starts with ק and the rest
                // follows the same rules: ק"י = 110, קי"א = 111, ק"כ = 120, קמ"ט = 149. When what
                // follows ק is one letter, the double quote goes between them. Otherwise it goes
                // before the last letter.
                case ספרים.תנך.תהילים:
                    switch (פרק)
                    {
                        case "א'":
                            return "ו'";
                        case "ב'":
                            return "י\"ב";
                        case "ג'":
                            return "ט'";
                        case "ד'":
                            return "ט'";
                        case "ה'":
                            return "י\"ג";
                        case "ו'":
                            return "י\"א";
                        case "ז'":
                            return "י\"ח";
                        case "ח'":
                            return "י'";
                        case "ט'":
                            return "כ\"א";
                        case "י'":
                            return "י\"ח";
                        case "י\"א":
                            return "ז'";
                        case "י\"ב":
                            return "ט'";
                        case "י\"ג":
                            return "ו'";
                        case "י\"ד":
                            return "ז'";
                        case "ט\"ו":
                            return "ה'";
                        case "ט\"ז":
                            return "י\"א";
                        case "י\"ז":
                            return "ט\"ו";
                        case "י\"ח":
                            return "נ\"א";
                        case "י\"ט":
                            return "ט\"ו";
                        case "כ'":
                            return "י'";
                        case "כ\"א":
                            return "י\"ד";
                        case "כ\"ב":
                            return "ל\"ב";
                        case "כ\"ג":
                            return "ו'";
                        case "כ\"ד":
                            return "י'";
                        case "כ\"ה":
                            return "כ\"ב";
                        case "כ\"ו":
                            return "י\"ב";
                        case "כ\"ז":
                            return "י\"ד";
                        case "כ\"ח":
                            return "ט'";
                        case "כ\"ט":
                            return "י\"א";
                        case "ל'":
                            return "י\"ג";
                        case "ל\"א":
                            return "כ\"ה";
                        case "ל\"ב":
                            return "י\"א";
                        case "ל\"ג":
                            return "כ\"ב";
                        case "ל\"ד":
                            return "כ\"ג";
                        case "ל\"ה":
                            return "כ\"ח";
                        case "ל\"ו":
                            return "י\"ג";
                        case "ל\"ז":
                            return "מ'";
                        case "ל\"ח":
                            return "כ\"ג";
                        case "ל\"ט":
                            return "י\"ד";
                        case "מ'":
                            return "י\"ח";
                        case "מ\"א":
                            return "י\"ד";
                        case "מ\"ב":
                            return "י\"ב";
                        case "מ\"ג":
                            return "ה'";
                        case "מ\"ד":
                            return "כ\"ז";
                        case "מ\"ה":
                            return "י\"ח";
                        case "מ\"ו":
                            return "י\"ב";
                        case "מ\"ז":
                            return "י'";
                        case "מ\"ח":
                            return "ט\"ו";
                        case "מ\"ט":
                            return "כ\"א";
                        case "נ'":
                            return "כ\"ג";
                        case "נ\"א":
                            return "כ\"א";
                        case "נ\"ב":
                            return "י\"א";
                        case "נ\"ג":
                            return "ז'";
                        case "נ\"ד":
                            return "ט'";
                        case "נ\"ה":
                            return "כ\"ד";
                        case "נ\"ו":
                            return "י\"ד";
                        case "נ\"ז":
                            return "י\"ב";
                        case "נ\"ח":
                            return "י\"ב";
                        case "נ\"ט":
                            return "י\"ח";
                        case "ס'":
                            return "י\"ד";
                        case "ס\"א":
                            return "ט'";
                        case "ס\"ב":
                            return "י\"ג";
                        case "ס\"ג":
                            return "י\"ב";
                        case "ס\"ד":
                            return "י\"א";
                        case "ס\"ה":
                            return "י\"ד";
                        case "ס\"ו":
                            return "כ'";
                        case "ס\"ז":
                            return "ח'";
                        case "ס\"ח":
                            return "ל\"ו";
                        case "ס\"ט":
                            return "ל\"ז";
                        // 70 is the single letter ע, so this key takes an apostrophe, like י', כ',
                        // ל', מ', נ', ס', פ' and צ' in this table.
                        case "ע'":
                            return "ו'";
                        case "ע\"א":
                            return "כ\"ד";
                        case "ע\"ב":
                            return "כ'";
                        case "ע\"ג":
                            return "כ\"ח";
                        case "ע\"ד":
                            return "כ\"ג";
                        case "ע\"ה":
                            return "י\"א";
                        case "ע\"ו":
                            return "י\"ג";
                        case "ע\"ז":
                            return "כ\"א";
                        case "ע\"ח":
                            // ע"ב = 70 + 2 = 72, the largest value in this table after קע"ו.
                            return "ע\"ב";
                        case "ע\"ט":
                            return "י\"ג";
                        case "פ'":
                            return "כ'";
                        case "פ\"א":
                            return "י\"ז";
                        case "פ\"ב":
                            return "ח'";
                        case "פ\"ג":
                            return "י\"ט";
                        case "פ\"ד":
                            return "י\"ג";
                        case "פ\"ה":
                            return "י\"ד";
                        case "פ\"ו":
                            return "י\"ז";
                        case "פ\"ז":
                            return "ז'";
                        case "פ\"ח":
                            return "י\"ט";
                        case "פ\"ט":
                            return "נ\"ג";
                        case "צ'":
                            return "י\"ז";
                        case "צ\"א":
                            return "ט\"ז";
                        case "צ\"ב":
                            return "ט\"ז";
                        case "צ\"ג":
                            return "ה'";
                        case "צ\"ד":
                            return "כ\"ג";
                        case "צ\"ה":
                            return "י\"א";
                        case "צ\"ו":
                            return "י\"ג";
                        case "צ\"ז":
                            return "י\"ב";
                        case "צ\"ח":
                            return "ט'";
                        case "צ\"ט":
                            return "ט'";
                        // 100 is the single letter ק, so its key is ק' with an apostrophe, while
                        // 101 to 109 are ק"א to ק"ט.
                        case "ק'":
                            return "ה'";
                        case "ק\"א":
                            return "ח'";
                        case "ק\"ב":
                            return "כ\"ט";
                        case "ק\"ג":
                            return "כ\"ב";
                        case "ק\"ד":
                            return "ל\"ה";
                        case "ק\"ה":
                            return "מ\"ה";
                        case "ק\"ו":
                            return "מ\"ח";
                        case "ק\"ז":
                            return "מ\"ג";
                        case "ק\"ח":
                            return "י\"ד";
                        case "ק\"ט":
                            return "ל\"א";
                        case "ק\"י":
                            return "ז'";
                        case "קי\"א":
                            return "י'";
                        case "קי\"ב":
                            return "י'";
                        case "קי\"ג":
                            return "ט'";
                        case "קי\"ד":
                            return "ח'";
                        // קט"ו and קט"ז keep the 15 and 16 spelling under ק: 100 + 9 + 6 = 115 and
                        // 100 + 9 + 7 = 116. A label קי"ה or קי"ו matches no case.
                        case "קט\"ו":
                            return "י\"ח";
                        case "קט\"ז":
                            return "י\"ט";
                        case "קי\"ז":
                            // ב' = 2 is smaller than every other value this method returns.
                            return "ב'";
                        case "קי\"ח":
                            return "כ\"ט";
                        // קע"ו = 100 + 70 + 6 = 176. It is the only three-letter verse count in
                        // the file. A caller that assumes counts of at most two letters will
                        // misread it.
                        case "קי\"ט":
                            return "קע\"ו";
                        case "ק\"כ":
                            return "ז'";
                        case "קכ\"א":
                            return "ח'";
                        case "קכ\"ב":
                            return "ט'";
                        case "קכ\"ג":
                            return "ד'";
                        case "קכ\"ד":
                            return "ח'";
                        case "קכ\"ה":
                            return "ה'";
                        case "קכ\"ו":
                            return "ו'";
                        case "קכ\"ז":
                            return "ה'";
                        case "קכ\"ח":
                            return "ו'";
                        case "קכ\"ט":
                            return "ח'";
                        // Multiples of ten from 110 on are written ק plus one letter with the
                        // double quote between them, here ק"ל = 130. The keys that follow, קל"א
                        // and on, have the quote before their last letter.
                        case "ק\"ל":
                            return "ח'";
                        case "קל\"א":
                            return "ג'";
                        case "קל\"ב":
                            return "י\"ח";
                        case "קל\"ג":
                            return "ג'";
                        case "קל\"ד":
                            return "ג'";
                        case "קל\"ה":
                            return "כ\"א";
                        case "קל\"ו":
                            return "כ\"ו";
                        case "קל\"ז":
                            return "ט'";
                        case "קל\"ח":
                            return "ח'";
                        case "קל\"ט":
                            return "כ\"ד";
                        // ק"מ = 100 + 40 = 140.
                        case "ק\"מ":
                            return "י\"ד";
                        case "קמ\"א":
                            return "י'";
                        case "קמ\"ב":
                            return "ח'";
                        case "קמ\"ג":
                            return "י\"ב";
                        case "קמ\"ד":
                            return "ט\"ו";
                        case "קמ\"ה":
                            return "כ\"א";
                        case "קמ\"ו":
                            return "י'";
                        case "קמ\"ז":
                            return "כ'";
                        case "קמ\"ח":
                            return "י\"ד";
                        case "קמ\"ט":
                            return "ט'";
                        // ק"נ is the last key, the same label פרקים_לספר returns for תהילים.
                        case "ק\"נ":
                            return "ו'";
                        default:
                            return "";
                    }
                // The keys run from א' to ל"א (30 + 1 = 31), matching פרקים_לספר.
                case ספרים.תנך.משלי:
                    // Keys א' to ל"א. Values range from י"ח (18, for ט') to ל"ו (36, for ח'). כ"ז,
                    // כ"ח and ל"א each map to their own label.
                    switch (פרק)
                    {
                        case "א'":
                            return "ל\"ג";
                        case "ב'":
                            return "כ\"ב";
                        case "ג'":
                            return "ל\"ה";
                        case "ד'":
                            return "כ\"ז";
                        case "ה'":
                            return "כ\"ג";
                        case "ו'":
                            return "ל\"ה";
                        case "ז'":
                            return "כ\"ז";
                        case "ח'":
                            return "ל\"ו";
                        case "ט'":
                            return "י\"ח";
                        case "י'":
                            return "ל\"ב";
                        case "י\"א":
                            return "ל\"א";
                        case "י\"ב":
                            return "כ\"ח";
                        case "י\"ג":
                            return "כ\"ה";
                        case "י\"ד":
                            return "ל\"ה";
                        case "ט\"ו":
                            return "ל\"ג";
                        case "ט\"ז":
                            return "ל\"ג";
                        case "י\"ז":
                            return "כ\"ח";
                        case "י\"ח":
                            return "כ\"ד";
                        case "י\"ט":
                            return "כ\"ט";
                        case "כ'":
                            return "ל'";
                        case "כ\"א":
                            return "ל\"א";
                        case "כ\"ב":
                            return "כ\"ט";
                        case "כ\"ג":
                            return "ל\"ה";
                        case "כ\"ד":
                            return "ל\"ד";
                        case "כ\"ה":
                            return "כ\"ח";
                        case "כ\"ו":
                            return "כ\"ח";
                        case "כ\"ז":
                            return "כ\"ז";
                        case "כ\"ח":
                            return "כ\"ח";
                        case "כ\"ט":
                            return "כ\"ז";
                        case "ל'":
                            return "ל\"ג";
                        case "ל\"א":
                            return "ל\"א";
                        default:
                            return "";
                    }
                // The keys run from א' to מ"ב (40 + 2 = 42), matching פרקים_לספר.
                case ספרים.תנך.איוב:
                    // Values range from ו' (6, for כ"ה) to מ"א (41, for ל"ח). כ"ח and ל"ג each map
                    // to their own label.
                    switch (פרק)
                    {
                        case "א'":
                            return "כ\"ב";
                        case "ב'":
                            return "י\"ג";
                        case "ג'":
                            return "כ\"ו";
                        case "ד'":
                            return "כ\"א";
                        case "ה'":
                            return "כ\"ז";
                        case "ו'":
                            return "ל'";
                        case "ז'":
                            return "כ\"א";
                        case "ח'":
                            return "כ\"ב";
                        case "ט'":
                            return "ל\"ה";
                        case "י'":
                            return "כ\"ב";
                        case "י\"א":
                            return "כ'";
                        case "י\"ב":
                            return "כ\"ה";
                        case "י\"ג":
                            return "כ\"ח";
                        case "י\"ד":
                            return "כ\"ב";
                        case "ט\"ו":
                            return "ל\"ה";
                        case "ט\"ז":
                            return "כ\"ב";
                        case "י\"ז":
                            return "ט\"ז";
                        case "י\"ח":
                            return "כ\"א";
                        case "י\"ט":
                            return "כ\"ט";
                        case "כ'":
                            return "כ\"ט";
                        case "כ\"א":
                            return "ל\"ד";
                        case "כ\"ב":
                            return "ל'";
                        case "כ\"ג":
                            return "י\"ז";
                        case "כ\"ד":
                            return "כ\"ה";
                        case "כ\"ה":
                            return "ו'";
                        case "כ\"ו":
                            return "י\"ד";
                        case "כ\"ז":
                            return "כ\"ג";
                        case "כ\"ח":
                            return "כ\"ח";
                        case "כ\"ט":
                            return "כ\"ה";
                        case "ל'":
                            return "ל\"א";
                        case "ל\"א":
                            return "מ'";
                        case "ל\"ב":
                            return "כ\"ב";
                        case "ל\"ג":
                            return "ל\"ג";
                        case "ל\"ד":
                            return "ל\"ז";
                        case "ל\"ה":
                            return "ט\"ז";
                        case "ל\"ו":
                            return "ל\"ג";
                        case "ל\"ז":
                            return "כ\"ד";
                        case "ל\"ח":
                            return "מ\"א";
                        case "ל\"ט":
                            return "ל'";
                        case "מ'":
                            return "ל\"ב";
                        case "מ\"א":
                            return "כ\"ו";
                        case "מ\"ב":
                            return "י\"ז";
                        default:
                            return "";
                    }
                // Eight keys, א' to ח'. Every value lies between י"א (11) and י"ז (17).
                case ספרים.תנך.שיר_השירים:
                    switch (פרק)
                    {
                        case "א'":
                            return "י\"ז";
                        case "ב'":
                            return "י\"ז";
                        case "ג'":
                            return "י\"א";
                        case "ד'":
                            return "ט\"ז";
                        case "ה'":
                            return "ט\"ז";
                        case "ו'":
                            return "י\"ב";
                        case "ז'":
                            return "י\"ד";
                        case "ח'":
                            return "י\"ד";
                        default:
                            return "";
                    }
                // Four keys. א' and ד' both return כ"ב (22).
                case ספרים.תנך.רות:
                    switch (פרק)
                    {
                        case "א'":
                            return "כ\"ב";
                        case "ב'":
                            return "כ\"ג";
                        case "ג'":
                            return "י\"ח";
                        case "ד'":
                            return "כ\"ב";
                        default:
                            return "";
                    }
                // Five keys. Four of them return כ"ב (22). ג' returns ס"ו (66), the same string
                // פרקים_לספר gives for ישעיה.
                case ספרים.תנך.איכה:
                    switch (פרק)
                    {
                        case "א'":
                            return "כ\"ב";
                        case "ב'":
                            return "כ\"ב";
                        case "ג'":
                            return "ס\"ו";
                        case "ד'":
                            return "כ\"ב";
                        case "ה'":
                            return "כ\"ב";
                        default:
                            return "";
                    }
                // Twelve keys, א' to י"ב. Values range from י' (10, for י"א) to כ"ט (29, for ז').
                case ספרים.תנך.קהלת:
                    switch (פרק)
                    {
                        case "א'":
                            return "י\"ח";
                        case "ב'":
                            return "כ\"ו";
                        case "ג'":
                            return "כ\"ב";
                        case "ד'":
                            return "י\"ז";
                        case "ה'":
                            return "י\"ט";
                        case "ו'":
                            return "י\"ב";
                        case "ז'":
                            return "כ\"ט";
                        case "ח'":
                            return "י\"ז";
                        case "ט'":
                            return "י\"ח";
                        case "י'":
                            return "כ'";
                        case "י\"א":
                            return "י'";
                        case "י\"ב":
                            return "י\"ד";
                        default:
                            return "";
                    }
                // Ten keys. Values range from ג' (3, for י') to ל"ב (32, for ט').
                case ספרים.תנך.אסתר:
                    switch (פרק)
                    {
                        case "א'":
                            return "כ\"ב";
                        case "ב'":
                            return "כ\"ג";
                        case "ג'":
                            return "ט\"ו";
                        case "ד'":
                            return "י\"ז";
                        case "ה'":
                            return "י\"ד";
                        case "ו'":
                            return "י\"ד";
                        case "ז'":
                            return "י'";
                        case "ח'":
                            return "י\"ז";
                        case "ט'":
                            return "ל\"ב";
                        case "י'":
                            return "ג'";
                        default:
                            return "";
                    }
                // The keys run from א' to י"ב (10 + 2 = 12), matching פרקים_לספר.
                case ספרים.תנך.דניאל:
                    // The largest value is מ"ט (49) for ב', and the smallest is י"ג (13) for the
                    // last key.
                    switch (פרק)
                    {
                        case "א'":
                            return "כ\"א";
                        case "ב'":
                            return "מ\"ט";
                        case "ג'":
                            return "ל\"ג";
                        case "ד'":
                            return "ל\"ד";
                        case "ה'":
                            return "ל'";
                        case "ו'":
                            return "כ\"ט";
                        case "ז'":
                            return "כ\"ח";
                        case "ח'":
                            return "כ\"ז";
                        case "ט'":
                            return "כ\"ז";
                        case "י'":
                            return "כ\"א";
                        case "י\"א":
                            return "מ\"ה";
                        case "י\"ב":
                            return "י\"ג";
                        default:
                            return "";
                    }
                case ספרים.תנך.עזרא:
                    switch (פרק)
                    {
                        case "א'":
                            return "י\"א";
                        case "ב'":
                            // ע' is a single letter, so it takes the apostrophe: 70.
                            return "ע'";
                        case "ג'":
                            return "י\"ג";
                        case "ד'":
                            return "כ\"ד";
                        case "ה'":
                            return "י\"ז";
                        case "ו'":
                            return "כ\"ב";
                        case "ז'":
                            return "כ\"ח";
                        case "ח'":
                            return "ל\"ו";
                        case "ט'":
                            return "ט\"ו";
                        case "י'":
                            return "מ\"ד";
                        default:
                            return "";
                    }
                // Thirteen keys, א' to י"ג. ה' and ו' both return י"ט.
                case ספרים.תנך.נחמיה:
                    switch (פרק)
                    {
                        case "א'":
                            return "י\"א";
                        case "ב'":
                            return "כ'";
                        case "ג'":
                            return "ל\"ח";
                        case "ד'":
                            return "י\"ז";
                        case "ה'":
                            return "י\"ט";
                        case "ו'":
                            return "י\"ט";
                        case "ז'":
                            // ע"ב = 70 + 2 = 72.
                            return "ע\"ב";
                        case "ח'":
                            return "י\"ח";
                        case "ט'":
                            return "ל\"ז";
                        case "י'":
                            return "מ'";
                        case "י\"א":
                            return "ל\"ו";
                        case "י\"ב":
                            return "מ\"ז";
                        case "י\"ג":
                            return "ל\"א";
                        default:
                            return "";
                    }
                // The keys run from א' to כ"ט (20 + 9 = 29), matching פרקים_לספר.
                case ספרים.תנך.דברי_הימים_א:
                    // The values run from ח' (8, for כ') to ס"ו (66, for ו'). י"ט maps to its own
                    // label.
                    switch (פרק)
                    {
                        case "א'":
                            return "נ\"ד";
                        case "ב'":
                            return "נ\"ה";
                        case "ג'":
                            return "כ\"ד";
                        case "ד'":
                            return "מ\"ג";
                        case "ה'":
                            return "מ\"א";
                        case "ו'":
                            return "ס\"ו";
                        case "ז'":
                            return "מ'";
                        case "ח'":
                            return "מ'";
                        case "ט'":
                            return "מ\"ד";
                        case "י'":
                            return "י\"ד";
                        case "י\"א":
                            return "מ\"ז";
                        case "י\"ב":
                            return "מ\"א";
                        case "י\"ג":
                            return "י\"ד";
                        case "י\"ד":
                            return "י\"ז";
                        case "ט\"ו":
                            return "כ\"ט";
                        case "ט\"ז":
                            return "מ\"ג";
                        case "י\"ז":
                            return "כ\"ז";
                        case "י\"ח":
                            return "י\"ז";
                        case "י\"ט":
                            return "י\"ט";
                        case "כ'":
                            return "ח'";
                        case "כ\"א":
                            return "ל'";
                        case "כ\"ב":
                            return "י\"ט";
                        case "כ\"ג":
                            return "ל\"ב";
                        case "כ\"ד":
                            return "ל\"א";
                        case "כ\"ה":
                            return "ל\"א";
                        case "כ\"ו":
                            return "ל\"ב";
                        case "כ\"ז":
                            return "ל\"ד";
                        case "כ\"ח":
                            return "כ\"א";
                        case "כ\"ט":
                            return "ל'";
                        default:
                            return "";
                    }
                // The keys run from א' to ל"ו (30 + 6 = 36), matching פרקים_לספר.
                case ספרים.תנך.דברי_הימים_ב:
                    // The values run from ט' (9, for כ"ז) to מ"ב (42, for ו'). The key י"ד maps to
                    // its own label.
                    switch (פרק)
                    {
                        case "א'":
                            return "י\"ח";
                        case "ב'":
                            return "י\"ז";
                        case "ג'":
                            return "י\"ז";
                        case "ד'":
                            return "כ\"ב";
                        case "ה'":
                            return "י\"ד";
                        case "ו'":
                            return "מ\"ב";
                        case "ז'":
                            return "כ\"ב";
                        case "ח'":
                            return "י\"ח";
                        case "ט'":
                            return "ל\"א";
                        case "י'":
                            return "י\"ט";
                        case "י\"א":
                            return "כ\"ג";
                        case "י\"ב":
                            return "ט\"ז";
                        case "י\"ג":
                            return "כ\"ג";
                        case "י\"ד":
                            return "י\"ד";
                        case "ט\"ו":
                            return "י\"ט";
                        case "ט\"ז":
                            return "י\"ד";
                        case "י\"ז":
                            return "י\"ט";
                        case "י\"ח":
                            return "ל\"ד";
                        case "י\"ט":
                            return "י\"א";
                        case "כ'":
                            return "ל\"ז";
                        case "כ\"א":
                            return "כ'";
                        case "כ\"ב":
                            return "י\"ב";
                        case "כ\"ג":
                            return "כ\"א";
                        case "כ\"ד":
                            return "כ\"ז";
                        case "כ\"ה":
                            return "כ\"ח";
                        case "כ\"ו":
                            return "כ\"ג";
                        case "כ\"ז":
                            return "ט'";
                        case "כ\"ח":
                            return "כ\"ז";
                        case "כ\"ט":
                            return "ל\"ו";
                        case "ל'":
                            return "כ\"ז";
                        case "ל\"א":
                            return "כ\"א";
                        case "ל\"ב":
                            return "ל\"ג";
                        case "ל\"ג":
                            return "כ\"ה";
                        case "ל\"ד":
                            return "ל\"ג";
                        case "ל\"ה":
                            return "כ\"ז";
                        case "ל\"ו":
                            return "כ\"ג";
                        default:
                            // An unknown label here returns the same "" as a book with no outer
                            // case. The result cannot tell a caller which of the two arguments
                            // failed to match.
                            return "";
                    }
            }
            // This is reached only when ספר has no case in the outer switch, because every book
            // case returns from its inner switch.
            return "";
        }

        /// <summary>
        /// Finds the weekly portion whose chapter list from פרקים_לפרשה contains פרק. The search
        /// covers only the portions ספרים.פרשיות_לספר gives for חומש. Consecutive portions share
        /// their boundary chapters, so the portion that comes first in that sequence wins. For
        /// example, ו' is listed by both בראשית and נח, and whichever of the two comes first is
        /// returned. פרק has to be one of the labels exactly as written in the tables above.
        /// </summary>
        public static ספרים.פרשיות שייכות_פרק_לפרשה(ספרים.תורה חומש, string פרק)
        {
            // The portion names arrive as text. Each one is turned into a ספרים.פרשיות value by
            // טקסט_לקבוע.טקסט_לפרשה before its chapter list can be fetched. On a match the same
            // conversion runs again to produce the return value. Contains here is LINQ's on a
            // string array: it uses default string equality, so a null or differently spelled פרק
            // is simply never found.
            foreach (string פ in ספרים.פרשיות_לספר(חומש))
                if (פרקים_לפרשה(טקסט_לקבוע.טקסט_לפרשה(פ)).Contains(פרק))
                    return טקסט_לקבוע.טקסט_לפרשה(פ);
            // When no portion lists the chapter, the result is בראשית. That is the same value a
            // real match in the first portion returns, so the result alone does not show that the
            // label went unmatched. An empty sequence from פרשיות_לספר, an unknown label, and a
            // null פרק all end here.
            return ספרים.פרשיות.בראשית;
        }
    }

}
