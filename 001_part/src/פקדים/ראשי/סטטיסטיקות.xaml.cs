/*
 * When ctrlמספר_פעמים_אות_בטקסט raises לקיחת_טקסט_שהודבק, the sender's ToString() text is copied
 * into the טקסט property of ctrlמספר_פעמים_מילה_בטקסט, so both controls work on the same pasted
 * text.
 */
using System.Windows;
using System.Windows.Controls;

namespace חישוב_תורני.פקדים.ראשי
{
    /// <summary>
    /// Interaction logic for סטטיסטיקות.xaml
    /// </summary>
    public partial class סטטיסטיקות : UserControl
    {
        public סטטיסטיקות()
        {
            InitializeComponent();

            ctrlמספר_פעמים_אות_בטקסט.לקיחת_טקסט_שהודבק += ctrlמספר_פעמים_אות_בטקסט_לקיחת_טקסט_שהודבק;
        }

        void ctrlמספר_פעמים_אות_בטקסט_לקיחת_טקסט_שהודבק(object sender, System.EventArgs e)
        {
            ctrlמספר_פעמים_מילה_בטקסט.טקסט = sender.ToString();
        }
    }
}
