/*
 * Represents one search finding. It stores the result type both as an enum and as display text,
 * the words found, and, depending on the constructor, the source, the text and the skip distance.
 */
using חישוב_תורני.תוספות_למחלקות;

namespace חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר
{
    public class ממצא
    {
        public string סוג_תוצאה { get; set; }
        public סוג_תוצאה_חיפוש_ממצאים סוג_תוצאה_קבוע { get; set; }
        public string מילים { get; set; }
        public string מקור { get; set; }
        public string טקסט { get; set; }
        public int דילוג { get; set; }

        /// <summary>
        /// Gets the display label from טקסט_לקבוע, so the text form and the enum form of the type
        /// always describe the same kind of result.
        /// </summary>
        public ממצא(סוג_תוצאה_חיפוש_ממצאים סוג, string מילים, string מקור, string טקסט)
        {
            סוג_תוצאה = טקסט_לקבוע.סוג_תוצאה_חיפוש_ממצאים_לטקסט(סוג);
            סוג_תוצאה_קבוע = סוג;
            this.מילים = מילים;
            this.מקור = מקור;
            this.טקסט = טקסט;
        }

        /// <summary>
        /// Shorter form for findings that have no location: מקור and טקסט stay null and דילוג stays
        /// 0.
        /// </summary>
        public ממצא(סוג_תוצאה_חיפוש_ממצאים סוג, string מילים)
        {
            סוג_תוצאה = טקסט_לקבוע.סוג_תוצאה_חיפוש_ממצאים_לטקסט(סוג);
            סוג_תוצאה_קבוע = סוג;
            this.מילים = מילים;
        }

        /// <summary>
        /// In skip findings, סוג_תוצאה is fixed to "דילוג" and סוג_תוצאה_קבוע to דילוג.
        /// </summary>
        public ממצא(string מילים, string מקור, string טקסט, int דילוג)
        {
            סוג_תוצאה = "דילוג";
            סוג_תוצאה_קבוע = סוג_תוצאה_חיפוש_ממצאים.דילוג;
            this.מילים = מילים;
            this.מקור = מקור;
            this.טקסט = טקסט;
            this.דילוג = דילוג;
        }

        /// <summary>
        /// Writes the literal label "דילוג", the words and the skip distance. מקור and טקסט stay
        /// null.
        /// </summary>
        public ממצא(string מילים, int דילוג)
        {
            סוג_תוצאה = "דילוג";
            this.מילים = מילים;
            this.דילוג = דילוג;
        }
    }
}
