using System.Windows;
using חישוב_תורני.טקסטים;
using חישוב_תורני.חישוב.קבועים;
namespace חישוב_תורני.טקסטים.חומש_בינו
{
    public partial class פסוקי_בינו
    {
    }
}
