/*
 * Describes one letter as a skip search sees it: the character, its running position, whether it
 * starts a word, the word and the verse it belongs to.
 */
using חישוב_תורני.טקסטים.תנך;

namespace חישוב_תורני.מחלקות_בסיס.אובייקטי_עזר
{
    public class מידע_אות_דילוג
    {
        public char אות { get; set; }
        public int מספר { get; set; }
        public bool ראש_מילה { get; set; }
        public פסוק פסוק_ { get; set; }
        public string מילה { get; set; }

        /// <summary>
        /// Both formatters read פסוק_, so it must be set first, or they throw
        /// NullReferenceException.
        /// </summary>
        public string מקור_מקוצר() => $"{פסוק_.פרק}, {פסוק_.פסוק_}";
        public string מידע_על_האות() => $"אות: {אות}, מילה: {מילה}, מקור: {פסוק_.מקור_ארוך()}, מיקום האות מתחילת התורה: {מספר}.";
    }
}
