
/*
 * Gives the partial class a public parameterless constructor that does nothing.
 */
namespace חישוב_תורני.טקסטים
{
	public partial class גימטריה_דומה
	{
		public גימטריה_דומה()
		{
		}
	}
}
