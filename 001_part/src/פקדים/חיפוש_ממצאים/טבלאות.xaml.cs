/*
 * Holds three result tables for boxes, skips and gematria, each with its own background colour,
 * and sends each batch of findings to the table that matches its result type. Clicks in any table
 * are raised again as one event of this control, so callers subscribe in one place.
 */
namespace חישוב_תורני.פקדים.חיפוש_ממצאים
{
    using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;

    public partial class טבלאות : UserControl
    {

        public טבלאות()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Must run before findings arrive. It sets each table's colour and subscribes all three
        /// tables to the same handler, so a click looks the same whatever table it came from.
        /// </summary>
        public void אתחול()
        {
            this.טבלה_תיבות.אתחול(System.Windows.Media.Brushes.BurlyWood);
            this.טבלה_דילוגים.אתחול(System.Windows.Media.Brushes.LightSteelBlue);
            this.טבלה_גימטריה.אתחול(System.Windows.Media.Brushes.Pink);

            this.טבלה_תיבות.לחיצה_על_טבלה += new System.EventHandler(this.lst_Click);
            this.טבלה_דילוגים.לחיצה_על_טבלה += new System.EventHandler(this.lst_Click);
            this.טבלה_גימטריה.לחיצה_על_טבלה += new System.EventHandler(this.lst_Click);
        }

        /// <summary>
        /// Routes the list to one table by result type; a type with no case here is ignored without
        /// logging. An exception from a table is logged as fatal and not rethrown, so a failure
        /// while showing results never reaches the caller.
        /// </summary>
        public void סיום_חישוב(List<ממצא> ממצאים, סוג_תוצאה_חיפוש_ממצאים סוג_תוצאה)
        {
            try
            {
                switch (סוג_תוצאה)
                {
                    case סוג_תוצאה_חיפוש_ממצאים.תיבות:
                        LoggerBL.Log.Debug("הצבת ממצאי תיבות...");
                        this.טבלה_תיבות.סיום_חישוב(ממצאים);
                        LoggerBL.Log.Debug("הצבת ממצאי תיבות הסתיימה בהצלחה");
                        break;
                    case סוג_תוצאה_חיפוש_ממצאים.דילוג:
                        LoggerBL.Log.Debug("הצבת ממצאי דילוגים...");
                        this.טבלה_דילוגים.סיום_חישוב(ממצאים);
                        LoggerBL.Log.Debug("הצבת ממצאי דילוגים הסתיימה בהצלחה");
                        break;
                    case סוג_תוצאה_חיפוש_ממצאים.גימטריה:
                        LoggerBL.Log.Debug("הצבת ממצאי גימטריה...");
                        this.טבלה_גימטריה.סיום_חישוב(ממצאים);
                        LoggerBL.Log.Debug("הצבת ממצאי גימטריה הסתיימה בהצלחה");
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggerBL.Log.Fatal("שגיאה התרחשה בזמן הצבת ממצאים בטבלת {0}", סוג_תוצאה.ToString());
                LoggerBL.Log.Fatal(ex);
            }
        }

        public event EventHandler לחיצה_על_טבלה;
        /// <summary>
        /// The sender passed on is what the table raised with, which is its selected finding, not
        /// the table. The original event arguments are replaced with an empty EventArgs.
        /// </summary>
        void lst_Click(object sender, EventArgs e)
        {
            if (this.לחיצה_על_טבלה != null)
                this.לחיצה_על_טבלה(sender, new EventArgs());
        }
    }
}
