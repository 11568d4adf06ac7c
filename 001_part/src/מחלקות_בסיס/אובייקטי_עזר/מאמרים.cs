namespace חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר
{
    public partial class מאמרים
    {
    }
}
