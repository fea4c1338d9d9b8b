using System;
using System.Windows.Forms;

namespace TeldenexMain
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new RFSynth.FormRFSynth());
        }
    }
}
