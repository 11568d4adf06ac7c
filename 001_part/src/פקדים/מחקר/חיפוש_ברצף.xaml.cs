/*
 * Lets the user pick a Torah book or the whole Torah and set a target number as the product of two
 * spinners. It runs the sequence search on a background task, with a progress bar and a stop
 * button. Letter data for each book is built once and kept in a shared dictionary. A selected
 * result can open its verses in a dialog.
 */
#region

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using LoggerBL;
using חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר;
using חישוב_תורני.תוספות_למחלקות;
using חישוב_תורני.חישוב;
using חישוב_תורני.חלונות_עזר.מחקר;
using חישוב_תורני.טקסטים;
using חישוב_תורני.טקסטים.טקסט_מדוייק;
using חישוב_תורני.טקסטים.תנך;
using System.Threading.Tasks;

#endregion

namespace חישוב_תורני.פקדים.מחקר
{
	/// <summary>
	/// פקד מערכת חיפוש ברצף
	/// </summary>
	public partial class חיפוש_ברצף
	{
		private List<מידע_אות_דילוג> רשימת_אותיות_מידע;

		private int מספר_לחיפוש;

		/// <summary>
		/// יצירת הפקד וטעינת רשימת הספרים לחיפוש
		/// </summary>
		public חיפוש_ברצף()
		{
			InitializeComponent();

			var lst = ספרים.ספרי_תורה();
			lst.Add("כל התורה");

			coxחיפוש_בטקסטים.ItemsSource = lst;

			פונקציות_מחקר.התקדמות_חיפוש += פונקציות_מחקר_התקדמות;
			numמספר_לחיפוש.ValueChanged += num_ValueChanged;
			numכפול.ValueChanged += num_ValueChanged;
		}

		#region Functions

		private void num_ValueChanged(object sender, System.EventArgs e)
		{
			// A change in either spinner recomputes the target; for example, 7 and 3 give 21.
			מספר_לחיפוש = numמספר_לחיפוש.NumValue * numכפול.NumValue;
			txtתוצאה_לחיפוש.Text = מספר_לחיפוש.ToString();
		}

		private void פונקציות_מחקר_התקדמות(object sender, System.EventArgs e)
		{
			// Progress is raised from the worker task, so the bar is set through the dispatcher.
			// With 1000 letters, a sender of 250 gives 25.
			Dispatcher.BeginInvoke(DispatcherPriority.Normal,
				(System.Action)
					delegate
					{
						var val = double.Parse(sender.ToString());
						pbar.Value = val * 100 / רשימת_אותיות_מידע.Count;
					});
		}

		private void lstתוצאות_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (lstתוצאות.SelectedItem != null)
				txtשורה.Text = lstתוצאות.SelectedItem.ToString();
		}

		private async void btnחפש_Click(object sender, RoutedEventArgs e)
		{
			if (coxחיפוש_בטקסטים.SelectedItem == null) return;

			// The target is copied before awaiting. The button stays disabled until results
			// arrive, so a second search cannot start meanwhile.
			var search = מספר_לחיפוש;
			btnחפש.IsEnabled = false;

			רשימת_אותיות_מידע = בחירת_רשימת_אותיות_מידע();

			// The shared stop flag stays true after a stop, so each run clears it first.
			פונקציות_מחקר.עצירת_חישוב = false;

			var result = await חפש_רצפים(search, רשימת_אותיות_מידע);

			lstתוצאות.ItemsSource = result;
			btnחפש.IsEnabled = true;
		}

		private Task<List<מחלקות_בסיס.אובייקטי_עזר.חיפוש_ברצף>> חפש_רצפים(int מספר, List<מידע_אות_דילוג> אותיות)
		{
			return Task.Factory.StartNew(() => פונקציות_מחקר.חיפוש_ברצף(מספר, אותיות));
		}
		
		private List<מידע_אות_דילוג> בחירת_רשימת_אותיות_מידע()
		{
			string ספר = coxחיפוש_בטקסטים.SelectedItem.ToString();

			// The list is built only on a book's first search; later searches reuse the cached
			// list.
			if (!חלוקה_מדוייקת_של_ספרים.אותיות_לספרים.ContainsKey(ספר))
			{
				var פסוקים = חלוקה_מדוייקת_של_ספרים.חלוקה(ספר);
				var ספר_תנך = ספר.טקסט_לספר_תנך();
				חלוקה_מדוייקת_של_ספרים.אותיות_לספרים.Add(ספר, חישוב_דילוגים.רשימת_מידע_אותיות(פסוקים, ספר_תנך));

				Log.Debug("פסוק ראשון: {0}", פסוקים[0]);
				Log.Debug("פסוק אחרון: {0}", פסוקים[פסוקים.Count - 1]);
			}

			return חלוקה_מדוייקת_של_ספרים.אותיות_לספרים[ספר];
		}

		private void btnעצור_Click(object sender, RoutedEventArgs e)
		{
			פונקציות_מחקר.עצירת_חישוב = true;
		}

		private void btnהצגת_פסוקים_Click(object sender, RoutedEventArgs e)
		{
			var תוצאה = lstתוצאות.SelectedItem as מחלקות_בסיס.אובייקטי_עזר.חיפוש_ברצף;
			if (תוצאה == null) return;

			var טקסט = פסוק.הדפסת_פסוקים(תוצאה.טווח, true);

			var לחלון = new פסוקים_ברצף(טקסט);
			// The dialog is modal, so the control waits until the verses window closes.
			לחלון.ShowDialog();
		}

		#endregion Functions
	}
}
