/*
 * Shows the results of many letter-substitution calculations for one input text, with one
 * read-only result box per substitution kind. A caller first hands over the shared base object
 * through אתחול and then calls חישוב_והצבה for each new text. חישוב_והצבה checks the saved
 * settings and fills every box from the dictionary returned by חישוב_חילופים.חשב_הכל. It can then
 * colour labels by number and mark words inside the boxes. Double-clicking a result box re-raises
 * לחיצה_כפולה_על_תיבת_טקסט with that box's text, and txt_Click copies a box's text into
 * txtטקסט_מלא.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using חישוב_תורני.מחלקות_בסיס;
using חישוב_תורני.תוספות_למחלקות;
using חישוב_תורני.מחלקות_בסיס.מחלקות_שמירה;
using חישוב_תורני.חישוב;
using System.Collections.Generic;

namespace חישוב_תורני.פקדים.גימטריה_וחילופים {
    /// <summary>
    /// Interaction logic for חילופים.xaml
    /// </summary>
    public partial class חילופים : UserControl {
        /// <summary>
        /// Source of the settings file (קובץ_שמירה) that supplies the on/off switches and the
        /// colour tables used by חישוב_והצבה. It must be set before the first calculation; if it is
        /// null, the first dereference throws inside the try block, the error is logged, and the
        /// boxes stay as they were.
        /// </summary>
        public בסיס מחלקת_בסיס {
            get;
            set;
        }

        /// <summary>
        /// Raised when any result box is double-clicked. The sender passed to subscribers is the
        /// box's text as a String, not the TextBox control, and the args are the original
        /// MouseButtonEventArgs.
        /// </summary>
        public event EventHandler לחיצה_כפולה_על_תיבת_טקסט;
        public חילופים() {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the base object and does no other setup, so calling it again simply changes
        /// where later calculations read their settings.
        /// </summary>
        public void אתחול(בסיס מחלקת_בסיס_) {
            this.מחלקת_בסיס = מחלקת_בסיס_;
        }

        /// <summary>
        /// Runs in three stages, each gated by its own setting: fill all boxes, colour labels by
        /// number, then mark words inside the boxes. Every exception is caught and logged, so the
        /// caller never sees a failure.
        /// </summary>
        public void חישוב_והצבה(String טקסט) {
            try {
                // When substitutions are switched off, the method returns before touching any box,
                // so the previous results stay on screen.
                if (!מחלקת_בסיס.קובץ_שמירה.חישובים.חילופים)
                    return;
                // Each lookup below uses the dictionary indexer, so a missing kind throws
                // KeyNotFoundException. Boxes assigned before that point keep their new text, and
                // later boxes keep their old text; the exception is then logged by the catch.
                Dictionary<חישוב.קבועים.סוגי_חילופים, String> תוצאות = חישוב_חילופים.חשב_הכל(טקסט);
                this.txtמילוי.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.מילוי];
                this.txtמילוי_בלבד.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.מילוי_בלבד];
                this.txtמילוי_דמילוי.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.מילוי_דמילוי];
                this.txtלפני_פר.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.לפני_פענח_רזא];
                this.txtלפני_ספ.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.לפני_ספר_הפליאה];
                this.txtלפני_הארי.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.לפני_הארי];
                this.txtלפני_באח.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.לפני_בן_איש_חי];
                this.txtאחרי_ספ.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.אחרי_ספר_הפליאה];
                this.txtאחרי_הארי.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.אחרי_הארי];
                this.txtאחרי_באח.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.אחרי_בן_איש_חי];
                this.txtרת.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.ראשי_תיבות];
                this.txtסת.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.סופי_תיבות];
                this.txtאות_שניה.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.אות_שניה];
                this.txtאות_שלישית.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.אות_שלישית];
                this.txtראשון_שני_וכו.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.ראשונה_שניה_וכו];
                this.txtאת_בש.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.את_בש];
                this.txtאט_בח_רח.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.אט_בח_רבנו_חננאל];
                this.txtאט_בח_רשי.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.אט_בח_רשי];
                this.txtאל_בם.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.אל_בם];
                this.txtאכ_בי.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.אכ_בי];
                this.txtאיק_בכר.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.איק_בכר];
                this.txtאחס_בטע.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.אחס_בטע];
                this.txtאותיות_מסתתרות.Text = תוצאות[חישוב.קבועים.סוגי_חילופים.אותיות_מסתתרות];



                // Number colouring runs only when its setting is on; the word marking below has its
                // own setting.
                צבע_יחודי<int> טבלה = מחלקת_בסיס.קובץ_שמירה.צבע_מספרים;
                if (מחלקת_בסיס.קובץ_שמירה.חישובים.צבע_מספר && טבלה.ערכים.Count > 0) {//לצבוע רק אם המשתמש הכניס צבעים
                    // Each label compares the original text with its own box's result, which must
                    // already be filled above. The three מילוי boxes have no label call in this
                    // block, so they are never number-coloured.
                    lblלפני_פר.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtלפני_פר.Text, טבלה);
                    lblלפני_ספ.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtלפני_ספ.Text, טבלה);
                    lblלפני_הארי.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtלפני_הארי.Text, טבלה);
                    lblלפני_באח.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtלפני_באח.Text, טבלה);
                    lblאחרי_ספ.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtאחרי_ספ.Text, טבלה);
                    lblאחרי_באח.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtאחרי_באח.Text, טבלה);
                    lblאחרי_הארי.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtאחרי_הארי.Text, טבלה);
                    lblרת.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtרת.Text, טבלה);
                    lblסת.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtסת.Text, טבלה);
                    lblאות_שניה.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtאות_שניה.Text, טבלה);
                    lblאות_שלישית.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtאות_שלישית.Text, טבלה);
                    lblראשון_שני_וכו.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtראשון_שני_וכו.Text, טבלה);
                    lblאת_בש.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtאת_בש.Text, טבלה);
                    lblאט_בח_רח.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtאט_בח_רח.Text, טבלה);
                    lblאט_בח_רשי.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtאט_בח_רשי.Text, טבלה);
                    lblאל_בם.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtאל_בם.Text, טבלה);
                    lblאכ_בי.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtאכ_בי.Text, טבלה);
                    lblאיק_בכר.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtאיק_בכר.Text, טבלה);
                    lblאחס_בטע.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtאחס_בטע.Text, טבלה);
                    lblאותיות_מסתתרות.בדיקת_אותיות_חופפות_בחילופים(טקסט, txtאותיות_מסתתרות.Text, טבלה);
                }

                // Word marking is the last stage, so returning here only skips marking; the boxes
                // and any number colouring are already done.
                if (!מחלקת_בסיס.קובץ_שמירה.חישובים.צבע_מילה)
                    return;
                צבע_יחודי<String> סימונים = מחלקת_בסיס.קובץ_שמירה.צבע_מילים;
                if (סימונים.ערכים.Count > 0) //לצבוע רק אם המשתמש הכניס סימונים
                {
                    // Marking runs on the TextBoxes themselves, after their text has been set. It
                    // covers all 23 result boxes, including the three מילוי boxes that the number
                    // colouring skips.
                    txtמילוי.בדיקת_סימון_בחילופים(סימונים);
                    txtמילוי_בלבד.בדיקת_סימון_בחילופים(סימונים);
                    txtמילוי_דמילוי.בדיקת_סימון_בחילופים(סימונים);
                    txtלפני_פר.בדיקת_סימון_בחילופים(סימונים);
                    txtלפני_ספ.בדיקת_סימון_בחילופים(סימונים);
                    txtלפני_הארי.בדיקת_סימון_בחילופים(סימונים);
                    txtלפני_באח.בדיקת_סימון_בחילופים(סימונים);
                    txtאחרי_ספ.בדיקת_סימון_בחילופים(סימונים);
                    txtאחרי_באח.בדיקת_סימון_בחילופים(סימונים);
                    txtאחרי_הארי.בדיקת_סימון_בחילופים(סימונים);
                    txtרת.בדיקת_סימון_בחילופים(סימונים);
                    txtסת.בדיקת_סימון_בחילופים(סימונים);
                    txtאות_שניה.בדיקת_סימון_בחילופים(סימונים);
                    txtאות_שלישית.בדיקת_סימון_בחילופים(סימונים);
                    txtראשון_שני_וכו.בדיקת_סימון_בחילופים(סימונים);
                    txtאת_בש.בדיקת_סימון_בחילופים(סימונים);
                    txtאט_בח_רח.בדיקת_סימון_בחילופים(סימונים);
                    txtאט_בח_רשי.בדיקת_סימון_בחילופים(סימונים);
                    txtאל_בם.בדיקת_סימון_בחילופים(סימונים);
                    txtאכ_בי.בדיקת_סימון_בחילופים(סימונים);
                    txtאיק_בכר.בדיקת_סימון_בחילופים(סימונים);
                    txtאחס_בטע.בדיקת_סימון_בחילופים(סימונים);
                    txtאותיות_מסתתרות.בדיקת_סימון_בחילופים(סימונים);
                }

            } catch (Exception ex) {
                // Writes two Fatal entries, a fixed Hebrew message and then the exception, and
                // swallows the error so the UI keeps running with whatever boxes were filled.
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן חישוב והצבת חילופים");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// The null-conditional invoke means nothing happens when no one has subscribed.
        /// </summary>
        private void לחיצה_כפולה_על_תיבת_טקסט_Event(object sender, EventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט?.Invoke(sender, e);
        }


        /// <summary>
        /// Like every double-click handler below, it passes the box's current Text as the sender
        /// instead of the control. This means subscribers receive the result string directly.
        /// </summary>
        private void txtמילוי_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtמילוי.Text, e);
        }

        private void txtמילוי_בלבד_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtמילוי_בלבד.Text, e);
        }

        private void txtמילוי_דמילוי_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtמילוי_דמילוי.Text, e);
        }

        private void txtלפני_פר_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtלפני_פר.Text, e);
        }

        private void txtלפני_ספ_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtלפני_ספ.Text, e);
        }

        private void txtלפני_הארי_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtלפני_הארי.Text, e);
        }

        private void txtלפני_באח_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtלפני_באח.Text, e);
        }

        private void txtאחרי_ספ_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtאחרי_ספ.Text, e);
        }

        private void txtאחרי_הארי_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtאחרי_הארי.Text, e);
        }

        private void txtאחרי_באח_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtאחרי_באח.Text, e);
        }

        private void txtרת_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtרת.Text, e);
        }

        private void txtסת_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtסת.Text, e);
        }

        private void txtאות_שניה_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtאות_שניה.Text, e);
        }

        private void txtאות_שלישית_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtאות_שלישית.Text, e);
        }

        private void txtראשון_שני_וכו_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtראשון_שני_וכו.Text, e);
        }

        private void txtאת_בש_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtאת_בש.Text, e);
        }

        private void txtאט_בח_רח_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtאט_בח_רח.Text, e);
        }

        private void txtאט_בח_רשי_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtאט_בח_רשי.Text, e);
        }

        private void txtאל_בם_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtאל_בם.Text, e);
        }

        private void txtאכ_בי_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtאכ_בי.Text, e);
        }

        private void txtאיק_בכר_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtאיק_בכר.Text, e);
        }

        private void txtאחס_בטע_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtאחס_בטע.Text, e);
        }

        /// <summary>
        /// Copies the clicked box's text into txtטקסט_מלא. The sender must be a TextBox: with any
        /// other sender the as cast gives null, and reading Text throws outside any try block.
        /// </summary>
        private void txt_Click(object sender, MouseButtonEventArgs e) {
            txtטקסט_מלא.Text = (sender as TextBox).Text;
        }

        /// <summary>
        /// Follows the same pattern as the other handlers, forwarding the hidden-letters result
        /// text.
        /// </summary>
        private void txtאותיות_מסתתרות_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            לחיצה_כפולה_על_תיבת_טקסט_Event(this.txtאותיות_מסתתרות.Text, e);
        }
    }
}
