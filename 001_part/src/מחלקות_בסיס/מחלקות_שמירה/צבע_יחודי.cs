/*
 * Pairs a list of values of any type with a font color and a background color; the list starts
 * empty and the colors come from the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace חישוב_תורני.מחלקות_בסיס.מחלקות_שמירה
{
    [Serializable]
    public class צבע_יחודי<T>
    {
        public List<T> ערכים { get; set; }
        public Color צבע_גופן { get; set; }
        public Color צבע_רקע { get; set; }

        public צבע_יחודי(Color צבע_גופן, Color צבע_רקע)
        {
            this.ערכים = new List<T>();
            this.צבע_גופן = צבע_גופן;
            this.צבע_רקע = צבע_רקע;
        }
    }
}
