/*
 * Lists the words whose gematria, under the type chosen in the combo box, equals a number, and
 * lets the user add words to that list. The text overloads of בדוק remember the last text, which a
 * later type change recomputes and the add button saves.
 */
namespace חישוב_תורני.פקדים.גימטריה_וחילופים
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Controls;
    using System.Windows;
    using חישוב_תורני.מחלקות_בסיס;
    using חישוב_תורני.חישוב;
    /// <summary>
    /// Interaction logic for גימטריה_דומה.xaml
    /// </summary>
    public partial class גימטריה_דומה : UserControl
    {
        List<string> מילים;
        string _טקסט;
        public בסיס מחלקת_בסיס { get; set; }
        public  גימטריה_דומה()
        {
            InitializeComponent();
            // Lets the search field take any positive int value.
            numמספר.Maximum = int.MaxValue;
            מילים = חישוב_תורני.טקסטים.גימטריה_דומה.רשימה;
            coxסוגי_גימטריה.ItemsSource = תוספות_למחלקות.רשימות.רשימת_גימטריות();
            coxסוגי_גימטריה.SelectedIndex = 0;
        }
        public void אתחול(בסיס _מחלקת_בסיס)
        {
            מחלקת_בסיס = _מחלקת_בסיס;
            if (מחלקת_בסיס.קובץ_שמירה.מילים_גימטריה_דומה == null)
                מחלקת_בסיס.קובץ_שמירה.מילים_גימטריה_דומה = new List<string>();
            // Each call appends the saved words again, so they join every later match.
            מילים.AddRange(מחלקת_בסיס.קובץ_שמירה.מילים_גימטריה_דומה);
        }
        public void בדוק(string טקסט)
        {
            _טקסט = טקסט;
            var סוג = תוספות_למחלקות.טקסט_לקבוע.טקסט_לסוג_גימטריה(coxסוגי_גימטריה.Text);
            var מספר = חישוב_גימטריה.חישוב_בודדים(סוג, טקסט);
            בדוק(מספר, סוג);
        }
        public void בדוק(string טקסט, חישוב.קבועים.סוגי_גימטריה סוג)
        {
            _טקסט = טקסט;                
            int מספר = חישוב_גימטריה.חישוב_בודדים(סוג, טקסט);
            בדוק(מספר, סוג);
        }
        public void בדוק(int מספר)
        {
            var סוג = תוספות_למחלקות.טקסט_לקבוע.טקסט_לסוג_גימטריה(coxסוגי_גימטריה.Text);
            בדוק(מספר, סוג);
        }
        public void בדוק(int מספר, חישוב.קבועים.סוגי_גימטריה סוג)
        {
            // Zero or negative clears the list; the Where query is lazy, so each word's gematria
            // is recomputed whenever the list box enumerates it.
            if (מספר > 0)
                lstרשימה.ItemsSource = מילים.Where(מילה => חישוב_גימטריה.חישוב_בודדים(סוג, מילה) == מספר);
            else
                lstרשימה.ItemsSource = null;
        }

        private void coxסוגי_גימטריה_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Setting SelectedIndex in the constructor can raise this before any text exists;
            // AddedItems is read because the combo's Text can still hold the previous choice
            // during this event.
            if(_טקסט != null)
            {
                var סוג = תוספות_למחלקות.טקסט_לקבוע.טקסט_לסוג_גימטריה(e.AddedItems[0].ToString());
                בדוק(_טקסט, סוג);
            }
        }

        private void btnחפש_Click(object sender, RoutedEventArgs e)
        {
            if(numמספר.NumValue > 0)
            {
                var סוג = תוספות_למחלקות.טקסט_לקבוע.טקסט_לסוג_גימטריה(coxסוגי_גימטריה.Text);
                lstרשימה.ItemsSource = מילים.Where(מילה => חישוב_גימטריה.חישוב_בודדים(סוג, מילה) == numמספר.NumValue);
            }
            else
                lstרשימה.ItemsSource = null;
        }

        private void btnהוסף_Click(object sender, RoutedEventArgs e)
        {
            // Adds only the last checked text, and only when no listed word equals it; מחלקת_בסיס
            // must be set by אתחול first.
            if(_טקסט != null && מילים.FirstOrDefault(מילה => מילה == _טקסט) == null)
            {
                מילים.Add(_טקסט);
                מחלקת_בסיס.קובץ_שמירה.מילים_גימטריה_דומה.Add(_טקסט);
                מחלקת_בסיס.שמור();
            }
        }
    }
}
