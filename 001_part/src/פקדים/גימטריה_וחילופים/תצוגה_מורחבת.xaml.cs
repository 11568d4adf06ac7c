using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using חישוב_תורני.מחלקות_בסיס;
using חישוב_תורני.חישוב;
using חישוב_תורני.תוספות_למחלקות;
using קבועים = חישוב_תורני.חישוב.קבועים;

namespace חישוב_תורני.פקדים.גימטריה_וחילופים
{
    /// <summary>
    /// Interaction logic for תצוגה_מורחבת.xaml: every gematria value of the text, by name.
    /// </summary>
    public partial class תצוגה_מורחבת : UserControl
    {
        public בסיס מחלקת_בסיס { get; set; }

        /// <summary>
        /// The value label of each type, in the order of the type lists.
        /// </summary>
        private readonly Dictionary<קבועים.סוגי_גימטריה, TextBlock> ערכים = new Dictionary<קבועים.סוגי_גימטריה, TextBlock>();
        private readonly Dictionary<קבועים.סוגי_גימטריה_לא_רשמי, TextBlock> ערכים_לא_רשמי = new Dictionary<קבועים.סוגי_גימטריה_לא_רשמי, TextBlock>();

        public תצוגה_מורחבת()
        {
            InitializeComponent();
            foreach (קבועים.סוגי_גימטריה סוג in רשימות.רשימת_סוגי_גימטריות())
                ערכים.Add(סוג, הוספת_שורה(טקסט_לקבוע.סוג_גימטריה_לטקסט(סוג)));
            foreach (קבועים.סוגי_גימטריה_לא_רשמי סוג in רשימות.רשימת_סוגי_גימטריות_לא_רשמי())
                ערכים_לא_רשמי.Add(סוג, הוספת_שורה(טקסט_לקבוע.רווחים_וקו_תחתון(סוג.ToString(), true)));
        }

        /// <summary>
        /// Must be called before חישוב_והצבה; until then מחלקת_בסיס is null, and every calculation
        /// fails and is only logged.
        /// </summary>
        public void אתחול(בסיס מחלקת_בסיס_)
        {
            מחלקת_בסיס = מחלקת_בסיס_;
        }

        public void חישוב_והצבה(string טקסט)
        {
            try
            {
                // Returning here leaves all values untouched, so the values from the previous text
                // stay on screen.
                if (מחלקת_בסיס.קובץ_שמירה.חישובים.גימטריה == false)
                    return;

                foreach (KeyValuePair<קבועים.סוגי_גימטריה, int> ערך in חישוב_גימטריה.חשב_הכל(טקסט))
                    ערכים[ערך.Key].Text = ערך.Value.ToString();
                foreach (KeyValuePair<קבועים.סוגי_גימטריה_לא_רשמי, int> ערך in חישוב_גימטריה.חשב_לא_רשמי(טקסט))
                    ערכים_לא_רשמי[ערך.Key].Text = ערך.Value.ToString();

                if (מחלקת_בסיס.קובץ_שמירה.חישובים.צבע_מספר == false)
                    return;

                מחלקות_בסיס.מחלקות_שמירה.צבע_יחודי<int> מספרים = מחלקת_בסיס.קובץ_שמירה.צבע_מספרים;
                // With no marked numbers, no label is checked at all.
                if (מספרים.ערכים.Count > 0)
                {
                    foreach (TextBlock תווית in ערכים.Values.Concat(ערכים_לא_רשמי.Values))
                        תווית.בדיקת_סימון(מספרים);
                }
            }
            catch (Exception error)
            {
                // Every failure here is logged and swallowed, so this method never throws to its
                // caller, which makes its other calculations after this one.
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן חישוב והצבת גימטריה");
                LoggerBL.Log.Fatal(error);
            }
        }

        /// <summary>
        /// The source of the text, shown above the values.
        /// </summary>
        public void הצבת_סוג_חישוב(string סוג)
        {
            lblסוג_חישוב.Text = סוג;
        }

        /// <summary>
        /// Adds a row of the name and an empty value label, and returns the value label.
        /// </summary>
        private TextBlock הוספת_שורה(string שם)
        {
            int שורה = grdגימטריות.RowDefinitions.Count;
            grdגימטריות.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            TextBlock תווית_שם = new TextBlock { Text = שם, Margin = new Thickness(2) };
            TextBlock תווית_ערך = new TextBlock { Margin = new Thickness(2) };
            Grid.SetRow(תווית_שם, שורה);
            Grid.SetRow(תווית_ערך, שורה);
            Grid.SetColumn(תווית_ערך, 1);
            grdגימטריות.Children.Add(תווית_שם);
            grdגימטריות.Children.Add(תווית_ערך);
            return תווית_ערך;
        }
    }
}
