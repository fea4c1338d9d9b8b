using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TeldenexMain
{
    /// <summary>
    /// Help > About: the program's title and version, read from the RFSynth assembly's attributes.
    /// </summary>
    public class AboutBox1 : Form
    {
        private Label lblTitle;
        private Label lblVersion;
        private Button okButton;

        public AboutBox1()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string title = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute))).Title;

            lblTitle = new Label();
            lblTitle.Text = title;
            lblTitle.Location = new Point(12, 12);
            lblTitle.Size = new Size(296, 20);

            lblVersion = new Label();
            lblVersion.Text = "Version " + assembly.GetName().Version.ToString();
            lblVersion.Location = new Point(12, 40);
            lblVersion.Size = new Size(296, 20);

            okButton = new Button();
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(233, 72);

            Controls.Add(lblTitle);
            Controls.Add(lblVersion);
            Controls.Add(okButton);
            AcceptButton = okButton;
            Text = "About " + title;
            ClientSize = new Size(320, 108);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
