
/*
 * Answers two questions about the Mishnah with literal Hebrew-numeral strings. פרקים_למסכת gives
 * how many chapters a tractate of ספרים.משניות has. משניות_לפרק gives how many mishnayot a given
 * chapter of that tractate holds. The first is a single switch on the tractate. The second is a
 * switch on the tractate whose every case holds its own switch on the chapter label. Neither
 * method parses, computes or stores anything, and neither calls the other, so calls may come in
 * any order. A caller can walk a whole tractate by passing each label from "א'" up to the one
 * פרקים_למסכת returns into משניות_לפרק.
 */
namespace חישוב_תורני.טקסטים.משנה
{
    /// <summary>
    /// Static lookup over the tractates of the Mishnah. Both methods take and return counts as
    /// Hebrew numerals in plain strings. Numbers 1 to 10, 20 and 30 are one letter followed by an
    /// ASCII apostrophe, as in "ט'". Every other number is two letters with an ASCII double quote
    /// between them, escaped in the source, as in "י\"א". The empty string, never null, is the only
    /// way either method reports an unknown input.
    /// </summary>
    public static class פרקים_ומשניות_למסכת
    {
        /// <summary>
        /// Returns how many chapters the given tractate has. The value is also the label of that
        /// tractate's last chapter in משניות_לפרק. For example, ברכות gives "ט'", and passing "ט'"
        /// back with ברכות gives "ה'", the size of the final chapter. Returned values run from "ג'"
        /// (3) up to "ל'" (30).
        /// </summary>
        public static string פרקים_למסכת(ספרים.משניות משנה)
        {
            // An enum argument may hold a number that no named member has, for example one cast
            // from an int. Such a value matches no case, leaves the switch and gives "".
            switch (משנה)
            {
                case ספרים.משניות.ברכות:
                    return "ט'";
                // פאה has eight chapters, one fewer than ברכות above. Results are not unique
                // across cases: "ט'" comes back for ברכות and again for כלאים. A returned count
                // therefore cannot be mapped back to a single tractate, and code that needs the
                // reverse lookup has to build it from the enum members.
                case ספרים.משניות.פאה:
                    return "ח'";
                // דמאי gives ז' (7), so its section in משניות_לפרק stops at "ז'". Asking there for
                // "ח'" with דמאי reaches that section's default and yields "", even though "ח'" is
                // a valid label for פאה.
                case ספרים.משניות.דמאי:
                    return "ז'";
                // Returning the same string as ברכות is allowed; only the case labels of a switch
                // must be unique. A second case for a tractate already listed would not compile.
                case ספרים.משניות.כלאים:
                    return "ט'";
                // Ten chapters. "י'" uses the apostrophe form like the units. Code that tells
                // one-letter values from two-letter ones by that mark must count 10 among the
                // one-letter values, even though several two-letter values also begin with י.
                case ספרים.משניות.שביעית:
                    return "י'";
                case ספרים.משניות.תרומות:
                    // First two-letter count in this method: י (10) + א (1) = 11. Values past ten
                    // must keep this exact form for callers that compare or reuse them as chapter
                    // labels.
                    return "י\"א";
                // מעשרות and מעשר_שני both give "ה'" but keep separate cases. Their per-chapter
                // counts in משניות_לפרק differ, so the two tractates stay apart there even where
                // this method agrees.
                case ספרים.משניות.מעשרות:
                    return "ה'";
                case ספרים.משניות.מעשר_שני:
                    return "ה'";
                // Four chapters. The matching section of משניות_לפרק accepts "א'" through "ד'"
                // only, and "ה'" with חלה gives "".
                case ספרים.משניות.חלה:
                    return "ד'";
                // Three chapters, the fewest any case here returns. A loop from "א'" up to this
                // label makes just three calls to משניות_לפרק for ערלה.
                case ספרים.משניות.ערלה:
                    return "ג'";
                case ספרים.משניות.ביכורים:
                    return "ד'";
                case ספרים.משניות.שבת:
                    // כ (20) + ד (4) = 24 chapters. The inner switch for שבת accordingly runs from
                    // "א'" through "כ\"ד".
                    return "כ\"ד";
                // עירובין and פסחים both have ten chapters. In משניות_לפרק each lists "א'" through
                // "י'", all in the apostrophe form, with no label that holds a double quote.
                case ספרים.משניות.עירובין:
                    return "י'";
                case ספרים.משניות.פסחים:
                    return "י'";
                case ספרים.משניות.שקלים:
                    return "ח'";
                // יומא gives ח' (8), the same as שקלים just above. Each still has its own
                // eight-label section in משניות_לפרק with different per-chapter counts.
                case ספרים.משניות.יומא:
                    return "ח'";
                case ספרים.משניות.סוכה:
                    return "ה'";
                case ספרים.משניות.ביצה:
                    return "ה'";
                // ראש_השנה, תענית and מגילה each have four chapters, and their sections in
                // משניות_לפרק all end at "ד'".
                case ספרים.משניות.ראש_השנה:
                    return "ד'";
                case ספרים.משניות.תענית:
                    return "ד'";
                case ספרים.משניות.מגילה:
                    return "ד'";
                // מועד_קטן and חגיגה are three-chapter tractates, so "ד'" passed with either one
                // reaches its section's default and gives "".
                case ספרים.משניות.מועד_קטן:
                    return "ג'";
                case ספרים.משניות.חגיגה:
                    return "ג'";
                case ספרים.משניות.יבמות:
                    // Sixteen is written ט"ז (9 + 7), not as י followed by ו. Fifteen likewise is
                    // ט"ו. Chapter labels in משניות_לפרק follow the same form, so these counts
                    // line up with the last label of the tractate.
                    return "ט\"ז";
                case ספרים.משניות.כתובות:
                    // כתובות has י (10) + ג (3) = 13 chapters. The last label its section in
                    // משניות_לפרק accepts is the same string "י\"ג".
                    return "י\"ג";
                case ספרים.משניות.נדרים:
                    // נדרים and סנהדרין both give "י\"א". Each has eleven labels in משניות_לפרק,
                    // ending with the first two-letter label.
                    return "י\"א";
                case ספרים.משניות.נזיר:
                    return "ט'";
                case ספרים.משניות.סוטה:
                    return "ט'";
                case ספרים.משניות.גיטין:
                    return "ט'";
                case ספרים.משניות.קידושין:
                    return "ד'";
                // The three בבא tractates each return "י'", and their sections in משניות_לפרק all
                // run from "א'" to "י'".
                case ספרים.משניות.בבא_קמא:
                    return "י'";
                case ספרים.משניות.בבא_מציעא:
                    return "י'";
                case ספרים.משניות.בבא_בתרא:
                    return "י'";
                case ספרים.משניות.סנהדרין:
                    return "י\"א";
                case ספרים.משניות.מכות:
                    return "ג'";
                case ספרים.משניות.שבועות:
                    return "ח'";
                case ספרים.משניות.עדויות:
                    return "ח'";
                case ספרים.משניות.עבודה_זרה:
                    return "ה'";
                // אבות has only six chapters, yet its section in משניות_לפרק holds the largest
                // per-chapter counts in the table.
                case ספרים.משניות.אבות:
                    return "ו'";
                case ספרים.משניות.הוריות:
                    return "ג'";
                // זבחים has י (10) + ד (4) = 14 chapters, the same count נגעים gives further down.
                case ספרים.משניות.זבחים:
                    return "י\"ד";
                case ספרים.משניות.מנחות:
                    return "י\"ג";
                // חולין has י (10) + ב (2) = 12 chapters, equal to the count for פרה below.
                case ספרים.משניות.חולין:
                    return "י\"ב";
                case ספרים.משניות.בכורות:
                    return "ט'";
                case ספרים.משניות.ערכין:
                    return "ט'";
                case ספרים.משניות.תמורה:
                    return "ז'";
                case ספרים.משניות.כריתות:
                    return "ו'";
                case ספרים.משניות.מעילה:
                    return "ו'";
                case ספרים.משניות.תמיד:
                    return "ז'";
                case ספרים.משניות.מדות:
                    return "ה'";
                case ספרים.משניות.קנים:
                    return "ג'";
                case ספרים.משניות.כלים:
                    // ל' is 30, the largest chapter count returned. No chapter label in
                    // משניות_לפרק goes past "ל'".
                    return "ל'";
                // אהלות has י (10) + ח (8) = 18 chapters. Only כלים and שבת return a larger count
                // in this method.
                case ספרים.משניות.אהלות:
                    return "י\"ח";
                case ספרים.משניות.נגעים:
                    return "י\"ד";
                case ספרים.משניות.פרה:
                    return "י\"ב";
                case ספרים.משניות.טהרות:
                    return "י'";
                case ספרים.משניות.מקואות:
                    return "י'";
                case ספרים.משניות.נדה:
                    return "י'";
                case ספרים.משניות.מכשירין:
                    return "ו'";
                // זבים gives ה' (5), and its section in משניות_לפרק ends at "ה'".
                case ספרים.משניות.זבים:
                    return "ה'";
                case ספרים.משניות.טבול_יום:
                    return "ד'";
                case ספרים.משניות.ידים:
                    return "ד'";
                // עוקצין is the last case listed. A value that matches none of the cases above
                // continues past the switch to the final return.
                case ספרים.משניות.עוקצין:
                    return "ג'";
            }

            // Reached only when the tractate matched no case. Every listed case returns a
            // non-empty numeral, so "" here always means an unknown tractate.
            return "";
        }

