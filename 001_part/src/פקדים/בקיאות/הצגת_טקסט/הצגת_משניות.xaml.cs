/*
 * Lets the user pick a range of mishnayot with eight combo boxes (seder, masechet, chapter and
 * mishnah, each with a start and an end) and returns the first and last mishnah of that range. The
 * constructor fills every pair with default lists and shows the first item in each box. The
 * selection handlers cascade downward. A start change refills the next level's start list. When
 * start and end share the parent level, it also narrows the end list to begin at the start, and
 * resets the end if it would fall before it. Every method catches its exceptions, logs them at
 * Fatal level and carries on.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using משנה = חישוב_תורני.טקסטים.משנה;
using ספרים = חישוב_תורני.טקסטים.ספרים;
using static חישוב_תורני.טקסטים.ספרים;
using static חישוב_תורני.חישוב.חישוב_גימטריה;
using static חישוב_תורני.תוספות_למחלקות.טקסט_לקבוע;

namespace חישוב_תורני.פקדים.בקיאות.הצגת_טקסט
{
    /// <summary>
    /// Interaction logic for הצגת_משניות.xaml
    /// </summary>
    public partial class הצגת_משניות : UserControl
    {
        public הצגת_משניות()
        {
            // Must run before the try block, because it creates the combo box fields that every
            // following line uses.
            InitializeComponent();
            try
            {
                //קביעות ברירת מחדל
                coxסדר_מ.ItemsSource = ספרים.רשימת_סדרים();
                // Each level gets the same list in its start and end box, and both show the first
                // item, so the initial range runs from one item to itself.
                coxסדר_מ.Text = coxסדר_מ.Items[0].ToString();
                coxסדר_עד.ItemsSource = ספרים.רשימת_סדרים();
                coxסדר_עד.Text = coxסדר_עד.Items[0].ToString();

                coxמסכת_מ.ItemsSource = ספרים.משניות_סדר_זרעים();
                coxמסכת_מ.Text = coxמסכת_מ.Items[0].ToString();
                coxמסכת_עד.ItemsSource = ספרים.משניות_סדר_זרעים();
                coxמסכת_עד.Text = coxמסכת_עד.Items[0].ToString();

                // Chapter lists pass through הוספת_פסוקים_לרשימה before binding, and the mishnah
                // lists below are built for chapter א' of ברכות.
                coxפרק_מ.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(משנה.פרקים_ומשניות_למסכת.פרקים_למסכת(ספרים.משניות.ברכות));
                coxפרק_מ.Text = coxפרק_מ.Items[0].ToString();
                coxפרק_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(משנה.פרקים_ומשניות_למסכת.פרקים_למסכת(ספרים.משניות.ברכות));
                coxפרק_עד.Text = coxפרק_עד.Items[0].ToString();

                coxמשנה_מ.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(משנה.פרקים_ומשניות_למסכת.משניות_לפרק(ספרים.משניות.ברכות, "א'"));
                coxמשנה_מ.Text = coxמשנה_מ.Items[0].ToString();
                coxמשנה_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(משנה.פרקים_ומשניות_למסכת.משניות_לפרק(ספרים.משניות.ברכות, "א'"));
                coxמשנה_עד.Text = coxמשנה_עד.Items[0].ToString();
            }
            catch(Exception ex)
            {
                // A failure here leaves the boxes only partly filled, but the control is still
                // constructed.
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן אתחול הצגת משניות");
                LoggerBL.Log.Fatal(ex);
            }
        }

        public טקסטים.משנה.משנה_ראשונה_ואחרונה טווח_פסוקים_להצגה()
        {
            try
            {
                // Both ends are built from the text the boxes show, not from SelectedItem; the
                // masechet name goes through טקסט_למשנה, and the last argument is false for both
                // ends.
                return new טקסטים.משנה.משנה_ראשונה_ואחרונה(משנה.משנה.יבא_משנה(טקסט_למשנה(coxמסכת_מ.Text), coxפרק_מ.Text, coxמשנה_מ.Text, false), משנה.משנה.יבא_משנה(טקסט_למשנה(coxמסכת_עד.Text), coxפרק_עד.Text, coxמשנה_עד.Text, false));
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן טווח פסוקים להצגה - משניות");
                LoggerBL.Log.Fatal(ex);
                // Instead of throwing, a failure returns an object holding default for both ends,
                // so callers must be ready for empty ends.
                return new טקסטים.משנה.משנה_ראשונה_ואחרונה(default(משנה.משנה), default(משנה.משנה));
            }
        }

        //הכנת רשימת פסוקים חוקית מ
        private void coxסדר_מ_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectedSeder = (e.OriginalSource as ComboBox).SelectedIndex;
                var selectedSederText = (e.OriginalSource as ComboBox).SelectedItem.ToString();
                // The end list keeps only the seders from the chosen start onward; choosing index
                // 2 drops the first two seders, so the end seder cannot come before the start.
                coxסדר_עד.ItemsSource = ספרים.רשימת_סדרים().Skip(selectedSeder);
                // The comparison uses the end's index in the full list; if the end text is not
                // found, IndexOf gives -1 and the end is reset to the first remaining item, which
                // is the start seder.
                if (selectedSeder > ספרים.רשימת_סדרים().IndexOf(coxסדר_עד.Text))
                    coxסדר_עד.Text = coxסדר_עד.Items[0].ToString();

                // Enum.Parse needs the shown text to match a סדרים member name exactly; any other
                // text throws and is only logged.
                var seder = (סדרים)Enum.Parse(typeof(סדרים), selectedSederText);
                coxמסכת_מ.ItemsSource = ספרים.משניות_לסדר(seder);
                coxמסכת_מ.Text = coxמסכת_מ.Items[0].ToString();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן coxסדר_מ_SelectedIndexChanged");
                LoggerBL.Log.Fatal(ex);
            }
        }

        //הכנת רשימת פסוקים חוקית עד
        private void coxסדר_עד_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectedIndex = (e.OriginalSource as ComboBox).SelectedIndex;
                // A -1 index appears when the item list is replaced and the selection is cleared,
                // as the start handler does; returning leaves the end masechet list unchanged.
                if (selectedIndex == -1)
                    return;
                // The name is read from Items by index rather than from Text, because Text can
                // still show the previous choice while the selection changes.
                var selectedSederText = coxסדר_עד.Items[selectedIndex].ToString();
                var seder = (סדרים)Enum.Parse(typeof(סדרים), selectedSederText);
                coxמסכת_עד.ItemsSource = ספרים.משניות_לסדר(seder);
                coxמסכת_עד.Text = coxמסכת_עד.Items[0].ToString();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן coxסדר_עד_SelectedIndexChanged");
                LoggerBL.Log.Fatal(ex);
            }
        }

        //הכנת הרשימות לטווח פסוקים חוקי מ
        private void coxמסכת_מ_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectedmesechtIndex = (e.OriginalSource as ComboBox).SelectedIndex;
                if (selectedmesechtIndex == -1)
                    return;
                var selectedMesechet = coxמסכת_מ.Items[selectedmesechtIndex].ToString();
                // Narrowing is needed only when both ends are in the same seder; with different
                // seders every end masechet already follows the start.
                if (coxסדר_מ.Text == coxסדר_עד.Text)
                {
                    var seder = (סדרים)Enum.Parse(typeof(סדרים), coxסדר_מ.Text);
                    var comparison = ספרים.השוואת_משניות(seder, selectedMesechet, coxמסכת_עד.Text);
                    // Any nonzero comparison narrows the end list to start at the chosen masechet,
                    // while a result of 1 also moves the end onto it; with 0 the end list is left
                    // as it is.
                    if(comparison != 0)
                        coxמסכת_עד.ItemsSource = ספרים.משניות_לסדר(seder).Skip(ספרים.משניות_לסדר(seder).IndexOf(selectedMesechet));
                    if(comparison == 1)
                        coxמסכת_עד.Text = coxמסכת_עד.Items[0].ToString();
                }

                // The start chapter list always follows the newly chosen masechet, whatever
                // happened to the end lists.
                coxפרק_מ.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(משנה.פרקים_ומשניות_למסכת.פרקים_למסכת(טקסט_למשנה(selectedMesechet)));
                coxפרק_מ.Text = coxפרק_מ.Items[0].ToString();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן coxמסכת_מ_SelectedIndexChanged");
                LoggerBL.Log.Fatal(ex);
            }
        }

        //הכנת הרשימות לטווח פסוקים חוקי עד
        private void coxמסכת_עד_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectedIndex = (e.OriginalSource as ComboBox).SelectedIndex;
                if (selectedIndex == -1)
                    return;
                var selectedMesecet = coxמסכת_עד.Items[selectedIndex].ToString();
                
                // Changing the end masechet touches only the end chapters and never the start
                // boxes.
                coxפרק_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(משנה.פרקים_ומשניות_למסכת.פרקים_למסכת(טקסט_למשנה(selectedMesecet)));
                coxפרק_עד.Text = coxפרק_עד.Items[0].ToString();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן coxמסכת_עד_SelectedIndexChanged");
                LoggerBL.Log.Fatal(ex);
            }
        }

        //הכנת הרשימות לטווח פסוקים חוקי מ
        private void coxפרק_מ_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // SelectedItem can be null just after the masechet list is replaced, so the shown
                // text is used instead.
                var mesechetSelected = טקסט_למשנה((coxמסכת_מ.SelectedItem ?? coxמסכת_מ.Text).ToString());
                var selectedIndex = (e.OriginalSource as ComboBox).SelectedIndex;
                if (selectedIndex == -1)
                    return;
                var selectedPerek = coxפרק_מ.Items[selectedIndex].ToString();
                var perekimSelected = משנה.פרקים_ומשניות_למסכת.פרקים_למסכת(mesechetSelected);

                // רגיל turns the numeral text into a number, so chapters are compared numerically
                // and not by their letters.
                var מספר_פרק_מ = רגיל(selectedPerek, false, false);
                var מספר_פרק_עד = רגיל(coxפרק_עד.Text, false, false);

                coxמשנה_מ.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(perekimSelected);
                coxמשנה_מ.Text = coxמשנה_מ.Items[0].ToString();
                if (coxמסכת_מ.Text == coxמסכת_עד.Text)
                {
                    var mesechetAhron = טקסט_למשנה(coxמסכת_מ.Text);
                    // This overload is given the whole chapter list and yields the upper bound
                    // used for the end list.
                    var מספר_פרק_אחרון = רגיל(משנה.פרקים_ומשניות_למסכת.פרקים_למסכת(mesechetAhron), false, false);
                    // For example, with start 5, end 3 and a bound of 9, the end list becomes 5 to
                    // 9 and the end moves to 5; with start 2 and end 4, the list becomes 2 to 9
                    // and the end stays 4.
                    if (מספר_פרק_מ > מספר_פרק_עד)
                    {
                        // Raising the bound to the start number keeps the range from start to
                        // bound from running backward.
                        if (מספר_פרק_מ > מספר_פרק_אחרון)
                            מספר_פרק_אחרון = מספר_פרק_מ;
                        coxפרק_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(מספר_פרק_מ, מספר_פרק_אחרון);
                        coxפרק_עד.Text = coxפרק_עד.Items[0].ToString();
                    }
                    else
                        coxפרק_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(מספר_פרק_מ, מספר_פרק_אחרון);
                }
                // This replaces the paragraph list set above with the paragraphs of the chosen
                // chapter, since the box text still holds the previous chapter while the
                // selection changes.
                coxמשנה_מ.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(משנה.פרקים_ומשניות_למסכת.משניות_לפרק(mesechetSelected, selectedPerek));
                coxמשנה_מ.Text = coxמשנה_מ.Items[0].ToString();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן coxפרק_מ_SelectedIndexChanged");
                LoggerBL.Log.Fatal(ex);
            }
        }

        //הכנת הרשימות לטווח פסוקים חוקי עד
        private void coxפרק_עד_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // The end mishnah list is rebuilt from the end masechet and chapter, each read
                // from SelectedItem or, when that is null, from the shown text.
                var mesechetSelected = טקסט_למשנה((coxמסכת_עד.SelectedItem ?? coxמסכת_עד.Text).ToString());
                coxמשנה_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(משנה.פרקים_ומשניות_למסכת.משניות_לפרק(mesechetSelected, (coxפרק_עד.SelectedItem ?? coxפרק_עד.Text).ToString()));
                coxמשנה_עד.Text = coxמשנה_עד.Items[0].ToString();
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן coxפרק_עד_SelectedIndexChanged");
                LoggerBL.Log.Fatal(ex);
            }
        }

        //הכנת הרשימות לטווח פסוקים חוקי מ
        private void coxמשנה_מ_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only a start and end in the same masechet and chapter limit each other;
                // otherwise the end list is restored below.
                if (coxמסכת_מ.Text == coxמסכת_עד.Text && coxפרק_מ.Text == coxפרק_עד.Text)
                {
                    var mesechetSelected = טקסט_למשנה(coxמסכת_מ.Text);
                    var משנה_נבחרת = (e.OriginalSource as ComboBox).SelectedItem.ToString();

                    var מספר_משנה_מ = רגיל(משנה_נבחרת, false, false);
                    var מספר_משנה_עד = רגיל(coxמשנה_עד.Text, false, false);
                    // The bound comes from the start chapter's whole mishnah list, in the same way
                    // as the chapter bound above.
                    var מספר_משנה_אחרונה = רגיל(משנה.פרקים_ומשניות_למסכת.משניות_לפרק(mesechetSelected, coxפרק_מ.Text), false, false);
                    // For example, with start 7, end 4 and a bound of 12, the end list becomes 7
                    // to 12 and the end moves to 7; with start 3 and end 6, the list is 3 to 12
                    // and the end stays 6.
                    if (מספר_משנה_מ > מספר_משנה_עד)
                    {
                        if (מספר_משנה_מ > מספר_משנה_אחרונה)
                            מספר_משנה_אחרונה = מספר_משנה_מ;
                        coxמשנה_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(מספר_משנה_מ, מספר_משנה_אחרונה);
                        coxמשנה_עד.Text = coxמשנה_עד.Items[0].ToString();
                    }
                    else
                    {
                        coxמשנה_עד.ItemsSource = ספרים.הוספת_פסוקים_לרשימה(מספר_משנה_מ, מספר_משנה_אחרונה);
                    }
                }
                else
                {
                    // A start in another chapter does not bound the end, so the end paragraph is
                    // kept.
                    var משנה_עד = coxמשנה_עד.Text;
                    // Calling the end chapter handler, which reads only the end boxes, rebuilds
                    // the full mishnah list of the end chapter and undoes any earlier same-chapter
                    // narrowing. Because that handler resets the end to the first item, the saved
                    // text is put back afterward.
                    coxפרק_עד_SelectedIndexChanged(sender, e);
                    coxמשנה_עד.Text = משנה_עד;
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן coxמשנה_מ_SelectedIndexChanged");
                LoggerBL.Log.Fatal(ex);
            }
        }
    }
}
