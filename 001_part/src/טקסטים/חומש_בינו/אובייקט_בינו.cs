/*
 * Holds three strings set once by the constructor; outside code can read them but not change them.
 */
namespace חישוב_תורני.טקסטים.חומש_בינו
{
    public class אובייקט_בינו
    {
        public string פרשיות { get; private set; }
        public string מקור { get; private set; }
        public string פסוק { get; private set; }

        /// <summary>
        /// Stores each argument as given, so a null argument leaves that property null.
        /// </summary>
        public אובייקט_בינו(string פרשיות_, string מקור_, string פסוק_)
        {
            this.פרשיות = פרשיות_;
            this.מקור = מקור_;
            this.פסוק = פסוק_;
        }

    }
}