        /// <summary>
        /// Returns how many mishnayot the given chapter of the given tractate holds. For example,
        /// ברכות with "ב'" gives "ח'", and אבות with "ה'" gives "כ\"ג" (20 + 3 = 23). The chapter
        /// is matched by the exact, case-sensitive string comparison that a C# string switch uses.
        /// It must therefore be written exactly like the labels below: same letters, ASCII
        /// apostrophe or ASCII double quote, and no spaces or niqqud. A label typed with the Hebrew
        /// geresh (U+05F3) or gershayim (U+05F4) characters, a number in digits, a chapter past the
        /// tractate's last one, or a null chapter all end in a default branch and give "". Returned
        /// values here run from "ב'" up to "כ\"ג".
        /// </summary>
        public static string משניות_לפרק(ספרים.משניות משנה, string פרק)
           {
            // Every case of this outer switch holds an inner switch in which every branch, default
            // included, returns. C# does not let a case section fall through to the next one, so
            // this is what lets each tractate section end without a break. A new tractate needs a
            // full inner switch with its own default returning "". Otherwise the section will not
            // compile, or an unmatched chapter would be left with no return.
            switch (משנה)
            {
                // Converting each result from "א'" to "ט'" and adding gives 5+8+6+7+5+8+5+8+5 = 57
                // mishnayot for ברכות. The method never adds anything itself, so any such total is
                // the caller's job.
                case ספרים.משניות.ברכות:
                // Each inner switch must list exactly the chapters from "א'" up to the value
                // פרקים_למסכת returns for the same tractate. Here that is nine labels, "א'" to
                // "ט'". If the two methods drift apart, a chapter that one method reports will be
                // unknown to the other. Switch labels must be unique, so each chapter can appear
                // only once. The order of the labels does not change the result.
                switch (פרק)
                {
                    // Chapters one to ten are single letters followed by an ASCII apostrophe. "א'"
                    // is chapter one. A label given as the bare letter "א", without the
                    // apostrophe, matches no case.
                    case "א'":
                        return "ה'";
                    case "ב'":
                        return "ח'";
                    case "ג'":
                        return "ו'";
                    case "ד'":
                        return "ז'";
                    case "ה'":
                        return "ה'";
                    case "ו'":
                        return "ח'";
                    case "ז'":
                        return "ה'";
                    case "ח'":
                        return "ח'";
                    case "ט'":
                        return "ה'";
                    // Reached for any chapter outside "א'" to "ט'", for a wrongly written label,
                    // and for null. All of these give "" and never throw.
                    default:
                        return "";
                }
                  // פאה's eight chapters hold 6+8+8+11+8+11+8+9 = 69 mishnayot. Passing "ט'" here
                  // reaches this section's default and gives "", though the same label is valid
                  // for ברכות above. Whether a label is valid always depends on the tractate.
                  case ספרים.משניות.פאה:
                switch (פרק)
                {
                    case "א'":
                        return "ו'";
                    case "ב'":
                        return "ח'";
                    case "ג'":
                        return "ח'";
                    case "ד'":
                        // Same two-letter form as the chapter labels: י (10) + א (1) = 11
                        // mishnayot.
                        return "י\"א";
                    case "ה'":
                        return "ח'";
                    case "ו'":
                        return "י\"א";
                    case "ז'":
                        return "ח'";
                    case "ח'":
                        return "ט'";
                    default:
                        return "";
                }
                  // דמאי's seven chapters sum to 4+5+6+7+11+12+8 = 53. The last label, "ז'", is
                  // the string פרקים_למסכת returns for דמאי.
                  case ספרים.משניות.דמאי:
                switch (פרק)
                {
                    case "א'":
                        return "ד'";
                    case "ב'":
                        return "ה'";
                    case "ג'":
                        return "ו'";
                    case "ד'":
                        return "ז'";
                    case "ה'":
                        return "י\"א";
                    case "ו'":
                        return "י\"ב";
                    case "ז'":
                        return "ח'";
                    default:
                        return "";
                }
                  // כלאים has nine chapters holding 9+11+7+9+8+9+8+6+10 = 77 mishnayot.
                  case ספרים.משניות.כלאים:
                switch (פרק)
                {
                    case "א'":
                        return "ט'";
                    case "ב'":
                        return "י\"א";
                    case "ג'":
                        return "ז'";
                    case "ד'":
                        return "ט'";
                    case "ה'":
                        return "ח'";
                    case "ו'":
                        return "ט'";
                    case "ז'":
                        return "ח'";
                    case "ח'":
                        return "ו'";
                    // Chapter nine of כלאים returns "י'". Here that value is a count of ten, not a
                    // chapter label, even though the same string is a label in tractates with ten
                    // chapters.
                    case "ט'":
                        return "י'";
                    default:
                        return "";
                }
                  // שביעית ends at "י'", its tenth chapter. Its chapters hold
                  // 8+10+10+10+9+6+7+11+9+9 = 89 mishnayot.
                  case ספרים.משניות.שביעית:
                switch (פרק)
                {
                    case "א'":
                        return "ח'";
                    case "ב'":
                        return "י'";
                    case "ג'":
                        return "י'";
                    case "ד'":
                        return "י'";
                    case "ה'":
                        return "ט'";
                    case "ו'":
                        return "ו'";
                    case "ז'":
                        return "ז'";
                    case "ח'":
                        return "י\"א";
                    case "ט'":
                        return "ט'";
                    case "י'":
                        return "ט'";
                    default:
                        return "";
                }
                  // תרומות runs to "י\"א", eleven labels in all, with 10+6+9+13+9+6+7+12+7+12+10 =
                  // 101 mishnayot.
                  case ספרים.משניות.תרומות:
                switch (פרק)
                {
                    case "א'":
                        return "י'";
                    case "ב'":
                        return "ו'";
                    case "ג'":
                        return "ט'";
                    // Chapter four returns י (10) + ג (3) = 13, the largest count in תרומות.
                    case "ד'":
                        return "י\"ג";
                    case "ה'":
                        return "ט'";
                    case "ו'":
                        return "ו'";
                    case "ז'":
                        return "ז'";
                    case "ח'":
                        return "י\"ב";
                    case "ט'":
                        return "ז'";
                    case "י'":
                        return "י\"ב";
                    // First chapter label past ten. The double quote is an escaped ASCII
                    // character, so a caller must build the label the same way for it to match.
                    case "י\"א":
                        return "י'";
                    default:
                        return "";
                }
                  // מעשרות has five chapters holding 8+8+10+6+8 = 40 mishnayot.
                  case ספרים.משניות.מעשרות:
                switch (פרק)
                {
                    case "א'":
                        return "ח'";
                    case "ב'":
                        return "ח'";
                    case "ג'":
                        return "י'";
                    case "ד'":
                        return "ו'";
                    case "ה'":
                        return "ח'";
                    default:
                        return "";
                }
                  // מעשר_שני has five chapters. The last returns ט\"ו (9 + 6 = 15), which brings
                  // the total to 7+10+13+12+15 = 57.
                  case ספרים.משניות.מעשר_שני:
                switch (פרק)
                {
                    case "א'":
                        return "ז'";
                    case "ב'":
                        return "י'";
                    case "ג'":
                        return "י\"ג";
                    case "ד'":
                        return "י\"ב";
                    case "ה'":
                        return "ט\"ו";
                    default:
                        return "";
                }
                  // חלה has four chapters with 9+8+10+11 = 38 mishnayot.
                  case ספרים.משניות.חלה:
                switch (פרק)
                {
                    case "א'":
                        return "ט'";
                    case "ב'":
                        return "ח'";
                    case "ג'":
                        return "י'";
                    case "ד'":
                        return "י\"א";
                    default:
                        return "";
                }
                  // ערלה has only three labels, "א'" to "ג'", totalling 9+17+9 = 35.
                  case ספרים.משניות.ערלה:
                switch (פרק)
                {
                    case "א'":
                        return "ט'";
                    // י (10) + ז (7) = 17 mishnayot in the second chapter.
                    case "ב'":
                        return "י\"ז";
                    case "ג'":
                        return "ט'";
                    default:
                        return "";
                }
                  // ביכורים has four chapters holding 11+11+12+5 = 39.
                  case ספרים.משניות.ביכורים:
                switch (פרק)
                {
                    case "א'":
                        return "י\"א";
                    case "ב'":
                        return "י\"א";
                    case "ג'":
                        return "י\"ב";
                    case "ד'":
                        return "ה'";
                    default:
                        return "";
                }
                  // Largest inner switch in this part, with 24 labels to match the "כ\"ד" that
                  // פרקים_למסכת gives for שבת.
                  case ספרים.משניות.שבת:
                // שבת's 24 results add up to 139 mishnayot. The values range from "ב'" at chapter
                // four to "י\"א" at chapter one.
                switch (פרק)
                {
                    case "א'":
                        return "י\"א";
                    case "ב'":
                        return "ז'";
                    case "ג'":
                        return "ו'";
                    // The value "ב'" (2) is the smallest count returned by this method.
                    case "ד'":
                        return "ב'";
                    case "ה'":
                        return "ד'";
                    case "ו'":
                        return "י'";
                    case "ז'":
                        return "ד'";
                    case "ח'":
                        return "ז'";
                    case "ט'":
                        return "ז'";
                    case "י'":
                        return "ו'";
                    // Chapters eleven to fourteen are י followed by the units letter, with an
                    // escaped double quote between them. "י\"א" is 10 + 1.
                    case "י\"א":
                        return "ו'";
                    case "י\"ב":
                        return "ו'";
                    case "י\"ג":
                        return "ז'";
                    case "י\"ד":
                        return "ד'";
                    // Chapter fifteen is labeled ט"ו. A label written as י and ה with a quote
                    // between them matches nothing and gives "".
                    case "ט\"ו":
                        return "ג'";
                    case "ט\"ז":
                        return "ח'";
                    case "י\"ז":
                        return "ח'";
                    case "י\"ח":
                        return "ג'";
                    case "י\"ט":
                        return "ו'";
                    // Twenty is a single letter with an apostrophe, like the units, not a
                    // two-letter form.
                    case "כ'":
                        return "ה'";
                    case "כ\"א":
                        return "ג'";
                    case "כ\"ב":
                        return "ו'";
                    case "כ\"ג":
                        return "ה'";
                    // Last label for שבת. It is the same string פרקים_למסכת returns, so that
                    // result can be passed straight back here.
                    case "כ\"ד":
                        return "ה'";
                    default:
                        return "";
                }
                  // עירובין's ten chapters give 10+6+9+11+9+10+11+11+4+15 = 96. The last chapter,
                  // "י'", returns "ט\"ו".
                  case ספרים.משניות.עירובין:
                switch (פרק)
                {
                    case "א'":
                        return "י'";
                    case "ב'":
                        return "ו'";
                    case "ג'":
                        return "ט'";
                    case "ד'":
                        return "י\"א";
                    case "ה'":
                        return "ט'";
                    case "ו'":
                        return "י'";
                    case "ז'":
                        return "י\"א";
                    case "ח'":
                        return "י\"א";
                    case "ט'":
                        return "ד'";
                    case "י'":
                        return "ט\"ו";
                    default:
                        return "";
                }
                  // פסחים has ten chapters holding 7+8+8+9+10+6+13+8+11+9 = 89.
                  case ספרים.משניות.פסחים:
                switch (פרק)
                {
                    case "א'":
                        return "ז'";
                    case "ב'":
                        return "ח'";
                    case "ג'":
                        return "ח'";
                    case "ד'":
                        return "ט'";
                    case "ה'":
                        return "י'";
                    case "ו'":
                        return "ו'";
                    case "ז'":
                        return "י\"ג";
                    case "ח'":
                        return "ח'";
                    case "ט'":
                        return "י\"א";
                    case "י'":
                        return "ט'";
                    default:
                        return "";
                }
                  // שקלים has eight chapters holding 7+5+4+9+6+6+7+8 = 52.
                  case ספרים.משניות.שקלים:
                switch (פרק)
                {
                    case "א'":
                        return "ז'";
                    case "ב'":
                        return "ה'";
                    case "ג'":
                        return "ד'";
                    case "ד'":
                        return "ט'";
                    case "ה'":
                        return "ו'";
                    case "ו'":
                        return "ו'";
                    case "ז'":
                        return "ז'";
                    case "ח'":
                        return "ח'";
                    default:
                        return "";
                }
                  // יומא has eight chapters holding 8+7+11+6+7+8+5+9 = 61.
                  case ספרים.משניות.יומא:
                switch (פרק)
                {
                    case "א'":
                        return "ח'";
                    case "ב'":
                        return "ז'";
                    case "ג'":
                        return "י\"א";
                    case "ד'":
                        return "ו'";
                    case "ה'":
                        return "ז'";
                    case "ו'":
                        return "ח'";
                    case "ז'":
                        return "ה'";
                    case "ח'":
                        return "ט'";
                    default:
                        return "";
                }
                  // סוכה's five chapters hold 11+9+15+10+8 = 53. Chapter three returns ט\"ו (15),
                  // the largest count in this section.
                  case ספרים.משניות.סוכה:
                switch (פרק)
                {
                    case "א'":
                        return "י\"א";
                    case "ב'":
                        return "ט'";
                    case "ג'":
                        return "ט\"ו";
                    case "ד'":
                        return "י'";
                    case "ה'":
                        return "ח'";
                    default:
                        return "";
                }
                  // ביצה has five chapters holding 10+10+8+7+7 = 42.
                  case ספרים.משניות.ביצה:
                switch (פרק)
                {
                    case "א'":
                        return "י'";
                    case "ב'":
                        return "י'";
                    case "ג'":
                        return "ח'";
                    case "ד'":
                        return "ז'";
                    case "ה'":
                        return "ז'";
                    default:
                        return "";
                }
                  // ראש_השנה has four chapters holding 9+9+8+9 = 35.
                  case ספרים.משניות.ראש_השנה:
                switch (פרק)
                {
                    case "א'":
                        return "ט'";
                    case "ב'":
                        return "ט'";
                    case "ג'":
                        return "ח'";
                    case "ד'":
                        return "ט'";
                    default:
                        return "";
                }
                  // תענית has four chapters holding 7+10+9+8 = 34.
                  case ספרים.משניות.תענית:
                switch (פרק)
                {
                    case "א'":
                        return "ז'";
                    case "ב'":
                        return "י'";
                    case "ג'":
                        return "ט'";
                    case "ד'":
                        return "ח'";
                    default:
                        return "";
                }
                  // מגילה has four chapters holding 11+6+6+10 = 33.
                  case ספרים.משניות.מגילה:
                switch (פרק)
                {
                    case "א'":
                        return "י\"א";
                    case "ב'":
                        return "ו'";
                    case "ג'":
                        return "ו'";
                    case "ד'":
                        return "י'";
                    default:
                        return "";
                }
                  // מועד_קטן has three labels holding 10+5+9 = 24.
                  case ספרים.משניות.מועד_קטן:
                switch (פרק)
                {
                    case "א'":
                        return "י'";
                    case "ב'":
                        return "ה'";
                    case "ג'":
                        return "ט'";
                    default:
                        return "";
                }
                  // חגיגה has three labels holding 8+7+8 = 23.
                  case ספרים.משניות.חגיגה:
                switch (פרק)
                {
                    case "א'":
                        return "ח'";
                    case "ב'":
                        return "ז'";
                    case "ג'":
                        return "ח'";
                    default:
                        return "";
                }
                  // Sixteen labels. The last one, "ט\"ז", is the string פרקים_למסכת returns for
                  // יבמות.
                  case ספרים.משניות.יבמות:
                // The sixteen יבמות chapters sum to 128 mishnayot. Five chapters in a row, "ה'"
                // through "ט'", each return "ו'".
                switch (פרק)
                {
                    case "א'":
                        return "ד'";
                    case "ב'":
                        return "י'";
                    case "ג'":
                        return "י'";
                    case "ד'":
                        return "י\"ג";
                    case "ה'":
                        return "ו'";
                    case "ו'":
                        return "ו'";
                    case "ז'":
                        return "ו'";
                    case "ח'":
                        return "ו'";
                    case "ט'":
                        return "ו'";
                    case "י'":
                        return "ט'";
                    case "י\"א":
                        return "ז'";
                    case "י\"ב":
                        return "ו'";
                    // Chapter thirteen holds thirteen mishnayot, so the key and the value are the
                    // same string "י\"ג".
                    case "י\"ג":
                        return "י\"ג";
                    case "י\"ד":
                        return "ט'";
                    case "ט\"ו":
                        return "י'";
                    case "ט\"ז":
                        return "ז'";
                    default:
                        return "";
                }
                  // כתובות has thirteen chapters totalling 111 mishnayot.
                  case ספרים.משניות.כתובות:
                switch (פרק)
                {
                    case "א'":
                        return "י'";
                    case "ב'":
                        return "י'";
                    case "ג'":
                        return "ט'";
                    case "ד'":
                        return "י\"ב";
                    case "ה'":
                        return "ט'";
                    case "ו'":
                        return "ז'";
                    case "ז'":
                        return "י'";
                    case "ח'":
                        return "ח'";
                    case "ט'":
                        return "ט'";
                    case "י'":
                        return "ו'";
                    case "י\"א":
                        return "ו'";
                    case "י\"ב":
                        return "ד'";
                    case "י\"ג":
                        return "י\"א";
                    default:
                        return "";
                }
                  // נדרים has eleven chapters, 90 mishnayot in all. Its last label, "י\"א",
                  // returns "י\"ב".
                  case ספרים.משניות.נדרים:
                switch (פרק)
                {
                    case "א'":
                        return "ד'";
                    case "ב'":
                        return "ה'";
                    case "ג'":
                        return "י\"א";
                    case "ד'":
                        return "ח'";
                    case "ה'":
                        return "ו'";
                    case "ו'":
                        return "י'";
                    case "ז'":
                        return "ט'";
                    case "ח'":
                        return "ז'";
                    case "ט'":
                        return "י'";
                    case "י'":
                        return "ח'";
                    case "י\"א":
                        return "י\"ב";
                    default:
                        return "";
                }
                  // נזיר's nine chapters hold 7+10+7+7+7+11+4+2+5 = 60.
                  case ספרים.משניות.נזיר:
                switch (פרק)
                {
                    case "א'":
                        return "ז'";
                    case "ב'":
                        return "י'";
                    case "ג'":
                        return "ז'";
                    case "ד'":
                        return "ז'";
                    case "ה'":
                        return "ז'";
                    case "ו'":
                        return "י\"א";
                    case "ז'":
                        return "ד'";
                    case "ח'":
                        // Another chapter of only two mishnayot, the smallest value this method
                        // gives.
                        return "ב'";
                    case "ט'":
                        return "ה'";
                    default:
                        return "";
                }
                  // סוטה has nine chapters, 67 mishnayot in all. The last chapter returns ט\"ו
                  // (15).
                  case ספרים.משניות.סוטה:
                switch (פרק)
                {
                    case "א'":
                        return "ט'";
                    case "ב'":
                        return "ו'";
                    case "ג'":
                        return "ח'";
                    case "ד'":
                        return "ה'";
                    case "ה'":
                        return "ה'";
                    case "ו'":
                        return "ד'";
                    case "ז'":
                        return "ח'";
                    case "ח'":
                        return "ז'";
                    case "ט'":
                        return "ט\"ו";
                    default:
                        return "";
                }
                  // גיטין's nine chapters hold 6+7+8+9+9+7+9+10+10 = 75.
                  case ספרים.משניות.גיטין:
                switch (פרק)
                {
                    case "א'":
                        return "ו'";
                    case "ב'":
                        return "ז'";
                    case "ג'":
                        return "ח'";
                    case "ד'":
                        return "ט'";
                    case "ה'":
                        return "ט'";
                    case "ו'":
                        return "ז'";
                    case "ז'":
                        return "ט'";
                    case "ח'":
                        return "י'";
                    case "ט'":
                        return "י'";
                    default:
                        return "";
                }
                  // קידושין has four chapters holding 10+10+13+14 = 47.
                  case ספרים.משניות.קידושין:
                switch (פרק)
                {
                    case "א'":
                        return "י'";
                    case "ב'":
                        return "י'";
                    case "ג'":
                        return "י\"ג";
                    case "ד'":
                        return "י\"ד";
                    default:
                        return "";
                }
                  // בבא_קמא has ten chapters, 79 mishnayot in all.
                  case ספרים.משניות.בבא_קמא:
                switch (פרק)
                {
                    case "א'":
                        return "ד'";
                    case "ב'":
                        return "ו'";
                    case "ג'":
                        return "י\"א";
                    case "ד'":
                        return "ט'";
                    case "ה'":
                        return "ז'";
                    case "ו'":
                        return "ו'";
                    case "ז'":
                        return "ז'";
                    case "ח'":
                        return "ז'";
                    case "ט'":
                        return "י\"ב";
                    case "י'":
                        return "י'";
                    default:
                        return "";
                }
                  // בבא_מציעא has ten chapters totalling 101 mishnayot.
                  case ספרים.משניות.בבא_מציעא:
                switch (פרק)
                {
                    case "א'":
                        return "ח'";
                    case "ב'":
                        return "י\"א";
                    case "ג'":
                        return "י\"ב";
                    case "ד'":
                        return "י\"ב";
                    case "ה'":
                        return "י\"א";
                    case "ו'":
                        return "ח'";
                    case "ז'":
                        return "י\"א";
                    case "ח'":
                        return "ט'";
                    case "ט'":
                        return "י\"ג";
                    case "י'":
                        return "ו'";
                    default:
                        return "";
                }
                  // בבא_בתרא has ten chapters totalling 86. Chapter two returns י\"ד (14).
                  case ספרים.משניות.בבא_בתרא:
                switch (פרק)
                {
                    case "א'":
                        return "ו'";
                    case "ב'":
                        return "י\"ד";
                    case "ג'":
                        return "ח'";
                    case "ד'":
                        return "ט'";
                    case "ה'":
                        return "י\"א";
                    case "ו'":
                        return "ח'";
                    case "ז'":
                        return "ד'";
                    case "ח'":
                        return "ח'";
                    case "ט'":
                        return "י'";
                    case "י'":
                        return "ח'";
                    default:
                        return "";
                }
                  // סנהדרין has eleven chapters, 71 mishnayot in all. Chapter seven is the only
                  // one here past ten.
                  case ספרים.משניות.סנהדרין:
                switch (פרק)
                {
                    case "א'":
                        return "ו'";
                    case "ב'":
                        return "ה'";
                    case "ג'":
                        return "ח'";
                    case "ד'":
                        return "ה'";
                    case "ה'":
                        return "ה'";
                    case "ו'":
                        return "ו'";
                    case "ז'":
                        return "י\"א";
                    case "ח'":
                        return "ז'";
                    case "ט'":
                        return "ו'";
                    case "י'":
                        return "ו'";
                    case "י\"א":
                        return "ו'";
                    default:
                        return "";
                }
                  // מכות has three chapters holding 10+8+16 = 34. The third returns ט\"ז (9 + 7).
                  case ספרים.משניות.מכות:
                switch (פרק)
                {
                    case "א'":
                        return "י'";
                    case "ב'":
                        return "ח'";
                    case "ג'":
                        return "ט\"ז";
                    default:
                        return "";
                }
                  // שבועות's eight chapters hold 7+5+11+13+5+7+8+6 = 62.
                  case ספרים.משניות.שבועות:
                switch (פרק)
                {
                    case "א'":
                        return "ז'";
                    case "ב'":
                        return "ה'";
                    case "ג'":
                        return "י\"א";
                    case "ד'":
                        return "י\"ג";
                    case "ה'":
                        return "ה'";
                    case "ו'":
                        return "ז'";
                    case "ז'":
                        return "ח'";
                    case "ח'":
                        return "ו'";
                    default:
                        return "";
                }
                  // עדויות's eight chapters hold 14+10+12+12+7+3+9+7 = 74.
                  case ספרים.משניות.עדויות:
                switch (פרק)
                {
                    case "א'":
                        return "י\"ד";
                    case "ב'":
                        return "י'";
                    case "ג'":
                        return "י\"ב";
                    case "ד'":
                        return "י\"ב";
                    case "ה'":
                        return "ז'";
                    case "ו'":
                        return "ג'";
                    case "ז'":
                        return "ט'";
                    case "ח'":
                        return "ז'";
                    default:
                        return "";
                }
                  // עבודה_זרה's five chapters hold 9+7+10+12+12 = 50.
                  case ספרים.משניות.עבודה_זרה:
                switch (פרק)
                {
                    case "א'":
                        return "ט'";
                    case "ב'":
                        return "ז'";
                    case "ג'":
                        return "י'";
                    case "ד'":
                        return "י\"ב";
                    case "ה'":
                        return "י\"ב";
                    default:
                        return "";
                }
                  // Holds the largest counts returned by this method.
                  case ספרים.משניות.אבות:
                // אבות's six chapters hold 18+16+18+22+23+11 = 108 mishnayot.
                switch (פרק)
                {
                    case "א'":
                        return "י\"ח";
                    case "ב'":
                        return "ט\"ז";
                    case "ג'":
                        return "י\"ח";
                    case "ד'":
                        // כ (20) + ב (2) = 22. Values from twenty-one up are written with כ as the
                        // first letter.
                        return "כ\"ב";
                    // The value כ (20) + ג (3) = 23 is the highest count returned anywhere in this
                    // table.
                    case "ה'":
                        return "כ\"ג";
                    case "ו'":
                        return "י\"א";
                    default:
                        return "";
                }
                  // הוריות has three chapters holding 5+7+8 = 20.
                  case ספרים.משניות.הוריות:
                switch (פרק)
                {
                    case "א'":
                        return "ה'";
                    case "ב'":
                        return "ז'";
                    case "ג'":
                        return "ח'";
                    default:
                        return "";
                }
                  // זבחים has fourteen chapters, 101 mishnayot in all. The labels end at the
                  // "י\"ד" that פרקים_למסכת returns.
                  case ספרים.משניות.זבחים:
                switch (פרק)
                {
                    case "א'":
                        return "ד'";
                    case "ב'":
                        return "ה'";
                    case "ג'":
                        return "ו'";
                    case "ד'":
                        return "ו'";
                    case "ה'":
                        return "ח'";
                    case "ו'":
                        return "ז'";
                    case "ז'":
                        return "ו'";
                    case "ח'":
                        return "י\"ב";
                    case "ט'":
                        return "ז'";
                    case "י'":
                        return "ח'";
                    case "י\"א":
                        return "ח'";
                    case "י\"ב":
                        return "ו'";
                    case "י\"ג":
                        return "ח'";
                    case "י\"ד":
                        return "י'";
                    default:
                        return "";
                }
                  // מנחות has thirteen chapters, 93 mishnayot in all.
                  case ספרים.משניות.מנחות:
                switch (פרק)
                {
                    case "א'":
                        return "ד'";
                    case "ב'":
                        return "ה'";
                    case "ג'":
                        return "ז'";
                    case "ד'":
                        return "ה'";
                    case "ה'":
                        return "ט'";
                    case "ו'":
                        return "ז'";
                    case "ז'":
                        return "ו'";
                    case "ח'":
                        return "ז'";
                    case "ט'":
                        return "ט'";
                    case "י'":
                        return "ט'";
                    case "י\"א":
                        return "ט'";
                    case "י\"ב":
                        return "ה'";
                    case "י\"ג":
                        return "י\"א";
                    default:
                        return "";
                }
                  // חולין has twelve chapters, 74 mishnayot in all.
                  case ספרים.משניות.חולין:
                switch (פרק)
                {
                    case "א'":
                        return "ז'";
                    case "ב'":
                        return "י'";
                    case "ג'":
                        return "ז'";
                    case "ד'":
                        return "ז'";
                    case "ה'":
                        return "ה'";
                    case "ו'":
                        return "ז'";
                    case "ז'":
                        return "ו'";
                    case "ח'":
                        return "ו'";
                    case "ט'":
                        return "ח'";
                    case "י'":
                        return "ד'";
                    case "י\"א":
                        // Chapter eleven of חולין returns "ב'", the same minimum given for chapter
                        // four of שבת and chapter eight of נזיר.
                        return "ב'";
                    case "י\"ב":
                        return "ה'";
                    default:
                        return "";
                }
                  // בכורות's nine chapters hold 7+9+4+10+6+12+7+10+8 = 73.
                  case ספרים.משניות.בכורות:
                switch (פרק)
                {
                    case "א'":
                        return "ז'";
                    case "ב'":
                        return "ט'";
                    case "ג'":
                        return "ד'";
                    case "ד'":
                        return "י'";
                    case "ה'":
                        return "ו'";
                    case "ו'":
                        return "י\"ב";
                    case "ז'":
                        return "ז'";
                    case "ח'":
                        return "י'";
                    case "ט'":
                        return "ח'";
                    default:
                        return "";
                }
                  // ערכין's nine chapters hold 4+6+5+4+6+5+5+7+8 = 50.
                  case ספרים.משניות.ערכין:
                switch (פרק)
                {
                    case "א'":
                        return "ד'";
                    case "ב'":
                        return "ו'";
                    case "ג'":
                        return "ה'";
                    case "ד'":
                        return "ד'";
                    case "ה'":
                        return "ו'";
                    case "ו'":
                        return "ה'";
                    case "ז'":
                        return "ה'";
                    case "ח'":
                        return "ז'";
                    case "ט'":
                        return "ח'";
                    default:
                        return "";
                }
                  // תמורה's seven chapters hold 6+3+5+4+6+5+6 = 35.
                  case ספרים.משניות.תמורה:
                switch (פרק)
                {
                    case "א'":
                        return "ו'";
                    case "ב'":
                        return "ג'";
                    case "ג'":
                        return "ה'";
                    case "ד'":
                        return "ד'";
                    case "ה'":
                        return "ו'";
                    case "ו'":
                        return "ה'";
                    case "ז'":
                        return "ו'";
                    default:
                        return "";
                }
                  // כריתות's six chapters hold 7+6+10+3+8+9 = 43.
                  case ספרים.משניות.כריתות:
                switch (פרק)
                {
                    case "א'":
                        return "ז'";
                    case "ב'":
                        return "ו'";
                    case "ג'":
                        return "י'";
                    case "ד'":
                        return "ג'";
                    case "ה'":
                        return "ח'";
                    case "ו'":
                        return "ט'";
                    default:
                        return "";
                }
                  // מעילה's six chapters hold 4+9+8+6+5+6 = 38.
                  case ספרים.משניות.מעילה:
                switch (פרק)
                {
                    case "א'":
                        return "ד'";
                    case "ב'":
                        return "ט'";
                    case "ג'":
                        return "ח'";
                    case "ד'":
                        return "ו'";
                    case "ה'":
                        return "ה'";
                    case "ו'":
                        return "ו'";
                    default:
                        return "";
                }
                  // תמיד's seven chapters hold 4+5+9+3+6+3+4 = 34.
                  case ספרים.משניות.תמיד:
                switch (פרק)
                {
                    case "א'":
                        return "ד'";
                    case "ב'":
                        return "ה'";
                    case "ג'":
                        return "ט'";
                    case "ד'":
                        return "ג'";
                    case "ה'":
                        return "ו'";
                    case "ו'":
                        return "ג'";
                    case "ז'":
                        return "ד'";
                    default:
                        return "";
                }
                  // מדות's five chapters hold 9+6+8+7+4 = 34.
                  case ספרים.משניות.מדות:
                switch (פרק)
                {
                    case "א'":
                        return "ט'";
                    case "ב'":
                        return "ו'";
                    case "ג'":
                        return "ח'";
                    case "ד'":
                        return "ז'";
                    case "ה'":
                        return "ד'";
                    default:
                        return "";
                }
                  // קנים has three chapters holding 4+5+6 = 15, the smallest total of any tractate
                  // listed here.
                  case ספרים.משניות.קנים:
                switch (פרק)
                {
                    case "א'":
                        return "ד'";
                    case "ב'":
                        return "ה'";
                    case "ג'":
                        return "ו'";
                    default:
                        return "";
                }
                  // Largest tractate, with thirty chapter labels from "א'" to "ל'". This matches
                  // the "ל'" that פרקים_למסכת returns for כלים.
                  case ספרים.משניות.כלים:
                // The thirty כלים chapters add up to 254 mishnayot, the largest total in the
                // table. The next largest is שבת with 139.
                switch (פרק)
                {
                    case "א'":
                        return "ט'";
                    case "ב'":
                        return "ח'";
                    case "ג'":
                        return "ח'";
                    case "ד'":
                        return "ד'";
                    case "ה'":
                        return "י\"א";
                    case "ו'":
                        return "ד'";
                    case "ז'":
                        return "ו'";
                    case "ח'":
                        return "י\"א";
                    case "ט'":
                        return "ח'";
                    case "י'":
                        return "ח'";
                    case "י\"א":
                        return "ט'";
                    case "י\"ב":
                        return "ח'";
                    case "י\"ג":
                        return "ח'";
                    case "י\"ד":
                        return "ח'";
                    case "ט\"ו":
                        return "ו'";
                    case "ט\"ז":
                        return "ח'";
                    // Key and value are the same numeral here, but they mean different things.
                    // Chapter seventeen has seventeen mishnayot.
                    case "י\"ז":
                        return "י\"ז";
                    case "י\"ח":
                        return "ט'";
                    case "י\"ט":
                        return "י'";
                    case "כ'":
                        return "ז'";
                    case "כ\"א":
                        return "ג'";
                    case "כ\"ב":
                        return "י'";
                    case "כ\"ג":
                        return "ה'";
                    // Chapter twenty-four is כ (20) + ד (4). It returns "י\"ז" (17), tying chapter
                    // "י\"ז" for the largest count in כלים.
                    case "כ\"ד":
                        return "י\"ז";
                    case "כ\"ה":
                        return "ט'";
                    case "כ\"ו":
                        return "ט'";
                    case "כ\"ז":
                        return "י\"ב";
                    case "כ\"ח":
                        return "י'";
                    case "כ\"ט":
                        return "ח'";
                    // Highest chapter label in the table. No tractate has a chapter past "ל'".
                    case "ל'":
                        return "ד'";
                    default:
                        return "";
                }
                  // אהלות has eighteen chapters, 134 mishnayot in all.
                  case ספרים.משניות.אהלות:
                switch (פרק)
                {
                    case "א'":
                        return "ח'";
                    case "ב'":
                        return "ז'";
                    case "ג'":
                        return "ז'";
                    case "ד'":
                        return "ג'";
                    case "ה'":
                        return "ז'";
                    case "ו'":
                        return "ז'";
                    case "ז'":
                        return "ו'";
                    case "ח'":
                        return "ו'";
                    case "ט'":
                        // Chapter nine returns ט\"ז (9 + 7 = 16), the largest count in אהלות.
                        return "ט\"ז";
                    case "י'":
                        return "ז'";
                    case "י\"א":
                        return "ט'";
                    case "י\"ב":
                        return "ח'";
                    case "י\"ג":
                        return "ו'";
                    case "י\"ד":
                        return "ז'";
                    case "ט\"ו":
                        return "י'";
                    case "ט\"ז":
                        return "ה'";
                    case "י\"ז":
                        return "ה'";
                    case "י\"ח":
                        return "י'";
                    default:
                        return "";
                }
                  // נגעים has fourteen chapters, 115 mishnayot in all. Its last chapter returns
                  // "י\"ג".
                  case ספרים.משניות.נגעים:
                switch (פרק)
                {
                    case "א'":
                        return "ו'";
                    case "ב'":
                        return "ה'";
                    case "ג'":
                        return "ח'";
                    case "ד'":
                        return "י\"א";
                    case "ה'":
                        return "ה'";
                    case "ו'":
                        return "ח'";
                    case "ז'":
                        return "ה'";
                    case "ח'":
                        return "י'";
                    case "ט'":
                        return "ג'";
                    case "י'":
                        return "י'";
                    case "י\"א":
                        return "י\"ב";
                    case "י\"ב":
                        return "ז'";
                    case "י\"ג":
                        return "י\"ב";
                    case "י\"ד":
                        return "י\"ג";
                    default:
                        return "";
                }
                  // פרה has twelve chapters, 96 mishnayot in all.
                  case ספרים.משניות.פרה:
                switch (פרק)
                {
                    case "א'":
                        return "ד'";
                    case "ב'":
                        return "ה'";
                    case "ג'":
                        return "י\"א";
                    case "ד'":
                        return "ד'";
                    case "ה'":
                        return "ט'";
                    case "ו'":
                        return "ה'";
                    case "ז'":
                        return "י\"ב";
                    case "ח'":
                        return "י\"א";
                    case "ט'":
                        return "ט'";
                    case "י'":
                        return "ו'";
                    case "י\"א":
                        return "ט'";
                    case "י\"ב":
                        return "י\"א";
                    default:
                        return "";
                }
                  // טהרות has ten chapters, 92 mishnayot in all.
                  case ספרים.משניות.טהרות:
                switch (פרק)
                {
                    case "א'":
                        return "ט'";
                    case "ב'":
                        return "ח'";
                    case "ג'":
                        return "ח'";
                    case "ד'":
                        return "י\"ג";
                    case "ה'":
                        return "ט'";
                    case "ו'":
                        return "י'";
                    case "ז'":
                        return "ט'";
                    case "ח'":
                        return "ט'";
                    case "ט'":
                        return "ט'";
                    case "י'":
                        return "ח'";
                    default:
                        return "";
                }
                  // מקואות has ten chapters, 71 mishnayot in all.
                  case ספרים.משניות.מקואות:
                switch (פרק)
                {
                    case "א'":
                        return "ח'";
                    case "ב'":
                        return "י'";
                    case "ג'":
                        return "ד'";
                    case "ד'":
                        return "ה'";
                    case "ה'":
                        return "ו'";
                    case "ו'":
                        return "י\"א";
                    case "ז'":
                        return "ז'";
                    case "ח'":
                        return "ה'";
                    case "ט'":
                        return "ז'";
                    case "י'":
                        return "ח'";
                    default:
                        return "";
                }
                  // נדה has ten chapters, 79 mishnayot in all. The first four chapters all return
                  // "ז'".
                  case ספרים.משניות.נדה:
                switch (פרק)
                {
                    case "א'":
                        return "ז'";
                    case "ב'":
                        return "ז'";
                    case "ג'":
                        return "ז'";
                    case "ד'":
                        return "ז'";
                    case "ה'":
                        return "ט'";
                    case "ו'":
                        // Chapter six returns י (10) + ד (4) = 14, the largest count in נדה.
                        return "י\"ד";
                    case "ז'":
                        return "ה'";
                    case "ח'":
                        return "ד'";
                    case "ט'":
                        return "י\"א";
                    case "י'":
                        return "ח'";
                    default:
                        return "";
                }
                  // מכשירין's six chapters hold 6+11+8+10+11+8 = 54.
                  case ספרים.משניות.מכשירין:
                switch (פרק)
                {
                    case "א'":
                        return "ו'";
                    case "ב'":
                        return "י\"א";
                    case "ג'":
                        return "ח'";
                    case "ד'":
                        return "י'";
                    case "ה'":
                        return "י\"א";
                    case "ו'":
                        return "ח'";
                    default:
                        return "";
                }
                  // זבים's five chapters hold 6+4+3+7+12 = 32.
                  case ספרים.משניות.זבים:
                switch (פרק)
                {
                    case "א'":
                        return "ו'";
                    case "ב'":
                        return "ד'";
                    case "ג'":
                        return "ג'";
                    case "ד'":
                        return "ז'";
                    case "ה'":
                        return "י\"ב";
                    default:
                        return "";
                }
                  // טבול_יום's four chapters hold 5+8+6+7 = 26.
                  case ספרים.משניות.טבול_יום:
                switch (פרק)
                {
                    case "א'":
                        return "ה'";
                    case "ב'":
                        return "ח'";
                    case "ג'":
                        return "ו'";
                    case "ד'":
                        return "ז'";
                    default:
                        return "";
                }
                  // ידים's four chapters hold 5+4+5+8 = 22.
                  case ספרים.משניות.ידים:
                switch (פרק)
                {
                    case "א'":
                        return "ה'";
                    case "ב'":
                        return "ד'";
                    case "ג'":
                        return "ה'";
                    case "ד'":
                        return "ח'";
                    default:
                        return "";
                }
                  // Last tractate case. An enum value with no case here leaves the outer switch
                  // and gives "" below.
                  case ספרים.משניות.עוקצין:
                // עוקצין has three chapters holding 6+10+12 = 28.
                switch (פרק)
                {
                    case "א'":
                        return "ו'";
                    case "ב'":
                        return "י'";
                    case "ג'":
                        return "י\"ב";
                    // Any label other than "א'", "ב'" or "ג'" for עוקצין ends here.
                    default:
                        return "";
                }
            }

            // Reached only for a tractate value with no case above. Every listed tractate returns
            // from inside its inner switch, even for an unknown chapter. So for a known tractate,
            // "" always comes from the inner default, not from this line.
            return "";
            }
        }
    }
