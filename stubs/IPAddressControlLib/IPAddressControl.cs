// Stand-in for the third-party IPAddressControlLib.IPAddressControl, which NuGet does not serve.
// A plain text box holding a dotted address a.b.c.d, with only the members FormRFSynth uses.
using System;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        // Kept for the designer code; the single text box has no internal fields to tab through.
        public bool AllowInternalTab { get; set; }

        public bool AutoHeight
        {
            get { return AutoSize; }
            set { AutoSize = value; }
        }

        public void SetAddressBytes(byte[] bytes)
        {
            Text = String.Join(".", bytes[0], bytes[1], bytes[2], bytes[3]);
        }

        // An empty or unreadable part reads as 0.
        public byte[] GetAddressBytes()
        {
            byte[] bytes = new byte[4];
            string[] parts = Text.Split('.');
            for (int i = 0; i < 4 && i < parts.Length; i++)
            {
                Byte.TryParse(parts[i].Trim(), out bytes[i]);
            }
            return bytes;
        }
    }
}
