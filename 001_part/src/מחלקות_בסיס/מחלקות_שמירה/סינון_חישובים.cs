/*
 * Serializable set of five on/off flags stored with the settings; a new instance has all five
 * turned on, and a loaded one keeps whatever values the file held.
 */
using System;

namespace חישוב_תורני.מחלקות_בסיס.מחלקות_שמירה
{
    [Serializable]
    public class סינון_חישובים
    {
        public bool גימטריה { get; set; }
        public bool חילופים { get; set; }
        public bool חיבורים { get; set; }
        public bool צבע_מספר { get; set; }
        public bool צבע_מילה { get; set; }

        public סינון_חישובים()
        {
            this.גימטריה = true;
            this.חילופים = true;
            this.חיבורים = true;
            this.צבע_מספר = true;
            this.צבע_מילה = true;
        }
    }
}
