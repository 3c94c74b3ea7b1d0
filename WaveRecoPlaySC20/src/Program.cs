using System;
using System.Windows.Forms;

namespace WaveRecoPlaySC20
{
    static class Program
    {
        /// <summary>
        /// The main window runs on this thread, and the devices post their events to it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
