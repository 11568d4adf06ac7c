/*
 * Builds the knowledge view. It shows a passage chosen in any of several child selector controls
 * as numbered table rows and as one joined text. אתחול must run once after construction: it stores
 * the shared base object and routes every selection event into one handler. That handler branches
 * on the sender's type to a verse path or a mishna path. Both paths walk from the first item to
 * the last, compute two gematria values per item, and fill the table and the text box. The
 * settings read from מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט control the source format and whether the
 * last mishna is included.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Controls;
using EventHandler = System.EventHandler;
using חישוב_תורני.מחלקות_בסיס;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
using חישוב_תורני.טקסטים.משנה;
using חישוב_תורני.טקסטים.תנך;

namespace חישוב_תורני.פקדים.ראשי
{
    public partial class בקיאות
    {
        public בקיאות()
        {
            InitializeComponent();
        }

        public בסיס מחלקת_בסיס { get; set; }

        /// <summary>
        /// Must be called before any selection event can fire, because the handlers below read
        /// מחלקת_בסיס without checking it.
        /// </summary>
        public void אתחול(בסיס מחלקת_בסיס_)
        {
            מחלקת_בסיס = מחלקת_בסיס_;

            ctrlהצגה.אתחול(מחלקת_בסיס);
            ctrlהכל.אתחול(מחלקת_בסיס);
            // Verse and mishna events from every selector, including both events of ctrlהצגה, go
            // to the same handler, which decides the path from the sender's runtime type.
            ctrlהצגה.הצבת_פסוקים += הצבת_פסוקים;
            ctrlהצגה.הצבת_משניות += הצבת_פסוקים;
            ctrlפרשות.הצבת_פסוקים += הצבת_פסוקים;
            ctrlתנך.הצבת_פסוקים += הצבת_פסוקים;
            ctrlמשניות.הצבת_משניות += הצבת_פסוקים;
            ctrlהכל.הצבת_פסוקים += הצבת_פסוקים;
            ctrlטבלה.בחירת_שורה += בחירת_שורה;
            ctrlטבלה.העבר_לטקסט_נבחר += טבלה_העבר_לטקסט_נבחר;
            // Restores the saved tab choice, so the stored value is used directly as a tab index.
            tabהצגה.SelectedIndex = מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.הצגה;
        }

        /// <summary>
        /// The table raises this event with the chosen text as sender, so its ToString() is
        /// appended to whatever the box already holds.
        /// </summary>
        private void טבלה_העבר_לטקסט_נבחר(object sender, EventArgs e)
        {
            txtטקסט_נבחר.Text += sender;
        }

        /// <summary>
        /// The table passes the selected row object itself as sender; its source and verse text are
        /// copied to the two detail boxes.
        /// </summary>
        private void בחירת_שורה(object sender, EventArgs e)
        {
            var item = sender as פסוק_לטבלת_בקיאות;
            txtמקור.Text = item.מקור;
            txtפסוק.Text = item.פסוק;
        }

        /// <summary>
        /// A sender that is neither a verse range nor a mishna range is silently ignored.
        /// </summary>
        private void הצבת_פסוקים(object sender, EventArgs e)
        {
            if (sender is פסוק_ראשון_ואחרון)
                הצבת_פסוקים(sender as פסוק_ראשון_ואחרון);
            else if (sender is משנה_ראשונה_ואחרונה)
                הצבת_משניות(sender as משנה_ראשונה_ואחרונה);
        }

        /// <summary>
        /// Example: a range from verse 1 to verse 3 gives table rows numbered 1 and 2 from the
        /// loop, then row 3 from the block after it, and the text becomes the three verse texts,
        /// each followed by a space.
        /// </summary>
        private void הצבת_פסוקים(פסוק_ראשון_ואחרון פסוקי_ספר)
        {
            try
            {
                var כל_הטקסט = new StringBuilder();
                var i = 1;

                var רשימת_פסוקים = new List<פסוק_לטבלת_בקיאות>();

                var p = פסוקי_ספר.פסוק_ראשון;
                // Only the first item gets the short source here; later items keep their existing
                // source unless the long-source setting replaces it inside the loop.
                p.מקור = p.מקור_קצר();
                if (!string.IsNullOrEmpty(p.טקסט))
                {
                    // Stops at the last verse of the range or at a verse whose text is the marker
                    // "ריק", whichever comes first.
                    while (p != פסוקי_ספר.פסוק_אחרון && p.טקסט != "ריק")
                    {
                        if (!מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.מקור_פסוק_קצר)
                            p.מקור = p.מקור_ארוך();
                        string מקור = p.מקור;
                        string טקסט = p.טקסט;
                        // The same text is scored twice with different flags; the second result is
                        // stored as the row's מלא value.
                        int גימטריה = חישוב.חישוב_גימטריה.רגיל(טקסט, false, false);
                        int מלא = חישוב.חישוב_גימטריה.רגיל(טקסט, true, false);

                        רשימת_פסוקים.Add(new פסוק_לטבלת_בקיאות(i, מקור, טקסט, גימטריה, מלא));

                        כל_הטקסט.Append(p.טקסט + " ");
                        // Advancing uses the verse type's ++ operator, so the walk order is
                        // whatever that operator defines.
                        p++;
                        i++;
                    }
                    {
                        // Runs on every non-empty range, so the verse where the loop stopped (the
                        // last one, or the "ריק" one) is always added, using the current i as its
                        // row number.
                        if (!מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.מקור_פסוק_קצר)
                            p.מקור = p.מקור_ארוך();

                        string מקור = p.מקור;
                        string טקסט = p.טקסט;
                        int גימטריה = חישוב.חישוב_גימטריה.רגיל(טקסט, false, false);
                        int מלא = חישוב.חישוב_גימטריה.רגיל(טקסט, true, false);

                        רשימת_פסוקים.Add(new פסוק_לטבלת_בקיאות(i, מקור, טקסט, גימטריה, מלא));

                        כל_הטקסט.Append(p.טקסט + " ");
                    }
                }
                // An empty first verse skips all of the above, so an empty list and an empty
                // string are pushed, which clears both displays.
                ctrlטבלה.הצבה_לטבלה(רשימת_פסוקים, כל_הטקסט.ToString());
                txtטקסט.Text = כל_הטקסט.ToString();
            }
            catch (Exception ex)
            {
                // If an exception occurs, nothing is pushed to the table or the text box, so they
                // keep the previous passage.
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן הצבת פסוקים");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Same walk as the verse path. Here the item where the loop stopped is added only when
        /// כולל_פסוק_אחרון is set.
        /// </summary>
        private void הצבת_משניות(משנה_ראשונה_ואחרונה משניות)
        {
            try
            {
                var כל_הטקסט = new StringBuilder();
                var i = 1;

                var רשימת_פסוקים = new List<פסוק_לטבלת_בקיאות>();

                var p = משניות.משנה_ראשונה;
                p.מקור = p.מקור_קצר();
                if (!string.IsNullOrEmpty(p.טקסט))
                {
                    while (p != משניות.משנה_אחרונה && p.טקסט != "ריק")
                    {
                        if (!מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.מקור_פסוק_קצר)
                            p.מקור = p.מקור_ארוך();
                        string מקור = p.מקור;
                        string טקסט = p.טקסט;
                        int גימטריה = חישוב.חישוב_גימטריה.רגיל(טקסט, false, false);
                        int מלא = חישוב.חישוב_גימטריה.רגיל(טקסט, true, false);

                        רשימת_פסוקים.Add(new פסוק_לטבלת_בקיאות(i, מקור, טקסט, גימטריה, מלא));

                        כל_הטקסט.Append(p.טקסט + " ");
                        p++;
                        i++;
                    }
                    // When this setting is off, a range from mishna 1 to mishna 3 yields only rows
                    // 1 and 2.
                    if (מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.כולל_פסוק_אחרון)
                    {
                        if (!מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.מקור_פסוק_קצר)
                            p.מקור = p.מקור_ארוך();

                        string מקור = p.מקור;
                        string טקסט = p.טקסט;
                        int גימטריה = חישוב.חישוב_גימטריה.רגיל(טקסט, false, false);
                        int מלא = חישוב.חישוב_גימטריה.רגיל(טקסט, true, false);

                        רשימת_פסוקים.Add(new פסוק_לטבלת_בקיאות(i, מקור, טקסט, גימטריה, מלא));

                        כל_הטקסט.Append(p.טקסט + " ");
                    }
                }
                ctrlטבלה.הצבה_לטבלה(רשימת_פסוקים, כל_הטקסט.ToString());
                txtטקסט.Text = כל_הטקסט.ToString();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן הצבת משניות");
                LoggerBL.Log.Fatal(ex);
            }
        }
    }
}
