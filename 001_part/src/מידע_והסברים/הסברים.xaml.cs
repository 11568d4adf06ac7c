/*
 * Shows two reference lists in one window: picking a gematria type redraws the table control and
 * shows that type's explanation, and picking an article shows the article's text. The constructor
 * fills both lists. אתחול must then be called with the base object, the starting gematria type and
 * the starting article, and it selects both in the lists through their text form.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using חישוב_תורני.מחלקות_בסיס;
using חישוב_תורני.תוספות_למחלקות;
using חישוב_תורני.חישוב.קבועים;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;

namespace חישוב_תורני.מידע_והסברים
{
    public partial class הסברים : Window
    {

        public בסיס מחלקת_בסיס { get; set; }
        public bool בחירת_מאמרים { get; set; }
        public סוגי_מאמרים מאמר_נבחר { get; set; }

        public הסברים()
        {
            InitializeComponent();

            lst.ItemsSource = רשימות.רשימת_גימטריות();

            lstמאמרים.ItemsSource = רשימות.מאמרים();
        }

        /// <summary>
        /// Hands the base object to the fill-settings control before hooking that control's change
        /// event. The hooked handler redraws with the table's own current type, not the סוג passed
        /// here.
        /// </summary>
        public void אתחול(בסיס מחלקת_בסיס_, סוגי_גימטריה סוג, סוגי_מאמרים מאמר_נבחר, bool בחירת_מאמרים)
        {
            מחלקת_בסיס = מחלקת_בסיס_;
            ctrlהגדרות_מילוי.אתחול(מחלקת_בסיס);
            // New fill rules change the fill values the table shows.
            ctrlהגדרות_מילוי.שינוי_הגדרת_מילוי += (s, e) => ctrlטבלה.הצבה(ctrlטבלה.סוג_נבחר);

            //גימטריות 
            הסברי_גימטריות מאגר_הסברים = new הסברי_גימטריות();

            ctrlטבלה.הצבה(סוג);
            txtהסבר.Text = מאגר_הסברים.הסבר(סוג);
            lst.SelectedItem = טקסט_לקבוע.סוג_גימטריה_לטקסט(סוג);

            //מאמרים 
            מאמרים מאגר_מאמרים = new מאמרים();
            this.מאמר_נבחר = מאמר_נבחר;
            txtמאמר.Text = מאגר_מאמרים.מאמר(מאמר_נבחר);
            tItemמאמרים.IsSelected = בחירת_מאמרים;
            // The enum name is turned into list text with true. lstמאמרים_SelectionChanged turns
            // it back with false before Enum.Parse, so the two calls must stay inverse.
            lstמאמרים.SelectedItem = טקסט_לקבוע.רווחים_וקו_תחתון(מאמר_נבחר.ToString(), true);
        }

        private void lst_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                הסברי_גימטריות מאגר_הסברים = new הסברי_גימטריות();

                // SelectedItems[0] throws on an empty selection. The catch below only logs it, so
                // the previous table and text stay on screen.
                סוגי_גימטריה סוג = טקסט_לקבוע.טקסט_לסוג_גימטריה((e.OriginalSource as ListBox).SelectedItems[0].ToString());

                ctrlטבלה.הצבה(סוג);
                txtהסבר.Text = מאגר_הסברים.הסבר(סוג);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן שינוי הסבר גימטריה");
                LoggerBL.Log.Fatal(ex);
            }
        }

        private void lstמאמרים_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                מאמרים מאגר_מאמרים = new מאמרים();
                מאמר_נבחר = (סוגי_מאמרים)Enum.Parse(typeof(סוגי_מאמרים), טקסט_לקבוע.רווחים_וקו_תחתון((e.OriginalSource as ListBox).SelectedItems[0].ToString(), false));
                txtמאמר.Text = מאגר_מאמרים.מאמר(מאמר_נבחר);
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן שינוי הסבר");
                LoggerBL.Log.Fatal(ex);
            }
        }
    }
}
