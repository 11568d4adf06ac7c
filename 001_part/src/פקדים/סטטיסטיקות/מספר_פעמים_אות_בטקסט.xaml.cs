/*
 * Counts each Hebrew letter, each final form and each vowel mark in a text, then writes the
 * counts, their totals and a word count into the labels. Each run resets every counter, counts
 * letters in one pass and marks in a second, then fills the labels. The text comes either from a
 * caller or from the clipboard through the paste button, which also passes that text on through
 * the pasted-text event.
 */
#region

using System;
using System.Windows;
using System.Windows.Controls;
using LoggerBL;
using חישוב_תורני.תוספות_למחלקות;
using חישוב_תורני.טקסטים;
using חישוב_תורני.חישוב;

#endregion

namespace חישוב_תורני.פקדים.סטטיסטיקות
{
	/// <summary>
	/// מערכת להצגת כמות האותיות בטקסט
	/// </summary>
	public partial class מספר_פעמים_אות_בטקסט
	{
		/// <summary>
		/// The text is kept so that the word count in הצבה uses the last text checked.
		/// </summary>
		private string טקסט;
		private int א = 0;
		private int ב = 0;
		private int ג = 0;
		private int ד = 0;
		private int ה = 0;
		private int ו = 0;
		private int ז = 0;
		private int ח = 0;
		private int ט = 0;
		private int י = 0;
		private int כ = 0;
		private int ל = 0;
		private int מ = 0;
		private int נ = 0;
		private int ס = 0;
		private int ע = 0;
		private int פ = 0;
		private int צ = 0;
		private int ק = 0;
		private int ר = 0;
		private int ש = 0;
		private int ת = 0;
		private int ך = 0;
		private int ם = 0;
		private int ן = 0;
		private int ף = 0;
		private int ץ = 0;

		private int קמץ = 0;
		private int פתח = 0;
		private int סגול = 0;
		private int צירי = 0;
		private int שווא = 0;
		private int קובוץ = 0;
		private int חיריק = 0;
		private int חטף_סגול = 0;
		private int חטף_פתח = 0;
		private int חטף_קמץ = 0;
		private int שורוק = 0;
		private int חולם = 0;
		private int דגש = 0;

		/// <summary>
		/// קבלת טקסט שהודבק
		/// </summary>
		public event EventHandler לקיחת_טקסט_שהודבק;

		public מספר_פעמים_אות_בטקסט()
		{
			InitializeComponent();
		}

		/// <summary>
		/// בדיקת כמות האותיות בטקסט
		/// </summary>
		/// <param name="טקסט">הטקסט</param>
		public void בדוק_כמות_אותיות(string טקסט)
		{
			try
			{
				this.טקסט = טקסט;

				// The counters are fields, so they are zeroed first; otherwise each run would add
				// onto the previous one.
				איפוס();
				// The first pass counts letters; any character the switch has no case for is
				// ignored.
				foreach (char אות in טקסט)
					if (אות.זה_אות_עברית())
						ספירת_אותיות(אות);

				var בחולם = false;
				var זה_דגש = false;
				// This starts as a letter, so a mark at the very start of the text counts as דגש,
				// not שורוק.
				var תו_קודם = 'א';

				foreach (char אות in טקסט)
				{
					// Marks in this block that have no case in the switch, such as the one tested
					// below, pass through without being counted.
					if (אות >= 0x5B0 && אות <= 0x5C7) //אם מדובר בניקוד,דגש או מקף עליון
						ספירת_אותיות(אות);

					if (אות == 'ש' && בחולם)
					{
						חולם--;
						בחולם = false;
					}
					// The flag is set and consumed in the same iteration. A mark after 'ו' or a
					// space adds to שורוק, and any other mark adds to דגש. For the text ו, mark,
					// ב, mark, the first mark follows ו and adds to שורוק, and the second follows
					// ב and adds to דגש.
					if (אות == 'ּ')
						זה_דגש = true;
					if (זה_דגש)
					{
						זה_דגש = false;
						if (תו_קודם == 'ו' || תו_קודם == ' ') שורוק++;
						else דגש++;
					}
					תו_קודם = אות;
				}

				// This is reached only when nothing threw. After a failure the counters are
				// already reset, but the labels keep the previous run's values.
				הצבה();
			}
			catch (Exception ex)
			{
				Log.Fatal("שגיאה התרחשה בזמן בדיקת כמות אותיות בטקסט");
				Log.Fatal(ex);
			}
		}

		/// <summary>
		/// איפוס הקאונטים
		/// </summary>
		private void איפוס()
		{
			א = 0;
			ב = 0;
			ג = 0;
			ד = 0;
			ה = 0;
			ו = 0;
			ז = 0;
			ח = 0;
			ט = 0;
			י = 0;
			כ = 0;
			ל = 0;
			מ = 0;
			נ = 0;
			ס = 0;
			ע = 0;
			פ = 0;
			צ = 0;
			ק = 0;
			ר = 0;
			ש = 0;
			ת = 0;
			ך = 0;
			ם = 0;
			ן = 0;
			ף = 0;
			ץ = 0;

			קמץ = 0;
			פתח = 0;
			סגול = 0;
			צירי = 0;
			שווא = 0;
			קובוץ = 0;
			חיריק = 0;
			חטף_סגול = 0;
			חטף_פתח = 0;
			חטף_קמץ = 0;
			שורוק = 0;
			חולם = 0;
			דגש = 0;
		}

