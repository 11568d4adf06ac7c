/*
 * A WPF settings panel that shows the saved settings held by a shared בסיס object and writes each
 * user change back. It covers the tab combo boxes, the calculation check boxes, and two
 * colour-list editors: one for numbers and one for words. אתחול must be called first. It stores
 * the בסיס reference, loads tab indices and flags, and binds each list box to its צבע_יחודי value
 * list and colours. Every list or colour handler edits the in-memory צבע_יחודי, refreshes its list
 * box and then calls the private שמור, which copies both objects into קובץ_שמירה and persists.
 * Exceptions are logged as fatal rather than rethrown.
 */
using חישוב_תורני.מחלקות_בסיס;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using חישוב_תורני.חלונות_עזר;
using חישוב_תורני.מחלקות_בסיס.מחלקות_שמירה;
using חישוב_תורני.תוספות_למחלקות;
using DropDownCustomColorPicker;
using System;

namespace חישוב_תורני.פקדים.גימטריה_וחילופים
{
    /// <summary>
    /// Interaction logic for הגדרות.xaml
    /// </summary>
    public partial class הגדרות : UserControl
    {
        /// <summary>
        /// The settings owner whose קובץ_שמירה is read and written by every handler. It stays null
        /// until אתחול runs, and the selection and check handlers return early while it is null.
        /// </summary>
        public בסיס מחלקת_בסיס
        { get; set; }
        /// <summary>
        /// Colour and value list for numbers, taken from קובץ_שמירה in אתחול and assigned back to
        /// it by שמור; all number handlers edit this object.
        /// </summary>
        private צבע_יחודי<int> צבע_מספרים;
        /// <summary>
        /// Colour and value list for words, handled the same way as צבע_מספרים but keyed by string.
        /// </summary>
        private צבע_יחודי<string> צבע_מילים;

        public הגדרות()
        {
            InitializeComponent();
            // Lifts the upper bound of numמספר to int.MaxValue so any positive int can be typed
            // and added to the numbers list.
            numמספר.Maximum = int.MaxValue;
        }

