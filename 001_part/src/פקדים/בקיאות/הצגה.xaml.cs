/*
 * A WPF control for choosing which verses or mishnayot to show, and for keeping the display
 * options in the save file held by the base object. אתחול must run first: it stores the base
 * object, which every handler and מקור_קצר read, and then loads the saved choices into the
 * controls. The show button and the preset buttons assign a range to פסוקים or משניות, and those
 * setters raise הצבת_פסוקים or הצבת_משניות for listeners. Each option handler writes one field and
 * saves straight away.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using חישוב_תורני.טקסטים.משנה;
using חישוב_תורני.טקסטים.תנך;
using חישוב_תורני.מחלקות_בסיס;

namespace חישוב_תורני.פקדים.בקיאות;

/// <summary>
///     Interaction logic for הצגה.xaml
/// </summary>
public partial class הצגה : UserControl
{
    private פסוק_ראשון_ואחרון פסוקים_;
    private משנה_ראשונה_ואחרונה משניות_;

    public הצגה()
    {
        InitializeComponent();
    }

    public בסיס מחלקת_בסיס { get; set; }

    public פסוק_ראשון_ואחרון פסוקים
    {
        get => פסוקים_;
        set
        {
            פסוקים_ = value;
            // The event's sender is the new range itself, not this control, so a handler must cast
            // sender to get the verses.
            if (הצבת_פסוקים != null)
                הצבת_פסוקים(פסוקים_, new RoutedEventArgs());
        }
    }

    public משנה_ראשונה_ואחרונה משניות
    {
        get => משניות_;
        set
        {
            משניות_ = value;
            if (הצבת_משניות != null)
                הצבת_משניות(משניות_, new EventArgs());
        }
    }

    /// <summary>
    /// Read from the save file on each access, so the preset buttons below use the checkbox's
    /// latest state.
    /// </summary>
    public bool מקור_קצר => מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.מקור_פסוק_קצר;

    public event EventHandler הצבת_פסוקים;
    public event EventHandler הצבת_משניות;

    public void אתחול(בסיס מחלקת_בסיס_)
    {
        // Set before the controls below, because changing their selection can fire the handlers
        // that save through this object.
        מחלקת_בסיס = מחלקת_בסיס_;

        coxהצגה.SelectedIndex = מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.הצגה;
        coxהתחלה_סוף.SelectedIndex = מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.התחלה_סוף;
        cbxמקור_קצר.IsChecked = מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.מקור_פסוק_קצר;
        cbxפסוק_אחרון.IsChecked = מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.כולל_פסוק_אחרון;
        // The tab and coxהתחלה_סוף share one saved index, so both open at the same position.
        tabהתחלה_סוף.SelectedIndex = מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.התחלה_סוף;
    }

    private void btnהצג_Click(object sender, RoutedEventArgs e)
    {
        // Picks the source by the tab's header text; a header that matches neither case shows
        // nothing.
        switch ((tabהתחלה_סוף.SelectedItem as TabItem).Header.ToString())
        {
            case "תנ''ך":
                פסוקים = ctrlהצגת_פסוקים.טווח_פסוקים_להצגה();
                break;
            case "משנה":
                משניות = ctrlהצגת_משניות.טווח_פסוקים_להצגה();
                break;
        }
    }

    private void btnתורה_Click(object sender, RoutedEventArgs e)
    {
        פסוקים = פסוק.פסוקי_תורה(מקור_קצר);
    }

    private void btnנביאים_Click(object sender, RoutedEventArgs e)
    {
        פסוקים = פסוק.פסוקי_נביאים(מקור_קצר);
    }

    private void btnכתובים_Click(object sender, RoutedEventArgs e)
    {
        פסוקים = פסוק.פסוקי_כתובים(מקור_קצר);
    }

    private void btnתנך_Click(object sender, RoutedEventArgs e)
    {
        פסוקים = פסוק.פסוקי_תנך(מקור_קצר);
    }

    private void btnמשנה_Click(object sender, RoutedEventArgs e)
    {
        משניות = משנה.כל_המשניות(מקור_קצר);
    }

    private void cbxמקור_קצר_Checked(object sender, RoutedEventArgs e)
    {
        מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.מקור_פסוק_קצר = true;
        מחלקת_בסיס.שמור();
    }

    private void cbxמקור_קצר_Unchecked(object sender, RoutedEventArgs e)
    {
        מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.מקור_פסוק_קצר = false;
        מחלקת_בסיס.שמור();
    }

    private void cbxפסוק_אחרון_Checked(object sender, RoutedEventArgs e)
    {
        מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.כולל_פסוק_אחרון = true;
        מחלקת_בסיס.שמור();
    }

    private void cbxפסוק_אחרון_Unchecked(object sender, RoutedEventArgs e)
    {
        מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.כולל_פסוק_אחרון = false;
        מחלקת_בסיס.שמור();
    }

    private void coxהצגה_Selected(object sender, RoutedEventArgs e)
    {
        מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.הצגה = coxהצגה.SelectedIndex;
        מחלקת_בסיס.שמור();
    }

    private void coxהתחלה_סוף_Selected(object sender, RoutedEventArgs e)
    {
        // The same saved index also selects the tab the next time אתחול runs.
        מחלקת_בסיס.קובץ_שמירה.הצגת_טקסט.התחלה_סוף = coxהתחלה_סוף.SelectedIndex;
        מחלקת_בסיס.שמור();
    }
}