		/// <summary>
		/// הצבת תוצאות
		/// </summary>
		private void הצבה()
		{
			lblNumא.Text = א.ToString();
			lblNumב.Text = ב.ToString();
			lblNumג.Text = ג.ToString();
			lblNumד.Text = ד.ToString();
			lblNumה.Text = ה.ToString();
			lblNumו.Text = ו.ToString();
			lblNumז.Text = ז.ToString();
			lblNumח.Text = ח.ToString();
			lblNumט.Text = ט.ToString();
			lblNumי.Text = י.ToString();
			lblNumכ.Text = כ.ToString();
			lblNumל.Text = ל.ToString();
			lblNumמ.Text = מ.ToString();
			lblNumנ.Text = נ.ToString();
			lblNumס.Text = ס.ToString();
			lblNumע.Text = ע.ToString();
			lblNumפ.Text = פ.ToString();
			lblNumצ.Text = צ.ToString();
			lblNumק.Text = ק.ToString();
			lblNumר.Text = ר.ToString();
			lblNumש.Text = ש.ToString();
			lblNumת.Text = ת.ToString();
			lblNumך.Text = ך.ToString();
			lblNumם.Text = ם.ToString();
			lblNumן.Text = ן.ToString();
			lblNumף.Text = ף.ToString();
			lblNumץ.Text = ץ.ToString();

			lblNumקמץ.Text = קמץ.ToString();
			lblNumפתח.Text = פתח.ToString();
			lblNumסגול.Text = סגול.ToString();
			lblNumצירי.Text = צירי.ToString();
			lblNumשווא.Text = שווא.ToString();
			lblNumקובוץ.Text = קובוץ.ToString();
			lblNumחיריק.Text = חיריק.ToString();
			lblNumחטף_סגול.Text = חטף_סגול.ToString();
			lblNumחטף_פתח.Text = חטף_פתח.ToString();
			lblNumחטף_קמץ.Text = חטף_קמץ.ToString();
			lblNumשורוק.Text = שורוק.ToString();
			lblNumחולם.Text = חולם.ToString();
			lblNumדגש.Text = דגש.ToString();

			// The letter total sums all 27 letter counters, final forms included.
			lblNumאותיות.Text =
				(א + ב + ג + ד + ה + ו + ז + ח + ט + י + כ + ל + מ + נ + ס + ע + פ + צ + ק + ר + ש + ת + ך + ם + ן + ץ + ף).ToString();
			lblNumמילים.Text = חישוב_גימטריה.מספר_מילים(טקסט).ToString();

			// The first total counts the vowels, שורוק included but not דגש. The second total adds
			// דגש.
			lblNumמספר_ניקוד.Text =
				(קמץ + פתח + סגול + צירי + שווא + קובוץ + חיריק + חטף_סגול + חטף_פתח + חטף_קמץ + שורוק + חולם).ToString();
			lblNumמספר_ניקוד_ודגש.Text =
				(קמץ + פתח + סגול + צירי + שווא + קובוץ + חיריק + חטף_סגול + חטף_פתח + חטף_קמץ + שורוק + חולם + דגש).ToString();
		}

		/// <summary>
		/// ספירת האותיות
		/// </summary>
		/// <param name="אות"></param>
		private void ספירת_אותיות(char אות)
		{
			// Letters and marks share one switch, and a character with no case is ignored, so each
			// caller decides which characters to pass in.
			switch (אות)
			{
				case 'א':
					א++;
					break;
				case 'ב':
					ב++;
					break;
				case 'ג':
					ג++;
					break;
				case 'ד':
					ד++;
					break;
				case 'ה':
					ה++;
					break;
				case 'ו':
					ו++;
					break;
				case 'ז':
					ז++;
					break;
				case 'ח':
					ח++;
					break;
				case 'ט':
					ט++;
					break;
				case 'י':
					י++;
					break;
				case 'כ':
					כ++;
					break;
				case 'ל':
					ל++;
					break;
				case 'מ':
					מ++;
					break;
				case 'נ':
					נ++;
					break;
				case 'ס':
					ס++;
					break;
				case 'ע':
					ע++;
					break;
				case 'פ':
					פ++;
					break;
				case 'צ':
					צ++;
					break;
				case 'ק':
					ק++;
					break;
				case 'ר':
					ר++;
					break;
				case 'ש':
					ש++;
					break;
				case 'ת':
					ת++;
					break;
				case 'ך':
					ך++;
					break;
				case 'ם':
					ם++;
					break;
				case 'ן':
					ן++;
					break;
				case 'ף':
					ף++;
					break;
				case 'ץ':
					ץ++;
					break;

				case 'ָ':
					קמץ++;
					break;
				case 'ַ':
					פתח++;
					break;
				case 'ֶ':
					סגול++;
					break;
				case 'ֵ':
					צירי++;
					break;
				case 'ְ':
					שווא++;
					break;
				case 'ֻ':
					קובוץ++;
					break;
				case 'ִ':
					חיריק++;
					break;
				case 'ֱ':
					חטף_סגול++;
					break;
				case 'ֲ':
					חטף_פתח++;
					break;
				case 'ֳ':
					חטף_קמץ++;
					break;
				case 'ֹ':
					חולם++;
					break;
			}
		}

		private void btnהדבק_וחשב_Click(object sender, RoutedEventArgs e)
		{
			string הטקסט = Clipboard.GetText();
			// Empty or missing clipboard text leaves the previous counts on screen, yet the event
			// below still fires with that text as sender.
			if (!string.IsNullOrEmpty(הטקסט)) בדוק_כמות_אותיות(הטקסט);

			if (לקיחת_טקסט_שהודבק != null) לקיחת_טקסט_שהודבק(הטקסט, e);
		}
	}
}