        /// <summary>
        /// Loads saved state into the controls. Call once before the user interacts, since the
        /// number and word handlers use צבע_מספרים and צבע_מילים without a null check.
        /// </summary>
        public void אתחול(בסיס מחלקת_בסיס_)
        {
            try
            {
                // Assigned before any control is touched, so the null guards in the selection and
                // check handlers no longer return early after this point.
                מחלקת_בסיס = מחלקת_בסיס_;

                // Restores the selected tab of each of the four combo boxes from the saved
                // zero-based indices in שמירת_לשוניות.
                coxראשי.SelectedIndex = מחלקת_בסיס.קובץ_שמירה.שמירת_לשוניות.ראשי;
                coxטקסט_לחישוב.SelectedIndex = מחלקת_בסיס.קובץ_שמירה.שמירת_לשוניות.טקסט_לחישוב;
                coxמספרי_פסוק_הגדרות_מילוי.SelectedIndex = מחלקת_בסיס.קובץ_שמירה.שמירת_לשוניות.מספרי_פסוק_הגדרות_מילוי;
                coxחילופים_הגדרות.SelectedIndex = מחלקת_בסיס.קובץ_שמירה.שמירת_לשוניות.חילופים_הגדרות;

                // Nullable IsChecked receives the saved bool flags directly.
                cbxגימטריה.IsChecked = מחלקת_בסיס.קובץ_שמירה.חישובים.גימטריה;
                cbxחילופים.IsChecked = מחלקת_בסיס.קובץ_שמירה.חישובים.חילופים;
                cbxחיבורים.IsChecked = מחלקת_בסיס.קובץ_שמירה.חישובים.חיבורים;
                cbxצבע_מספר.IsChecked = מחלקת_בסיס.קובץ_שמירה.חישובים.צבע_מספר;
                cbxצבע_מילה.IsChecked = מחלקת_בסיס.קובץ_שמירה.חישובים.צבע_מילה;


                // Sets the captions of the two colour buttons for the numbers list.
                btnצבע_רקע_מספרים.TextValue("רקע");
                btnצבע_גופן_מספרים.TextValue("גופן");

                צבע_מספרים = מחלקת_בסיס.קובץ_שמירה.צבע_מספרים;

                // Stored colours are drawing colours; they are converted to media brushes both for
                // the picker buttons and for the list box.
                btnצבע_רקע_מספרים.SetColor(צבע_מספרים.צבע_רקע.DrawingColorToMediaBrush());
                btnצבע_גופן_מספרים.SetColor(צבע_מספרים.צבע_גופן.DrawingColorToMediaBrush());

                lstצבע_ייחודי_מספרים.Foreground = צבע_מספרים.צבע_גופן.DrawingColorToMediaBrush();
                lstצבע_ייחודי_מספרים.Background = צבע_מספרים.צבע_רקע.DrawingColorToMediaBrush();
                // The list box shows ערכים itself, so later in-place edits to it need
                // Items.Refresh to appear.
                lstצבע_ייחודי_מספרים.ItemsSource = צבע_מספרים.ערכים;


                btnצבע_רקע_מילים.TextValue("רקע");
                btnצבע_גופן_מילים.TextValue("גופן");

                // Same loading sequence as for numbers, applied to the words list.
                צבע_מילים = מחלקת_בסיס.קובץ_שמירה.צבע_מילים;

                btnצבע_רקע_מילים.SetColor(צבע_מילים.צבע_רקע.DrawingColorToMediaBrush());
                btnצבע_גופן_מילים.SetColor(צבע_מילים.צבע_גופן.DrawingColorToMediaBrush());

                lstצבע_ייחודי_מילים.Foreground = צבע_מילים.צבע_גופן.DrawingColorToMediaBrush();
                lstצבע_ייחודי_מילים.Background = צבע_מילים.צבע_רקע.DrawingColorToMediaBrush();
                lstצבע_ייחודי_מילים.ItemsSource = צבע_מילים.ערכים;
            }
            catch (Exception ex)
            {
                // Any failure is only logged, which can leave some controls loaded and others not.
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן אתחול הגדרות");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Shared handler for the four tab combo boxes. It picks the saved field by the sender's
        /// control Name and stores its SelectedIndex; for example, choosing the third item of
        /// coxראשי stores 2. A name that matches no case stores nothing, but the save below still
        /// runs.
        /// </summary>
        private void cox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Returns before אתחול has set the base object, so no saved value is touched yet.
                if (מחלקת_בסיס == null) return;

                var cox = sender as ComboBox;
                LoggerBL.Log.Debug("שינוי לשונית תצוגה {0}", cox.Text);

                switch (cox.Name)
                {
                    case "coxראשי":
                        מחלקת_בסיס.קובץ_שמירה.שמירת_לשוניות.ראשי = cox.SelectedIndex;
                        break;
                    case "coxטקסט_לחישוב":
                        מחלקת_בסיס.קובץ_שמירה.שמירת_לשוניות.טקסט_לחישוב = cox.SelectedIndex;
                        break;
                    case "coxמספרי_פסוק_הגדרות_מילוי":
                        מחלקת_בסיס.קובץ_שמירה.שמירת_לשוניות.מספרי_פסוק_הגדרות_מילוי = cox.SelectedIndex;
                        break;
                    case "coxחילופים_הגדרות":
                        מחלקת_בסיס.קובץ_שמירה.שמירת_לשוניות.חילופים_הגדרות = cox.SelectedIndex;
                        break;
                }
                // Persists after every selection change.
                מחלקת_בסיס.שמור();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן ");
                LoggerBL.Log.Fatal(ex);
            }
        }

        #region מספרים
        /// <summary>
        /// Opens the number-loading dialog modally and merges its list only when אישור is true.
        /// Example: existing [3,7] plus loaded [7,1,3] becomes [3,7,7,1,3], then Distinct gives
        /// [3,7,1], and Sort gives [1,3,7].
        /// </summary>
        private void btnטען_מספרים_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                טעינת_מספרים טעינת_מספרים = new טעינת_מספרים();
                טעינת_מספרים.ShowDialog();

