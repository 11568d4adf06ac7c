/*
 * Lets the user pick a verse range as eight combo boxes, a start and an end for each of book,
 * פרשה, chapter and verse. Each start-side handler narrows the matching end-side list so the end
 * cannot come before the start, and it refills the next box down. Changes flow from book to פרשה
 * to chapter to verse. The פרשה boxes are used only for Torah books; otherwise the chapters come
 * straight from the whole book. טווח_פסוקים_להצגה reads the boxes' text into a first and last
 * verse pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using חישוב_תורני.טקסטים;
using חישוב_תורני.תוספות_למחלקות;
using חישוב_תורני.חישוב;
using תנך = חישוב_תורני.טקסטים.תנך;

namespace חישוב_תורני.פקדים.בקיאות.הצגת_טקסט
{
    public partial class הצגת_פסוקים : UserControl
    {
        public חישוב_תורני.טקסטים.תנך.פסוק_ראשון_ואחרון פסוקי_ספר { get; set; }

        public הצגת_פסוקים()
        {
            InitializeComponent();

            //אתחול תיבות הבחירה
            try
            {
                coxספר_מ.ItemsSource = ספרים.ספרי_התנך();
                coxספר_מ.Text = coxספר_מ.Items[0].ToString();

                coxספר_עד.ItemsSource = ספרים.ספרי_התנך();
                coxספר_עד.Text = coxספר_עד.Items[0].ToString();

                coxפרשה_מ.ItemsSource = ספרים.פרשיות_בראשית();
                coxפרשה_מ.Text = coxפרשה_מ.Items[0].ToString();

                coxפרשה_עד.ItemsSource = ספרים.פרשיות_בראשית();
                coxפרשה_עד.Text = coxפרשה_עד.Items[0].ToString();

                coxפרק_מ.ItemsSource = תנך.פרקים_ופסוקים_לספר.פרקים_לפרשה(ספרים.פרשיות.בראשית);
                coxפרק_מ.Text = coxפרק_מ.Items[0].ToString();

                coxפרק_עד.ItemsSource = תנך.פרקים_ופסוקים_לספר.פרקים_לפרשה(ספרים.פרשיות.בראשית);
                coxפרק_עד.Text = coxפרק_עד.Items[0].ToString();

                coxפסוק_מ.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(תנך.פרקים_ופסוקים_לספר.פסוקים_לפרק(ספרים.תנך.בראשית, "א'"));
                coxפסוק_מ.Text = coxפסוק_מ.Items[0].ToString();

                coxפסוק_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(תנך.פרקים_ופסוקים_לספר.פסוקים_לפרק(ספרים.תנך.בראשית, "א'"));
                coxפסוק_עד.Text = coxפסוק_עד.Items[0].ToString();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן אתחול הצגת פסוקים");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Builds the range from each box's Text rather than SelectedItem, passing false to
        /// יבא_פסוק for both ends. On any failure it logs and returns a pair of default values
        /// instead of throwing, so callers must handle that pair.
        /// </summary>
        public תנך.פסוק_ראשון_ואחרון טווח_פסוקים_להצגה()
        {
            try
            {
                return new תנך.פסוק_ראשון_ואחרון(
                    תנך.פסוק.יבא_פסוק(
                    תוספות_למחלקות.טקסט_לקבוע.טקסט_לספר_תנך(coxספר_מ.Text),
                    coxפרק_מ.Text,
                    coxפסוק_מ.Text,
                    false),
                    תנך.פסוק.יבא_פסוק(
                    תוספות_למחלקות.טקסט_לקבוע.טקסט_לספר_תנך(coxספר_עד.Text),
                    coxפרק_עד.Text,
                    coxפסוק_עד.Text,
                    false));
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן טווח פסוקים להצגה");
                LoggerBL.Log.Fatal(ex);

                return new תנך.פסוק_ראשון_ואחרון(
                    default(תנך.פסוק),
                    default(תנך.פסוק));
            }
        }

        private void coxספר_מ_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {

            try
            {
                int int_index = (e.OriginalSource as ComboBox).SelectedIndex;
                string str_selected_book = (e.OriginalSource as ComboBox).SelectedItem.ToString();

                // The end list holds only the chosen book and the books after it. For example,
                // picking index 3 makes the fourth book the first end choice.
                coxספר_עד.ItemsSource = ספרים.ספרי_התנך().Skip(int_index);
                // If the current end book comes before the new start, it is reset to the start
                // book. Text missing from the full list gives IndexOf -1, so it is reset too.
                if (int_index > ספרים.ספרי_התנך().IndexOf(coxספר_עד.Text)) coxספר_עד.Text = coxספר_עד.Items[0].ToString();

                // Indexes 0 to 4, the first five entries of ספרי_התנך, are the ones given a פרשה
                // list. The end box is checked by נושא_ספר instead, because after Skip its index
                // no longer matches the full list.
                coxפרשה_מ.IsEnabled = int_index < 5;
                coxפרשה_עד.IsEnabled = ספרים.נושא_ספר(coxספר_עד.Text, false, false) == חישוב_תורני.טקסטים.ספרים.נושאי_ספרים.תורה;

                if (coxפרשה_מ.IsEnabled)
                {
                    coxפרשה_מ.ItemsSource = ספרים.פרשיות_לספר(טקסט_לקבוע.טקסט_לספר_תורה(str_selected_book));
                    coxפרשה_מ.Text = coxפרשה_מ.Items[0].ToString();
                }

                else
                {
                    // With no פרשה, the start chapters come from the whole book instead of from a
                    // פרשה.
                    coxפרשה_מ.Text = "";

                    coxפרק_מ.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(תנך.פרקים_ופסוקים_לספר.פרקים_לספר(טקסט_לקבוע.טקסט_לספר_תנך(str_selected_book)));
                    coxפרק_מ.Text = coxפרק_מ.Items[0].ToString();
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן coxספר_מ_SelectedIndexChanged");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void coxספר_עד_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                int int_index = (e.OriginalSource as ComboBox).SelectedIndex;
                // SelectedIndex is -1 while nothing is selected, for example right after
                // ItemsSource is replaced, so there is nothing to load.
                if (int_index == -1) return;

                string str_selected_book = coxספר_עד.Items[int_index].ToString();

                coxפרשה_עד.IsEnabled = ספרים.נושא_ספר(str_selected_book, false, false) == חישוב_תורני.טקסטים.ספרים.נושאי_ספרים.תורה;

                if (coxפרשה_עד.IsEnabled)
                {
                    List<string> פרשות_עד = ספרים.פרשיות_לספר(טקסט_לקבוע.טקסט_לספר_תורה(str_selected_book));
                    // When both ends are the same book, the end פרשה list starts at the start
                    // פרשה. For example, a start at index 2 makes the end list begin with that
                    // third פרשה.
                    if (coxספר_מ.Text == coxספר_עד.Text) פרשות_עד = פרשות_עד.Skip(coxפרשה_מ.SelectedIndex).ToList();

                    coxפרשה_עד.ItemsSource = פרשות_עד;
                    coxפרשה_עד.Text = coxפרשה_עד.Items[0].ToString();
                }
                else
                {
                    coxפרשה_עד.Text = "";

                    coxפרק_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(תנך.פרקים_ופסוקים_לספר.פרקים_לספר(טקסט_לקבוע.טקסט_לספר_תנך(str_selected_book)));
                    coxפרק_עד.Text = coxפרק_עד.Items[0].ToString();
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן coxספר_עד_SelectedIndexChanged");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void coxפרשה_מ_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {

            try
            {
                int int_index = (e.OriginalSource as ComboBox).SelectedIndex;
                if (int_index == -1) return;
                string פרשה_נבחרת = coxפרשה_מ.Items[int_index].ToString();

                if (coxספר_מ.Text == coxספר_עד.Text)
                {
                    טקסטים.ספרים.תורה ספר_תורה = טקסט_לקבוע.טקסט_לספר_תורה(coxספר_מ.Text);
                    // Any nonzero comparison rebuilds the end list from the chosen start פרשה
                    // onward. Only a result of 1 also moves the end box to its first item, which
                    // is the start פרשה itself. With 0, the end list and text stay as they are.
                    int compared = טקסטים.ספרים.השוואת_פרשות(ספר_תורה, פרשה_נבחרת, coxפרשה_עד.Text);
                    if (compared != 0)
                    {
                        coxפרשה_עד.ItemsSource = ספרים.פרשיות_לספר(ספר_תורה).Skip(ספרים.פרשיות_לספר(ספר_תורה).IndexOf(פרשה_נבחרת));
                    }

                    if (compared == 1) coxפרשה_עד.Text = coxפרשה_עד.Items[0].ToString();
                }
                // The start chapters are narrowed to those of the chosen פרשה.
                coxפרק_מ.ItemsSource = תנך.פרקים_ופסוקים_לספר.פרקים_לפרשה(טקסט_לקבוע.טקסט_לפרשה(פרשה_נבחרת));
                coxפרק_מ.Text = coxפרק_מ.Items[0].ToString();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן coxפרשה_מ_SelectedIndexChanged");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void coxפרשה_עד_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            try
            {

                int int_index = (e.OriginalSource as ComboBox).SelectedIndex;
                if (int_index == -1) return;
                string פרשה_נבחרת = coxפרשה_עד.Items[int_index].ToString();

                coxפרק_עד.ItemsSource = תנך.פרקים_ופסוקים_לספר.פרקים_לפרשה(טקסט_לקבוע.טקסט_לפרשה(פרשה_נבחרת));
                coxפרק_עד.Text = coxפרק_עד.Items[0].ToString();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן coxפרשה_עד_SelectedIndexChanged");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void coxפרק_מ_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {

            try
            {
                // SelectedItem is preferred over Text, falling back to Text only when nothing is
                // selected.
                ספרים.תנך tanach = טקסט_לקבוע.טקסט_לספר_תנך((coxספר_מ.SelectedItem ?? coxספר_מ.Text).ToString());
                int int_index = (e.OriginalSource as ComboBox).SelectedIndex;
                if (int_index == -1) return;
                string פרק_נבחר = coxפרק_מ.Items[int_index].ToString();

                string str_verses = תנך.פרקים_ופסוקים_לספר.פסוקים_לפרק(tanach, פרק_נבחר);

                // Chapter labels are Hebrew numerals, so רגיל turns them into numbers that can be
                // compared.
                int מספר_פרק_מ = חישוב.חישוב_גימטריה.רגיל(פרק_נבחר, false, false),
                    מספר_פרק_עד = חישוב.חישוב_גימטריה.רגיל(coxפרק_עד.Text, false, false);

                coxפסוק_מ.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(str_verses);
                coxפסוק_מ.Text = coxפסוק_מ.Items[0].ToString();

                // Both ends are in the same enabled פרשה, so the end chapters run from the start
                // chapter to the last chapter of that פרשה.
                if (coxפרשה_מ.Text == coxפרשה_עד.Text && coxפרשה_מ.IsEnabled && coxפרשה_עד.IsEnabled)
                {
                    ספרים.פרשיות פרשה = טקסט_לקבוע.טקסט_לפרשה(coxפרשה_מ.Text);
                    int מספר_פרק_אחרון = חישוב.חישוב_גימטריה.רגיל(תנך.פרקים_ופסוקים_לספר.פרקים_לפרשה(פרשה).Last(), false, false);
                    if (מספר_פרק_מ > מספר_פרק_עד)
                    {
                        // The last chapter is raised so the range is never inverted. For example,
                        // with start 5, end 3 and last 4, last becomes 5, the list is 5 to 5, and
                        // the end box shows 5.
                        if (מספר_פרק_מ > מספר_פרק_אחרון) מספר_פרק_אחרון = מספר_פרק_מ;
                        coxפרק_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(מספר_פרק_מ, מספר_פרק_אחרון);
                        coxפרק_עד.Text = coxפרק_עד.Items[0].ToString();
                    }
                    else coxפרק_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(מספר_פרק_מ, מספר_פרק_אחרון);
                }
                else if (coxספר_מ.Text == coxספר_עד.Text && !coxפרשה_מ.IsEnabled && !coxפרשה_עד.IsEnabled)
                {
                    // פרקים_לספר gives a label whose רגיל value is used as the book's last chapter
                    // number.
                    int מספר_פרק_אחרון = חישוב.חישוב_גימטריה.רגיל(תנך.פרקים_ופסוקים_לספר.פרקים_לספר(tanach), false, false);
                    if (מספר_פרק_מ > מספר_פרק_עד)
                    {
                        if (מספר_פרק_מ > מספר_פרק_אחרון) מספר_פרק_אחרון = מספר_פרק_מ;
                        coxפרק_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(מספר_פרק_מ, מספר_פרק_אחרון);
                        coxפרק_עד.Text = coxפרק_עד.Items[0].ToString();
                    }
                    else coxפרק_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(מספר_פרק_מ, מספר_פרק_אחרון);
                }

                // The verse list follows the selected chapter, since the box text still holds
                // the previous chapter while the selection changes.
                coxפסוק_מ.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(str_verses);
                coxפסוק_מ.Text = coxפסוק_מ.Items[0].ToString();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן coxפרק_מ_SelectedIndexChanged");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void coxפרק_עד_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            try
            {

                // It reads nothing from sender or e, so coxפסוק_מ_SelectedIndexChanged can call it
                // with its own arguments.
                ספרים.תנך tanach = טקסט_לקבוע.טקסט_לספר_תנך((coxספר_עד.SelectedItem ?? coxספר_עד.Text).ToString());

                //coxפסוק_עד 
                coxפסוק_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(תנך.פרקים_ופסוקים_לספר.פסוקים_לפרק(tanach, (coxפרק_עד.SelectedItem ?? coxפרק_עד.Text).ToString()));
                coxפסוק_עד.Text = coxפסוק_עד.Items[0].ToString();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן coxפרק_עד_SelectedIndexChanged");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void coxפסוק_מ_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {

            try
            {
                // The end verse is bound only when both ends share the same book and the same
                // chapter text.
                if (coxספר_מ.Text == coxספר_עד.Text && coxפרק_מ.Text == coxפרק_עד.Text)
                {
                    ספרים.תנך tanach = טקסט_לקבוע.טקסט_לספר_תנך(coxספר_מ.Text);
                    // SelectedItem is null when nothing is selected, and ToString then throws into
                    // the catch below.
                    string str_selected_from_verses = (e.OriginalSource as ComboBox).SelectedItem.ToString();

                    int מספר_פסוק_מ = חישוב.חישוב_גימטריה.רגיל(str_selected_from_verses, false, false),
                        מספר_פסוק_עד = חישוב.חישוב_גימטריה.רגיל(coxפסוק_עד.Text, false, false),
                        מספר_פסוק_אחרון = חישוב.חישוב_גימטריה.רגיל(תנך.פרקים_ופסוקים_לספר.פסוקים_לפרק(tanach, coxפרק_מ.Text), false, false);

                    //coxפסוק_עד לפי אותו פרק ואם שאר הרשימה נמוך מפסוק_ממ תיכנס רשימה חדשה 
                    if (מספר_פסוק_מ > מספר_פסוק_עד)
                    {
                        // For example, with start verse 10, end 4 and last 8, last becomes 10, the
                        // end list is 10 to 10, and the end box shows 10.
                        if (מספר_פסוק_מ > מספר_פסוק_אחרון) מספר_פסוק_אחרון = מספר_פסוק_מ;
                        coxפסוק_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(מספר_פסוק_מ, מספר_פסוק_אחרון);
                        coxפסוק_עד.Text = coxפסוק_עד.Items[0].ToString();
                    }
                    else
                    {
                        // The start verse does not pass the end, so the list is narrowed but the
                        // chosen end verse stays.
                        coxפסוק_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(מספר_פסוק_מ, מספר_פסוק_אחרון);
                    }
                }
                else
                {
                    // A start in another chapter does not bound the end, so the end verse is kept.
                    var פסוק_עד = coxפסוק_עד.Text;
                    // That handler reloads the end verses and moves the end box to its first item.
                    // Restoring the saved text afterwards undoes that move.
                    coxפרק_עד_SelectedIndexChanged(sender, e);
                    coxפסוק_עד.Text = פסוק_עד;
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן coxפסוק_מ_SelectedIndexChanged");
                LoggerBL.Log.Fatal(ex);
            }
        }
    }
}
