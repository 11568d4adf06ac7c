/*
 * A WPF control that lists log lines, both live from Log.CurrentMessage and reloaded from the file
 * at Log.FileName, with each row tinted by its level. The combo box coxרמת_לוג is kept in step
 * with Log.Level through SetCoxLogLevel. Picking a level writes Log.Level and, once אתחול has set
 * מחלקת_בסיס, saves it there. LoadLogFile swaps in a new row collection, and later live rows are
 * added to that collection.
 */
using LoggerBL;

using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace חישוב_תורני.LoggerViewer
{
	/// <summary>
	/// Interaction logic for LoggerViewer.xaml
	/// </summary>
	public partial class LoggerViewer : UserControl
	{
		#region Private Properties

		/// <summary>
		/// PrintMessage appends here, and LoadLogFile replaces the instance, so
		/// lstViewer.ItemsSource is reassigned after every swap.
		/// </summary>
		private ObservableCollection<ViewerRow> lstViewerRows;

		#endregion Private Properties

		#region Public Properties

		public מחלקות_בסיס.בסיס מחלקת_בסיס { get; set; }
		#endregion Public Properties

		#region Constructors

		/// <summary>
		/// Read once when the control is built, so a later change to Log.FileName is not seen here.
		/// </summary>
		private string filePath = Log.FileName;

		public LoggerViewer()
		{
			InitializeComponent();
			lstViewerRows = new ObservableCollection<ViewerRow>();
			lstViewer.ItemsSource = lstViewerRows;
			Log.CurrentMessage += PrintMessage;
			SetCoxLogLevel();
		}

		#endregion Constructors

		#region Public Methods

		public void אתחול(מחלקות_בסיס.בסיס מחלקת_בסיס_)
		{
			מחלקת_בסיס = מחלקת_בסיס_;
			// Re-syncs the combo box after the base object arrives.
			SetCoxLogLevel();
		}

		/// <summary>
		/// The combo order differs from the enum order: Info to Fatal take indexes 1 to 4, Debug
		/// takes 5 and Trace takes 6. For example, Warning (enum value 3) selects index 2, and
		/// Empty falls to index 0 like Non.
		/// </summary>
		public void SetCoxLogLevel()
		{
			switch (Log.Level)
			{
				case LogLevel.Non:
					coxרמת_לוג.SelectedIndex = 0;
					break;

				case LogLevel.Debug:
					coxרמת_לוג.SelectedIndex = 5;
					break;

				case LogLevel.Info:
					coxרמת_לוג.SelectedIndex = 1;
					break;

				case LogLevel.Warning:
					coxרמת_לוג.SelectedIndex = 2;
					break;

				case LogLevel.Error:
					coxרמת_לוג.SelectedIndex = 3;
					break;

				case LogLevel.Fatal:
					coxרמת_לוג.SelectedIndex = 4;
					break;

				case LogLevel.Trace:
					coxרמת_לוג.SelectedIndex = 6;
					break;

				default:
					coxרמת_לוג.SelectedIndex = 0;
					break;
			}
		}

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Shows each line as it is written. Log raises this on the logging thread, with the line
		/// as sender, so the row is added on the UI thread.
		/// </summary>
		private void PrintMessage(object sender, EventArgs e)
		{
			// BeginInvoke queues the work on the UI thread and returns without waiting.
			Dispatcher.BeginInvoke(new Action(() =>
			{
				var row = ViewerRow.StringToViewerRow(sender.ToString());
				row.Color = GetRowColorLevel(row.GetLogLevelEnum());
				lstViewerRows.Add(row);
			}));
		}

		private void SetLogFile(string logPath)
		{
			lstViewerRows = ViewerHelper.GetLogRows(logPath);
			lstViewer.ItemsSource = lstViewerRows;
		}

		private Brush GetRowColorLevel(LogLevel level)
		{
			switch (level)
			{
				case LogLevel.Debug:
					return Brushes.Moccasin;

				case LogLevel.Info:
					return Brushes.White;

				case LogLevel.Warning:
					return Brushes.Yellow;

				case LogLevel.Error:
					return Brushes.LightCoral;

				case LogLevel.Fatal:
					return Brushes.Red;

				case LogLevel.Trace:
					return Brushes.PowderBlue;

				case LogLevel.Non:
					return Brushes.GhostWhite;

				case LogLevel.Empty:
				default:
					return Brushes.GhostWhite;
			}
		}

		#endregion Private Methods
		public void Refresh()
		{
			LoadLogFile();
		}

		public void LoadLogFile()
		{
			try
			{
				// If the file is missing, the rows already shown stay as they are.
				if (!System.IO.File.Exists(filePath)) return;
				SetLogFile(filePath);
				var coloredRows = new ObservableCollection<ViewerRow>();

				foreach (var item in lstViewerRows)
				{
					coloredRows.Add(new ViewerRow()
					{
						ID = item.ID,
						Date = item.Date,
						ThreadName = item.ThreadName,
						LogLevel = string.IsNullOrEmpty(item.Message+item.Date) ? "ריק" : item.LogLevel,
						ClassName = item.ClassName,
						Message = item.Message,
						Color = GetRowColorLevel(item.GetLogLevelEnum())
					});
				}
				lstViewerRows = coloredRows;
				// This shows every row, even if txtסינון still holds text.
				lstViewer.ItemsSource = lstViewerRows;
			}
			catch (Exception e)
			{
				Log.Fatal("שגיאה התרחשה בזמן LoadLogFile");
				Log.Fatal(e);
			}
		}

		private void btnרענן_Click(object sender, RoutedEventArgs e)
		{
			LoadLogFile();
		}

		private void btnרוקן_Click(object sender, RoutedEventArgs e)
		{
			// Empties the file and then reloads, so the list matches the file.
			ViewerHelper.ClearLogFile(filePath);
			LoadLogFile();
		}

		private void coxרמת_לוג_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				int selectedIndex = (e.OriginalSource as ComboBox).SelectedIndex;
				string content = (coxרמת_לוג.Items[selectedIndex] as ComboBoxItem).Content.ToString();

				// The item's text goes through ViewerHelper.Translate twice to give the LogLevel.
				Log.Level = ViewerHelper.Translate(ViewerHelper.Translate(content, "HE"));
				SetCoxLogLevel();
				// Without a prior call to אתחול, the new level applies to Log only and is not
				// saved.
				if (מחלקת_בסיס != null)
				{
					מחלקת_בסיס.קובץ_שמירה.רמת_לוג = Log.Level;
					מחלקת_בסיס.שמור();
				}
			}
			catch (Exception ex)
			{
				Log.Fatal("שגיאה התרחשה בזמן ");
				Log.Fatal(ex);
			}
		}

		private void txtסינון_TextChanged(object sender, TextChangedEventArgs e)
		{
			try
			{
				string textFilter = txtסינון.Text.ToLower();
				// The match ignores case and looks for the text anywhere in date, level or
				// message. The query is lazy and runs when the list reads it.
				lstViewer.ItemsSource = lstViewerRows.Where(i => i.Date.ToLower().Contains(textFilter) || i.LogLevel.ToLower().Contains(textFilter) || i.Message.ToLower().Contains(textFilter));
			}
			catch (Exception ex)
			{
				Log.Fatal("שגיאה התרחשה בזמן txtסינון_TextChanged");
				Log.Fatal(ex);
				// After a failure, the list falls back to all rows, unfiltered.
				lstViewer.ItemsSource = lstViewerRows;
			}
		}

		private void cbxלוג_מופעל_Checked(object sender, RoutedEventArgs e)
		{
			if (מחלקת_בסיס != null)
			{
				// A chained assignment gives Log.LogMode and the saved flag the same value.
				// Nothing changes while מחלקת_בסיס is null.
				מחלקת_בסיס.קובץ_שמירה.לוג_פעיל = Log.LogMode = true;
			}
		}

		private void cbxלוג_מופעל_Unchecked(object sender, RoutedEventArgs e)
		{
			if (מחלקת_בסיס != null)
			{
				מחלקת_בסיס.קובץ_שמירה.לוג_פעיל = Log.LogMode = false;
			}
		}
	}
}
