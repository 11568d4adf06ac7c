/*
 * Shows three lists, Torah portions, Tanakh books and Mishnah tractates, each paired with its
 * chapters, and for a chosen book and chapter writes the count of verses or mishnayot and that
 * count's gematria value. The constructor builds the full lists once. Picking a book fills
 * lstפרקים with its chapters, and picking a chapter fills txtפסוקים. State is shared through
 * ספר_נבחר, which the book handler and the tab handler set and the chapter handler reads, and
 * through tabs.SelectedIndex, which sets how a name is classified. The filter boxes swap each
 * list's ItemsSource for a query over the full list, and failures are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using חישוב_תורני.טקסטים;
using חישוב_תורני.חישוב;
using חישוב_תורני.טקסטים.משנה;
using חישוב_תורני.טקסטים.תנך;
using חישוב_תורני.תוספות_למחלקות;
using חישוב_תורני.מחלקות_בסיס;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;

namespace חישוב_תורני.פקדים.בקיאות
{
    /// <summary>
    /// Interaction logic for מידע.xaml
    /// </summary>
    public partial class מידע : UserControl
    {
        #region --> Class Members 

        /// <summary>
        /// The book whose chapters lstפרקים currently shows. Its ספר name is the key for every
        /// chapter lookup, so it must match the chapter list.
        /// </summary>
        מניין_הפסוקים ספר_נבחר;

        /// <summary>
        /// Full, unfiltered lists. The filters query them and fall back to them on error, so they
        /// are never replaced after construction.
        /// </summary>
        List<מניין_הפסוקים> כל_הפרשיות;
        List<מניין_הפסוקים> ספרי_התנך;
        List<מניין_הפסוקים> כל_המשניות;

        #endregion <-- Class Members 

        #region --> Constructors 

        public מידע()
        {
            InitializeComponent();
            try
            {
                כל_הפרשיות = new List<מניין_הפסוקים>();
                ספרי_התנך = new List<מניין_הפסוקים>();
                כל_המשניות = new List<מניין_הפסוקים>();

                // Matches the chapter list set at the end of the constructor, so choosing a
                // chapter before any book still resolves against בראשית.
                ספר_נבחר = new מניין_הפסוקים
                {
                    ספר = "בראשית",
                    פרקים = "א' - ו'",
                };

                foreach (var פ in ספרים.כל_הפרשיות())
                {
                    var פרשה = טקסט_לקבוע.טקסט_לפרשה(פ);
                    var פרקים = פרקים_ופסוקים_לספר.פרקים_לפרשה(פרשה);

                    // Label from the first and last chapter of the portion, in the same "X - Y"
                    // form as the default "א' - ו'". An empty chapter array throws here, and the
                    // catch then skips the remaining loops and every ItemsSource assignment.
                    var טקסט_פרק = string.Format("{0} - {1}", פרקים[0], פרקים[פרקים.Length - 1]);
                    כל_הפרשיות.Add(new מניין_הפסוקים { ספר = פ, פרקים = טקסט_פרק, });
                }

                foreach (var ס in ספרים.ספרי_התנך())
                {
                    var ספר = טקסט_לקבוע.טקסט_לספר_תנך(ס);
                    var פרקים = פרקים_ופסוקים_לספר.פרקים_לספר(ספר);

                    // Books and tractates store their chapters value as returned, with no range
                    // label built.
                    ספרי_התנך.Add(new מניין_הפסוקים { ספר = ס, פרקים = פרקים, });
                }

                foreach (var מ in ספרים.כל_המשניות())
                {
                    var מסכת = טקסט_לקבוע.טקסט_למשנה(מ);
                    var פרקים = פרקים_ומשניות_למסכת.פרקים_למסכת(מסכת);

                    כל_המשניות.Add(new מניין_הפסוקים { ספר = מ, פרקים = פרקים, });
                }

                lstפרשיות.ItemsSource = כל_הפרשיות;
                lstתנך.ItemsSource = ספרי_התנך;
                lstמשניות.ItemsSource = כל_המשניות;

                // Initial chapters are those of the portion בראשית, consistent with ספר_נבחר
                // above.
                lstפרקים.ItemsSource = פרקים_ופסוקים_לספר.פרקים_לפרשה(ספרים.פרשיות.בראשית);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן אתחול מידע על פסוקים");
                LoggerBL.Log.Fatal(ex);
            }
        }

        #endregion <-- Constructors 

        #region --> Events 

        void lst_SelectionChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // A filter that removes the selected item leaves SelectedItem null, and the
                // chapter list then stays as it was.
                if ((sender as ListView).SelectedItem != null)
                {
                    ספר_נבחר = (sender as ListView).SelectedItem as מניין_הפסוקים;
                    // The last argument is true only on the portion tab (index 0), so a name that
                    // could be both a portion and a book is classified by the active tab.
                    var נושא = ספרים.נושא_ספר(ספר_נבחר.ספר, false, tabs.SelectedIndex == 0);

                    LoggerBL.Log.Debug("מידע פסוקים -> ספר נבחר: {0}", ספר_נבחר.ספר);

                    var טקסט_תנך = default(ספרים.תנך);
                    var רשימה = new List<string>();

                    switch (נושא)
                    {
                        case ספרים.נושאי_ספרים.פרשה:
                            var פרשה = טקסט_לקבוע.טקסט_לפרשה(ספר_נבחר.ספר);
                            רשימה.AddRange(פרקים_ופסוקים_לספר.פרקים_לפרשה(פרשה));
                            break;

                        case ספרים.נושאי_ספרים.תורה:
                        case ספרים.נושאי_ספרים.נביאים:
                        case ספרים.נושאי_ספרים.תרי_עשר:
                        case ספרים.נושאי_ספרים.כתובים:
                            טקסט_תנך = טקסט_לקבוע.טקסט_לספר_תנך(ספר_נבחר.ספר);
                            // Book and tractate chapters pass through הוספת_פסוקים_לרשימה, while a
                            // portion's chapters are added directly.
                            רשימה.AddRange(ספרים.הוספת_פסוקים_לרשימה(פרקים_ופסוקים_לספר.פרקים_לספר(טקסט_תנך)));
                            break;

                        case ספרים.נושאי_ספרים.משנה:
                            var טקסט_משנה = טקסט_לקבוע.טקסט_למשנה(ספר_נבחר.ספר);
                            רשימה.AddRange(ספרים.הוספת_פסוקים_לרשימה(פרקים_ומשניות_למסכת.פרקים_למסכת(טקסט_משנה)));
                            break;
                    }

                    // A new source clears the chapter selection, so the refresh below writes "לא
                    // נבחר פרק" until a chapter is picked.
                    lstפרקים.ItemsSource = רשימה;
                    lstפרקים_SelectionChanged();
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן בחירת פרשה / ספר / מסכת");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void lstפרקים_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            lstפרקים_SelectionChanged();
        }

        /// <summary>
        /// Shared by the chapter list, the book lists and the tab change. It reads the book from
        /// ספר_נבחר and the subject from the current tab.
        /// </summary>
        private void lstפרקים_SelectionChanged()
        {
            try
            {
                // Chapter items are strings, and null means none chosen, for example right after a
                // book change.
                if (lstפרקים.SelectedItem == null)
                {
                    txtפסוקים.Text = "לא נבחר פרק";
                    return;
                }

                // Classified the same way as in lst_SelectionChanged, so book and chapter lookups
                // agree.
                var נושא = ספרים.נושא_ספר(ספר_נבחר.ספר, false, tabs.SelectedIndex == 0);
                LoggerBL.Log.Debug("מידע פסוקים -> פרק נבחר: {0}", lstפרקים.SelectedItem.ToString());

                var פסוקים = "";
                switch (נושא)
                {
                    case ספרים.נושאי_ספרים.פרשה:
                        // A portion's chapter is looked up in the Tanakh book that contains the
                        // portion, since verse counts are kept per book.
                        פסוקים = פרקים_ופסוקים_לספר.פסוקים_לפרק(ספרים.פרשה_לספר_תנך(ספר_נבחר.ספר), lstפרקים.SelectedItem.ToString());
                        break;

                    case ספרים.נושאי_ספרים.תורה:
                    case ספרים.נושאי_ספרים.נביאים:
                    case ספרים.נושאי_ספרים.תרי_עשר:
                    case ספרים.נושאי_ספרים.כתובים:
                        var טקסט_תנך = טקסט_לקבוע.טקסט_לספר_תנך(ספר_נבחר.ספר);
                        פסוקים = פרקים_ופסוקים_לספר.פסוקים_לפרק(טקסט_תנך, lstפרקים.SelectedItem.ToString());
                        break;

                    case ספרים.נושאי_ספרים.משנה:
                        var טקסט_משנה = טקסט_לקבוע.טקסט_למשנה(ספר_נבחר.ספר);
                        פסוקים = פרקים_ומשניות_למסכת.משניות_לפרק(טקסט_משנה, lstפרקים.SelectedItem.ToString());
                        break;
                }

                // Placeholders are out of order: {0} book, {1} chapter, {4} the unit word, {2} the
                // count text, {3} the gematria of that count text with both flags false.
                txtפסוקים.Text = string.Format("{0}: {1}.\nמספר {4}: {2} ({3})",
                    ספר_נבחר.ספר,
                    lstפרקים.SelectedItem,
                    פסוקים,
                    חישוב_גימטריה.רגיל(פסוקים, false, false),
                    נושא == ספרים.נושאי_ספרים.משנה ? "משניות" : "פסוקים");
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן מידע פסוקים -> בחירת פרק");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void txtסינון_פרשה_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // The query is deferred and runs when the ListView enumerates it. An empty filter
                // keeps every item, and otherwise a plain substring match on the name is used.
                lstפרשיות.ItemsSource = from פרשה in כל_הפרשיות
                                        where פרשה.ספר.Contains(txtסינון_פרשה.Text) || string.IsNullOrEmpty(txtסינון_פרשה.Text)
                                        select פרשה;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן מידע פסוקים -> סינון פרשה");
                LoggerBL.Log.Fatal(ex);
                // On failure the full list is restored so the tab is never left empty.
                lstפרשיות.ItemsSource = כל_הפרשיות;
            }
        }

        private void txtסינון_ספר_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Same deferred substring filter over the Tanakh books.
                lstתנך.ItemsSource = from ספר in ספרי_התנך
                                     where ספר.ספר.Contains(txtסינון_ספר.Text) || string.IsNullOrEmpty(txtסינון_ספר.Text)
                                     select ספר;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן מידע פסוקים -> סינון ספר");
                LoggerBL.Log.Fatal(ex);
                lstתנך.ItemsSource = ספרי_התנך;
            }
        }

        private void txtסינון_מסכת_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Same deferred substring filter over the tractates.
                lstמשניות.ItemsSource = from מסכת in כל_המשניות
                                        where מסכת.ספר.Contains(txtסינון_מסכת.Text) || string.IsNullOrEmpty(txtסינון_מסכת.Text)
                                        select מסכת;
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן מידע פסוקים -> סינון משנה");
                LoggerBL.Log.Fatal(ex);
                lstמשניות.ItemsSource = כל_המשניות;
            }
        }

        /// <summary>
        /// A ListView's SelectionChanged inside a tab bubbles up to the TabControl too. Only the
        /// TabControl's own change is taken here, since the list's handler already took its own;
        /// a selection cleared by a filter would otherwise reset the book under the old chapters.
        /// </summary>
        private void tabs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (e.OriginalSource != tabs) return;

                switch (tabs.SelectedIndex)
                {
                    case 0:
                        // Each case takes that tab's current list selection as the book.
                        // lst_SelectionChanged leaves the chapters alone when the list has nothing
                        // selected.
                        ספר_נבחר = lstפרשיות.SelectedItem as מניין_הפסוקים;
                        lst_SelectionChanged(lstפרשיות, e);
                        break;

                    case 1:
                        ספר_נבחר = lstתנך.SelectedItem as מניין_הפסוקים;
                        lst_SelectionChanged(lstתנך, e);
                        break;

                    case 2:
                        ספר_נבחר = lstמשניות.SelectedItem as מניין_הפסוקים;
                        lst_SelectionChanged(lstמשניות, e);
                        break;
                }

                // When the new tab's list has no selection, the book falls back to the
                // constructor's default, so the refresh below never dereferences null.
                if (ספר_נבחר == null)
                    ספר_נבחר = new מניין_הפסוקים { ספר = "בראשית", פרקים = "א' - ו'" };

                // Runs even when no book was selected on the new tab, so the text is redrawn under
                // the new tab's classification.
                lstפרקים_SelectionChanged();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן מידע פסוקים -> tabs_SelectionChanged");
                LoggerBL.Log.Fatal(ex);
            }
        }

        #endregion <-- Events 
    }
}
