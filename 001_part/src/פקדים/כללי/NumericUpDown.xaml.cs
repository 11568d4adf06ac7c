#region

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

#endregion

namespace חישוב_תורני.פקדים.כללי
{
	/// <summary>
	/// Interaction logic for NumericUpDown.xaml
	/// </summary>
	public partial class NumericUpDown
	{
		private bool setNumberOnText = false;
		private int numValue = 0;

		public int NumValue
		{
			get { return numValue; }
			set
			{
				// Without NoReturn, out-of-range values wrap around. With Minimum 0 and Maximum
				// 100, 101 becomes 0 and -1 becomes 100.
				if (!NoReturn)
				{
					if (value < Minimum)
						value = Maximum;
					else if (Maximum < value)
						value = Minimum;
				}
				else
				{
					// With NoReturn, an out-of-range value is ignored, so the text and the event
					// stay unchanged.
					if (value < Minimum || Maximum < value)
						return;
				}

				numValue = value;
				txtNum.Text = value.ToString();

				// The new int value is passed as the sender, and the EventArgs carry nothing.
				if (ValueChanged != null) ValueChanged(numValue, new EventArgs());
			}
		}

		/// <summary>
		/// הערך המקסימאלי
		/// </summary>
		public int Maximum { get; set; }

		/// <summary>
		/// הערך המינימאלי
		/// </summary>
		public int Minimum { get; set; }

		/// <summary>
		/// האם למנוע סיבוב של המספרים בחריגה מהטווח
		/// </summary>
		public bool NoReturn { get; set; }

		/// <summary>
		/// האם בקפיצות של שניים
		/// </summary>
		public bool DoubleControl { get; set; }

		public event EventHandler ValueChanged;

		#region Functions

		public NumericUpDown()
		{
			InitializeComponent();
			// Minimum stays at its default of 0, so the default range is 0–100.
			Maximum = 100;
			txtNum.Text = NumValue.ToString();
		}

		private void btnUp_Click(object sender, RoutedEventArgs e)
		{
			NumValue++;
		}

		private void btnDown_Click(object sender, RoutedEventArgs e)
		{
			NumValue--;
		}

		private void txtNum_TextChanged(object sender, TextChangedEventArgs e)
		{
			// This guards against TextChanged being raised while the XAML is loading, before
			// txtNum is assigned.
			if (txtNum == null) return;

			int num;

			// Text that is not a number is left in the box without changing NumValue, and so is
			// the number NumValue already holds, which its own setter has just written.
			if (int.TryParse(txtNum.Text, out num) && !setNumberOnText && num != numValue)
			{
				NumValue = num;
				// The text is written back so that a clamped or wrapped value replaces what was
				// typed.
				txtNum.Text = NumValue.ToString();
			}
			else if (setNumberOnText && e == null)
			{
				// Here the sender is the int passed by SetNumberOnText. The flag stays set until
				// that method returns, so the TextChanged that this write raises leaves NumValue
				// alone.
				txtNum.Text = sender.ToString();
			}
		}

		/// <summary>
		/// This shows a number in the box without going through NumValue, so there is no range
		/// check and no ValueChanged.
		/// </summary>
		public void SetNumberOnText(int num)
		{
			setNumberOnText = true;
			txtNum_TextChanged(num, null);
			setNumberOnText = false;
		}

		#endregion
	}
}
