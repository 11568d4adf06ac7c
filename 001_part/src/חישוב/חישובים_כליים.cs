/*
 * Slides a window of a fixed number of consecutive words over a list and returns each window whose
 * joined letters, passed through the הרחבות helpers, read the same reversed.
 */
using System.Collections.Generic;
using System.Linq;
using חישוב_תורני.תוספות_למחלקות;

namespace חישוב_תורני.חישוב
{
    public static class חישובים_כליים
    {
        /// <summary>
        /// מחפש פלינדרומים ללא אותיות סופיות
        /// </summary>
        public static List<string> פלינדרום(int מספר_מילים, List<string> רשימת_מילים)
        {
            List<string> ממצאים = new List<string>();
            // With 5 words and a window of 3, i runs 0, 1, 2; a window larger than the list gives
            // an empty result.
            for (int i = 0; i <= רשימת_מילים.Count - מספר_מילים; i++)
            {
                string תמצית_להיפוך = "";
                string מילים = "";
                for (int j = 0; j < מספר_מילים; j++)
                {
                    // Words are joined with no separator for the test, so where one word ends does
                    // not affect it.
                    תמצית_להיפוך += רשימת_מילים[i + j];
                    מילים += רשימת_מילים[i + j] + " ";
                }
                תמצית_להיפוך = הרחבות.ללא_אותיות_סופיות(הרחבות.עברית_בלבד(תמצית_להיפוך));
                string תמצית_הפוכה = הרחבות.טקסט_הפוך(תמצית_להיפוך);

                if (תמצית_להיפוך == תמצית_הפוכה)
                {
                    מילים = הרחבות.עברית_בלבד(מילים);
                    // A repeated window is kept once, in order of first appearance.
                    if (!ממצאים.Exists(מילה => מילה == מילים))
                        ממצאים.Add(מילים);
                }
            }

            ממצאים.Distinct();
            return ממצאים;
        }
    }
}
