using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FenriRix;
using RFSynth;
using TeldenexMain;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RFSynth.Tests
{
    /// <summary>
    /// The main window shown with the simulated unit of stubs/teldenex plugged in (or not), driven
    /// from the test's thread the way a user drives it.
    /// </summary>
    public sealed class Rig : IDisposable
    {
        public readonly FormRFSynth Form;
        public readonly string DeviceFile = Path.Combine(Path.GetTempPath(), "teldenex-test-unit");
        /// <summary>An empty folder for the test's files, removed with the rig.</summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "rfsynth-tests");

        public Rig(string productId = "1254")
        {
            Plug(productId);
            if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("TELDENEX_DEVICE", DeviceFile);
            FormRFSynth.IPTabShowing = true;
            Form = new FormRFSynth();
            Form.Show();
            Pump(300);
        }

        public Teldenex Unit { get { return FormRFSynth.TeldenexDevice; } }
        public TeldenexState State { get { return Unit.TeldenexState; } }

        public void Plug(string productId)
        {
            if (productId == null) File.Delete(DeviceFile);
            else File.WriteAllText(DeviceFile, productId);
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public NumericUpDown Spin(string name) { return Get<NumericUpDown>(name); }

        public void Click(string name)
        {
            Control control = Get<Control>(name);
            if (control is Button) ((Button)control).PerformClick();
            else ((RadioButton)control).PerformClick();
        }

        /// <summary>Shows the tab with the given text, as a click on it does.</summary>
        public void Tab(string text)
        {
            TabControl tabs = Get<TabControl>("tabControl1");
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == text);
        }

        public NumericEntryTextBox StepBox(string panel)
        {
            return Get<Panel>(panel).Controls.OfType<NumericEntryTextBox>().Single();
        }

        public OnOffIndicator Lamp { get { return Form.Controls.OfType<OnOffIndicator>().Single(); } }

        public string Status { get { return Form.Controls.OfType<StatusStrip>().Single().Items["sslblDevice1"].Text; } }

        /// <summary>The menu item under menu with the given text.</summary>
        public ToolStripMenuItem Menu(string menu, string item)
        {
            ToolStripMenuItem top = Form.Controls.OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>().Single(i => i.Text == menu);
            return top.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == item);
        }

        /// <summary>Presses keys in the frequency box, as the form's shortcut handling sees them.</summary>
        public void Key(Keys keys)
        {
            object[] args = { Message.Create(Spin("udFreq").Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)keys, IntPtr.Zero), keys };
            typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
        }

        public void Pump(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public void WaitFor(Func<bool> condition, int ms = 8000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < ms, "timed out");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Runs action; when a modal form matching the test comes up, handle runs on it from a
        /// timer inside the modal loop, until it returns other than null, which is returned. A
        /// modal form still open after 10 s is closed, so a test fails instead of hanging.
        /// </summary>
        public string OnModal(Action action, Func<Form, bool> match, Func<Form, string> handle)
        {
            string seen = null;
            Stopwatch watch = Stopwatch.StartNew();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form[] modals = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray();
                Form modal = modals.FirstOrDefault(match);
                if (seen == null && modal != null) seen = handle(modal);
                if (watch.ElapsedMilliseconds > 10000)
                {
                    foreach (Form f in modals) f.Close();
                }
            };
            timer.Start();
            action();
            timer.Stop();
            timer.Dispose();
            return seen;
        }

        /// <summary>Runs action and closes the message box it shows; returns the box's text.</summary>
        public string MessageOf(Action action)
        {
            return OnModal(action, f => f.GetType().Name == "MessageBoxForm", f =>
            {
                string text = (string)Field(f, "msgbox_text");
                f.Close();
                return text;
            });
        }

        /// <summary>Runs action, which shows the form's open or save dialog, and picks path in it.</summary>
        public void PickFile(Action action, string dialogField, string path)
        {
            FileDialog dialog = (FileDialog)Field(Form, dialogField);
            // Mono's file view hangs closing on a folder with pictures; open the file's own folder.
            dialog.InitialDirectory = Path.GetDirectoryName(path);
            string picked = OnModal(action, f => true, f =>
            {
                Button accept = (Button)Field(dialog, "openSaveButton");
                if (!accept.CanSelect) return null;
                ((ComboBox)Field(dialog, "fileNameComboBox")).Text = path;
                accept.PerformClick();
                return path;
            });
            Assert.Equal(path, picked);
        }

        /// <summary>Adds one sequence element with Add for each frequency and power, then moves on.</summary>
        public void AddEntries(params decimal[] mhzAndDbm)
        {
            Tab("Sequence Mode");
            for (int i = 0; i < mhzAndDbm.Length; i += 2)
            {
                Spin("udFreq").Value = mhzAndDbm[i];
                Spin("udPower").Value = mhzAndDbm[i + 1];
                Click("btn_SeqEnter");
                Click("btn_SeqNext");
            }
        }

        public static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return field.GetValue(owner);
            }
            throw new MissingFieldException(name);
        }

        public void Dispose()
        {
            // The watch timer is not among the form's components, so closing leaves it running.
            ((System.Windows.Forms.Timer)Field(Form, "watchTimer")).Enabled = false;
            if (!Form.IsDisposed)
            {
                Form.Close();
                Form.Dispose();
            }
            File.Delete(DeviceFile);
            Directory.Delete(Folder, true);
            Pump(50);
        }
    }
}
