using System.Collections.Generic;
using System.Linq;

namespace חישוב_תורני.טקסטים
{
	public partial class גימטריה_דומה
	{
		/// <summary>
		/// The words searched for a gematria like the text's, read from גימטריה_דומה.txt, a word
		/// a line; the words the user saves are added to it.
		/// </summary>
		public static List<string> רשימה = קבצי_נתונים.רשומות("גימטריה_דומה.txt").Select(רשומה => רשומה[0]).ToList();
	}
}
