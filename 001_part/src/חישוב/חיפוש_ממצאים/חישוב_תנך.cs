/*
 * Searches a list of scripture words for a target word or number and gathers ממצא findings, each
 * tagged with the verse that holds its first word. The three public searches share one shape. Each
 * walks every start index of א_חיפוש.רשימת_מילים, checks the static עצור flag and feeds the word
 * at that index to פסוק_הבא so the verse tracker keeps pace. It then builds a window of words and
 * hands it to the matchers that the search object's flags enable. The letter matchers compare
 * extracted letters with מילה_לחיפוש, the skip search tries every skip and character offset, and
 * the gematria matchers grow a phrase until its value reaches מספר_לחיפוש. Misses come back as
 * null, or as nulls inside lists, and the הוספה overloads drop them; every method catches its own
 * exceptions, logs them as fatal and returns null, default or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
using חישוב_תורני.טקסטים.תנך;
using חישוב_תורני.תוספות_למחלקות;

namespace חישוב_תורני.חישוב.חיפוש_ממצאים
{
    /// <summary>
    /// חישובי תנך
    /// </summary>
    public static class חישוב_תנך
    {
        /// <summary>
        /// האם לעצור את החישוב
        /// </summary>
        public static bool עצור { get; set; }

        /// <summary>
        /// חישוב פסוקי תנך
        /// </summary>
        /// <param name="פסוק_ראשון">פסוק ראשון</param>
        /// <param name="א_חיפוש">מאפייני החיפוש</param>
        /// <returns>ממצאים</returns>
        public static List<ממצא> חישוב_תיבות_תנך(פסוק פסוק_ראשון, אובייקט_חיפוש א_חיפוש)
        {
            try
            {
                LoggerBL.Log.Debug("חישוב תיבות תנ\"ך");

                // פסוק_ is the verse tracker. פסוק_ראשון should be the verse that holds
                // רשימת_מילים[0], because the tracker moves forward at most one verse per word.
                var פסוק_ = פסוק_ראשון;
                // אורך is the number of characters in the target word, and the window below takes
                // that many consecutive words; a three-letter target is tested against windows of
                // three words.
                var אורך = א_חיפוש.מילה_לחיפוש.Length;
                var תוצאות = new List<ממצא>();
                int i;
                // i stops at Count − אורך, so i + j never reaches past the end of the list.
                for (i = 0; i <= א_חיפוש.רשימת_מילים.Count - אורך; i++)
                {
                    // עצור is shared by every search and checked once per start index; when it is
                    // set, the findings gathered so far are returned. Nothing here sets it back to
                    // false, so a later search also stops at its first index until a caller clears
                    // it.
                    if (עצור)
                    {
                        LoggerBL.Log.Debug("חישוב תיבות תנ\"ך נעצר. פסוק: {0}", פסוק_.ToString());
                        return תוצאות;
                    }

                    // The window keeps each word exactly as stored in the list, followed by a
                    // space. This text is what the finding reports, while the matchers test its
                    // Hebrew-only form.
                    var קטע_טקסט = "";
                    for (var j = 0; j < אורך; j++)
                        קטע_טקסט += א_חיפוש.רשימת_מילים[i + j] + " ";

                    // The בפועל windows are built only when the plain or reversed variant of that
                    // position is enabled. They can hold different words from קטע_טקסט, because
                    // בדיקה_בפועל passes over words too short for the letter position.
                    var קטע_טקסט_אות_שלישית_בפועל = "";
                    if (א_חיפוש.אות_שלישית_בפועל || א_חיפוש.אות_שלישית_בפועל_הפוך)
                        קטע_טקסט_אות_שלישית_בפועל = בדיקה_בפועל(3, א_חיפוש, i);

                    var קטע_טקסט_אות_רביעית_בפועל = "";
                    if (א_חיפוש.אות_רביעית_בפועל || א_חיפוש.אות_רביעית_בפועל_הפוך)
                        קטע_טקסט_אות_רביעית_בפועל = בדיקה_בפועל(4, א_חיפוש, i);

                    // Advanced for every word, as the tracker expects, before the verse check
                    // skips a window. The finding carries the verse of the window's first word.
                    פסוק_ = פסוק_הבא(פסוק_, א_חיפוש.רשימת_מילים[i], א_חיפוש);

                    // With בתוך_פסוק set, a window holding the verse-end mark ׃ anywhere but its
                    // last non-space character is skipped.
                    if (א_חיפוש.בתוך_פסוק)
                        if (קטע_טקסט.Contains('׃') && קטע_טקסט.TrimEnd().Last() != '׃')
                            continue;

                    // The matchers read letters from this Hebrew-only form but report קטע_טקסט, so
                    // a finding shows the window as stored.
                    var קטע_טקסט_בלי_ניקוד = קטע_טקסט.עברית_בלבד();

                    // Each flag is tested on its own, so one window can yield several findings of
                    // different kinds, one for each enabled matcher that matches.
                    if (א_חיפוש.ראשי_תיבות)
                        הוספה(ראשי_תיבות(קטע_טקסט_בלי_ניקוד, א_חיפוש, פסוק_, קטע_טקסט), תוצאות);
                    if (א_חיפוש.סופי_תיבות)
                        הוספה(סופי_תיבות(קטע_טקסט_בלי_ניקוד, א_חיפוש, פסוק_, קטע_טקסט), תוצאות);
                    if (א_חיפוש.רת_סת)
                        הוספה(רת_סת(קטע_טקסט_בלי_ניקוד, א_חיפוש, פסוק_, קטע_טקסט), תוצאות);
                    if (א_חיפוש.אות_שניה)
                        הוספה(אות_שניה(קטע_טקסט_בלי_ניקוד, א_חיפוש, פסוק_, קטע_טקסט), תוצאות);
                    if (א_חיפוש.אות_שניה_הפוך)
                        הוספה(אות_שניה_הפוך(קטע_טקסט_בלי_ניקוד, א_חיפוש, פסוק_, קטע_טקסט), תוצאות);
                    if (א_חיפוש.אות_שלישית)
                        הוספה(אות_שלישית(קטע_טקסט_בלי_ניקוד, א_חיפוש, פסוק_, קטע_טקסט), תוצאות);
                    if (א_חיפוש.אות_שלישית_הפוך)
                        הוספה(אות_שלישית_הפוך(קטע_טקסט_בלי_ניקוד, א_חיפוש, פסוק_, קטע_טקסט), תוצאות);
                    // The בפועל matchers take their own filtered window, both as the Hebrew-only
                    // text to test and as the text to report, in place of קטע_טקסט.
                    if (א_חיפוש.אות_שלישית_בפועל)
                        הוספה(אות_שלישית_בפועל(קטע_טקסט_אות_שלישית_בפועל.עברית_בלבד(), א_חיפוש, פסוק_, קטע_טקסט_אות_שלישית_בפועל), תוצאות);
                    if (א_חיפוש.אות_שלישית_בפועל_הפוך)
                        הוספה(אות_שלישית_בפועל_הפוך(קטע_טקסט_אות_שלישית_בפועל.עברית_בלבד(), א_חיפוש, פסוק_, קטע_טקסט_אות_שלישית_בפועל), תוצאות);
                    if (א_חיפוש.אות_רביעית)
                        הוספה(אות_רביעית(קטע_טקסט_בלי_ניקוד, א_חיפוש, פסוק_, קטע_טקסט), תוצאות);
                    if (א_חיפוש.אות_רביעית_הפוך)
                        הוספה(אות_רביעית_הפוך(קטע_טקסט_בלי_ניקוד, א_חיפוש, פסוק_, קטע_טקסט), תוצאות);
                    if (א_חיפוש.אות_רביעית_בפועל)
                        הוספה(אות_רביעית_בפועל(קטע_טקסט_אות_רביעית_בפועל.עברית_בלבד(), א_חיפוש, פסוק_, קטע_טקסט_אות_רביעית_בפועל), תוצאות);
                    if (א_חיפוש.אות_רביעית_בפועל_הפוך)
                        הוספה(אות_רביעית_בפועל_הפוך(קטע_טקסט_אות_רביעית_בפועל.עברית_בלבד(), א_חיפוש, פסוק_, קטע_טקסט_אות_רביעית_בפועל), תוצאות);
                }
                return תוצאות;
            }
            catch (Exception ex)
            {
                // Returning a fresh list discards every finding gathered before the exception, not
                // only the result for the failing window.
                LoggerBL.Log.Fatal(ex);
                return new List<ממצא>();
            }
        }

        /// <summary>
        /// חישוב תנך דילוגים
        /// </summary>
        /// <param name="פסוק_ראשון">פסוק ראשון</param>
        /// <param name="א_חיפוש">מאפייני החיפוש</param>
        /// <returns>ממצאים</returns>
        public static List<ממצא> חישוב_דילוגים_תנך(פסוק פסוק_ראשון, אובייקט_חיפוש א_חיפוש)
        {
            try
            {
                LoggerBL.Log.Debug("חישוב דילוגים תנ\"ך");

                var פסוק_ = פסוק_ראשון;
                var אורך = א_חיפוש.מילה_לחיפוש.Length;
                var תוצאות = new List<ממצא>();
                int i;
                // The bound still uses the target's letter count, so start indexes run to Count −
                // אורך even though the window below is sized by דילוג_סוף.
                for (i = 0; i <= א_חיפוש.רשימת_מילים.Count - אורך; i++)
                {
                    if (עצור)
                    {
                        LoggerBL.Log.Debug("חישוב דילוגים תנ\"ך נעצר. פסוק: {0}", פסוק_.ToString());
                        return תוצאות;
                    }

                    var קטע_טקסט = "";
                    // The window takes up to 2 × דילוג_סוף words and fewer near the end of the
                    // list, where the index check drops positions past it; with דילוג_סוף 5 and 7
                    // words left from i, it holds those 7 words.
                    for (var j = 0; j < א_חיפוש.דילוג_סוף * 2; j++)
                        if (i + j < א_חיפוש.רשימת_מילים.Count)
                            קטע_טקסט += א_חיפוש.רשימת_מילים[i + j] + " ";

                    פסוק_ = פסוק_הבא(פסוק_, א_חיפוש.רשימת_מילים[i], א_חיפוש);

                    if (א_חיפוש.בתוך_פסוק)
                        if (קטע_טקסט.Contains('׃') && קטע_טקסט.TrimEnd().Last() != '׃')
                            continue;

                    var קטע_טקסט_בלי_ניקוד = קטע_טקסט.עברית_בלבד();

                    // Each skip from דילוג_התחלה to דילוג_סוף inclusive is tried against the same
                    // window. If דילוג_התחלה is greater than דילוג_סוף, nothing is tried.
                    for (var דילוג_ = א_חיפוש.דילוג_התחלה; דילוג_ <= א_חיפוש.דילוג_סוף; דילוג_++)
                    {
                        var k = 0;
                        // Offsets are characters into the Hebrew-only window, from 0 up to
                        // דילוג_סוף − 1, while a space is left from the offset on.
                        while (k < א_חיפוש.דילוג_סוף && קטע_טקסט_בלי_ניקוד.IndexOf(' ', k) != -1)
                        {
                            // The remainder starts k characters in. When k falls inside a word,
                            // the remainder's first word is the tail of that word.
                            var שארית_טקסט = קטע_טקסט_בלי_ניקוד.Substring(k);
                            // The skipped letters are taken before the first-letter test below and
                            // are used only if that test passes.
                            var מילה_אחרי_דילוג = חישוב_חילופים.דילוג(שארית_טקסט, דילוג_, א_חיפוש.מילה_לחיפוש);
                            // An offset is dropped when the remainder's first word, up to its
                            // first space, lacks the target's first letter. For a target starting
                            // with ש, 'שלום עולם ' passes and 'עולם ' does not. The loop guard
                            // ensures a space exists, so IndexOf here finds one.
                            if (!שארית_טקסט.Substring(0, שארית_טקסט.IndexOf(' ')).Contains(א_חיפוש.מילה_לחיפוש[0]))
                            {
                                k++;
                                continue;
                            }
                            // When שלא_כסדרן is set, the exact comparison is bypassed and every
                            // offset that passed the first-letter test goes to the order-free
                            // test. Otherwise both sides are compared after ללא_אותיות_סופיות.
                            if (מילה_אחרי_דילוג.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות() || א_חיפוש.שלא_כסדרן)
                            {
                                if (א_חיפוש.שלא_כסדרן)
                                {
                                    if (מילה_אחרי_דילוג.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                                        תוצאות.Add(new ממצא(קטע_טקסט, פסוק_.מקור, פסוק_.טקסט, דילוג_));
                                }
                                else
                                    תוצאות.Add(new ממצא(קטע_טקסט, פסוק_.מקור, פסוק_.טקסט, דילוג_));
                            }
                            // k advances after a match as well, so other offsets or other skips
                            // can add more findings for the same window. One window can therefore
                            // appear several times, each finding carrying the skip that produced
                            // it.
                            k++;
                        }
                    }
                }
                return תוצאות;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new List<ממצא>();
            }
        }

        /// <summary>
        /// חישוב תנך גימטריה
        /// </summary>
        /// <param name="פסוק_ראשון">פסוק ראשון</param>
        /// <param name="א_חיפוש">מאפייני החיפוש</param>
        /// <returns>ממצאים</returns>
        public static List<ממצא> חישוב_גימטריה_תנך(פסוק פסוק_ראשון, אובייקט_חיפוש א_חיפוש)
        {
            try
            {
                LoggerBL.Log.Debug("חישוב גימטריה תנ\"ך");

                var פסוק_ = פסוק_ראשון;
                var אורך = א_חיפוש.מילה_לחיפוש.Length;
                var תוצאות = new List<ממצא>();
                // Unlike the other two searches, this bound is strict, so start indexes end at
                // Count − אורך − 1. אורך is still the target word's length, even though these
                // matchers look for a number.
                for (var i = 0; i < א_חיפוש.רשימת_מילים.Count - אורך; i++)
                {
                    if (עצור)
                    {
                        LoggerBL.Log.Debug("חישוב גימטריה תנ\"ך נעצר. פסוק: {0}", פסוק_.ToString());
                        return תוצאות;
                    }

                    // No window or verse-end check is made here. Each gematria matcher grows its
                    // own phrase from i and applies בתוך_פסוק itself.
                    פסוק_ = פסוק_הבא(פסוק_, א_חיפוש.רשימת_מילים[i], א_חיפוש);

                    // Each matcher returns a list that can hold nulls, and the list overload of
                    // הוספה filters them out.
                    if (א_חיפוש.גימטריה_רגיל)
                        הוספה(גימטריה_רגיל(א_חיפוש, פסוק_, i), תוצאות);
                    if (א_חיפוש.גימטריה_רת)
                        הוספה(גימטריה_ראשי_תיבות(א_חיפוש, פסוק_, i), תוצאות);
                    if (א_חיפוש.גימטריה_סת)
                        הוספה(גימטריה_סופי_תיבות(א_חיפוש, פסוק_, i), תוצאות);
                    if (א_חיפוש.גימטריה_רת_סת)
                        הוספה(גימטריה_רת_סת(א_חיפוש, פסוק_, i), תוצאות);
                }
                return תוצאות;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new List<ממצא>();
            }
        }

        /// <summary>
        /// עבור לפסוק הבא
        /// </summary>
        /// <param name="פסוק_">פסוק</param>
        /// <param name="טקסט_פסוק_קודם">טקסט של פסוק קודם</param>
        /// <param name="א_חיפוש">מאפייני החיפוש</param>
        /// <returns>פסוק</returns>
        public static פסוק פסוק_הבא(פסוק פסוק_, string טקסט_פסוק_קודם, אובייקט_חיפוש א_חיפוש)
        {
            try
            {
                // A verse with null or empty text yields default(פסוק), and the callers pass that
                // value back in with the next word.
                if (string.IsNullOrEmpty(פסוק_.טקסט))
                    return default(פסוק);

                // At the last verse of the פסוקי_תורה list, a word missing from that verse moves
                // the tracker to the first verse of פסוקי_נביאים if נביאים is set, otherwise to
                // the first verse of פסוקי_כתובים if כתובים is set. With neither flag set, the
                // verse is kept.
                if (פסוק_ == פסוק.פסוקי_תורה(false).פסוק_אחרון && !פסוק_.טקסט.Contains(טקסט_פסוק_קודם))
                {
                    if (א_חיפוש.נביאים)
                        return פסוק.פסוקי_נביאים(false).פסוק_ראשון;
                    if (א_חיפוש.כתובים)
                        return פסוק.פסוקי_כתובים(false).פסוק_ראשון;
                }
                else if (פסוק_ == פסוק.פסוקי_נביאים(false).פסוק_אחרון && !פסוק_.טקסט.Contains(טקסט_פסוק_קודם))
                {
                    if (א_חיפוש.כתובים)
                        return פסוק.פסוקי_כתובים(false).פסוק_ראשון;
                }
                else
                {
                    // Elsewhere, the type's ++ operator steps forward one verse whenever the verse
                    // text lacks the word. Contains is a substring test, so a word that occurs
                    // inside a longer word of the verse also keeps the current verse.
                    if (!פסוק_.טקסט.Contains(טקסט_פסוק_קודם))
                        return ++פסוק_;
                }

                // Reached when the word is in the current verse, or at the end of a list when no
                // later list is enabled.
                return פסוק_;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return default(פסוק);
            }
        }

        /// <summary>
        /// Adds one matcher result and skips the null that signals no match.
        /// </summary>
        private static void הוספה(ממצא ממצא_, List<ממצא> תוצאות)
        {
            if (ממצא_ != null)
                תוצאות.Add(ממצא_);
        }

        /// <summary>
        /// Adds each non-null item of a gematria matcher's list; those lists carry a null for every
        /// step that did not match.
        /// </summary>
        private static void הוספה(List<ממצא> ממצאים, List<ממצא> תוצאות)
        {
            if (ממצאים.Count > 0)
                foreach (var ממצא_ in ממצאים)
                    if (ממצא_ != null)
                        תוצאות.Add(ממצא_);
        }

        /// <summary>
        /// Builds the window for the בפועל matchers. Starting at word i, it keeps consecutive words
        /// whose Hebrew-only form has at least מספר_תיבה characters. For each shorter word it
        /// passes over, it widens the range by one word, aiming to collect as many long-enough
        /// words as the target has letters.
        /// </summary>
        private static string בדיקה_בפועל(int מספר_תיבה, אובייקט_חיפוש א_חיפוש, int i)
        {
            // אורך grows inside the loop, which both extends the range of j and tightens the end
            // bound below.
            var אורך = א_חיפוש.מילה_לחיפוש.Length;
            var קטע_טקסט = "";
            for (var j = 0; j < אורך; j++)
            {
                // The bound uses the current, grown אורך, so near the end of the list the window
                // can come back with fewer words than the target's length, or empty.
                if (i + j >= א_חיפוש.רשימת_מילים.Count - אורך)
                    break;

                var מילה = א_חיפוש.רשימת_מילים[i + j];
                var מילה_בלי_ניקוד = מילה.עברית_בלבד();
                // Example: with target length 3 and מספר_תיבה 3, words from i 'אב גדול מאד ביתו'
                // give 'אב' two characters, so אורך becomes 4 and the window is 'גדול מאד ביתו ',
                // if the list is long enough for the bound.
                if (מילה_בלי_ניקוד.Length < מספר_תיבה)
                    אורך++;
                else
                {
                    if (i + j < א_חיפוש.רשימת_מילים.Count - אורך)
                        קטע_טקסט += מילה + " ";
                }
            }
            // The words keep their stored form with a trailing space each; the caller reduces the
            // window with עברית_בלבד before matching.
            return קטע_טקסט;
        }

        /// <summary>
        /// Extracts letters from the Hebrew-only window with ראשי_וסופי_תיבות(…, true) and compares
        /// them with the target after both pass through ללא_אותיות_סופיות. A match returns a
        /// ראשי_תיבות finding carrying בדיקה, the window as stored, with the verse's source and
        /// text; a miss returns null.
        /// </summary>
        private static ממצא ראשי_תיבות(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, פסוק פסוק_, string בדיקה)
        {
            try
            {
                var חישוב_ = חישוב_חילופים.ראשי_וסופי_תיבות(טקסט_בלי_ניקוד, true);
                // With שלא_כסדרן set, only the order-free test decides whether this is a match.
                // Without it, only exact equality counts.
                if (חישוב_.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות() || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (חישוב_.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.ראשי_תיבות, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.ראשי_תיבות, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                }
                return null;
            }
            catch (Exception ex)
            {
                // An exception is logged and treated as no match, so the window's remaining
                // matchers still run.
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }

        /// <summary>
        /// Same flow as ראשי_תיבות, but it passes false to ראשי_וסופי_תיבות and tags the finding
        /// סופי_תיבות.
        /// </summary>
        private static ממצא סופי_תיבות(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, פסוק פסוק_, string בדיקה)
        {
            try
            {
                var חישוב_ = חישוב_חילופים.ראשי_וסופי_תיבות(טקסט_בלי_ניקוד, false);
                if (חישוב_.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות() || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (חישוב_.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.סופי_תיבות, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.סופי_תיבות, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }

        /// <summary>
        /// Same flow, extracting letters with ראשי_תיבות_וסופי_תיבות and tagging the finding רת_סת.
        /// </summary>
        private static ממצא רת_סת(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, פסוק פסוק_, string בדיקה)
        {
            try
            {
                var חישוב_ = חישוב_חילופים.ראשי_תיבות_וסופי_תיבות(טקסט_בלי_ניקוד);
                if (חישוב_.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות() || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (חישוב_.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.רת_סת, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.רת_סת, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }

        /// <summary>
        /// Same flow, using מספר_תיבה with position 2 and false as its last argument, and tagging
        /// the finding אות_שניה.
        /// </summary>
        private static ממצא אות_שניה(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, פסוק פסוק_, string בדיקה)
        {
            try
            {
                var חישוב_ = חישוב_חילופים.מספר_תיבה(טקסט_בלי_ניקוד, 2, false);
                if (חישוב_.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות() || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (חישוב_.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שניה, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שניה, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }

        /// <summary>
        /// Reverses the Hebrew-only window with טקסט_הפוך before extracting position 2, so the
        /// letters are read from the reversed text. The finding still reports the window as stored.
        /// </summary>
        private static ממצא אות_שניה_הפוך(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, פסוק פסוק_, string בדיקה)
        {
            try
            {
                var חישוב_ = חישוב_חילופים.מספר_תיבה(טקסט_בלי_ניקוד.טקסט_הפוך(), 2, false);
                if (חישוב_.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות() || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (חישוב_.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שניה_הפוך, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שניה_הפוך, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }

        /// <summary>
        /// Position 3 counterpart of אות_שניה, tagged אות_שלישית.
        /// </summary>
        private static ממצא אות_שלישית(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, פסוק פסוק_, string בדיקה)
        {
            try
            {
                var חישוב_ = חישוב_חילופים.מספר_תיבה(טקסט_בלי_ניקוד, 3, false);
                if (חישוב_.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות() || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (חישוב_.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שלישית, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שלישית, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }

        /// <summary>
        /// Position 3 counterpart of אות_שניה_הפוך, tagged אות_שלישית_הפוך.
        /// </summary>
        private static ממצא אות_שלישית_הפוך(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, פסוק פסוק_, string בדיקה)
        {
            try
            {
                var חישוב_ = חישוב_חילופים.מספר_תיבה(טקסט_בלי_ניקוד.טקסט_הפוך(), 3, false);
                if (חישוב_.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות() || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (חישוב_.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שלישית_הפוך, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שלישית_הפוך, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }

        /// <summary>
        /// Like אות_שלישית, but it passes true as the last argument to מספר_תיבה. Its text comes
        /// from בדיקה_בפועל, which keeps only words with at least three Hebrew characters.
        /// </summary>
        private static ממצא אות_שלישית_בפועל(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, פסוק פסוק_, string בדיקה)
        {
            try
            {
                var חישוב_ = חישוב_חילופים.מספר_תיבה(טקסט_בלי_ניקוד, 3, true);
                if (חישוב_.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות() || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (חישוב_.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שלישית_בפועל, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שלישית_בפועל, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }

        /// <summary>
        /// Reversed form of אות_שלישית_בפועל: it reverses the filtered window before extracting
        /// position 3.
        /// </summary>
        private static ממצא אות_שלישית_בפועל_הפוך(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, פסוק פסוק_, string בדיקה)
        {
            try
            {
                var חישוב_ = חישוב_חילופים.מספר_תיבה(טקסט_בלי_ניקוד.טקסט_הפוך(), 3, true);
                if (חישוב_.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות() || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (חישוב_.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שלישית_בפועל_הפוך, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שלישית_בפועל_הפוך, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }

        /// <summary>
        /// Position 4 counterpart of אות_שניה, tagged אות_רביעית.
        /// </summary>
        private static ממצא אות_רביעית(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, פסוק פסוק_, string בדיקה)
        {
            try
            {
                var חישוב_ = חישוב_חילופים.מספר_תיבה(טקסט_בלי_ניקוד, 4, false);
                if (חישוב_.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות() || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (חישוב_.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_רביעית, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_רביעית, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }

        /// <summary>
        /// Position 4 counterpart of אות_שניה_הפוך, tagged אות_רביעית_הפוך.
        /// </summary>
        private static ממצא אות_רביעית_הפוך(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, פסוק פסוק_, string בדיקה)
        {
            try
            {
                var חישוב_ = חישוב_חילופים.מספר_תיבה(טקסט_בלי_ניקוד.טקסט_הפוך(), 4, false);
                if (חישוב_.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות() || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (חישוב_.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_רביעית_הפוך, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_רביעית_הפוך, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }

        /// <summary>
        /// Like אות_רביעית, but it passes true to מספר_תיבה and tests the window from בדיקה_בפועל,
        /// which keeps only words with at least four Hebrew characters.
        /// </summary>
        private static ממצא אות_רביעית_בפועל(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, פסוק פסוק_, string בדיקה)
        {
            try
            {
                var חישוב_ = חישוב_חילופים.מספר_תיבה(טקסט_בלי_ניקוד, 4, true);
                if (חישוב_.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות() || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (חישוב_.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_רביעית_בפועל, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_רביעית_בפועל, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }

        /// <summary>
        /// Reversed form of אות_רביעית_בפועל: it reverses the filtered window before extracting
        /// position 4.
        /// </summary>
        private static ממצא אות_רביעית_בפועל_הפוך(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, פסוק פסוק_, string בדיקה)
        {
            try
            {
                var חישוב_ = חישוב_חילופים.מספר_תיבה(טקסט_בלי_ניקוד.טקסט_הפוך(), 4, true);
                if (חישוב_.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות() || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (חישוב_.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_רביעית_בפועל_הפוך, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_רביעית_בפועל_הפוך, בדיקה, פסוק_.מקור, פסוק_.טקסט);
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }

        /// <summary>
        /// Grows a phrase from word i one word at a time and scores the whole phrase with
        /// חישוב_גימטריה.רגיל after each addition. Every step goes to סיום_חישוב, so the returned
        /// list holds either a finding or a null for each step.
        /// </summary>
        private static List<ממצא> גימטריה_רגיל(אובייקט_חיפוש א_חיפוש, פסוק פסוק_, int i)
        {
            try
            {
                var סה_כ = 0;
                var טקסט_לבדיקה = "";
                var ממצאים = new List<ממצא>();
                // The loop runs while the value stays below מספר_לחיפוש and ends on the first step
                // that reaches or passes it. For target 26, values 10 then 26 give a match on step
                // two; values 10 then 30 stop with no match. A target of 0 or less runs no step.
                for (var j = 0; סה_כ < א_חיפוש.מספר_לחיפוש; j++)
                {
                    // Stops at the end of the word list, even if the target was never reached.
                    if (i + j >= א_חיפוש.רשימת_מילים.Count)
                        break;

                    // Every word is appended with a trailing space, so a non-empty phrase never
                    // ends in ׃. The test therefore breaks on the step after a word carrying ׃ is
                    // added, letting the phrase reach a verse end but not cross it.
                    if (א_חיפוש.בתוך_פסוק)
                        if (טקסט_לבדיקה.Contains('׃') && טקסט_לבדיקה[טקסט_לבדיקה.Length - 1] != '׃')
                            break;

                    טקסט_לבדיקה += א_חיפוש.רשימת_מילים[i + j] + " ";
                    // The whole phrase is rescored on every step; the new word's value is not
                    // added to a running total.
                    סה_כ = חישוב_גימטריה.רגיל(טקסט_לבדיקה, false, false);
                    ממצאים.Add(סיום_חישוב(א_חיפוש, פסוק_, טקסט_לבדיקה, סה_כ, סוג_תוצאה_חיפוש_ממצאים.גימטריה));
                }
                return ממצאים;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new List<ממצא>();
            }
        }

        /// <summary>
        /// Same growth and stopping rule as גימטריה_רגיל, scoring with ראשי_וסופי_תיבות(…, true)
        /// and tagging matches גימטריה_רת.
        /// </summary>
        private static List<ממצא> גימטריה_ראשי_תיבות(אובייקט_חיפוש א_חיפוש, פסוק פסוק_, int i)
        {
            try
            {
                var סה_כ = 0;
                var טקסט_לבדיקה = "";
                var ממצאים = new List<ממצא>();
                for (var j = 0; סה_כ < א_חיפוש.מספר_לחיפוש; j++)
                {
                    if (i + j >= א_חיפוש.רשימת_מילים.Count)
                        break;

                    if (א_חיפוש.בתוך_פסוק)
                        if (טקסט_לבדיקה.Contains('׃') && טקסט_לבדיקה[טקסט_לבדיקה.Length - 1] != '׃')
                            break;

                    טקסט_לבדיקה += א_חיפוש.רשימת_מילים[i + j] + " ";
                    סה_כ = חישוב_גימטריה.ראשי_וסופי_תיבות(טקסט_לבדיקה, true);
                    ממצאים.Add(סיום_חישוב(א_חיפוש, פסוק_, טקסט_לבדיקה, סה_כ, סוג_תוצאה_חיפוש_ממצאים.גימטריה_רת));
                }
                return ממצאים;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new List<ממצא>();
            }
        }

        /// <summary>
        /// Same growth and stopping rule, scoring with ראשי_וסופי_תיבות(…, false) and tagging
        /// matches גימטריה_סת.
        /// </summary>
        private static List<ממצא> גימטריה_סופי_תיבות(אובייקט_חיפוש א_חיפוש, פסוק פסוק_, int i)
        {
            try
            {
                var סה_כ = 0;
                var טקסט_לבדיקה = "";
                var ממצאים = new List<ממצא>();
                for (var j = 0; סה_כ < א_חיפוש.מספר_לחיפוש; j++)
                {
                    if (i + j >= א_חיפוש.רשימת_מילים.Count)
                        break;

                    if (א_חיפוש.בתוך_פסוק)
                        if (טקסט_לבדיקה.Contains('׃') && טקסט_לבדיקה[טקסט_לבדיקה.Length - 1] != '׃')
                            break;

                    טקסט_לבדיקה += א_חיפוש.רשימת_מילים[i + j] + " ";
                    סה_כ = חישוב_גימטריה.ראשי_וסופי_תיבות(טקסט_לבדיקה, false);
                    ממצאים.Add(סיום_חישוב(א_חיפוש, פסוק_, טקסט_לבדיקה, סה_כ, סוג_תוצאה_חיפוש_ממצאים.גימטריה_סת));
                }
                return ממצאים;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new List<ממצא>();
            }
        }

        /// <summary>
        /// Same growth and stopping rule, scoring with ראשי_תיבות_וסופי_תיבות and tagging matches
        /// גימטריה_רת_סת.
        /// </summary>
        private static List<ממצא> גימטריה_רת_סת(אובייקט_חיפוש א_חיפוש, פסוק פסוק_, int i)
        {
            try
            {
                var סה_כ = 0;
                var טקסט_לבדיקה = "";
                var ממצאים = new List<ממצא>();
                for (var j = 0; סה_כ < א_חיפוש.מספר_לחיפוש; j++)
                {
                    if (i + j >= א_חיפוש.רשימת_מילים.Count)
                        break;

                    if (א_חיפוש.בתוך_פסוק)
                        if (טקסט_לבדיקה.Contains('׃') && טקסט_לבדיקה[טקסט_לבדיקה.Length - 1] != '׃')
                            break;

                    טקסט_לבדיקה += א_חיפוש.רשימת_מילים[i + j] + " ";
                    סה_כ = חישוב_גימטריה.ראשי_תיבות_וסופי_תיבות(טקסט_לבדיקה);
                    ממצאים.Add(סיום_חישוב(א_חיפוש, פסוק_, טקסט_לבדיקה, סה_כ, סוג_תוצאה_חיפוש_ממצאים.גימטריה_רת_סת));
                }
                return ממצאים;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new List<ממצא>();
            }
        }

        /// <summary>
        /// Decides whether one grown phrase is a finding. Its value must equal מספר_לחיפוש, and its
        /// letter and word counts must match whichever of those limits is above zero; a limit of
        /// zero or less is ignored. Anything else returns null.
        /// </summary>
        private static ממצא סיום_חישוב(אובייקט_חיפוש א_חיפוש, פסוק פסוק_, string טקסט_לבדיקה, int גימטריה_לבדיקה,
            סוג_תוצאה_חיפוש_ממצאים סוג)
        {
            try
            {
                if (גימטריה_לבדיקה == א_חיפוש.מספר_לחיפוש)
                {
                    // Example: target 26 with מספר_אותיות 4 accepts a phrase worth 26 with four
                    // letters and rejects one with five.
                    if (א_חיפוש.מספר_אותיות > 0)
                    {
                        if (חישוב_גימטריה.מספר_אותיות(טקסט_לבדיקה) != א_חיפוש.מספר_אותיות)
                            return null;
                    }
                    // With a word limit set, a phrase with the wrong word count falls through to
                    // null even after passing the letter check.
                    if (א_חיפוש.מספר_מילים > 0)
                    {
                        if (חישוב_גימטריה.מספר_מילים(טקסט_לבדיקה) == א_חיפוש.מספר_מילים)
                            return new ממצא(סוג, טקסט_לבדיקה, פסוק_.מקור, פסוק_.טקסט);
                    }
                    else
                        return new ממצא(סוג, טקסט_לבדיקה, פסוק_.מקור, פסוק_.טקסט);
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }
    }
}