                if (טעינת_מספרים.אישור)
                {
                    LoggerBL.Log.Debug("הוספת {0} ערכים לרשימה", טעינת_מספרים.רשימת_מספרים.Count);
                    LoggerBL.Log.Debug("ערכים לפני: {0}", צבע_מספרים.ערכים.Count);
                    צבע_מספרים.ערכים.AddRange(טעינת_מספרים.רשימת_מספרים);
                    // ToList is needed because Distinct is lazy; without it, the Clear below would
                    // empty the source before the unique values were read.
                    var מספרים_ייחודיים = צבע_מספרים.ערכים.Distinct().ToList();
                    צבע_מספרים.ערכים.Clear();
                    צבע_מספרים.ערכים.AddRange(מספרים_ייחודיים);
                    LoggerBL.Log.Debug("ערכים אחרי: {0}", צבע_מספרים.ערכים.Count);
                    צבע_מספרים.ערכים.Sort();
                    lstצבע_ייחודי_מספרים.Items.Refresh();

                    שמור();
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן טעינת מספרים");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Adds the value of numמספר once, keeping the list sorted ascending. A duplicate is only
        /// logged and the user sees no message.
        /// </summary>
        private void btnהוסף_מספר_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                LoggerBL.Log.Debug("הוספת מספר ({0})", numמספר.NumValue);
                if (!צבע_מספרים.ערכים.Contains(numמספר.NumValue))
                {
                    צבע_מספרים.ערכים.Add(numמספר.NumValue);
                    צבע_מספרים.ערכים.Sort();
                    lstצבע_ייחודי_מספרים.Items.Refresh();

                    שמור();

                    LoggerBL.Log.Debug("המספר נוסף בהצלחה");
                }
                else
                {
                    LoggerBL.Log.Debug("המספר ({0}) קיים ברשימה", numמספר.NumValue);

                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן הוספת מספר");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Removes the number selected in the list box and saves. With nothing selected, it tells
        /// the user instead.
        /// </summary>
        private void btnהסר_מספר_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                LoggerBL.Log.Debug("הסרת מספר");
                if (lstצבע_ייחודי_מספרים.SelectedItem != null)
                {
                    // SelectedItem is an object and is unboxed to int to match the list's element
                    // type.
                    צבע_מספרים.ערכים.Remove((int)lstצבע_ייחודי_מספרים.SelectedItem);
                    lstצבע_ייחודי_מספרים.Items.Refresh();

                    שמור();

                    LoggerBL.Log.Debug("המספר הוסר בהצלחה");
                }
                else
                {
                    MessageBox.Show("לא נבחר מספר");
                    LoggerBL.Log.Debug("לא נבחר מספר");
                }

            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן הסרת מספר");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Clears every number only after the user confirms with OK; Cancel leaves the list and the
        /// saved file unchanged.
        /// </summary>
        private void btnהסר_הכל_מספרים_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MessageBoxResult messageBoxResult = MessageBox.Show("האם אתה בטוח שברצונך למחוק את כל המספרים?", "מחק הכל", MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                LoggerBL.Log.Debug("הסרת כל המספרים");
                if (messageBoxResult == MessageBoxResult.OK)
                {
                    צבע_מספרים.ערכים.Clear();
                    lstצבע_ייחודי_מספרים.Items.Refresh();

                    שמור();

                    LoggerBL.Log.Debug("הסרת כל המספרים בוצע בהצלחה");
                }
                else
                {
                    LoggerBL.Log.Debug("נבחר שלא להסיר את כל המספרים");

                }

            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן הסרת כל המספרים");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// The Delete key reuses the remove handler. KeyEventArgs derives from RoutedEventArgs, so
        /// it can be passed on, and the remove handler reads neither argument.
        /// </summary>
        private void lstצבע_ייחודי_מספרים_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Delete)
                {
                    LoggerBL.Log.Debug("נבחר להסיר מספר ע\"י מקש Delete");
                    btnהסר_מספר_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן מחיקת מספר ע\"י המקש Delete");
                LoggerBL.Log.Fatal(ex);
            }
        }
        /// <summary>
        /// Callback from the background colour picker. The new colour is stored in drawing form,
        /// and the list box brush is rebuilt from that stored value so the display matches what is
        /// saved.
        /// </summary>
        private void btnצבע_רקע_מספרים_SelectedColorChanged(System.Windows.Media.Color צבע)
        {
            try
            {
                // Logs the old and new colour before the stored value is replaced.
                LoggerBL.Log.Debug("שינוי רקע מספרים מצבע {0} לצבע {1}", צבע_מספרים.צבע_רקע.ToString(), צבע.ToString());
                צבע_מספרים.צבע_רקע = צבע.MediaColorToDrawingColor();
                lstצבע_ייחודי_מספרים.Background = צבע_מספרים.צבע_רקע.DrawingColorToMediaBrush();
                שמור();
                LoggerBL.Log.Debug("צבע רקע מספרים שונה בהצלחה");
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן החלפת רקע מספרים");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Same as the background callback, but updates the font colour and the list box
        /// Foreground.
        /// </summary>
        private void btnצבע_גופן_מספרים_SelectedColorChanged(System.Windows.Media.Color צבע)
        {
            try
            {
                LoggerBL.Log.Debug("שינוי גופן מספרים מצבע {0} לצבע {1}", צבע_מספרים.צבע_גופן.ToString(), צבע.ToString());
                צבע_מספרים.צבע_גופן = צבע.MediaColorToDrawingColor();
                lstצבע_ייחודי_מספרים.Foreground = צבע_מספרים.צבע_גופן.DrawingColorToMediaBrush();
                שמור();
                LoggerBL.Log.Debug("צבע גופן מספרים שונה בהצלחה");
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן החלפת גופן מספרים");
                LoggerBL.Log.Fatal(ex);
            }
        }
        #endregion

        #region מילים
        /// <summary>
        /// Word counterpart of the number loader: it merges the dialog's words, removes duplicates,
        /// sorts, refreshes and saves only when אישור is true.
        /// </summary>
        private void btnטען_מילים_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                טעינת_מילים טעינת_מילים = new טעינת_מילים();
                טעינת_מילים.ShowDialog();

                if (טעינת_מילים.אישור)
                {
                    LoggerBL.Log.Debug("הוספת {0} ערכים לרשימה", טעינת_מילים.רשימת_מילים.Count);
                    LoggerBL.Log.Debug("ערכים לפני: {0}", צבע_מילים.ערכים.Count);
                    צבע_מילים.ערכים.AddRange(טעינת_מילים.רשימת_מילים);
                    // Materialised before Clear for the same reason as in the number loader, since
                    // Distinct reads its source lazily.
                    var מילים_ייחודיות = צבע_מילים.ערכים.Distinct().ToList();
                    צבע_מילים.ערכים.Clear();
                    צבע_מילים.ערכים.AddRange(מילים_ייחודיות);
                    LoggerBL.Log.Debug("ערכים אחרי: {0}", צבע_מילים.ערכים.Count);
                    צבע_מילים.ערכים.Sort();
                    lstצבע_ייחודי_מילים.Items.Refresh();

                    שמור();
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן טעינת מילים");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Adds the text of txtמילה as a word if it is not already in the list, then re-sorts and
        /// saves.
        /// </summary>
        private void btnהוסף_מילה_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                LoggerBL.Log.Debug("הוספת מילה ({0})", txtמילה.Text);
                // Only null or empty text is rejected here; text made only of spaces passes this
                // check.
                if (string.IsNullOrEmpty(txtמילה.Text))
                {
                    MessageBox.Show("אנא רשום מילה");
                    LoggerBL.Log.Debug("אנא רשום מילה");
                    return;
                }
                if (!צבע_מילים.ערכים.Contains(txtמילה.Text))
                {
                    צבע_מילים.ערכים.Add(txtמילה.Text);
                    צבע_מילים.ערכים.Sort();
                    lstצבע_ייחודי_מילים.Items.Refresh();

                    שמור();

                    LoggerBL.Log.Debug("המילה נוספה בהצלחה");
                }
                else
                {
                    LoggerBL.Log.Debug("המילה ({0}) קיימת ברשימה", txtמילה.Text);

                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן הוספת מילה");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Removes the selected word, found through its ToString value, and saves; with nothing
        /// selected, it shows a message instead.
        /// </summary>
        private void btnהסר_מילה_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                LoggerBL.Log.Debug("הסרת מילה");
                if (lstצבע_ייחודי_מילים.SelectedItem != null)
                {
                    צבע_מילים.ערכים.Remove(lstצבע_ייחודי_מילים.SelectedItem.ToString());
                    lstצבע_ייחודי_מילים.Items.Refresh();

                    שמור();

                    LoggerBL.Log.Debug("המילה הוסרה בהצלחה");
                }
                else
                {
                    MessageBox.Show("לא נבחרה מילה");
                    LoggerBL.Log.Debug("לא נבחרה מילה");
                }

            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן הסרת מילה");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Clears every word after the user confirms with OK, then refreshes the list box and
        /// saves.
        /// </summary>
        private void btnהסר_הכל_מילים_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MessageBoxResult messageBoxResult = MessageBox.Show("האם אתה בטוח שברצונך למחוק את כל המילים?", "מחק הכל", MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                LoggerBL.Log.Debug("הסרת כל המילים");
                if (messageBoxResult == MessageBoxResult.OK)
                {
                    צבע_מילים.ערכים.Clear();
                    lstצבע_ייחודי_מילים.Items.Refresh();

                    שמור();
                    LoggerBL.Log.Debug("הסרת כל המילים בוצע בהצלחה");
                }
                else
                {
                    LoggerBL.Log.Debug("נבחר שלא להסיר את כל המילים");

                }

            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן הסרת כל המילים");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// The Delete key in the words list box calls the word remove handler, as in the numbers
        /// list.
        /// </summary>
        private void lstצבע_ייחודי_מילים_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Delete)
                {
                    LoggerBL.Log.Debug("נבחר להסיר מילה ע\"י מקש Delete");
                    btnהסר_מילה_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן מחיקת מילה ע\"י המקש Delete");
                LoggerBL.Log.Fatal(ex);
            }
        }


        /// <summary>
        /// Stores the new word background colour, applies it to the list box and saves.
        /// </summary>
        private void btnצבע_רקע_מילים_SelectedColorChanged(System.Windows.Media.Color צבע)
        {
            try
            {
                LoggerBL.Log.Debug("שינוי רקע מילים מצבע {0} לצבע {1}", צבע_מילים.צבע_רקע.ToString(), צבע.ToString());
                צבע_מילים.צבע_רקע = צבע.MediaColorToDrawingColor();
                lstצבע_ייחודי_מילים.Background = צבע_מילים.צבע_רקע.DrawingColorToMediaBrush();
                שמור();
                LoggerBL.Log.Debug("צבע רקע מילים שונה בהצלחה");
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן החלפת רקע מילים");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Stores the new word font colour, applies it to the list box and saves.
        /// </summary>
        private void btnצבע_גופן_מילים_SelectedColorChanged(System.Windows.Media.Color צבע)
        {
            try
            {
                LoggerBL.Log.Debug("שינוי גופן מילים מצבע {0} לצבע {1}", צבע_מילים.צבע_גופן.ToString(), צבע.ToString());
                צבע_מילים.צבע_גופן = צבע.MediaColorToDrawingColor();
                lstצבע_ייחודי_מילים.Foreground = צבע_מילים.צבע_גופן.DrawingColorToMediaBrush();
                שמור();
                LoggerBL.Log.Debug("צבע גופן מילים שונה בהצלחה");
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן החלפת גופן מילים");
                LoggerBL.Log.Fatal(ex);
            }
        }
        #endregion

        /// <summary>
        /// Final step of every list and colour handler. It puts both colour objects back on
        /// קובץ_שמירה before calling the owner's save, so the persisted file holds their current
        /// state.
        /// </summary>
        private void שמור()
        {
            try
            {
                מחלקת_בסיס.קובץ_שמירה.צבע_מספרים = צבע_מספרים;
                מחלקת_בסיס.קובץ_שמירה.צבע_מילים = צבע_מילים;

                מחלקת_בסיס.שמור();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן שמירת הגדרות");
                LoggerBL.Log.Fatal(ex);
            }
        }

        /// <summary>
        /// Stores the check box state as a plain bool; a null (indeterminate) IsChecked is saved as
        /// false. The guard skips the update while the control field or מחלקת_בסיס is not yet set.
        /// </summary>
        private void cbxגימטריה_Checked(object sender, RoutedEventArgs e)
        {
            if (cbxגימטריה != null && מחלקת_בסיס != null)
            {
                מחלקת_בסיס.קובץ_שמירה.חישובים.גימטריה = cbxגימטריה.IsChecked == true;
                מחלקת_בסיס.שמור();
            }
        }

        /// <summary>
        /// Same pattern as the first check box, saving the חילופים flag.
        /// </summary>
        private void cbxחילופים_Checked(object sender, RoutedEventArgs e)
        {
            if (cbxחילופים != null && מחלקת_בסיס != null)
            {
                מחלקת_בסיס.קובץ_שמירה.חישובים.חילופים = cbxחילופים.IsChecked == true;
                מחלקת_בסיס.שמור();
            }
        }

        /// <summary>
        /// Same pattern, saving the חיבורים flag.
        /// </summary>
        private void cbxחיבורים_Checked(object sender, RoutedEventArgs e)
        {
            if (cbxחיבורים != null && מחלקת_בסיס != null)
            {
                מחלקת_בסיס.קובץ_שמירה.חישובים.חיבורים = cbxחיבורים.IsChecked == true;
                מחלקת_בסיס.שמור();
            }
        }

        /// <summary>
        /// Saves the number-colouring flag from cbxצבע_מספר and persists the settings.
        /// </summary>
        private void cbxצבע_מספר_Checked(object sender, RoutedEventArgs e)
        {
            if (cbxחילופים != null && מחלקת_בסיס != null)
            {
                מחלקת_בסיס.קובץ_שמירה.חישובים.צבע_מספר = cbxצבע_מספר.IsChecked == true;
                מחלקת_בסיס.שמור();
            }
        }

        /// <summary>
        /// Saves the word-colouring flag with the same null guard and bool conversion as the other
        /// check boxes.
        /// </summary>
        private void cbxצבע_מילה_Checked(object sender, RoutedEventArgs e)
        {
            if (cbxצבע_מילה != null && מחלקת_בסיס != null)
            {
                מחלקת_בסיס.קובץ_שמירה.חישובים.צבע_מילה = cbxצבע_מילה.IsChecked == true;
                מחלקת_בסיס.שמור();
            }
        }
    }
}
