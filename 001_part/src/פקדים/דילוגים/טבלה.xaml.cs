/*
 * Draws the letters around one skip result, skip letters per row, so the found word's letters line
 * up in one column, and colors those cells. SetTable sizes the grid with הגדרות_טבלה, writes
 * headers in row 0 and column 0, and names each letter cell by its index in the letter list so
 * FindeWord can find and color them; hovering a letter shows its tag in txtText.
 */
namespace חישוב_תורני.פקדים.דילוגים
{
    using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using תוספות_למחלקות;
    /// <summary>
    /// Interaction logic for טבלה.xaml
    /// </summary>
    public partial class טבלה : UserControl
    {
        const int תוספת_שורות = 10;
        const int תוספת_עמודות = 10;
        /// <summary>
        /// The two letter colors swap at each word start, so neighbouring words alternate, and the
        /// current order is kept between calls.
        /// </summary>
        SolidColorBrush צבע_כתב1 = Brushes.Black;
        SolidColorBrush צבע_כתב2 = Brushes.Blue;
        public טבלה()
        {
            InitializeComponent();
        }
        public void SetTable(List<מידע_אות_דילוג> אותיות, תוצאת_דילוג תוצאות)
        {
            הגדרות_טבלה הגדרות_טבלה = new הגדרות_טבלה(תוצאות, אותיות.Count);
            BuildTable(הגדרות_טבלה.עמודות, הגדרות_טבלה.שורות);

            // The top-left header cell shows the skip; each rectangle is added before its text so
            // the text is drawn on top.
            SetRectangle(Brushes.Black, null, 0, 0, false, null);
            SetTextBlock(Brushes.White, תוצאות.דילוג.ToString(), null, 0, 0, true, false, null);

            int מיקום_אות = הגדרות_טבלה.התחלה;
            for (int שורה = 1; שורה < הגדרות_טבלה.שורות; שורה++)
            {
                for (int עמודה = 1; עמודה < הגדרות_טבלה.עמודות; עמודה++)
                {
                    // Together with the increment per cell and the decrement per row, this gives
                    // consecutive indexes: with התחלה 83 and skip 5, row 1 holds 83–87, row 2
                    // 88–92, row 3 93–97.
                    int אינדקס = שורה + מיקום_אות - 1;
                    // Past the last letter the inner loop stops, and every later row restarts at
                    // that same index, so the rest of the grid stays empty.
                    if (אותיות.Count <= אינדקס)
                        break;
                    // Column 0 labels the first row and every row in which a word starts, with the
                    // source of that letter.
                    if (אותיות[אינדקס].ראש_מילה || שורה == 1)
                    {
                        if (שורה == 1)
                        {
                            SetRectangle(Brushes.Black, null, עמודה, 0, false, null);
                            SetTextBlock(Brushes.White, עמודה.ToString(), null, עמודה, 0, true, false, null);
                        }
                        SetRectangle(Brushes.Black, null, 0, שורה, false, null);
                        SetTextBlock(Brushes.White, אותיות[אינדקס].מקור_מקוצר(), null, 0, שורה, true, false, null);
                        if (אותיות[אינדקס].ראש_מילה)
                            SwitchColors();
                    }
                    string txt = אותיות[אינדקס].אות.ToString();
                    string tag = אותיות[אינדקס].מידע_על_האות();
                    // Names carry the letter's absolute index, for FindeWord; the tag is the text
                    // shown on hover.
                    SetRectangle(Brushes.White, tag, עמודה, שורה, true, "rect" + אינדקס);
                    SetTextBlock(צבע_כתב1, txt, tag, עמודה, שורה, true, true, "txt" + אינדקס);
                    מיקום_אות++;
                }
                מיקום_אות--;
            }

            FindeWord(תוצאות);
        }
        private void SwitchColors()
        {
            var tmp = צבע_כתב1;
            צבע_כתב1 = צבע_כתב2;
            צבע_כתב2 = tmp;
        }
        private void BuildTable(int cols, int rows)
        {
            mainGrid.Children.Clear();
            mainGrid.ColumnDefinitions.Clear();
            mainGrid.RowDefinitions.Clear();
            // Cell size is ten per digit of the column count, at least 20 (6 columns give 20, 120
            // give 30); rows reuse it, so cells are square.
            int רוחב = cols.ToString().Length * תוספת_עמודות;
            רוחב = רוחב == תוספת_עמודות ? 2 * תוספת_עמודות : רוחב;
            for (int i = 0; i < cols; i++)
            {
                ColumnDefinition col = new ColumnDefinition();
                col.Width = new System.Windows.GridLength(i == 0 ? 50 : רוחב);
                mainGrid.ColumnDefinitions.Add(col);
            }
            for (int i = 0; i < rows; i++)
            {
                RowDefinition row = new RowDefinition();
                row.Height = new System.Windows.GridLength(רוחב);
                mainGrid.RowDefinitions.Add(row);
            }
        }
        private void SetRectangle(Brush fill, object tag, int col, int row, bool mouseMoveEvent, string name)
        {
            Rectangle rect = new Rectangle();
            rect.Fill = fill;
            if (tag != null) rect.Tag = tag;
            if (mouseMoveEvent) rect.MouseMove += cell_MouseMove;
            if (!string.IsNullOrEmpty(name)) rect.Name = name;
            AddItemToTable(rect, col, row);
        }
        private void SetTextBlock(Brush foreground, string text, object tag, int col, int row, bool alignment, bool mouseMoveEvent, string name)
        {
            Viewbox box = new Viewbox();
            TextBlock label = new TextBlock();
            label.Foreground = foreground;
            label.Text = text;
            if (tag != null) label.Tag = tag;
            if (alignment)
            {
                label.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                label.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            }
            if (mouseMoveEvent) label.MouseMove += cell_MouseMove;
            if (!string.IsNullOrEmpty(name)) label.Name = name;
            box.Child = label;
            AddItemToTable(box, col, row);
        }
        void cell_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (sender is System.Windows.FrameworkElement)
                txtText.Text = (sender as System.Windows.FrameworkElement).Tag.ToString();
        }
        private void AddItemToTable(System.Windows.UIElement item, int col, int row)
        {
            mainGrid.Children.Add(item);
            Grid.SetColumn(item, col);
            Grid.SetRow(item, row);
        }
        public void FindeWord(תוצאת_דילוג res)
        {
            // Colors the cells at התחלה plus 0 to length−1 skips: start 100, skip 5 and three
            // letters give rect100, rect105, rect110; a cell that was not drawn is not found and
            // is skipped.
            int אינדקס = res.דילוג + res.התחלה;
            var rec = כללי.FindChild<Rectangle>(mainGrid, "rect" + res.התחלה);
            if (rec != null)
                rec.Fill = Brushes.Tomato;
            for (int i = 1; i < res.מילה.Length; i++)
            {
                rec = כללי.FindChild<Rectangle>(mainGrid, "rect" + אינדקס);
                if (rec != null)
                    rec.Fill = Brushes.Tomato;
                אינדקס += res.דילוג;
            }
        }

        public class הגדרות_טבלה
        {
            public int עמודות { get; set; }
            public int שורות { get; set; }
            public int התחלה { get; set; }
            public int תוספת_אותיות { get; set; }
            public int סוף { get; set; }
            public הגדרות_טבלה(תוצאת_דילוג תוצאה,int מספר_אותיות)
            {
                // One extra column and row hold the headers, and ten rows pad beyond the word's
                // length.
                עמודות = תוצאה.דילוג + 1;
                שורות = תוצאה.מילה.Length + תוספת_שורות + 1;
                // The first shown letter is this many letters before the result, clamped to 0:
                // skip 5, length 3, start 100 give 15 + 2 = 17, so the grid begins at letter 83
                // and the result sits in row 4, column 3.
                תוספת_אותיות = (תוצאה.דילוג * תוצאה.מילה.Length) + (תוצאה.דילוג / 2);
                התחלה = תוצאה.התחלה - תוספת_אותיות;
                התחלה = התחלה < 0 ? 0 : התחלה;
                סוף = תוצאה.התחלה + (תוצאה.דילוג * תוצאה.מילה.Length) + תוספת_אותיות;
                סוף = סוף > מספר_אותיות ? מספר_אותיות : סוף;
            }
        }
    }

}
