/*
 * Scans a word list of משנה text for places whose letters spell a search word or whose gematria
 * hits a target number, and returns the hits as ממצא objects tagged with the source משנה. Each of
 * the three public scans walks start positions i through א_חיפוש.רשימת_מילים and builds a window
 * of words from i. It moves a משנה cursor forward with משנה_הבאה, so each finding carries the
 * cursor's מקור and טקסט. The letter scan passes the window to one private helper per enabled
 * method, and each helper returns one ממצא or null. The gematria scan passes the start index to
 * helpers that grow their own text and filter each step through סיום_חישוב. The static עצור flag
 * is shared by all callers and is polled once per start position, so a scan can end early and
 * return the findings it has so far.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using חישוב_תורני.טקסטים.משנה;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
using חישוב_תורני.תוספות_למחלקות;

namespace חישוב_תורני.חישוב.חיפוש_ממצאים
{
    public static class חישוב_משנה
    {
        #region שדות
        /// <summary>
        /// Nothing in this class sets this flag; it is only read. Once it is true, every scan
        /// returns at its next start position. A scan started while it is still true returns an
        /// empty list, so the caller must clear it before starting a new search. Because it is
        /// static, it stops all running scans at once.
        /// </summary>
        public static bool עצור { get; set; }
        #endregion

        #region פעולות
        #region פעולת חישוב_תיבות_משנה
        /// <summary>
        /// Letter scan. The window width equals the letter count of מילה_לחיפוש, so a 4-letter word
        /// is sought in windows of 4 consecutive words. Each enabled flag adds at most one finding
        /// per window, so one window can yield up to seven findings, at most one of each type.
        /// </summary>
        public static List<ממצא> חישוב_תיבות_משנה(משנה משנה_ראשונה, אובייקט_חיפוש א_חיפוש)
        {
            try
            {
                LoggerBL.Log.Debug("חישוב תיבות משנה");

                var משנה_ = משנה_ראשונה;
                // This is the search word's letter count. If רשימת_מילים holds fewer words than
                // this, the loop below never runs and the result is empty.
                var מספר_תיבות = א_חיפוש.מילה_לחיפוש.Length;
                var תוצאות = new List<ממצא>();

                // i + מספר_תיבות stays within Count, so every index i + j read below is in range.
                // Example: 10 words and a 3-letter search word give starts 0 to 7.
                for (int i = 0; i <= א_חיפוש.רשימת_מילים.Count - מספר_תיבות; i++)
                {
                    if (עצור)
                    {
                        LoggerBL.Log.Debug("חישוב תיבות משנה נעצר. משנה: {0}", משנה_.ToString());
                        return תוצאות;
                    }

                    // The window keeps a trailing space after every word, including the last; the
                    // '׃' test below trims it before looking at the final character.
                    var טקסט_לבדיקה = "";
                    for (int j = 0; j < מספר_תיבות; j++)
                        טקסט_לבדיקה += א_חיפוש.רשימת_מילים[i + j] + " ";

                    // This runs before the skip below, so windows skipped for '׃' still move the
                    // משנה cursor word by word. The cursor follows the window's first word, so a
                    // finding is credited to the משנה where its first word was found.
                    משנה_ = משנה_הבאה(משנה_, א_חיפוש.רשימת_מילים[i]);

                    // With בתוך_פסוק set, a window holding '׃' (1475) anywhere but its last
                    // non-space character is skipped. The char overload of Contains comes from
                    // System.Linq over the string's characters.
                    if (א_חיפוש.בתוך_פסוק && טקסט_לבדיקה.Contains('׃') && טקסט_לבדיקה.TrimEnd().Last() != '׃')
                        continue;

                    // Every method helper receives both this text, which it transforms and
                    // compares, and the original window בדיקה, which is what the finding records.
                    string טקסט_בלי_ניקוד = טקסט_לבדיקה.עברית_בלבד();

                    if (א_חיפוש.ראשי_תיבות)
                        הוספה(ראשי_תיבות(טקסט_בלי_ניקוד, א_חיפוש, משנה_, טקסט_לבדיקה), תוצאות);

                    if (א_חיפוש.אות_שניה)
                        הוספה(אות_שניה(טקסט_בלי_ניקוד, א_חיפוש, משנה_, טקסט_לבדיקה), תוצאות);

                    if (א_חיפוש.אות_שלישית)
                        הוספה(אות_שלישית(טקסט_בלי_ניקוד, א_חיפוש, משנה_, טקסט_לבדיקה), תוצאות);

                    if (א_חיפוש.אות_שניה_הפוך)
                        הוספה(אות_שניה_הפוך(טקסט_בלי_ניקוד, א_חיפוש, משנה_, טקסט_לבדיקה), תוצאות);

                    if (א_חיפוש.אות_שלישית_הפוך)
                        הוספה(אות_שלישית_הפוך(טקסט_בלי_ניקוד, א_חיפוש, משנה_, טקסט_לבדיקה), תוצאות);

                    if (א_חיפוש.סופי_תיבות)
                        הוספה(סופי_תיבות(טקסט_בלי_ניקוד, א_חיפוש, משנה_, טקסט_לבדיקה), תוצאות);

                    if (א_חיפוש.רת_סת)
                        הוספה(רת_סת(טקסט_בלי_ניקוד, א_חיפוש, משנה_, טקסט_לבדיקה), תוצאות);
                }

                return תוצאות;
            }
            catch (Exception ex)
            {
                // Any exception drops the findings gathered so far and returns an empty list, so
                // apart from the log a caller sees the same result as a search with no hits.
                LoggerBL.Log.Fatal(ex);
                return new List<ממצא>();
            }

        }
        #endregion

        #region פעולת חישוב_דילוגים_משנה
        /// <summary>
        /// Skip scan. For each start i it reads a window of up to דילוג_סוף * 2 words and tries
        /// every skip length at several character offsets through חישוב_חילופים.דילוג, recording
        /// the whole window for each match. The start range is bounded by the search word's letter
        /// count, as in the letter scan, and not by the window width. Near the end of the list,
        /// windows are therefore shorter than דילוג_סוף * 2 words.
        /// </summary>
        public static List<ממצא> חישוב_דילוגים_משנה(משנה משנה_ראשונה, אובייקט_חיפוש א_חיפוש)
        {
            try
            {
                LoggerBL.Log.Debug("חישוב דילוגים משנה");
                var משנה_ = משנה_ראשונה;
                var מספר_תיבות = א_חיפוש.מילה_לחיפוש.Length;
                var תוצאות = new List<ממצא>();

                for (int i = 0; i <= א_חיפוש.רשימת_מילים.Count - מספר_תיבות; i++)
                {
                    if (עצור)
                    {
                        LoggerBL.Log.Debug("חישוב דילוגים משנה נעצר. משנה: {0}", משנה_.ToString());
                        return תוצאות;
                    }

                    var טקסט_לבדיקה = "";
                    // The bound check clips the window at the list's end. With דילוג_סוף 3 and
                    // only 2 words left from i, the window holds those 2 words instead of 6.
                    for (int j = 0; j < (א_חיפוש.דילוג_סוף * 2); j++)
                    {
                        if (i + j < א_חיפוש.רשימת_מילים.Count)
                            טקסט_לבדיקה += א_חיפוש.רשימת_מילים[i + j] + " ";
                    }

                    // This is the same cursor step as in the letter scan, and it is likewise done
                    // before the '׃' skip.
                    משנה_ = משנה_הבאה(משנה_, א_חיפוש.רשימת_מילים[i]);

                    if (א_חיפוש.בתוך_פסוק && טקסט_לבדיקה.Contains('׃') && טקסט_לבדיקה.TrimEnd().Last() != '׃')
                        continue;

                    string טקסט_בלי_ניקוד = טקסט_לבדיקה.עברית_בלבד();

                    // Every skip from דילוג_התחלה to דילוג_סוף inclusive is tried at each offset
                    // from 0 to דילוג_סוף - 1 that has a space left after it.
                    for (int דילוג = א_חיפוש.דילוג_התחלה; דילוג <= א_חיפוש.דילוג_סוף; דילוג++)
                    {
                        // Offsets count characters of the stripped text, not words.
                        for (int התחלה = 0; התחלה < א_חיפוש.דילוג_סוף && טקסט_בלי_ניקוד.IndexOf(' ', התחלה) != -1; התחלה++)
                        {
                            // This is the text from offset התחלה on. The loop condition guarantees
                            // it still contains a space, so the IndexOf in the filter below is
                            // never -1. If התחלה lands on a space, the part before the first space
                            // is empty and the filter rejects that offset.
                            string טקסט = טקסט_בלי_ניקוד.Substring(התחלה);

                            // This is computed before the first-letter filter, so it runs for
                            // every offset, including the ones the filter then rejects.
                            var תוצאה = חישוב_חילופים.דילוג(טקסט, דילוג, א_חיפוש.מילה_לחיפוש);

                            // Cheap filter on the shifted text. The part before its first space
                            // must contain the first letter of מילה_לחיפוש somewhere in it.
                            if (!טקסט.Substring(0, טקסט.IndexOf(' ')).Contains(א_חיפוש.מילה_לחיפוש[0])) continue;

                            // Without שלא_כסדרן, the letters must equal מילה_לחיפוש exactly after
                            // final forms on both sides are normalized. With it, only the
                            // unordered test below decides.
                            if (תוצאה.ללא_אותיות_סופיות() != א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()
                                && !א_חיפוש.שלא_כסדרן) continue;

                            // Each matching pair of skip and offset adds its own finding with the
                            // same window, so one window can be recorded several times. The
                            // finding stores the skip length דילוג but not the offset.
                            if (א_חיפוש.שלא_כסדרן)
                            {
                                if (תוצאה.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                                    תוצאות.Add(new ממצא(טקסט_לבדיקה, משנה_.מקור, משנה_.טקסט, דילוג));
                            }
                            else
                                תוצאות.Add(new ממצא(טקסט_לבדיקה, משנה_.מקור, משנה_.טקסט, דילוג));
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
        #endregion

        #region פעולת חישוב_גימטריה_משנה
        /// <summary>
        /// Gematria scan. Unlike the two scans above, it has no '׃' test of its own, and its loop
        /// uses &lt;. So the last start position, Count - מספר_תיבות, which the others visit, is
        /// not visited here. For each start i, the enabled helpers receive i itself and build their
        /// own growing word sequence from it.
        /// </summary>
        public static List<ממצא> חישוב_גימטריה_משנה(משנה משנה_ראשונה, אובייקט_חיפוש א_חיפוש)
        {
            try
            {
                LoggerBL.Log.Debug("חישוב גימטריה משנה");
                var משנה_ = משנה_ראשונה;
                // The start range depends on the letter count of מילה_לחיפוש even though the
                // helpers match on מספר_לחיפוש. With 3 letters and 10 words, starts 0 to 6 are
                // tried.
                var מספר_תיבות = א_חיפוש.מילה_לחיפוש.Length;
                var תוצאות = new List<ממצא>();

                for (int i = 0; i < א_חיפוש.רשימת_מילים.Count - מספר_תיבות; i++)
                {
                    if (עצור)
                    {
                        LoggerBL.Log.Debug("חישוב דילוגים משנה נעצר. משנה: {0}", משנה_.ToString());
                        return תוצאות;
                    }

                    var טקסט_לבדיקה = "";
                    for (int j = 0; j < מספר_תיבות; j++)
                        טקסט_לבדיקה += א_חיפוש.רשימת_מילים[i + j] + " ";

                    משנה_ = משנה_הבאה(משנה_, א_חיפוש.רשימת_מילים[i]);

                    // Each helper returns a list that may hold nulls from סיום_חישוב; the list
                    // overload of הוספה drops them.
                    if (א_חיפוש.גימטריה_רגיל) הוספה(גימטריה_רגיל(א_חיפוש, משנה_, i), תוצאות);

                    if (א_חיפוש.גימטריה_רת) הוספה(גימטריה_ראשי_תיבות(א_חיפוש, משנה_, i), תוצאות);

                    if (א_חיפוש.גימטריה_סת) הוספה(גימטריה_סופי_תיבות(א_חיפוש, משנה_, i), תוצאות);

                    if (א_חיפוש.גימטריה_רת_סת) הוספה(גימטריה_רת_סת(א_חיפוש, משנה_, i), תוצאות);
                }

                return תוצאות;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new List<ממצא>();
            }

        }
        #endregion

        #region פעולת משנה_הבאה
        /// <summary>
        /// Moves the cursor by at most one משנה per call. The cursor stays while the current text
        /// contains the word, and otherwise the משנה type's ++ operator is applied once. The scans
        /// call this once per start position with that position's first word, so the cursor walks
        /// in step with the word list. A משנה with empty text, or any exception, yields new משנה()
        /// instead of advancing.
        /// </summary>
        public static משנה משנה_הבאה(משנה משנה_, string טקסט_משנה_קודם)
        {
            try
            {
                if (string.IsNullOrEmpty(משנה_.טקסט))
                    return new משנה();

                // Containment is tested by substring, so a short word that also appears inside a
                // longer word of the current משנה keeps the cursor in place.
                if (!משנה_.טקסט.Contains(טקסט_משנה_קודם))
                    return ++משנה_;
                else
                    return משנה_;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new משנה();
            }

        }
        #endregion
        #endregion

        #region פעולות פרטיות

        #region פעולת הוספה
        /// <summary>
        /// This overload serves the letter helpers, which return one finding or null. Null means
        /// either no match or a caught exception.
        /// </summary>
        private static void הוספה(ממצא ממצא_, List<ממצא> תוצאות)
        {
            if (ממצא_ != null)
                תוצאות.Add(ממצא_);
        }

        /// <summary>
        /// This overload serves the gematria helpers. Their lists can contain nulls, because each
        /// growth step adds the result of סיום_חישוב whether or not it matched.
        /// </summary>
        private static void הוספה(List<ממצא> ממצאים, List<ממצא> תוצאות)
        {
            if (ממצאים.Count > 0)
            {
                foreach (var ממצא_ in ממצאים)
                    if (ממצא_ != null)
                        תוצאות.Add(ממצא_);
            }
        }
        #endregion

        #region חישוב_שיטות_רגילות

        #region שיטת ראשי_תיבות
        /// <summary>
        /// Initial-letter method. It takes letters from ראשי_וסופי_תיבות with true and compares
        /// them after ללא_אותיות_סופיות on both sides. Without שלא_כסדרן the letters must equal the
        /// search word. With שלא_כסדרן, the || lets every text through and only the unordered test
        /// decides. It returns a ממצא typed ראשי_תיבות that holds the original window בדיקה, or
        /// null.
        /// </summary>
        private static ממצא ראשי_תיבות(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, משנה משנה_, string בדיקה)
        {
            try
            {
                var טקסט = חישוב_חילופים.ראשי_וסופי_תיבות(טקסט_בלי_ניקוד, true);

                if (טקסט.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()
                     || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (טקסט.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.ראשי_תיבות, בדיקה, משנה_.מקור, משנה_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.ראשי_תיבות, בדיקה, משנה_.מקור, משנה_.טקסט);
                }

                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }
        #endregion

        #region שיטת אות_שניה
        /// <summary>
        /// Uses the same comparison as ראשי_תיבות, with letters from מספר_תיבה at position 2 and a
        /// finding typed אות_שניה.
        /// </summary>
        private static ממצא אות_שניה(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, משנה משנה_, string בדיקה)
        {
            try
            {
                var טקסט = חישוב_חילופים.מספר_תיבה(טקסט_בלי_ניקוד, 2, false);

                if (טקסט.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()
                     || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (טקסט.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שניה, בדיקה, משנה_.מקור, משנה_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שניה, בדיקה, משנה_.מקור, משנה_.טקסט);
                }

                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }
        #endregion

        #region שיטת אות_שלישית
        /// <summary>
        /// Works like אות_שניה but uses position 3, and the finding is typed אות_שלישית.
        /// </summary>
        private static ממצא אות_שלישית(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, משנה משנה_, string בדיקה)
        {
            try
            {
                var טקסט = חישוב_חילופים.מספר_תיבה(טקסט_בלי_ניקוד, 3, false);

                if (טקסט.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()
                     || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (טקסט.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שלישית, בדיקה, משנה_.מקור, משנה_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שלישית, בדיקה, משנה_.מקור, משנה_.טקסט);
                }

                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }
        #endregion

        #region שיטת אות_שניה_הפוך
        /// <summary>
        /// Applies טקסט_הפוך to the text before מספר_תיבה at position 2, then compares as the other
        /// helpers do. The finding still records the window בדיקה in its original order.
        /// </summary>
        private static ממצא אות_שניה_הפוך(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, משנה משנה_, string בדיקה)
        {
            try
            {
                var טקסט = חישוב_חילופים.מספר_תיבה(טקסט_בלי_ניקוד.טקסט_הפוך(), 2, false);

                if (טקסט.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()
                     || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (טקסט.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שניה_הפוך, בדיקה, משנה_.מקור, משנה_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שניה_הפוך, בדיקה, משנה_.מקור, משנה_.טקסט);
                }

                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }
        #endregion

        #region שיטת אות_שלישית_הפוך
        /// <summary>
        /// Uses the reversed text with position 3, and the finding is typed אות_שלישית_הפוך.
        /// </summary>
        private static ממצא אות_שלישית_הפוך(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, משנה משנה_, string בדיקה)
        {
            try
            {
                var טקסט = חישוב_חילופים.מספר_תיבה(טקסט_בלי_ניקוד.טקסט_הפוך(), 3, false);

                if (טקסט.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()
                     || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (טקסט.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שלישית_הפוך, בדיקה, משנה_.מקור, משנה_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.אות_שלישית_הפוך, בדיקה, משנה_.מקור, משנה_.טקסט);
                }

                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }
        #endregion

        #region שיטת סופי_תיבות
        /// <summary>
        /// Follows the same pattern, but calls ראשי_וסופי_תיבות with false where ראשי_תיבות passes
        /// true; the finding is typed סופי_תיבות.
        /// </summary>
        private static ממצא סופי_תיבות(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, משנה משנה_, string בדיקה)
        {
            try
            {
                var טקסט = חישוב_חילופים.ראשי_וסופי_תיבות(טקסט_בלי_ניקוד, false);

                if (טקסט.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()
                     || א_חיפוש.שלא_כסדרן)
                {
                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (טקסט.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.סופי_תיבות, בדיקה, משנה_.מקור, משנה_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.סופי_תיבות, בדיקה, משנה_.מקור, משנה_.טקסט);
                }

                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }
        #endregion

        #region שיטת רת_סת
        /// <summary>
        /// Takes letters from ראשי_תיבות_וסופי_תיבות, a separate routine from the one the two
        /// flag-based helpers call, and types the finding רת_סת.
        /// </summary>
        private static ממצא רת_סת(string טקסט_בלי_ניקוד, אובייקט_חיפוש א_חיפוש, משנה משנה_, string בדיקה)
        {
            try
            {
                var טקסט = חישוב_חילופים.ראשי_תיבות_וסופי_תיבות(טקסט_בלי_ניקוד);

                if (טקסט.ללא_אותיות_סופיות() == א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()
                     || א_חיפוש.שלא_כסדרן)
                {

                    if (א_חיפוש.שלא_כסדרן)
                    {
                        if (טקסט.ללא_אותיות_סופיות().שלא_כסדרן(א_חיפוש.מילה_לחיפוש.ללא_אותיות_סופיות()))
                            return new ממצא(סוג_תוצאה_חיפוש_ממצאים.רת_סת, בדיקה, משנה_.מקור, משנה_.טקסט);
                    }
                    else
                        return new ממצא(סוג_תוצאה_חיפוש_ממצאים.רת_סת, בדיקה, משנה_.מקור, משנה_.טקסט);
                }

                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }
        #endregion
        #endregion

        #region חישוב_שיטות_גימטריה

        #region שיטת גימטריה_רגיל
        /// <summary>
        /// Grows a text word by word from start i and records one step per word added. It stops
        /// once the value from חישוב_גימטריה.רגיל reaches or passes מספר_לחיפוש, when the list
        /// ends, or at a verse break. Example: with target 26 and running values 10, 20, 26 after
        /// one, two and three words, the first two steps add null, the third adds a finding, and
        /// then the loop ends. A running value that jumps from 20 to 30 ends the loop with no
        /// finding. A target of 0 or less runs no step and returns an empty list.
        /// </summary>
        private static List<ממצא> גימטריה_רגיל(אובייקט_חיפוש א_חיפוש, משנה משנה_, int i)
        {
            try
            {
                var גימטריה_לבדיקה = 0;
                var טקסט_לבדיקה = "";
                var תוצאות = new List<ממצא>();

                for (int j = 0; גימטריה_לבדיקה < א_חיפוש.מספר_לחיפוש; j++)
                {
                    if (i + j >= א_חיפוש.רשימת_מילים.Count)
                    {
                        break;
                    }

                    // The Contains check runs first, so index Length - 1 is never read on the
                    // empty starting text. Once any word has been appended, the text ends with a
                    // space and never with '׃'. So with בתוך_פסוק set, growth stops right after
                    // the first word holding '׃' has been added and evaluated.
                    if (א_חיפוש.בתוך_פסוק && טקסט_לבדיקה.Contains("׃") && טקסט_לבדיקה[טקסט_לבדיקה.Length - 1] != '׃')
                    {
                        break;
                    }

                    טקסט_לבדיקה += א_חיפוש.רשימת_מילים[i + j] + " ";
                    // The whole accumulated text is evaluated again at each step, not just the
                    // newly added word.
                    גימטריה_לבדיקה = חישוב_גימטריה.רגיל(טקסט_לבדיקה, false, false);

                    תוצאות.Add(סיום_חישוב(א_חיפוש, משנה_, טקסט_לבדיקה, גימטריה_לבדיקה, סוג_תוצאה_חיפוש_ממצאים.גימטריה));
                }
                return תוצאות;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new List<ממצא>();
            }
        } 
        #endregion

        #region שיטת גימטריה_ראשי_תיבות
        /// <summary>
        /// Runs the same growth loop as גימטריה_רגיל, valued by ראשי_וסופי_תיבות with true and
        /// typed גימטריה_רת.
        /// </summary>
        private static List<ממצא> גימטריה_ראשי_תיבות(אובייקט_חיפוש א_חיפוש, משנה משנה_, int i)
        {
            try
            {
                var גימטריה_לבדיקה = 0;
                var טקסט_לבדיקה = "";
                var תוצאות = new List<ממצא>();

                for (int j = 0; גימטריה_לבדיקה < א_חיפוש.מספר_לחיפוש; j++)
                {
                    if (i + j >= א_חיפוש.רשימת_מילים.Count)
                    {
                        break;
                    }

                    if (א_חיפוש.בתוך_פסוק && טקסט_לבדיקה.Contains("׃") && טקסט_לבדיקה[טקסט_לבדיקה.Length - 1] != '׃')
                    {
                        break;
                    }

                    טקסט_לבדיקה += א_חיפוש.רשימת_מילים[i + j] + " ";
                    גימטריה_לבדיקה = חישוב_גימטריה.ראשי_וסופי_תיבות(טקסט_לבדיקה, true);

                    תוצאות.Add(סיום_חישוב(א_חיפוש, משנה_, טקסט_לבדיקה, גימטריה_לבדיקה, סוג_תוצאה_חיפוש_ממצאים.גימטריה_רת));
                }
                return תוצאות;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new List<ממצא>();
            }
        }
        #endregion

        #region שיטת גימטריה_סופי_תיבות
        /// <summary>
        /// Runs the same growth loop, valued by ראשי_וסופי_תיבות with false and typed גימטריה_סת.
        /// </summary>
        private static List<ממצא> גימטריה_סופי_תיבות(אובייקט_חיפוש א_חיפוש, משנה משנה_, int i)
        {
            try
            {
                var גימטריה_לבדיקה = 0;
                var טקסט_לבדיקה = "";
                var תוצאות = new List<ממצא>();

                for (int j = 0; גימטריה_לבדיקה < א_חיפוש.מספר_לחיפוש; j++)
                {
                    if (i + j >= א_חיפוש.רשימת_מילים.Count)
                    {
                        break;
                    }

                    if (א_חיפוש.בתוך_פסוק && טקסט_לבדיקה.Contains("׃") && טקסט_לבדיקה[טקסט_לבדיקה.Length - 1] != '׃')
                    {
                        break;
                    }

                    טקסט_לבדיקה += א_חיפוש.רשימת_מילים[i + j] + " ";
                    גימטריה_לבדיקה = חישוב_גימטריה.ראשי_וסופי_תיבות(טקסט_לבדיקה, false);

                    תוצאות.Add(סיום_חישוב(א_חיפוש, משנה_, טקסט_לבדיקה, גימטריה_לבדיקה, סוג_תוצאה_חיפוש_ממצאים.גימטריה_סת));
                }
                return תוצאות;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new List<ממצא>();
            }
        }
        #endregion

        #region שיטת גימטריה_רת_סת
        /// <summary>
        /// Runs the same growth loop, valued by ראשי_תיבות_וסופי_תיבות and typed גימטריה_רת_סת.
        /// </summary>
        private static List<ממצא> גימטריה_רת_סת(אובייקט_חיפוש א_חיפוש, משנה משנה_, int i)
        {
            try
            {
                var גימטריה_לבדיקה = 0;
                var טקסט_לבדיקה = "";
                var תוצאות = new List<ממצא>();

                for (int j = 0; גימטריה_לבדיקה < א_חיפוש.מספר_לחיפוש; j++)
                {
                    if (i + j >= א_חיפוש.רשימת_מילים.Count)
                    {
                        break;
                    }

                    if (א_חיפוש.בתוך_פסוק && טקסט_לבדיקה.Contains("׃") && טקסט_לבדיקה[טקסט_לבדיקה.Length - 1] != '׃')
                    {
                        break;
                    }

                    טקסט_לבדיקה += א_חיפוש.רשימת_מילים[i + j] + " ";
                    גימטריה_לבדיקה = חישוב_גימטריה.ראשי_תיבות_וסופי_תיבות(טקסט_לבדיקה);

                    תוצאות.Add(סיום_חישוב(א_חיפוש, משנה_, טקסט_לבדיקה, גימטריה_לבדיקה, סוג_תוצאה_חיפוש_ממצאים.גימטריה_רת_סת));
                }
                return תוצאות;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return new List<ממצא>();
            }
        }
        #endregion

        #endregion

        #region פעולת סיום_חישוב
        /// <summary>
        /// Turns one growth step into a finding or null. The value must equal מספר_לחיפוש exactly.
        /// After that, a positive מספר_אותיות requires that letter count, and a positive מספר_מילים
        /// requires that word count; zero or a negative value leaves that count unchecked. Example:
        /// with target 26, מספר_מילים 2, and a text worth 26 that מספר_מילים counts as 3 words, the
        /// result is null.
        /// </summary>
        private static ממצא סיום_חישוב(אובייקט_חיפוש א_חיפוש, משנה משנה_, string טקסט_לבדיקה,
            int גימטריה_לבדיקה, סוג_תוצאה_חיפוש_ממצאים סוג)
        {
            try
            {
                if (גימטריה_לבדיקה == א_חיפוש.מספר_לחיפוש)
                {
                    if (א_חיפוש.מספר_אותיות > 0)
                    {
                        if (חישוב_גימטריה.מספר_אותיות(טקסט_לבדיקה) != א_חיפוש.מספר_אותיות)
                            return null;
                    }

                    if (א_חיפוש.מספר_מילים > 0)
                    {
                        if (חישוב_גימטריה.מספר_מילים(טקסט_לבדיקה) == א_חיפוש.מספר_מילים)
                            return new ממצא(סוג, טקסט_לבדיקה, משנה_.מקור, משנה_.טקסט);
                    }
                    else
                        return new ממצא(סוג, טקסט_לבדיקה, משנה_.מקור, משנה_.טקסט);
                }

                return null;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal(ex);
                return null;
            }
        }
        #endregion
        #endregion
    }
}
