/*
 * Dialog where radio buttons choose the text for entries in two tables, one keyed by חוקי_מילוי
 * members and one by integers. The constructor seeds both tables with defaults. Each checked
 * button then overwrites one entry based on its caption, and OK sets אישור before closing. Entries
 * that no button touches keep their defaults.
 */
using System.Windows;
using System.Collections.Generic;
using חישוב_תורני.חישוב.קבועים;
using חישוב_תורני.תוספות_למחלקות;
using System;

namespace חישוב_תורני.חלונות_עזר
{
    /// <summary>
    /// Interaction logic for בחירת_מילוי.xaml
    /// </summary>
    public partial class בחירת_מילוי : Window
    {
        /// <summary>
        /// Stays false unless OK is pressed, so cancelling or closing the window another way leaves
        /// it false.
        /// </summary>
        public bool אישור { get; set; }
        public Dictionary<חוקי_מילוי, string> הגדרות_מילוי { get; private set; }
        public Dictionary<int, string> הגדרות_ספרות { get; private set; }

        public בחירת_מילוי()
        {
            InitializeComponent();
            הגדרות_מילוי = חוקי_מילוי_בסיס();
            הגדרות_ספרות = חוקי_ספרות_בסיס();
            LoggerBL.Log.Debug("בחירת מילוי - חלון");
        }

        private void rbtn_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // A sender that is not a RadioButton, or one with null content, throws here and is
                // logged by the catch with no table changed.
                string תווית = ((System.Windows.Controls.RadioButton)sender).Content.ToString();
                //בדיקה מיוחדת של שין ימין ושמאל
                if (תווית.StartsWith("ש'"))
                {
                    // Any caption starting with ש' is reduced to one word: a caption containing
                    // שמאל stores שמאלי under ש_צד, and any other stores ימני.
                    תווית = תווית.Contains("שמאל") ? "שמאלי" : "ימני";
                    הגדרות_מילוי[חוקי_מילוי.ש_צד] = תווית;
                }
                else
                {
                    //האם ספרה
                    if (Enum.TryParse(תווית, out כללים כלל))
                    {
                        // The member's numeric value is the key, so a caption naming a כללים
                        // member worth 8 replaces the seeded text for 8; a key that was not seeded
                        // is added instead.
                        int ספרה = (int)כלל;
                        הגדרות_ספרות[ספרה] = תווית;
                    }
                    else
                    {
                        // Only the caption's first character picks the key, while the full caption
                        // is stored as the value; if that character names no חוקי_מילוי member,
                        // Enum.Parse throws into the catch.
                        חוקי_מילוי אות = (חוקי_מילוי)Enum.Parse(typeof(חוקי_מילוי), תווית[0].ToString());
                        הגדרות_מילוי[אות] = תווית;
                    }
                }
                LoggerBL.Log.Debug("הגדרת מילוי חדשה: {0}", תווית);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן בחירת מילוי");
                LoggerBL.Log.Fatal(ex);
            }
        }

        #region  => חוקים בסיס
        /// <summary>
        /// Only keys 1, 2, 3 and 8 are seeded; other integer keys appear only when a checked button
        /// adds them.
        /// </summary>
        private Dictionary<int, string> חוקי_ספרות_בסיס()
        {
            var dict = new Dictionary<int, string>();
            dict.Add(1, "אחד");
            dict.Add(2, "שתים");
            dict.Add(3, "שלש");
            dict.Add(8, "שמנה");
            return dict;
        }

        private Dictionary<חוקי_מילוי, string> חוקי_מילוי_בסיס()
        {
            var dict = new Dictionary<חוקי_מילוי, string>();
            dict.Add(חוקי_מילוי.א, "אלף");
            dict.Add(חוקי_מילוי.ב, "בית");
            dict.Add(חוקי_מילוי.ג, "גימל");
            dict.Add(חוקי_מילוי.ד, "דלת");
            dict.Add(חוקי_מילוי.ה, "הי");
            dict.Add(חוקי_מילוי.ו, "ויו");
            dict.Add(חוקי_מילוי.ז, "זין");
            dict.Add(חוקי_מילוי.ח, "חית");
            dict.Add(חוקי_מילוי.ט, "טית");
            dict.Add(חוקי_מילוי.ל, "למד");
            dict.Add(חוקי_מילוי.ע, "עין");
            dict.Add(חוקי_מילוי.פ, "פא");
            dict.Add(חוקי_מילוי.צ, "צדי");
            dict.Add(חוקי_מילוי.ר, "ריש");
            dict.Add(חוקי_מילוי.ש, "שין");
            dict.Add(חוקי_מילוי.ת, "תיו");
            dict.Add(חוקי_מילוי.ש_צד, "ימני"); //ברירת מחדל
            return dict;
        }
        #endregion

        private void btnאישור_Click(object sender, RoutedEventArgs e)
        {
            LoggerBL.Log.Debug("הגדרות מילוי: {0}", טקסט_לקבוע.הדפסת_חוקים(הגדרות_מילוי, הגדרות_ספרות));
            אישור = true;
            Close();
        }
        
        private void btnביטול_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
