/*
 * Controls one signal generator from a Windows Forms window, converting the MHz, dBm, second and
 * microsecond values in its controls into the driver's integer units and passing them to the
 * static driver. Load creates the driver and connects. InitializeFromDevice then copies the device
 * state into the controls, and isInitializedFromDevice, set only after it returns, decides which
 * handlers may write back. Sweep, chirp and sequence runs share isStepping, SweepModeActive,
 * ChirpModeActive and DoneSweep; the 100 ms watch timer reads these to detect the end of a run and
 * unlock the frequency box. Pulse timing is re-encoded into on and off counts with a timebase flag
 * whenever either pulse value changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
using System.Globalization;
using TeldenexMain;
using FenriRix;

namespace RFSynth
{
    /// <summary>
    /// Main window. It keeps a UI copy of the device state, sends each control change to the device
    /// through the static TeldenexDevice, and polls connection and sweep progress on a 100 ms
    /// timer.
    /// </summary>
    public class FormRFSynth : System.Windows.Forms.Form
    {
       ///////////////////////////////////
       //  Class Objects
       ///////////////////////////////////

       // Drivers
       public static FenriRix.Teldenex TeldenexDevice;
       /// <summary>
       /// Initialized so handlers that read it before any device is seen get default values.
       /// </summary>
       private TeldenexState mTeldenexState = new TeldenexState();

       ///////////////////////////////////
       // Utility Objects
       ///////////////////////////////////
       private TeldenexMain.SequenceIO mSequenceIO = new TeldenexMain.SequenceIO(); // must be instantiated here for Mono to work

       /// <summary>
       /// Public and static. Guards handlers that would otherwise write to the device while
       /// InitializeFromDevice fills in the UI.
       /// </summary>
       public static bool isInitializedFromDevice = false;

       // private embedded helper subclasses
       private NumericEntryTextBox ntbFreq;
       private NumericEntryTextBox ntbPower;
       /// <summary>
       /// Created in the constructor. The watch timer and InitializeFromDevice set it On, Off or
       /// Indeterminate.
       /// </summary>
       private TeldenexMain.OnOffIndicator pllState;
       /// <summary>
       /// A Windows Forms timer raises Tick on the UI thread, so the tick handler never runs at the
       /// same time as a control handler.
       /// </summary>
       private System.Windows.Forms.Timer watchTimer;
       /// <summary>
       /// Last device frequency, in 10 Hz units, seen by TeldenexDevice_OnTeldenexChanged. It is
       /// seeded in FormRFSynth_Load after the first successful connect.
       /// </summary>
       private uint previousFreq;
       /// <summary>
       /// Remaining time budget for a sweep in ms; the watch timer subtracts 100 per tick.
       /// </summary>
       private int SweepTimer;
       /// <summary>
       /// Set when the dwell is 100 ms or less. The BLX branch of the watch timer then ends a
       /// one-time run by countdown instead of showing the device readback.
       /// </summary>
       private bool  QuickSweep;
       /// <summary>
       /// Set by TeldenexDevice_OnTeldenexChanged when the reported frequency differs from
       /// previousFreq.
       /// </summary>
       private bool  isNewFreq = false;
       /// <summary>
       /// Raised when a run ends, either by the watch timer, ClearStepModeState or the sequence
       /// Stop button. The next tick then unlocks udFreq and clears isStepping.
       /// </summary>
       private bool  DoneSweep = false;
       private bool  ExtSweepModeEnabled = false;
       /// <summary>
       /// True while a sweep, chirp or sequence runs. udFreq_ValueChanged sends nothing while it is
       /// set, so code can move the frequency box to show progress without writing to the device.
       /// </summary>
       private bool  isStepping   = false;
       /// <summary>
       /// True for repeating runs. A repeating run is never marked done by the watch-timer
       /// countdown, only by Stop or by the BLX hardware report.
       /// </summary>
       private bool  isStepRepeating = false;
       /// <summary>
       /// True while a sequence runs. The watch timer then also mirrors the device power level into
       /// udPower.
       /// </summary>
       private bool  isSequence   = false;
       /// <summary>
       /// This flag and the next track which mode last wrote the shared start and stop registers.
       /// Writing one mode's values clears the other mode's flag, so the other mode sends its own
       /// values again before it runs.
       /// </summary>
       private bool  ChirpParametersSent = false;
       private bool  SweepParametersSent = false;
       /// <summary>
       /// Set when a chirp starts and cleared by ClearChirpModeState. Sweep starts and the pause
       /// buttons check it.
       /// </summary>
       private bool  ChirpModeActive   = false;
       /// <summary>
       /// Set by StartStepSetup and StartSequenceSetup and cleared when a run is stopped. The pause
       /// buttons act only while it is set.
       /// </summary>
       private bool  SweepModeActive = false;
       /// <summary>
       /// Shared by the sweep Pause button and the sequence Pause button, so a stop on either path
       /// resets the label of the button it belongs to.
       /// </summary>
       private bool  SweepPaused    = false;
       /// <summary>
       /// Cleared at each start and set once the device reports SweepActive. Only after that does
       /// an inactive report end a BLX run.
       /// </summary>
       private bool  HWConfirmedSweep = false;
       /// <summary>
       /// Drives SetPulseControlState. InitializeFromDevice sets it from PulseEnabled, and NoDevice
       /// clears it.
       /// </summary>
       private bool  PulseModeEnabled  = false;
       /// <summary>
       /// This flag and the next are set from the exact model string in InitializeFromDevice.
       /// Pause, the sequence buttons, the readback display and the end-of-run handling depend on
       /// them.
       /// </summary>
       private bool  BLX_403     = false;
       private bool  BLX_403_20   = false;
       /// <summary>
       /// 0 for ms and 1 for µs; PScale holds the matching factor.
       /// </summary>
       private int   PulseModeUnits = 0;
       private decimal PTotalTime = 0;
       /// <summary>
       /// Timebase flag for pulse counts, either PM48Mhz or PM1Mhz. pwm_RangeTest chooses it, or
       /// InitializeFromDevice takes it from the device on time, and it is OR'd into each on time
       /// sent.
       /// </summary>
       private uint  PM_Scale = 0;
       /// <summary>
       /// Path of the last sequence file opened or saved through the dialogs.
       /// </summary>
       private string filename = "Sequence.seq";
       /// <summary>
       /// 1000 in ms units and 1 in µs units, so Value times PScale is always µs.
       /// </summary>
       private decimal PScale = 1000;
       /// <summary>
       /// Starts true, so pulse spin box values set during construction and before the first device
       /// read are not sent.
       /// </summary>
       private bool   PM_Init = true;
       /// <summary>
       /// Crossover frequency in MHz; 0 means the model has none.
       /// </summary>
       private decimal DualVCOFrequency = 0.0M;
       /// <summary>
       /// Text of the crossover frequency used in the sweep and chirp error messages. It is a
       /// single space when the model has no crossover.
       /// </summary>
       private string DualVCOString = " ";
       public static bool IPTabShowing = true;
       /// <summary>
       /// Zero-based index of the sequence element shown, and written by Add.
       /// </summary>
       private uint  CurrentSequenceElement = 0;

       /// <summary>
       /// Base of the window title. InitializeFromDevice appends the model name, and the watch
       /// timer restores this base when the device is gone.
       /// </summary>
       private string progTitle = "Lab Brick Microwave Signal Generator";
       // 0x10000000   48 MHz timebase
       // 0x00000000   1 MHz  timebase (1 uS)
       private const uint PM48Mhz = 0x10000000;
       /// <summary>
       /// PM48Mhz above and this value are OR'd into the pulse on time and chirp length, where the
       /// low 28 bits hold the count.
       /// </summary>
       private const uint PM1Mhz = 0x00000000;

       /// <summary>
       /// Passed to Help.ShowHelp by the F1 menu item.
       /// </summary>
       private const string helpfile = "LMS.chm";

       // Menu items
       private System.Windows.Forms.ToolStripMenuItem itemXRef;
       private System.Windows.Forms.ToolStripMenuItem itemPulseMod;
       private System.Windows.Forms.ToolStripMenuItem itemXSweepCtrlMod;
       private System.Windows.Forms.ToolStripMenuItem itemSaveSettings;
       private System.Windows.Forms.ToolStripMenuItem itemSweepOnce;
       private System.Windows.Forms.ToolStripMenuItem itemSweepRepeat;
       private System.Windows.Forms.ToolStripMenuItem itemSweepStop;
       private System.Windows.Forms.ToolStripMenuItem MenuitemFileOpen;
       private System.Windows.Forms.ToolStripMenuItem ProfileSaveitem;

       // Designer controls
       private System.ComponentModel.IContainer components;
       private System.Windows.Forms.Label lblFreq;
       private System.Windows.Forms.NumericUpDown udFreq;
       private System.Windows.Forms.NumericUpDown udPower;
       private System.Windows.Forms.Label lblPower;
       private System.Windows.Forms.PictureBox picTeldenex;
       private System.Windows.Forms.GroupBox gbStep;
       private System.Windows.Forms.Label lblStartStep;
       private System.Windows.Forms.NumericUpDown udStartStep;
       private System.Windows.Forms.Label lblDwell;
       private System.Windows.Forms.NumericUpDown udDwell;
       private System.Windows.Forms.StatusStrip ssSynth;
       private System.Windows.Forms.ToolStripStatusLabel sslblDevice;
       private System.Windows.Forms.ToolStripStatusLabel sslblPPL;
       private System.Windows.Forms.Label lblEndFreq;
       private System.Windows.Forms.NumericUpDown udEndStep;
       private System.Windows.Forms.RadioButton rbRepeat;
       private System.Windows.Forms.GroupBox gbStepSize;
       private System.Windows.Forms.Panel pnlFreqSetting;
       private System.Windows.Forms.RadioButton rbOther;
       private System.Windows.Forms.RadioButton rbTenths;
       private System.Windows.Forms.RadioButton rb1s;
       private System.Windows.Forms.RadioButton rb10s;
       private System.Windows.Forms.RadioButton rb100s;
       private System.Windows.Forms.GroupBox gbPowerStepSize;
       private System.Windows.Forms.Panel pnlPower;
       private System.Windows.Forms.RadioButton rbPowOther;
       private System.Windows.Forms.RadioButton rbPow1s;
       private System.Windows.Forms.RadioButton rbPow10s;
       private System.Windows.Forms.Label lblRepeat;
       private System.Windows.Forms.RadioButton rb1000s;
       private System.Windows.Forms.GroupBox gbOutput;
       private System.Windows.Forms.RadioButton rbOutput;
       private System.Windows.Forms.RadioButton rbStopStep;
       private System.Windows.Forms.RadioButton rbOutputOff;
       private System.Windows.Forms.Label lblPLL;
       private System.Windows.Forms.Button rbOneTime;
       private System.Windows.Forms.ToolStripStatusLabel sslblDevice1;
       private System.Windows.Forms.TabControl tabControl1;
       private System.Windows.Forms.TabPage tabPage2;
       private System.Windows.Forms.TabPage tabPage1;
       private System.Windows.Forms.GroupBox groupBox1;
       private System.Windows.Forms.Label label1;
       private System.Windows.Forms.Label label2;
       private System.Windows.Forms.NumericUpDown pwm_RepTime;
       private System.Windows.Forms.Label label4;
       private System.Windows.Forms.NumericUpDown pwm_OnTime;
       private System.Windows.Forms.RadioButton pwm_OffBtn;
       private System.Windows.Forms.RadioButton pwm_OnBtn;
       private System.Windows.Forms.CheckBox ck_BidirectionalSweep;
       private System.Windows.Forms.RadioButton pmod_ms;
       private System.Windows.Forms.RadioButton pmod_uSec;
       private System.Windows.Forms.GroupBox PM_units;
       private System.Windows.Forms.TabPage tabPage3;
       private System.Windows.Forms.GroupBox gb2;
       private System.Windows.Forms.CheckBox Chirp_ExtTrigger;
       private System.Windows.Forms.Label label8;
       private System.Windows.Forms.NumericUpDown Chirp_RepeatTime;
       private System.Windows.Forms.Button ChirpOnceBtn;
       private System.Windows.Forms.RadioButton ChirpStopBtn;
       private System.Windows.Forms.Label label3;
       private System.Windows.Forms.RadioButton ChirpRepeatBtn;
       private System.Windows.Forms.Label label5;
       private System.Windows.Forms.NumericUpDown ChirpEnd_MHz;
       private System.Windows.Forms.Label label6;
       private System.Windows.Forms.NumericUpDown ChirpLength;
       private System.Windows.Forms.Label label7;
       private System.Windows.Forms.NumericUpDown ChirpStart_MHz;
       private System.Windows.Forms.CheckBox Sweep_ExtTrigger;
       private System.Windows.Forms.CheckBox PWM_ExtControl;
       private System.Windows.Forms.Label lblChirpValid;
       private System.Windows.Forms.TabPage tabPage4;
       private System.Windows.Forms.GroupBox groupBox2;
       private System.Windows.Forms.TabPage tabPage5;
       private System.Windows.Forms.GroupBox groupBox3;
       private System.Windows.Forms.Label label12;
       private System.Windows.Forms.NumericUpDown httpporttxt;
       private System.Windows.Forms.CheckBox checkBox1;
       private System.Windows.Forms.Label label11;
       private System.Windows.Forms.Label label10;
       private IPAddressControlLib.IPAddressControl IP_Gateway_ctl;
       private IPAddressControlLib.IPAddressControl IP_Mask_ctl;
       private System.Windows.Forms.Label label9;
       private IPAddressControlLib.IPAddressControl IP_Address_ctl;
       private System.Windows.Forms.Label MAC_Address;
       private System.Windows.Forms.Label label13;
       private System.Windows.Forms.Button IP_Settings_Save;
       private System.Windows.Forms.Label Idle_lbl;
       private System.Windows.Forms.NumericUpDown udIdle;
       private System.Windows.Forms.Button btn_pause;
       private System.Windows.Forms.Label lbl_Start;
       private System.Windows.Forms.NumericUpDown ud_SeqStart;
       private System.Windows.Forms.Label label14;
       private System.Windows.Forms.NumericUpDown ud_SeqLength;
       private System.Windows.Forms.Label lbl_SeqCtrl;
       private System.Windows.Forms.Button btn_SeqStop;
       private System.Windows.Forms.Button btn_SeqPause;
       private System.Windows.Forms.Button btn_SeqRepeat;
       private System.Windows.Forms.Button btn_SeqOnce;
       private System.Windows.Forms.NumericUpDown ud_SeqIdle;
       private System.Windows.Forms.Label lb_SeqIdle;
       private System.Windows.Forms.Label lbl_seqDwell;
       private System.Windows.Forms.NumericUpDown udSeqDwell;
       private System.Windows.Forms.GroupBox gb_SeqEnter;
       private System.Windows.Forms.Label lbl_SeqPwr;
       private System.Windows.Forms.Label lbl_SeqF;
       private System.Windows.Forms.Label lbl_SeqEntry;
       private System.Windows.Forms.Button btn_SeqNext;
       private System.Windows.Forms.Button btn_SeqPrevious;
       private System.Windows.Forms.Button btn_SeqEnter;
       private System.Windows.Forms.Button btn_SeqLoad;
       private System.Windows.Forms.OpenFileDialog openFileDialog1;
       private System.Windows.Forms.SaveFileDialog saveFileDialog1;

       /// <summary>
       /// Builds the menus in code, attaches handlers the designer does not wire, and places the
       /// step-size entry boxes. Pulse and external-trigger controls start disabled until a device
       /// reports them.
       /// </summary>
       public FormRFSynth() 
       {

         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         // fix a punted controlled instantiation
         MenuStrip mnu = new MenuStrip();
         // Setting Parent adds the strip to the form's controls. The File, Control and Help menus
         // below are then added to it.
         mnu.Parent = this;
     
         // The PLL indicator is placed 4 px right of the PLL label, aligned with its top.
         pllState = new OnOffIndicator(20, (lblPLL.Right+4), lblPLL.Top);
         // Setting Parent adds the indicator to the form, next to the PLL label.
         pllState.Parent = this;

         //
         // File menu
         //
         ToolStripMenuItem itemFile = new ToolStripMenuItem("&File");
         // The File menu holds Open Sequence, Save Sequence, Save Settings and Exit.
         mnu.Items.Add(itemFile);
       
       
         // Mono's ToolStripMenuItem(text, image, onClick, shortcutKeys) drops the keys, so each
         // item is given them again before it is added to its menu.
         MenuitemFileOpen = new ToolStripMenuItem("&Open Sequence", null,
                                         new EventHandler(OnFileOpen), Keys.O | Keys.Control);
         MenuitemFileOpen.ShortcutKeys = Keys.O | Keys.Control;
         itemFile.DropDownItems.Add(MenuitemFileOpen);

         // Save Sequence has no shortcut key, unlike Open Sequence.
         ProfileSaveitem = new ToolStripMenuItem("&Save Sequence", null,
                                         new EventHandler(OnFileSave));

         itemFile.DropDownItems.Add(ProfileSaveitem);

         // Ctrl+S runs SaveSettings, which writes the step size and the start and end pair for the
         // selected tab, and then asks the device to store its settings.
         itemSaveSettings = new ToolStripMenuItem("&Save Settings", null,
                                         new EventHandler(SaveSettings), Keys.S | Keys.Control);
         itemSaveSettings.ShortcutKeys = Keys.S | Keys.Control;
         itemFile.DropDownItems.Add(itemSaveSettings);

         // Exit goes through OnClose, which saves the device settings when a device is present and
         // then closes the form.
         ToolStripMenuItem itemExit = new ToolStripMenuItem("E&xit", null,
                                         new EventHandler(OnClose));

         itemFile.DropDownItems.Add(itemExit);

         //
         // Control menu
         //
         ToolStripMenuItem itemControl = new ToolStripMenuItem("&Control");
         mnu.Items.Add(itemControl);
         
         // itemExit is reused for every item without its own field. Items that later code must
         // enable or check, such as the sweep and external-source items, are kept in fields
         // instead.
         itemExit = new ToolStripMenuItem("RF On", null,
                                         new EventHandler(RFOn_Click), Keys.F4);
         itemExit.ShortcutKeys = Keys.F4;
         itemControl.DropDownItems.Add(itemExit);

         itemExit = new ToolStripMenuItem("RF Off", null,
                                         new EventHandler(RFOff_Click), Keys.F5);
         itemExit.ShortcutKeys = Keys.F5;
         itemControl.DropDownItems.Add(itemExit);

         ToolStripSeparator CsepMenu = new ToolStripSeparator();
         itemControl.DropDownItems.Add(CsepMenu);

         //  Control Menu - Core operations
         //
         
         itemExit = new ToolStripMenuItem("Frequency Up", null,
                                         new EventHandler(UpFreqFromMenu), Keys.F9);
         itemExit.ShortcutKeys = Keys.F9;
         itemControl.DropDownItems.Add(itemExit);

         itemExit = new ToolStripMenuItem("Frequency Down", null,
                                         new EventHandler(DownFreqFromMenu), Keys.F10);
         itemExit.ShortcutKeys = Keys.F10;
         itemControl.DropDownItems.Add(itemExit);

         // The power items step udPower the same way, and udPower_ValueChanged writes the new
         // level.
         itemExit = new ToolStripMenuItem("Power Up", null,
                                         new EventHandler(UpPowerFromMenu), Keys.F11);
         itemExit.ShortcutKeys = Keys.F11;
         itemControl.DropDownItems.Add(itemExit);

         itemExit = new ToolStripMenuItem("Power Down", null,
                                         new EventHandler(DownPowerFromMenu), Keys.F12);
         itemExit.ShortcutKeys = Keys.F12;
         itemControl.DropDownItems.Add(itemExit);

         CsepMenu = new ToolStripSeparator();
         itemControl.DropDownItems.Add(CsepMenu);

         // The sweep items simulate presses of the sweep tab buttons, so menu and buttons share
         // one code path.
         itemSweepOnce = new ToolStripMenuItem("Sweep One Time", null,
                                         new EventHandler(StartStepOnceFromMenu), Keys.F6);
         itemSweepOnce.ShortcutKeys = Keys.F6;
         itemControl.DropDownItems.Add(itemSweepOnce);

         itemSweepRepeat = new ToolStripMenuItem("Sweep Repeat", null,
                                         new EventHandler(StartStepRepeatFromMenu), Keys.F7);
         itemSweepRepeat.ShortcutKeys = Keys.F7;
         itemControl.DropDownItems.Add(itemSweepRepeat);

         itemSweepStop = new ToolStripMenuItem("Stop Sweep", null,
                                         new EventHandler(StopStepFromMenu), Keys.F8);
         itemSweepStop.ShortcutKeys = Keys.F8;

         itemControl.DropDownItems.Add(itemSweepStop);

         // F3 toggles the reference source. The check mark shows the external reference.
         itemXRef = new ToolStripMenuItem("External Reference", null,
                                         new EventHandler(SetReferenceOsc), Keys.F3);
         itemXRef.ShortcutKeys = Keys.F3;
         itemControl.DropDownItems.Add(itemXRef);


         itemPulseMod = new ToolStripMenuItem("External Pulse Mod.", null,
                                         new EventHandler(SetPulseSrc), Keys.F2);
         itemPulseMod.ShortcutKeys = Keys.F2;
         itemControl.DropDownItems.Add(itemPulseMod);

         // This item has no shortcut. SetExtTriggerControlState enables it only when the device
         // reports external sweep support.
         itemXSweepCtrlMod = new ToolStripMenuItem("External Sweep Ctrl.", null,
                                         new EventHandler(SetSweepTriggerSrc));
         itemControl.DropDownItems.Add(itemXSweepCtrlMod);

         //  Help menu
         //
         ToolStripMenuItem itemHelp = new ToolStripMenuItem("&Help");
         mnu.Items.Add(itemHelp);
         
         // F1 opens the help file through Help.ShowHelp.
         itemExit = new ToolStripMenuItem("Help", null,
                                         new EventHandler(ShowHelpFromMenu), Keys.F1);
         itemExit.ShortcutKeys = Keys.F1;
         itemHelp.DropDownItems.Add(itemExit);

         itemExit = new ToolStripMenuItem("About", null,
                                         new EventHandler(ShowAboutDialogFromMenu));
         itemHelp.DropDownItems.Add(itemExit);

         // rbOther uses Click, so pressing it again reapplies the text in the Other box even when
         // it is already checked.
         rbOther.Click  += new EventHandler(rbOther_CheckedChanged);
         // Both output buttons share one handler, which tells them apart by sender and compares
         // with the stored RF state before writing.
         rbOutput.CheckedChanged += new EventHandler(rbOutput_CheckedChanged);
         rbOutputOff.CheckedChanged += new EventHandler(rbOutput_CheckedChanged);
         // The pulse On and Off buttons share one handler in the same way.
         pwm_OffBtn.CheckedChanged += new EventHandler(pwm_OnBtn_CheckedChanged);
         pwm_OnBtn.CheckedChanged += new EventHandler(pwm_OnBtn_CheckedChanged);
         // A key release in the power box reapplies any typed step sizes through CheckDoubleInput.
         udPower.KeyUp    += new KeyEventHandler(this.CheckDoubleInput);
         // The power step buttons use Click, so pressing an already selected button sets its
         // increment again.
         rbPow10s.Click    += new EventHandler(rbPow10s_CheckedChanged);
         rbPow1s.Click    += new EventHandler(rbPow1s_CheckedChanged);
         rbPowOther.Click   += new EventHandler(rbPowOther_CheckedChanged);
         // The sweep Once, Repeat and Stop buttons are wired to Click, so their handlers run on
         // every press, including presses simulated from the menu.
         rbOneTime.Click   += new EventHandler(StartStepMode);
         rbRepeat.Click   += new EventHandler(StartStepRepeatMode);
         rbStopStep.Click  += new EventHandler(StopStepMode);
         // Pressing Repeat while a chirp already runs calls StartChirpRepeating again, which
         // resends the chirp values and restarts the sweep.
         ChirpRepeatBtn.Click  += new EventHandler(StartChirpRepeating); 
         ChirpStopBtn.Click   += new EventHandler(StopChirpMode);
         
         // Special for firmware 2 step sweep
         rbOneTime.Enabled  = true;
         rbRepeat.Enabled  = true;
         
         // Status bar 
         sslblPPL.Alignment = ToolStripItemAlignment.Right;

         
         // Attach events
         udStartStep.ValueChanged  += new EventHandler(this.udStartStep_ValueChanged);
         udEndStep.ValueChanged  += new EventHandler(this.udEndStep_ValueChanged);
         udFreq.ValueChanged   += new EventHandler(this.udFreq_ValueChanged);
         udDwell.ValueChanged   += new EventHandler(this.udDwell_ValueChanged);
         // The two pulse handlers are attached here and return early while PM_Init is set.
         pwm_OnTime.ValueChanged  += new EventHandler(this.udpwm_OnTime_ValueChanged);
         pwm_RepTime.ValueChanged  += new EventHandler(this.udpwm_RepTime_ValueChanged);


        // The frequency step entry box sits just right of the Other button. Its first text is
        // formatted in the current culture so Convert.ToDecimal reads it back.
        ntbFreq = new NumericEntryTextBox("Frequency Step Size", 0.0001, 20000.0, 0.0001, "MHz");
         ntbFreq.Parent = this.pnlFreqSetting;
         ntbFreq.Location = new System.Drawing.Point(rbOther.Right + 1,rbOther.Top);
         ntbFreq.Text = 0.001M.ToString("F3", CultureInfo.CurrentCulture);
         // After the box validates, CheckDoubleInput applies its value if Other is selected.
         ntbFreq.Validated += new System.EventHandler(this.CheckDoubleInput);
      
         // The power step entry box sits beside its Other button and starts at 0.5, formatted in
         // the current culture.
         ntbPower = new NumericEntryTextBox("Power Step Size", 0.5, 40.0, 0.5, "dBm");
         ntbPower.Parent = this.pnlPower;
         ntbPower.Location = new System.Drawing.Point(rbPowOther.Right+1,rbPowOther.Top);
         ntbPower.Text = 0.5M.ToString("F1", CultureInfo.CurrentCulture);
         // Made 8 px narrower than its default width so it fits inside the power panel.
         ntbPower.Width -= 8;
         // TextChanged fires on each edit. CheckDoubleInput applies the value only once the box
         // reports IsValidated.
         ntbPower.TextChanged += new System.EventHandler(this.CheckDoubleInput);

         SetPulseControlState(PulseModeEnabled);
         itemXSweepCtrlMod.Checked = false;
         ExtSweepModeEnabled = false;
         SetExtTriggerControlState(ExtSweepModeEnabled);


     }

      private void SetControlsEnable() 
      {

      }

      /// <summary>
      /// Enables the pulse group and the External Pulse menu item together. While they are
      /// disabled, the F2 shortcut does nothing.
      /// </summary>
      private  void SetPulseControlState(bool enabled)
      {

         if(enabled)
         {
           groupBox1.Enabled = true;
           itemPulseMod.Enabled = true;
         }
         else
         {
           groupBox1.Enabled = false;
           itemPulseMod.Enabled = false;
         }
      }
      /// <summary>
      /// Enables or disables only the chirp group box. No menu item belongs to chirp mode.
      /// </summary>
      private  void SetChirpControlState(bool enabled)
      {
         if (enabled)
         {
           gb2.Enabled = true;
         }
         else
         {
           gb2.Enabled = false;
         }
      }

      /// <summary>
      /// Also switches the three sweep menu items, so F6 to F8 do nothing while the sweep group is
      /// disabled.
      /// </summary>
      private  void SetSweepControlState(bool enabled)
      {
         if (enabled)
         {
         gbStep.Enabled = true;
         itemSweepOnce.Enabled = true;
         itemSweepRepeat.Enabled = true;
         itemSweepStop.Enabled = true;
         }
         else
         {
         gbStep.Enabled = false;
         itemSweepOnce.Enabled = false;
         itemSweepRepeat.Enabled = false;
         itemSweepStop.Enabled = false;
         }
      }


    /// <summary>
    /// Unlike SetPulseControlState, this leaves the External Pulse menu item as it is.
    /// </summary>
    private  void SetPulseModControlState(bool enabled)
    {
        if (enabled)
        {
          groupBox1.Enabled = true;
        }
        else
        {
          groupBox1.Enabled = false;
        }
    }


    /// <summary>
    /// Switches the External Sweep Ctrl. menu item and the sweep tab trigger checkbox.
    /// Chirp_ExtTrigger is not affected.
    /// </summary>
    private  void SetExtTriggerControlState(bool enabled)
      {

         if (enabled)
         {
         itemXSweepCtrlMod.Enabled = true;
         Sweep_ExtTrigger.Enabled = true;
         }
         else
         {
         itemXSweepCtrlMod.Enabled = false;
         Sweep_ExtTrigger.Enabled = false;
         }

         
      }
      

       /// <summary>
       /// The 100 ms watch timer starts before connecting, so reconnect polling runs even if this
       /// first Connect finds nothing.
       /// </summary>
       private void FormRFSynth_Load(object sender, System.EventArgs e)
       {
          // The timer is created and started here, before the driver exists. The first tick can
          // only come after Load returns, because both run on the UI thread.
          watchTimer = new System.Windows.Forms.Timer();
          watchTimer.Interval = (100);
          watchTimer.Tick  += new EventHandler(WatchTimerTick);
          watchTimer.Enabled  = true;

          // connect to our Teldenex VCO
          TeldenexDevice = new FenriRix.Teldenex();

          if (TeldenexDevice == null)
          { 
              MessageBox.Show("Could not create a TeldenexDevice object.", "Error");
              return;
          }

          // Subscribed before Connect, so every change event the driver raises from then on
          // replaces mTeldenexState.
          TeldenexDevice.OnTeldenexChanged += new FenriRix.TeldenexChangedEventHandler(this.TeldenexDevice_OnTeldenexChanged);
          // Cleared before Connect so that HaveDevice below reflects only this attempt.
          TeldenexDevice.TeldenexState.HaveDevice = false; 
          TeldenexDevice.Connect();

          // check if connected
          if (true == TeldenexDevice.TeldenexState.HaveDevice)
          {
              // initialize and save flag
              InitializeFromDevice();
              // The flag is set only after InitializeFromDevice returns, so the guarded handlers
              // stay silent while the controls are filled in.
              isInitializedFromDevice = true;
              // Seeds the frequency change detection in OnTeldenexChanged.
              previousFreq = TeldenexDevice.TeldenexState.Frequency_R10Hz;
          }
          else
          {
              // With the flag false, the watch timer keeps calling Connect and runs
              // InitializeFromDevice on the first tick that sees a device.
              isInitializedFromDevice = false;
          }
      }


      private void udEndStep_ValueChanged(object sender, System.EventArgs e)
      {
          // Spin box MHz times 100000 gives 10 Hz units; for example, 2450.1234 MHz becomes
          // 245012340. Chirp mode writes start and stop through the same calls, so an edit here
          // marks the chirp parameters as not sent.
          uint freq = (uint) (udEndStep.Value * (decimal) 100000.0);
          TeldenexDevice.SetFStopRes10Hz(freq);
          ChirpParametersSent = false;
      }

      /// <summary>
      /// Uses the same 10 Hz conversion as udEndStep_ValueChanged. Any edit marks the chirp values
      /// as not sent, because both modes share the start register.
      /// </summary>
      private void udStartStep_ValueChanged(object sender, System.EventArgs e)
      {
          uint freq = (uint) (udStartStep.Value * (decimal) 100000.0);
          TeldenexDevice.SetFStartRes10Hz(freq);
          ChirpParametersSent = false;
      }

      private void udDwell_ValueChanged(object sender, System.EventArgs e)
      {
          // Seconds to ms; for example, 0.25 becomes 250.
          int dwell = (int)(udDwell.Value * (decimal)(1000.0));
          TeldenexDevice.SetSweepTime(dwell);
      }

      /// <summary>
      /// Seconds to ms; for example, 1.5 becomes 1500. Like the dwell handler, it is not guarded by
      /// isInitializedFromDevice.
      /// </summary>
      private void udIdle_ValueChanged(object sender, System.EventArgs e)
      {
          int idle = (int)(udIdle.Value * (decimal)(1000.0));
          TeldenexDevice.SetSweepIdleTime(idle);
      }
      


      //
      // Menu functions
      //
      private void UpFreqFromMenu(Object objSrc, EventArgs e)
      {
         udFreq.UpButton();
      }
      private void DownFreqFromMenu(Object objSrc, EventArgs e)
      {
         udFreq.DownButton();
      }

      private void udFreq_ValueChanged(object sender, EventArgs e)
      {
          if (isInitializedFromDevice == false)
          {
              return;
          }

          // Code also sets udFreq during a sweep, with the start value and the device readback.
          // isStepping keeps those changes from being sent. Nothing is sent until
          // InitializeFromDevice has completed.
          uint freq = (uint)(udFreq.Value * (decimal)(100000.0));
          if ((!isStepping) && (isInitializedFromDevice == true))
          {
              TeldenexDevice.SetFrequencyRes10Hz(freq);
          }
      }

      private void UpPowerFromMenu(Object objSrc, EventArgs e)
      {
         udPower.UpButton();
      }
      private void DownPowerFromMenu(Object objSrc, EventArgs e)
      {
         udPower.DownButton();
      }

      private void StartStepOnceFromMenu(Object objSrc, EventArgs e)
      {
         rbOneTime.PerformClick();
      }
      private void StartStepRepeatFromMenu(Object objSrc, EventArgs e)
      {
         // PerformClick raises Click only when the button can be selected, so this item does
         // nothing while Repeat is disabled during a sweep.
         rbRepeat.PerformClick();
      }

      private void StopStepFromMenu(Object objSrc, EventArgs e)
      {
         rbStopStep.PerformClick();
      }


      private void ShowHelpFromMenu(Object objSrc, EventArgs e)
      {
         Help.ShowHelp(this, helpfile);
      }

      private void SetReferenceOsc(object sender, EventArgs e)
      {
        ToolStripMenuItem tmp_menu_item = (ToolStripMenuItem)sender;
        // Toggled from the stored state, not from the menu check mark. A checked item means the
        // external reference.
        bool new_ref_val = !(mTeldenexState.Use_Internal_Reference); 
        TeldenexDevice.SetIntOsc(new_ref_val);
        mTeldenexState.Use_Internal_Reference = new_ref_val;
        if (new_ref_val)
        {
           tmp_menu_item.Checked = false;
        }
        else
        {
           tmp_menu_item.Checked = true;
        }
      }

      private void SetSweepTriggerSrc(object sender, EventArgs e)
      {
        ToolStripMenuItem tmp_menu_item = (ToolStripMenuItem)sender;
        // Toggled from the stored value. true means the internal trigger and leaves the three
        // trigger controls unchecked.
        bool new_ref_val = !(mTeldenexState.Use_Internal_SweepTrigger); 
        // Setting the two checkboxes raises their handlers, which send the same trigger setting
        // again.
        TeldenexDevice.SetIntSweepTrigger( new_ref_val);
        mTeldenexState.Use_Internal_SweepTrigger = new_ref_val;
        if (new_ref_val)
        {
           tmp_menu_item.Checked = false;
           Chirp_ExtTrigger.Checked = false;
           Sweep_ExtTrigger.Checked = false;
        }
        else
        {
           tmp_menu_item.Checked = true;
           Chirp_ExtTrigger.Checked = true;
           Sweep_ExtTrigger.Checked = true;
        }
      }


      private void SetPulseSrc(object sender, EventArgs e)
      {
        ToolStripMenuItem tmp_menu_item = (ToolStripMenuItem)sender;

        // The stored flag is inverted, so a checked item means external pulse control.
        bool new_ref_val = !(mTeldenexState.Use_External_Pulse); 
        // Pulse on/off is kept and only the source toggles. Setting PWM_ExtControl raises its
        // handler, which sends the setting again.
        TeldenexDevice.SetPulseMode(mTeldenexState.PulseMode, new_ref_val);
        mTeldenexState.Use_External_Pulse = new_ref_val ;


        if (new_ref_val )
        {
           tmp_menu_item.Checked = true;
           PWM_ExtControl.Checked = true;
        }
        else
        {
           tmp_menu_item.Checked = false;
           PWM_ExtControl.Checked = false;
        }
      }


      private void ShowAboutDialogFromMenu(Object objSrc, EventArgs e)
      {
         // The About box is shown modally, so the form does not respond until it closes.
         AboutBox1 about = new AboutBox1();
         about.ShowDialog();
      }

      //
      // Event handlers
      //
      private void TeldenexDevice_OnTeldenexChanged(object sender, FenriRix.TeldenexChangedEventArgs args)
      {
          // Each device event replaces mTeldenexState, including flags this form sets on it, such
          // as Use_Internal_Reference.
          mTeldenexState = args.TeldenexState;

          // check for new frequency
          if (mTeldenexState.Frequency_R10Hz != previousFreq)
          {
              // Only the change is recorded here. The stored value is updated so the next event
              // compares against it.
              isNewFreq = true;
              previousFreq = mTeldenexState.Frequency_R10Hz;
          }
      }


      // function to save the user Step Size in the LBM hardware (1.2.7 or greater)
      private void SaveStepSizeToDevice()
      {
          uint freq;

          // Step in 10 Hz units; for example, 0.1 MHz becomes 10000.
          freq = (uint)(udFreq.Increment * (decimal)100000.0);
          // SetFrequencyStep takes 10 Hz units, the same unit as the frequency writes.
          TeldenexDevice.SetFrequencyStep(freq);
      }

      // function to update the user freq step size with ntdFreq value and 
      // save the user Step Size in the LBM hardware (1.2.7 or greater)
      private void UpdateUserStepSizeToDevice()
      {
          uint freq;
          decimal temp;

          // Parsed in the current culture. Non-numeric text throws FormatException here, as in
          // rbOther_CheckedChanged.
          temp = System.Convert.ToDecimal(ntbFreq.Text);
          if (temp != udFreq.Increment)
          {
              udFreq.Increment = System.Convert.ToDecimal(ntbFreq.Text);
          }
          freq = (uint)(udFreq.Increment * (decimal)100000.0);
          TeldenexDevice.SetFrequencyStep(freq);
      }


      private void rb100s_CheckedChanged(object sender, System.EventArgs e)
      {
         udFreq.Increment = 100;
         // Only the exact model string BLX-403 stores the step in the device; BLX-403-20 does not.
         if (TeldenexDevice.TeldenexState.RFDevParameters.VnxModel == "BLX-403")
         {
              SaveStepSizeToDevice();
         }
      }
      
      private void rb10s_CheckedChanged(object sender, System.EventArgs e)
      {
         udFreq.Increment = 10;
         if (TeldenexDevice.TeldenexState.RFDevParameters.VnxModel == "BLX-403")
         {
              SaveStepSizeToDevice();
         }
      }
      
      private void rb1s_CheckedChanged(object sender, System.EventArgs e)
      {
         udFreq.Increment = (decimal) 1.0;
         if (TeldenexDevice.TeldenexState.RFDevParameters.VnxModel == "BLX-403")
         {
              SaveStepSizeToDevice();
         }
      }
      
      private void rbTenths_CheckedChanged(object sender, System.EventArgs e)
      {
         udFreq.Increment = (decimal) 0.1;
         if (TeldenexDevice.TeldenexState.RFDevParameters.VnxModel == "BLX-403")
         {
              SaveStepSizeToDevice();
         }
      }

      private void rb1000s_CheckedChanged(object sender, System.EventArgs e)
      {
         // The 1000 MHz preset. Like the other presets, it writes the step to the device only on
         // BLX-403.
         udFreq.Increment = 1000;
         if (TeldenexDevice.TeldenexState.RFDevParameters.VnxModel == "BLX-403")
         {
              SaveStepSizeToDevice();
         }
      }

      private void rbOther_CheckedChanged(object sender, System.EventArgs e)
      {
         // Convert.ToDecimal uses the current culture, the same one used to write the text.
         // Non-numeric text throws FormatException.
         udFreq.Increment = System.Convert.ToDecimal(ntbFreq.Text);
         // On BLX-403 the typed step is also stored in the device through
         // UpdateUserStepSizeToDevice.
         if (TeldenexDevice.TeldenexState.RFDevParameters.VnxModel == "BLX-403")
         {
              UpdateUserStepSizeToDevice();
         }
      }
      

      private void rbPow10s_CheckedChanged(object sender, System.EventArgs e)
      {
         // Power presets change only the spin box increment. Nothing is written to the device.
         udPower.Increment = 10;
      }
      
      private void rbPow1s_CheckedChanged(object sender, System.EventArgs e)
      {
         udPower.Increment = (decimal) 1.0;
      }
      
      private void rbPowHalf_CheckedChanged(object sender, System.EventArgs e)
      {
         udPower.Increment = (decimal) 0.5;
      }
      
      private void rbPowOther_CheckedChanged(object sender, System.EventArgs e)
      {
         // Parsed in the current culture. Non-numeric text throws FormatException.
         udPower.Increment = System.Convert.ToDecimal(ntbPower.Text);
      }


      /// <summary>
      /// Rejects equal start and end values, and ranges across the dual-VCO crossover, before
      /// anything is sent. It then sends start, end, direction and dwell, sets the watch-timer
      /// budget, and starts the sweep.
      /// </summary>
      private void StartStepSetup()
      {

         int SweepTime;

         if (udStartStep.Value == udEndStep.Value)
         {
            MessageBox.Show("Sweep Mode can't be performed because the start and end frequencies are the same.", "Sweep Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               // The caller has already disabled one or both sweep buttons, so they are enabled
               // again before returning.
               rbOneTime.Enabled = true;
               rbRepeat.Enabled = true;
               return;
         }

         // Comparisons are strict, so a sweep may end exactly on the crossover. With 1000 MHz, 900
         // to 1100 is refused and 900 to 1000 is allowed.
         if (DualVCOFrequency != (decimal) 0.0) // Dual VCO
         {
             if ((udStartStep.Value > udEndStep.Value) && (udStartStep.Value > DualVCOFrequency) && (udEndStep.Value < DualVCOFrequency))
             {
                  MessageBox.Show("A sweep cannot cross " + DualVCOString + ".", "Sweep Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                  // The crossover check fails after the buttons were disabled. ClearStepModeState
                  // enables them again and, on non-BLX models, moves udFreq to a sweep end.
                  ClearStepModeState();
                  return;
             }
             else if ((udStartStep.Value < udEndStep.Value) && (udStartStep.Value < DualVCOFrequency) && (udEndStep.Value > DualVCOFrequency))
             {
                  MessageBox.Show("A sweep cannot cross " + DualVCOString + ".", "Sweep Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                  ClearStepModeState();
                  return;
             }
         }

         // define the Start and End Frequencies if needed

         if ((!SweepParametersSent) && mTeldenexState.RFDevParameters.HasChirp)
         {
               isStepping = true;
               // MHz times 10 gives 100 kHz units, so finer digits are dropped; for example,
               // 2450.1234 MHz becomes 24501.
               uint freq = (uint) (udEndStep.Value * (decimal)10.0);
               TeldenexDevice.SetEndFrequency(freq);
               freq = (uint) (udStartStep.Value * (decimal) 10.0);
               TeldenexDevice.SetStartFrequency(freq);
               SweepParametersSent = true;
               ChirpParametersSent = false;
         }


         // This writes the start frequency to the device only when the block above did not run.
         // udFreq_ValueChanged sends nothing while isStepping is true.
         udFreq.Value = udStartStep.Value;
         // true asks for an upward sweep, because the start is below the end.
         TeldenexDevice.SetSweepDirection(udStartStep.Value < udEndStep.Value );  


         // Dwell is in ms. Above 100 ms the watch-timer budget equals the dwell. At or below 100
         // ms, QuickSweep is set with a fixed 200 ms budget. With 100 ms ticks, a 50 ms one-time
         // sweep is marked done after two ticks.
         SweepTime = (int) (udDwell.Value * (decimal) 1000.0);
         // The dwell is sent in ms every time a sweep starts, not only when it changes.
         TeldenexDevice.SetSweepTime(SweepTime);

         // Special for 2-step sweep mode, force outer loop going and wait with the inner loop
         if (SweepTime > 100)
         {
             SweepTimer = SweepTime; // for quick mode, bail if not done after sweep time
             QuickSweep = false;
         }
         else
         {
             SweepTimer = 200;
             QuickSweep = true;
         }
         // Locks the frequency box and marks the sweep active, which the pause button and the
         // chirp starts check.
         isStepping = true;
         DoneSweep = false;
         udFreq.Enabled = false;
         SweepModeActive = true;        

         // Set the sweep mode command, then start the sweep
         TeldenexDevice.SetSweepMode(isStepRepeating);
         TeldenexDevice.StartSweep(true);  
         HWConfirmedSweep = false;
      }
     


      private void StartStepMode(Object objSrc, EventArgs e)
      {
         // Stops a running chirp first. Unlike the Repeat and Stop paths, this sends the stop
         // without forcing bidirectional mode.
         if (ChirpModeActive == true)
         {
            TeldenexDevice.TeldenexState.SweepChirpOut = false;
            TeldenexDevice.StartSweep(false);
            ClearChirpModeState();
         }

         // Only Repeat is disabled for a one-time sweep; Once stays available.
         isStepRepeating = false;
         rbRepeat.Enabled = false;
         // Unchecks the Stop button so it no longer appears pressed while the sweep runs.
         rbStopStep.Checked = false;
         StartStepSetup();
      }
 

      private void StartStepRepeatMode(Object objSrc, EventArgs e)
      {
         if (ChirpModeActive == true)
         {
            TeldenexDevice.TeldenexState.SweepChirpOut = false;
            bool temp_bidi = TeldenexDevice.TeldenexState.SweepBidirectional;
            // This is the same stop sequence as StopChirpMode. Bidirectional is forced on only for
            // the stop command, and the saved setting is then put back.
            TeldenexDevice.SetBiDirectionalSweep(true);            
            TeldenexDevice.StartSweep(false);
            TeldenexDevice.SetBiDirectionalSweep(temp_bidi);            
            ClearChirpModeState();
         }

         // A repeating sweep disables both Once and Repeat until Stop is pressed.
         isStepRepeating = true;
         rbOneTime.Enabled = false;
         rbRepeat.Enabled = false;
         StartStepSetup();
      }
 

      private void StopStepMode(Object objSrc, EventArgs e)
      {
         if (ChirpModeActive == true)
         {
            TeldenexDevice.TeldenexState.SweepChirpOut = false;
            bool temp_bidi = TeldenexDevice.TeldenexState.SweepBidirectional;
            TeldenexDevice.SetBiDirectionalSweep(true);            
            TeldenexDevice.StartSweep(false);
            TeldenexDevice.SetBiDirectionalSweep(temp_bidi);            
            ClearChirpModeState();
         }

         // Sent even when no chirp ran, so Stop always halts the device sweep.
         TeldenexDevice.StartSweep(false);
         // The pause label is reset only when a pause was active, so the next sweep starts
         // unpaused.
         if (SweepPaused)
         {
              btn_pause.Text = "Pause";
              SweepPaused = false;
         }
         ClearStepModeState();
      }

      private void ClearStepModeState()
      {
            // isStepping is cleared before udFreq moves, so the value set below is sent to the
            // device. On other models, udFreq goes to where the sweep is taken to stop: the start
            // for a bidirectional sweep, the end otherwise. BLX models keep the read-back value.
            isStepping = false;
            udFreq.Enabled = true;

         if(!BLX_403 && !BLX_403_20)
         {
           if (ck_BidirectionalSweep.Checked)
           {
             udFreq.Value = udStartStep.Value; 
           }
           else
           {
             udFreq.Value = udEndStep.Value; 
           }
         }

         // Re-enables Once and Repeat. Setting DoneSweep lets the next tick also unlock udFreq and
         // clear isStepping.
         isStepRepeating = false;
         rbOneTime.Enabled = true;
         rbRepeat.Enabled = true;
         DoneSweep = true;

         SweepModeActive = false;

      }


      private void btn_pause_Click(object sender, System.EventArgs e)
      {
          // Pause works only on BLX models. It is ignored during a chirp or when no sweep is
          // active.
          if (!BLX_403 && !BLX_403_20)
          {
              return;
          }

          if (ChirpModeActive == true)
          {
              return;
          }
          if (SweepModeActive ==  false)
          {
              return;
          }
            
          // Each press flips between PauseSweep(true) and PauseSweep(false) and swaps the button
          // text.
          if (SweepPaused == true)
          {
              TeldenexDevice.PauseSweep(false);
              btn_pause.Text = "Pause";
              SweepPaused = false;
          }
          else
          {
             TeldenexDevice.PauseSweep(true);
             btn_pause.Text = "Resume";
             SweepPaused = true;
          }
      }




  //
      // Watch timer tick handler
      //
    private void WatchTimerTick(Object sender, EventArgs args)
      {
          // Runs every 100 ms. With no device it resets the UI to NoDevice defaults and calls
          // Connect again on every tick. The first tick that finds HaveDevice true rebuilds the UI
          // from the device.
          if (TeldenexDevice.TeldenexState.HaveDevice == false)
          {
              // The no-device branch also runs ClearStepModeState on every tick, so the sweep
              // flags stay cleared while disconnected.
              sslblDevice1.Text = "Device Not Present";
              this.Text = progTitle;
              isInitializedFromDevice = false;
              NoDevice();
              ClearStepModeState();
              TeldenexDevice.Connect();
              // Indeterminate marks that no lock state is known without a device.
              pllState.State = OnOffState.Indeterminate;
              return;
          }

          if ((TeldenexDevice.TeldenexState.HaveDevice == true) && (isInitializedFromDevice == false))
          {
              // get the device state for proper UI initialization
              InitializeFromDevice();
              isInitializedFromDevice = true;
          }


          // check status bar PLL indicator
          if ((isStepping == true) && (TeldenexDevice.TeldenexState.RF_On == true))
          {
              // override flashing indicator when on and stepping
              if (pllState.State != OnOffState.On)
                  pllState.State = OnOffState.On;
          }
          else if (true == TeldenexDevice.TeldenexState.PLL_Locked)
          {
              if (pllState.State != OnOffState.On)
                  pllState.State = OnOffState.On;
          }
          else
          {
              if (pllState.State != OnOffState.Off)
                  pllState.State = OnOffState.Off;
          }

          // If range check dwell to workaround state machine conflicts with synth FW 1.2.3
          // BLX-403 or BLX-403-20
          if ((isStepping == true) && (ChirpModeActive == false))
          {
              if(BLX_403 || BLX_403_20)
              {
                  if (QuickSweep == false)
                  {
                      // The device must report SweepActive once before an inactive report counts
                      // as finished (see the check below).
                      if (TeldenexDevice.TeldenexState.SweepActive == true)
                      {
                          HWConfirmedSweep = true;
                      }
                      // The readback in 10 Hz units is converted to MHz; for example, 245012340
                      // becomes 2450.1234. isStepping is set, so udFreq_ValueChanged does not send
                      // this value back.
                      udFreq.Value = (decimal)TeldenexDevice.TeldenexState.Frequency_R10Hz / 100000;
                      if(isSequence)
                      {
                       // The watch timer shows the device power only while a sequence runs,
                       // because sequence elements can carry their own power.
                       udPower.Value = (udPower.Maximum - ((decimal)TeldenexDevice.TeldenexState.PowerLevel/4));
                      }
                  }
                  else
                  {
                      // The countdown is in ms, 100 per tick, and stops at 0. Repeating sweeps
                      // never finish by timer.
                      if (SweepTimer > 0)
                      {
                          SweepTimer -= 100;

                          if (SweepTimer < 0 ) SweepTimer = 0;
                      }
                      if ((!isStepRepeating) && (SweepTimer == 0))
                      {
                          DoneSweep = true;
                      }
                  }
                  
                  // This ends any BLX run, quick or not, once the device has confirmed the sweep
                  // and then reports it inactive.
                  if ((TeldenexDevice.TeldenexState.SweepActive == false) &&  HWConfirmedSweep)
                  {
                      DoneSweep = true;
                  }
              }
              else
              {
                  // For other models the budget equals the dwell, so a one-time sweep with a 1 s
                  // dwell is marked done after ten ticks.
                  if (SweepTimer > 0)
                  {
                      SweepTimer -= 100;

                      if (SweepTimer < 0 ) SweepTimer = 0;
                  }
                  if ((!isStepRepeating) && (SweepTimer == 0))
                  {
                      DoneSweep = true;
                  }
              }   
          }

          // DoneSweep re-enables the frequency box and clears isStepping, so a new frequency is
          // sent again. The flag stays set only while the displayed frequency equals the sweep end
          // value, and each start clears it.
          if (DoneSweep == true)
          {
              udFreq.Enabled = true;
              isStepping = false;
              if( BLX_403 || BLX_403_20)
              {
                  // At the end of a sequence the power box, locked by StartSequenceSetup, is
                  // unlocked.
                  if(isSequence)
                  {
                      isSequence = false;
                      udPower.Enabled = true;
                  }
              }

            if (udEndStep.Value != udFreq.Value)
            DoneSweep = false;
          }

      }



      // force updates to power and freq step textboxes on keyfocus lose events
      //
      private void CheckDoubleInput(Object objSrc, EventArgs args)
      {
        // Applies the typed step sizes only when the entry box has validated and its Other button
        // is selected.
        if (ntbFreq.IsValidated && rbOther.Checked)
            udFreq.Increment = System.Convert.ToDecimal(ntbFreq.Text);

        // The power step is applied by the same rule, using rbPowOther and ntbPower.
        if (ntbPower.IsValidated && rbPowOther.Checked)
            udPower.Increment = System.Convert.ToDecimal(ntbPower.Text);
      }

      //
      // File menu handlers
      //
      private void RFOn_Click(object sender, System.EventArgs e)
      {
         // PerformClick checks the On button, and its CheckedChanged handler sends RF on only if
         // the stored state shows it off.
         rbOutput.PerformClick();
      }

      private void RFOff_Click(object sender, System.EventArgs e)
      {
         // Checks the Off button, and the shared handler sends RF off only if the stored state
         // shows it on.
         rbOutputOff.PerformClick();
      }


      /// <summary>
      /// Copies the whole device state into the UI. Callers set isInitializedFromDevice only after
      /// this returns, so the handlers guarded by that flag (frequency, DHCP, port, IP) send
      /// nothing here. Unguarded handlers still write to the device: power, sweep start and end,
      /// chirp values, and the pulse times once PM_Init is cleared.
      /// </summary>
      private void InitializeFromDevice()
      {
         string title;
         decimal FStart;
         decimal FStep;
         decimal StartFStart;
         decimal StartFEnd;
         decimal userpower;
         decimal DwellTime;
         decimal IdleTime;
         double OnTime_uS;
         double OffTime_uS;
         decimal temp;
         uint PM_Enable;
         uint IP_value;
         byte[] IP_bytes = new byte[4];

         // The model string decides the BLX flags, the power range and the crossover frequency
         // below.
         String ModelID = TeldenexDevice.TeldenexState.RFDevParameters.VnxModel;
         title = progTitle + " - " + ModelID;

         this.Text = title;
         sslblDevice1.Text = "Serial Number: " + TeldenexDevice.TeldenexState.RFDevParameters.VnxSerialNumber;

         // Now setup the UI
         mTeldenexState = TeldenexDevice.TeldenexState;

         if (ModelID == "BLX-403")
         {
             BLX_403 = true;
         }
         else
         {
             BLX_403 = false;
         }

         if (ModelID == "BLX-403-20")
         {
             BLX_403_20 = true;
         }
         else
         {
             BLX_403_20 = false;
         }


         // Set the frequency and power range before picking the start frequency
         if (BLX_403 && (mTeldenexState.RFDevParameters.DevSerialNumber < 30700))
         {
             udFreq.Minimum = mTeldenexState.RFDevParameters.MinimumFrequency;
             udFreq.Maximum = mTeldenexState.RFDevParameters.MaximumFrequency;
         }
         else
         {
             udFreq.Minimum = mTeldenexState.RFDevParameters.MinimumFrequency / (decimal)10.0;
             udFreq.Maximum = mTeldenexState.RFDevParameters.MaximumFrequency / (decimal)10.0;
         }

         // Special cases for power range
         udPower.Maximum = mTeldenexState.RFDevParameters.MaxPowerLevel / (decimal)4.0;

         // The minimum is set a fixed number of dB below the maximum: 50, 80 or 40 for the listed
         // models and 55 otherwise.
         if ((ModelID == "LSG-602") ||
             (ModelID == "LMS-103") ||
             (ModelID == "LMS-802") ||
             (ModelID == "LMS-123") ||
             (ModelID == "LMS-203"))
         {
             udPower.Minimum = udPower.Maximum - (decimal)50.0;
         }
         else if (ModelID == "LMS-6123LH")
         {
             udPower.Minimum = udPower.Maximum - (decimal)80.0;
         }
         else if (ModelID == "LMS-802LH")
         {
             udPower.Minimum = udPower.Maximum - (decimal)50.0;
         }
         else if ((ModelID == "LMS-802DX") || (ModelID == "LMS-802CX"))
         {
             udPower.Minimum = udPower.Maximum - (decimal)80.0;
         }
         else if (ModelID == "LMS-163LH")
         {
             udPower.Minimum = udPower.Maximum - (decimal)40.0;
         }
         else if ((ModelID == "LMS-183DX") || (ModelID == "LMS-183CX"))
         {
             udPower.Minimum = udPower.Maximum - (decimal)80.0;
         }
         else if (ModelID == "BLX-403")
         {
             udPower.Minimum = udPower.Maximum - (decimal)55.0;
         }
         else if (ModelID == "BLX-403-20")
         {
             udPower.Minimum = udPower.Maximum - (decimal)55.0;
         }
         else
         {
             udPower.Minimum = udPower.Maximum - (decimal)55.0;
         }


         // Dual VCO crossover frequencies
         if (ModelID == "LMS-232D")
         {
             DualVCOFrequency = (decimal)1000.0;
             DualVCOString = "1.0 GHz";
         }
         else if (ModelID == "LMS-152D")
         {
             DualVCOFrequency = (decimal)600.0;
             DualVCOString = "600 MHz";
         }
         else if (ModelID == "LMS-322D")
         {
             DualVCOFrequency = (decimal)1500.0;
             DualVCOString = "1.5 GHz";
         }
         else if (ModelID == "LMS-602D")
         {
             DualVCOFrequency = (decimal)3200.0;
             DualVCOString = "3.2 GHz";
         }
         else if (ModelID == "LMS-402D")
         {
             DualVCOFrequency = (decimal)2000.0;
             DualVCOString = "2.0 GHz";
         }
         else if (ModelID == "LMS-451D")
         {
             DualVCOFrequency = (decimal)150.0;
             DualVCOString = "150.0 MHz";
         }
         else if (ModelID == "LMS-271D")
         {
             DualVCOFrequency = (decimal)100.0;
             DualVCOString = "100.0 MHz";
         }
         else if (ModelID == "LMS-751D")
         {
             DualVCOFrequency = (decimal)250.0;
             DualVCOString = "250.0 MHz";
         }
         else if (ModelID == "LMS-252D")
         {
             DualVCOFrequency = (decimal)1100.0;
             DualVCOString = "1.1 GHz";
         }
         else if (ModelID == "LMS-6123LH")
         {
             DualVCOFrequency = (decimal)8000.0;
             DualVCOString = "8.0 GHz";
         }
         else if (ModelID == "LMS-163LH")
         {
             DualVCOFrequency = (decimal)11000.0;
             DualVCOString = "11.0 GHz";
         }
         else if ((ModelID == "LMS-802LH") || (ModelID == "LMS-802DX"))
         {
             DualVCOFrequency = (decimal)4000.0;
             DualVCOString = "4.0 GHz";
         }
         else if ((ModelID == "LMS-183DX") || (ModelID == "LMS-183CX"))
         {
             DualVCOFrequency = (decimal)11000.0;
             DualVCOString = "11.0 GHz";
         }
         else if (ModelID == "LMS-421D")
         {
             DualVCOFrequency = (decimal)125.0;
             DualVCOString = "125.0 MHz";
         }
         else
         {
             DualVCOFrequency = (decimal)0.0;
             DualVCOString = " ";
         }

         // PerformClick checks the radio button. Its handler compares against mTeldenexState,
         // which now holds the device state, so this only brings the UI into line.
         if (true == TeldenexDevice.TeldenexState.PulseMode)
         {
             pwm_OnBtn.PerformClick();
         }
         else
         {
             pwm_OffBtn.PerformClick();
         }

         // Special framework for chirp and step modes
         udStartStep.Minimum = mTeldenexState.RFDevParameters.MinimumFrequency / (decimal)10.0;
         udStartStep.Maximum = mTeldenexState.RFDevParameters.MaximumFrequency / (decimal)10.0;
         udEndStep.Minimum = mTeldenexState.RFDevParameters.MinimumFrequency / (decimal)10.0;
         udEndStep.Maximum = mTeldenexState.RFDevParameters.MaximumFrequency / (decimal)10.0;
         if (mTeldenexState.RFDevParameters.HasChirp)
         {
             ChirpStart_MHz.Minimum = mTeldenexState.RFDevParameters.MinimumFrequency/(decimal)10.0;
             ChirpStart_MHz.Maximum = mTeldenexState.RFDevParameters.MaximumFrequency/(decimal)10.0;
             ChirpEnd_MHz.Minimum = mTeldenexState.RFDevParameters.MinimumFrequency/(decimal)10.0;
             ChirpEnd_MHz.Maximum = mTeldenexState.RFDevParameters.MaximumFrequency/(decimal)10.0;
         }

         // Frequencies in 10 Hz units become MHz; for example, 245012340 becomes 2450.1234.
         FStart = TeldenexDevice.TeldenexState.Frequency_R10Hz / (decimal)100000.0;
         FStep = TeldenexDevice.TeldenexState.FrequencyStep / (decimal)100000.0;
         StartFStart = TeldenexDevice.TeldenexState.SweepStart / (decimal)100000.0;
         StartFEnd = TeldenexDevice.TeldenexState.SweepEnd / (decimal)100000.0;
         // Dwell and idle come in ms and are shown in seconds; for example, 250 becomes 0.25.
         DwellTime = TeldenexDevice.TeldenexState.SweepTime / (decimal)1000.0;
         IdleTime = (TeldenexDevice.TeldenexState.SweepIdle) / (decimal)1000.0; 
         // Converts quarter-dB attenuation below the maximum to dBm. Example: max 10 dBm and level
         // 22 give 4.5 dBm.
         userpower = udPower.Maximum - (decimal)(TeldenexDevice.TeldenexState.PowerLevel/4.0);

         // A repeating sweep is already running on the device. The box shows its start frequency
         // for a bidirectional sweep and its end frequency otherwise, and the frequency box is
         // locked.
         if (TeldenexDevice.TeldenexState.SweepRepeat)
         {
            isStepping = true;
            if (TeldenexDevice.TeldenexState.SweepBidirectional)
            {
               FStart = StartFStart;
            }
            else
            {  
               FStart = StartFEnd;
            }
            udFreq.Enabled = false;
         }

         // The output button is checked to match the device. Its handler compares with RF_On and
         // does not write when they agree.
         if (TeldenexDevice.TeldenexState.RF_On)
            rbOutput.PerformClick();
         else
            rbOutputOff.PerformClick();

         
         // Sets the indicator at once. Later ticks keep it in step with PLL_Locked.
         if (TeldenexDevice.TeldenexState.PLL_Locked == true)
         {
            pllState.State = OnOffState.On;
         }
         else
         {
            pllState.State = OnOffState.Off;
         }

         // udFreq_ValueChanged sends nothing here because isInitializedFromDevice is still false.
         // An out-of-range device frequency therefore changes only the spin box.
         if ((FStart >= udFreq.Minimum) && (FStart <= udFreq.Maximum))
         {
            udFreq.Value = FStart;
         }
         else
         {
            // force device to start frequency and update UI spinbox
            udFreq.Value = udFreq.Minimum;
            FStart = udFreq.Minimum;
         }

         // udPower_ValueChanged has no such guard, so either branch writes the power level to the
         // device.
         if ((userpower >= udPower.Minimum) && (userpower <= udPower.Maximum))
         {
            udPower.Value = userpower;
         }
         else
         {
            // force device to max power and update UI spinbox
            udPower.Value = udPower.Minimum;
            userpower = udPower.Minimum;
            TeldenexDevice.SetPowerLevel((int) (userpower*4));
         }
         
         // Setting udStartStep or udEndStep raises their handlers, which send the value to the
         // device in 10 Hz units.
         if ((StartFStart >= udStartStep.Minimum) && (StartFStart <= udStartStep.Maximum))
         {
            udStartStep.Value = StartFStart;
         }
         else
         {
            // force device to start frequency and update UI spinbox
            udStartStep.Value = udStartStep.Minimum;
            StartFStart = udStartStep.Minimum;
            // Besides the 10 Hz write made by the udStartStep handler, the start is also written
            // in 100 kHz units.
            TeldenexDevice.SetStartFrequency((uint)(StartFStart * (decimal)10.0));
         }

         if ((StartFEnd >= udEndStep.Minimum) && (StartFEnd <= udEndStep.Maximum))
         {
            udEndStep.Value = StartFEnd;
         }
         else
         {
            // force device to end frequency and update UI spinbox
            udEndStep.Value = udEndStep.Maximum;
            StartFEnd = udEndStep.Maximum;
            TeldenexDevice.SetEndFrequency((uint)(StartFEnd * (decimal)10.0));
         }


         // The device step in MHz is matched to a preset within ±0.01, or ±0.001 for 0.1 MHz. A
         // zero step becomes 0.0001 MHz, the smallest value the Other box accepts.
         if ((FStep > 999.99M) && (FStep < 1000.01M))
         {
            rb1000s.PerformClick();
         }  
         else if ((FStep > 99.99M) && (FStep < 100.01M))
         {
            rb100s.PerformClick();
         }
         else if ((FStep > 9.99M) && (FStep < 10.01M))
         {
            rb10s.PerformClick();
         }
         else if ((FStep > 0.99M) && (FStep < 1.01M))
         {
            rb1s.PerformClick();
         }
         else if ((FStep > 0.099M) && (FStep < 0.101M))
         {
            rbTenths.PerformClick();
         }
         else if (FStep == (decimal)0.0)
         {
            FStep = (decimal) 0.0001;
         }

         ntbFreq.Text = FStep.ToString("F4", CultureInfo.CurrentCulture);
         // This runs for every step value. Other therefore ends up selected with the device step,
         // after any preset clicked above. On BLX-403 those preset clicks also write the step to
         // the device.
         rbOther.PerformClick();


         if (mTeldenexState.RFDevParameters.HasChirp)
         {
            SetChirpControlState(true);
            ChirpStart_MHz.Value = StartFStart;
            ChirpEnd_MHz.Value   = StartFEnd;
            // Chirp length is in 48 MHz ticks, so 240 ticks is 5 µs. Outside the range of above 1
            // up to 5000 µs it is reset to 5 µs and sent as 240 with the timebase flag.
            decimal ChirpTime_uS = TeldenexDevice.TeldenexState.ChirpLength/48.0M;

            if ((ChirpTime_uS > 1.0M)  && (ChirpTime_uS <= 5000.0M))
            {
                ChirpLength.Value = ChirpTime_uS;
            }
            else
            {
                ChirpLength.Value = 5.0M;
                TeldenexDevice.SetChirpLength((uint) (ChirpLength.Value * 48.0M) | PM48Mhz);
            }

            // The repeat rate is shown as the device reports it, in µs.
            Chirp_RepeatTime.Value = TeldenexDevice.TeldenexState.ChirpRepeatRate;
         }
         else
         {
            SetChirpControlState(false);
            ChirpModeActive = false;
            lblChirpValid.Text = "Chirp unavailable";
         }



         // BLX models use a 10 ms minimum dwell and other models 1 ms. The minimum is set after
         // the value, which is already at or above it.
         if (BLX_403 || BLX_403_20)
         {
             // For example, a stored 5 ms BLX dwell is shown as 0.01 s and 10 ms is written back.
             if (DwellTime >= 0.01M)
             {
                udDwell.Value = DwellTime;
             }
            else
            {
                udDwell.Value = 0.01M;
                TeldenexDevice.SetSweepTime(10);  // special case for 10ms min dwell time
            }
             udDwell.Minimum = 0.01M; 
             if(IdleTime < 0)
             {
                 IdleTime = 0; 
             }
            // Only BLX models load the idle time from the device.
            udIdle.Value = IdleTime;
         }
         else
         {
             if (DwellTime >= 0.001M)
             {
                udDwell.Value = DwellTime;

             }
            else
            {
                udDwell.Value = 0.001M;
                TeldenexDevice.SetSweepTime(1);  // special case for 1ms min dwell time
            }
             udDwell.Minimum = 0.001M; 
         }

         // Pulse controls are enabled only when the device reports pulse support.
         if (true == mTeldenexState.PulseEnabled)
         {
            PulseModeEnabled = true;
            SetPulseControlState(PulseModeEnabled);
         }
         else
         {
            PulseModeEnabled = false;
            SetPulseControlState(PulseModeEnabled);
         }

         OnTime_uS = 0;
         // In the device on time, the low 28 bits hold the count and the top four hold the
         // timebase flag. Any flag bit means 48 MHz counts. Example: 0x10000000 | 24000 in ms
         // units reads as 24000 / 48 / 1000 = 0.5 ms.
         temp = TeldenexDevice.TeldenexState.OnTime & 0x0fffffff;
         PM_Enable = (uint)((TeldenexDevice.TeldenexState.OnTime) & 0xf0000000);
         if (PM_Enable != 0)
         {
            // With the 48 MHz flag, counts divide by 48 and then by PScale. Without it, for
            // example, 250 counts in ms units read as 0.25 ms.
            OnTime_uS = Convert.ToDouble(temp/48.0M/PScale);
            PM_Scale = PM48Mhz;
         }
         else
         {
            OnTime_uS = Convert.ToDouble(temp/PScale);
            PM_Scale = PM1Mhz;
         }
      
         if ((OnTime_uS >= 0.0001D) && (OnTime_uS <= 10000000.0))
         {
            pwm_OnTime.Value = (decimal)OnTime_uS;
         }
         else
         {
            // force device to start frequency and update UI spinbox
            pwm_OnTime.Value = (decimal) 1.0;
            // PScale counts with no flag bits equal 1.0 in the current unit, which matches the
            // value shown. Pulse mode is switched off as well.
            TeldenexDevice.SetPulseMode(false, mTeldenexState.Use_External_Pulse);
            TeldenexDevice.SetPulseOnTime((int) (PScale));
         }

         OffTime_uS = 0;
         temp  = TeldenexDevice.TeldenexState.OffTime;
         // The off time has no flag of its own, so it is converted with the timebase taken from
         // the on time.
         if ((PM_Scale & PM48Mhz) != 0)
         {          
            OffTime_uS = Convert.ToDouble((temp/48.0M)/PScale);
         }
         else
         {
            OffTime_uS = Convert.ToDouble(temp/PScale);
         }
      
         if ((OffTime_uS >= 0.0001D) && (OffTime_uS <= 1000000.0))
         {
            // The UI shows the repetition interval, so the device off time is added to the on
            // time. Example: on 0.5 ms and off 1.5 ms show as 2.0 ms.
            pwm_RepTime.Value =(decimal) OffTime_uS + pwm_OnTime.Value;
         }
         else
         {
            // force device to start frequency and update UI spinbox
            pwm_RepTime.Value = (decimal) 2.0;
            // PScale counts make the off time 1.0, so the 2.0 rep shown is 1.0 on plus 1.0 off.
            TeldenexDevice.SetPulseMode(false, mTeldenexState.Use_External_Pulse);
            TeldenexDevice.SetPulseOffTime((int) (PScale));
         }
         
         // From here on, changes to the pulse spin boxes are written to the device.
         PM_Init = false;

         // Checked means the external reference, matching SetReferenceOsc.
         if (true == mTeldenexState.Use_Internal_Reference)
         {
            itemXRef.Checked = false;
         }
         else
         {
            itemXRef.Checked = true;
         }

         // Setting PWM_ExtControl raises its handler, which writes the same pulse source back to
         // the device.
         if (true == mTeldenexState.Use_External_Pulse)
         {
            itemPulseMod.Checked = true;
            PWM_ExtControl.Checked = true;
         }
         else
         {
            itemPulseMod.Checked =  false;
            PWM_ExtControl.Checked = false;
         }

         if (true == mTeldenexState.ExternalSweepEnabled)
         {
            ExtSweepModeEnabled = true;
            // The external trigger controls are enabled only when the device reports external
            // sweep support.
            SetExtTriggerControlState(ExtSweepModeEnabled);
         }
         else
         {
            ExtSweepModeEnabled = false;
            SetExtTriggerControlState(ExtSweepModeEnabled);
         }



         // Setting the trigger checkboxes raises their handlers, which write the trigger setting
         // back to the device, since those handlers check only that the driver exists.
         if (true == mTeldenexState.Use_Internal_SweepTrigger)
         {
            itemXSweepCtrlMod.Checked = false;
            Chirp_ExtTrigger.Checked = false;
            Sweep_ExtTrigger.Checked = false;
         }
         else
         {
            itemXSweepCtrlMod.Checked = true;
            Chirp_ExtTrigger.Checked = true;
            Sweep_ExtTrigger.Checked = true;
         }

         // ck_BidirectionalSweep_CheckedChanged runs when the box changes and writes the same
         // direction setting back.
         if (true == mTeldenexState.SweepBidirectional)
         {
            ck_BidirectionalSweep.Checked = true;
         }
         else
         {
            ck_BidirectionalSweep.Checked = false;
         }

         // Each device read starts with no finished run pending.
         DoneSweep = false;

         if((TeldenexDevice.TeldenexState.RFDevParameters.VnxModel == "BLX-403") ||
             (TeldenexDevice.TeldenexState.RFDevParameters.VnxModel == "BLX-403-20"))
         {
             // Special case for discontinued hardware units
             lblDwell.Text = "Step Time (sec)"; // .5 msec resolution
           // Sweep controls are enabled only for serials above 30700. The frequency-range choice
           // above tests for serials below 30700.
           if(TeldenexDevice.TeldenexState.RFDevParameters.DevSerialNumber > 30700)
           {
            SetSweepControlState(true);
           }
           else
           {
            SetSweepControlState(false);
           }
         }
         else
         {
             BLX_403 = false;
             BLX_403_20 = false;
             lblDwell.Text = "Sweep Time (sec)"; // express in ms, hide flexibility
            SetSweepControlState(true);
         }

         // Pull in sequence state if present 
         if(BLX_403 || BLX_403_20)
         {
            // Sequence idle and dwell are stored in ms. Values above 10000 s are cut to 10000 s
            // and written back. A dwell below 10 ms is raised to 10 ms.
            IdleTime = mTeldenexState.SequenceIdle / (decimal)1000.0; 
            if(IdleTime > 10000.0M)
            {
                IdleTime = 10000.0M; // force to 10 second limit
                TeldenexDevice.SetSequenceIdleTime( ((int) (IdleTime*1000.0M)) );
                mTeldenexState.SequenceIdle = (uint) (IdleTime*1000.0M);
            }
            // The idle box shows seconds; for example, 1500 ms shows as 1.5.
            ud_SeqIdle.Value = IdleTime;

            DwellTime = mTeldenexState.SequenceDwell / (decimal)1000.0; 
            if(DwellTime > 10000.0M)
            {
                DwellTime = 10000.0M; // force to 10 second limit
                TeldenexDevice.SetSequenceDwellTime( ((int) (DwellTime*1000.0M)) );
                mTeldenexState.SequenceDwell = (uint) (DwellTime*1000.0M);
            }

            if(DwellTime < 0.010M)
            {
                DwellTime = 0.010M;
                TeldenexDevice.SetSequenceDwellTime( ((int) (DwellTime*1000.0M)) );
                mTeldenexState.SequenceDwell = (uint) (DwellTime*1000.0M);
            }
            udSeqDwell.Value = DwellTime;

            decimal tempSeqValue = Convert.ToDecimal(mTeldenexState.SequenceLength);
            // Length and start are limited by SequenceMaxLength, so later indexing into Sequence
            // stays inside the array.
            if(tempSeqValue > Convert.ToDecimal(mTeldenexState.SequenceMaxLength))
            {
                tempSeqValue = Convert.ToDecimal(mTeldenexState.SequenceMaxLength); // prevent memory overruns, no sequence integrity check on inbound set
                TeldenexDevice.SetSequenceCount(mTeldenexState.SequenceMaxLength);
                mTeldenexState.SequenceLength = (uint) tempSeqValue;
            }

            ud_SeqLength.Value = tempSeqValue;

            tempSeqValue = Convert.ToDecimal(mTeldenexState.SequenceStart);
            // A start at or beyond the last slot, zero-based, is reset to 0, the first element.
            if(tempSeqValue > Convert.ToDecimal(mTeldenexState.SequenceMaxLength - 1)) // starts at zero for internal limits (0-49), user from 1-50 unless sequence is empty
            {
                tempSeqValue = 0; // prevent memory overruns, no sequence integrity check on inbound set
                TeldenexDevice.SetSequenceStart(0);
                mTeldenexState.SequenceStart = 0;
            }
            // Setting ud_SeqStart raises its handler, which sends this one-based value back
            // zero-based.
            ud_SeqStart.Value = tempSeqValue + 1; // UI one-based vs array zero based offset 

            // The entry display starts at the first element after each device read.
            CurrentSequenceElement = 0;
            ShowSequenceElement(CurrentSequenceElement);

         }
            if(mTeldenexState.HasEthernet)
            {

            // The 48-bit MAC sits in the low six bytes, with the most significant byte printed
            // first. Example: 0x0A0B0C0D0E0F prints as 0A:0B:0C:0D:0E:0F.
            ulong tempEth =  mTeldenexState.RFDevParameters.MAC_Address;
            byte[] dataValues = new byte[6];
            dataValues[5] = (byte) (tempEth & 0xFF);
            tempEth = tempEth >> 8;
            dataValues[4] = (byte) (tempEth & 0xFF);
            tempEth = tempEth >> 8;
            dataValues[3] = (byte) (tempEth & 0xFF);
            tempEth = tempEth >> 8;
            dataValues[2] = (byte) (tempEth & 0xFF);
            tempEth = tempEth >> 8;
            dataValues[1] = (byte) (tempEth & 0xFF);
            tempEth = tempEth >> 8;
            dataValues[0] = (byte) (tempEth & 0xFF);
            MAC_Address.Text = dataValues[0].ToString("X2")  + ":" +
            dataValues[1].ToString("X2") + ":" +
            dataValues[2].ToString("X2") + ":" +
            dataValues[3].ToString("X2") + ":" +
            dataValues[4].ToString("X2") + ":" +
            dataValues[5].ToString("X2");


            // The first octet is in the top byte. Example: 0xC0A8010A fills the control with
            // 192.168.1.10.
            IP_value = mTeldenexState.IP_Address;
            IP_bytes[3] = (byte) (IP_value & 0xFF);
            IP_value = IP_value >> 8;
            IP_bytes[2] = (byte) (IP_value & 0xFF);
            IP_value = IP_value >> 8;
            IP_bytes[1] = (byte) (IP_value & 0xFF);
            IP_value = IP_value >> 8;
            IP_bytes[0] = (byte) (IP_value & 0xFF);
            IP_Address_ctl.SetAddressBytes(IP_bytes);


           
            

            // The subnet mask is unpacked the same way, first octet in the top byte.
            IP_value = mTeldenexState.IP_Subnetmask;
            IP_bytes[3] = (byte) (IP_value & 0xFF);
            IP_value = IP_value >> 8;
            IP_bytes[2] = (byte) (IP_value & 0xFF);
            IP_value = IP_value >> 8;
            IP_bytes[1] = (byte) (IP_value & 0xFF);
            IP_value = IP_value >> 8;
            IP_bytes[0] = (byte) (IP_value & 0xFF);
            IP_Mask_ctl.SetAddressBytes(IP_bytes);

            // The gateway is unpacked the same way.
            IP_value = mTeldenexState.IP_Gateway;
            IP_bytes[3] = (byte) (IP_value & 0xFF);
            IP_value = IP_value >> 8;
            IP_bytes[2] = (byte) (IP_value & 0xFF);
            IP_value = IP_value >> 8;
            IP_bytes[1] = (byte) (IP_value & 0xFF);
            IP_value = IP_value >> 8;
            IP_bytes[0] = (byte) (IP_value & 0xFF);
            IP_Gateway_ctl.SetAddressBytes(IP_bytes);

            if ( mTeldenexState.UseDHCP == true)
            {
               // The DHCP box, port and IP controls are set while isInitializedFromDevice is still
               // false, so their guarded handlers send nothing.
               checkBox1.Checked = true;

            }
            else
            {
                checkBox1.Checked = false;
            }

            httpporttxt.Value = TeldenexDevice.TeldenexState.IP_Port;

                // IPTabShowing is static and starts true with the tab present. The tab is removed
                // once for a device without Ethernet and added back when one with Ethernet
                // appears.
                if(IPTabShowing == false)
                {
                    tabControl1.TabPages.Add(tabPage5);
                    IPTabShowing = true;
                }
            }
            else
            {
                if(IPTabShowing == true)
                {
                    tabControl1.TabPages.Remove(tabPage5);
                    IPTabShowing = false;
                }
            }
        }



      /// <summary>
      /// Resets the UI for the no-device state. Setting Maximum to 0 pulls Value down with it.
      /// PM_Init is set, so the pulse values below send nothing. The start, end and power handlers
      /// are still raised.
      /// </summary>
      private void NoDevice()
      {
        // Minimum is set before Maximum so the range stays valid, and Value then lands on 0.
        udFreq.Minimum = 0.0M;
        udFreq.Maximum = 0.0M;
        udFreq.Value   = 0.0M;
        udStartStep.Minimum = 0.0M;
        udStartStep.Maximum = 4000.0M;
        udStartStep.Value   = 0.0M;
        udEndStep.Minimum = 0.0M;
        udEndStep.Maximum = 4000.0M;
        udEndStep.Value   = 0.0M;
        // Power runs from -63 to 0 dBm here. udPower_ValueChanged writes a level when the value
        // changes.
        udPower.Maximum = 0.0M;
        udPower.Minimum = udPower.Maximum - 63M;
        udPower.Value = 0.0M;
        // Raises udDwell_ValueChanged when the value changes, which sends 1000 ms to the driver.
        udDwell.Value   = 1.0M;
        udFreq.Increment = 0.0001M;
        ntbFreq.Text = udFreq.Increment.ToString("F4", CultureInfo.CurrentCulture);
       pwm_OnTime.Value = 1.0M;
       pwm_RepTime.Value =2.0M;
       // If ms was not already selected, its handler runs and clears PM_Init at its end, so
       // PM_Init is set again on the next line.
       pmod_ms.Checked = true;
       PM_Init = true;


        // The chirp handlers check only that the driver exists, so these values are also written
        // to it.
        ChirpEnd_MHz.Minimum = 0.0M;
        ChirpEnd_MHz.Maximum = 18000.0M;
        ChirpEnd_MHz.Value   = 0.0M;
        ChirpStart_MHz.Minimum = 0.0M;
        ChirpStart_MHz.Maximum = 18000.0M;
        ChirpStart_MHz.Value   = 0.0M;
        ChirpLength.Value     = 100.0M;
        this.Chirp_RepeatTime.Value = 1000.0M;
        this.SetChirpControlState( false);
        itemXRef.Checked = false;
        ck_BidirectionalSweep.Checked = false;

        PulseModeEnabled = false;
        SetPulseControlState(PulseModeEnabled);
        itemXSweepCtrlMod.Checked = false;
        ExtSweepModeEnabled = false;
        SetExtTriggerControlState(ExtSweepModeEnabled);

        // Cleared so that the BLX-only handlers stay inactive until a BLX device is read.
        BLX_403 = false;
        BLX_403_20 = false;



      }




      /// <summary>
      /// The selected tab decides which start/end pair is stored. Index 1 is the Sweep tab and
      /// index 2 the Chirp tab, following the order in which InitializeComponent adds them. Any
      /// other tab stores neither pair.
      /// </summary>
      private void SaveSettings(Object objSrc, EventArgs e)
      {
          uint freq;

          
         // The step is written first, then the UI thread waits 100 ms before the start and end
         // writes.
         SaveStepSizeToDevice();
          System.Threading.Thread.Sleep(100);

         if (mTeldenexState.RFDevParameters.HasChirp)
         {
          if(tabControl1.SelectedIndex == 1) //sweep
          {
            // Both pairs are written in 100 kHz units (MHz times 10).
            freq = (uint) (udEndStep.Value * (decimal)10.0);
            TeldenexDevice.SetEndFrequency(freq);
            freq = (uint) (udStartStep.Value * (decimal) 10.0);
            TeldenexDevice.SetStartFrequency(freq);
          }
          else if (tabControl1.SelectedIndex == 2) // chirp
          {
            freq = (uint) (ChirpEnd_MHz.Value  *(decimal)10.0);
            TeldenexDevice.SetEndFrequency(freq);
            freq = (uint) (ChirpStart_MHz.Value  *(decimal)10.0);
            TeldenexDevice.SetStartFrequency(freq);
          }
         }
         // Asks the device to store its current settings after the writes above.
         TeldenexDevice.SaveSettings();
      }

      private void OnClose(Object objSrc, EventArgs e)
      {

         // Settings are saved only when a device is present.
         if (TeldenexDevice.TeldenexState.HaveDevice)
         {
            TeldenexDevice.SaveSettings();
         }
         Close();
      }

      protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
      {
         // Stops a running sweep through the Stop button handler before the form closes.
         if (isStepping)
         {
            rbStopStep.PerformClick();
         }

         base.OnClosing (e);
      }

      private void udPower_ValueChanged(object sender, System.EventArgs e)
      {
         decimal userpower;

         // Power is sent as quarter-dB attenuation below the maximum. Example: max 10 and value
         // -5.5 give 15.5 dB, sent as 62.
         userpower = udPower.Maximum - udPower.Value;
         TeldenexDevice.SetPowerLevel((int) (userpower*4));
      }

      private void rbOutput_CheckedChanged(object sender, System.EventArgs e)
      {
         if (TeldenexDevice == null)
            return;

         RadioButton r = sender as RadioButton; 
         
         // Writes only when the stored RF state differs from the state of the button that raised
         // the event.
         if ((r.Equals(rbOutput) == true) && 
            (mTeldenexState.RF_On == false))
         {
            TeldenexDevice.SetRFOn(true);
         }
         else if ((r.Equals(rbOutputOff) == true) &&
            (mTeldenexState.RF_On == true))
         {
            TeldenexDevice.SetRFOn(false);
         }
      }

      private void gbPowerStepSize_Enter(object sender, System.EventArgs e)
      {
         
      }

      private void picTeldenex_Click(object sender, System.EventArgs e)
      {
         
      }
      /// <summary>
      /// Clamps on time and repetition interval to the ranges below, picks the timebase, then sends
      /// the on count with its flag, followed by the off count.
      /// </summary>
      private void udpwm_OnTime_ValueChanged(object sender, System.EventArgs e)
      {
         uint   ontime;
         uint   offtime;

        // NoDevice and the unit-switch handlers set PM_Init, and InitializeFromDevice clears it
        // near its end. While it is set, changes to the pulse spin boxes send nothing to the
        // device.
        if(PM_Init == true) return;


        // Value times PScale is always microseconds. Below a 1000 µs rep, the on time and the gap
        // (rep minus on) must be at least 0.1 µs. Above 50000 µs both must be at least 1000 µs. In
        // between the floor is 1 µs. Assigning Value raises ValueChanged again, so this handler
        // runs once more with the corrected value.
        if((pwm_RepTime.Value*PScale) < 1000M) // consider ms and uS, min for both is 1 uS
        {
             if((pwm_OnTime.Value*PScale) < 0.1M) //  min for uS is 1, min for ms is 0.0001 (0.1uS)
             {
                 // In µs units the floor is 0.1 µs; in ms units it is 0.0001 ms, which is the same
                 // time.
                 if(PulseModeUnits == 1) pwm_OnTime.Value = 0.1M;
                 else   pwm_OnTime.Value = 0.0001M;
             }

             if((pwm_RepTime.Value *PScale - pwm_OnTime.Value*PScale) < 0.1M)
             {
                 // In µs units the gap correction adds 0.2 µs; for example, on 0.5 with rep 0.55
                 // becomes rep 0.7.
                 if(PulseModeUnits == 1) pwm_RepTime.Value = (pwm_OnTime.Value+ 0.2M);
                 else pwm_RepTime.Value = (pwm_OnTime.Value + 0.001M);
             }
        }
        else if((pwm_RepTime.Value*PScale) > 50000M) // consider ms and uS, max for both is 50,000 uS/ms
        {
             if((pwm_OnTime.Value*PScale) < 1000M)
             {
                 // For example, in ms units a 60 ms rep with a 0.5 ms pulse raises the pulse to 1
                 // ms, and the 59 ms gap already passes.
                 if(PulseModeUnits == 1) pwm_OnTime.Value = 1000M;
                 else pwm_OnTime.Value = 1M;
             }

             if((pwm_RepTime.Value *PScale - pwm_OnTime.Value*PScale) < 1000M)
             {
                 if(PulseModeUnits == 1) pwm_RepTime.Value = (pwm_OnTime.Value + 1000M);
                  else pwm_RepTime.Value =  (pwm_OnTime.Value + 1M);
             }
        }
        else
        {
             if((pwm_OnTime.Value*PScale) < 1) //  min for uS is 1, min for ms is .001
             {
                 if(PulseModeUnits == 1) pwm_OnTime.Value = 1M; // min for uS case
                  else pwm_OnTime.Value = 0.001M; // min for ms case
             }

             if((pwm_RepTime.Value *PScale - pwm_OnTime.Value*PScale) < 1M)
             {
                 if(PulseModeUnits == 1) pwm_RepTime.Value = (pwm_OnTime.Value+ 1.0M); // min for uS case
                  else pwm_RepTime.Value = (pwm_OnTime.Value + 0.001M); // min for ms case
             }
        }

        // The timebase is chosen after clamping, from the corrected rep interval.
        pwm_RangeTest();

        uint ontime_user = 0;
        uint reptime = 0;
        // pwm_RangeTest picks the timebase. At 48 MHz the counts are microseconds times 48, and
        // rounded. At 1 MHz they are whole microseconds and truncated. Example in ms units (PScale
        // 1000): on 0.25 ms and rep 0.5 ms give a rep of 500 µs, so 48 MHz is used, with on 12000
        // and rep 24000 counts. With a rep of 2 ms the 1 MHz timebase gives on 250 and rep 2000.
        if( PM_Scale == PM48Mhz)
        {
         ontime_user = (uint)Math.Round(pwm_OnTime.Value*PScale*48.0M);
         reptime =     (uint)Math.Round(pwm_RepTime.Value*PScale*48.0M);
        }
        else
        {
            ontime_user = (uint)(pwm_OnTime.Value*PScale); 
            reptime = (uint)(pwm_RepTime.Value*PScale);
        }

        // This is read before pulse mode is forced off below, so the last SetPulseMode call puts
        // back the mode the device had.
        bool pulsemode = mTeldenexState.PulseMode;


       // Pulse mode is switched off while the on and off counts are written, and the saved mode is
       // restored at the end.
       TeldenexDevice.SetPulseMode(false, mTeldenexState.Use_External_Pulse); // force off state for programming

         // The flag in the upper bits tells the device which timebase the count uses.
         ontime =  ontime_user | PM_Scale;  // Timebase select 
         TeldenexDevice.SetPulseOnTime( (int) ontime); 

        // reptime and the on count are unsigned, so this test can match only when they are equal.
        // In that case the off count below uses one less than the on count and comes out as 1. The
        // on time already sent to the device keeps its full count.
        if ((reptime - (ontime & 0x0fffffff)) <= 0 )
        {
            ontime_user = ontime_user -1;
        }


         // Only the low 28 bits of the on count are used. In the on time, the bits above them
         // carry the timebase flag.
         offtime = reptime - (ontime_user & 0x0fffffff);  // ontime is scale value in MSB

         // The off count carries no flag. InitializeFromDevice reads it with the on time's
         // timebase.
         TeldenexDevice.SetPulseOffTime((int) offtime);

         TeldenexDevice.SetPulseMode(pulsemode, mTeldenexState.Use_External_Pulse);

     }

      /// <summary>
      /// Unlike the on-time handler, this one checks only the gap below a 1000 µs rep, adds 0.1 µs
      /// in µs units, and writes the off count before the on count.
      /// </summary>
      private void udpwm_RepTime_ValueChanged(object sender, System.EventArgs e)
      {
         uint   ontime;
         uint   offtime;

        if(PM_Init == true) return;


        if((pwm_RepTime.Value*PScale) < 1000M) // consider ms and uS, min for both is 1 uS
        {
             if((pwm_RepTime.Value *PScale - pwm_OnTime.Value*PScale) < 0.1M)
             {
                 if(PulseModeUnits == 1) pwm_RepTime.Value = (pwm_OnTime.Value + 0.1M);
                 else pwm_RepTime.Value = (pwm_OnTime.Value + 0.001M);
             }
        }
        else if((pwm_RepTime.Value*PScale) > 50000M) // consider ms and uS, max for both is 50,000 uS/ms
        {
             if((pwm_OnTime.Value*PScale) < 1000M)
             {
                 if(PulseModeUnits == 1) pwm_OnTime.Value = 1000M;
                 else pwm_OnTime.Value = 1M;
             }

             if((pwm_RepTime.Value *PScale - pwm_OnTime.Value*PScale) < 1000M)
             {
                 if(PulseModeUnits == 1) pwm_RepTime.Value = (pwm_OnTime.Value + 1000M);
                  else pwm_RepTime.Value =  (pwm_OnTime.Value + 1M);
             }
        }
        else
        {
             if((pwm_OnTime.Value*PScale) < 1) //  min for uS is 1, min for ms is .001
             {
                 if(PulseModeUnits == 1) pwm_OnTime.Value = 1M; // min for uS case
                  else pwm_OnTime.Value = 0.001M; // min for ms case
             }

             if((pwm_RepTime.Value *PScale - pwm_OnTime.Value*PScale) < 1M)
             {
                 if(PulseModeUnits == 1) pwm_RepTime.Value = (pwm_OnTime.Value+ 1.0M); // min for uS case
                  else pwm_RepTime.Value = (pwm_OnTime.Value + 0.001M); // min for ms case
             }
        }

         pwm_RangeTest();

        uint ontime_user = 0;
        uint reptime = 0;
        // For example, a 0.0105 ms pulse at 48 MHz is 504 counts after rounding. At 1 MHz, 1.9 µs
        // truncates to 1.
        if( PM_Scale == PM48Mhz)
        {
         ontime_user = (uint)Math.Round(pwm_OnTime.Value*PScale*48.0M);
         reptime =     (uint)Math.Round(pwm_RepTime.Value*PScale*48.0M);
        }
        else
        {
            ontime_user = (uint)(pwm_OnTime.Value*PScale); 
            reptime = (uint)(pwm_RepTime.Value*PScale);
        }


        // The mode is saved before the forced off below and restored after both writes.
        bool pulsemode = mTeldenexState.PulseMode;

        TeldenexDevice.SetPulseMode(false, mTeldenexState.Use_External_Pulse); // force off state for programming

         // The off count is rep minus on, taken before the flag is OR'd in, so it holds only a
         // count. Example: rep 24000 and on 12000 give 12000.
         offtime = reptime -  ontime_user; // zero out ontime MSB's
         TeldenexDevice.SetPulseOffTime((int) offtime);


         // Only the on time carries the timebase flag. InitializeFromDevice reads the off time
         // with the timebase found in the on time.
         ontime =  ontime_user | PM_Scale;  // Timebase select for set routine
         TeldenexDevice.SetPulseOnTime( (int) ontime);

         TeldenexDevice.SetPulseMode(pulsemode, mTeldenexState.Use_External_Pulse);

     }
    

      private void pwm_RangeTest()
      {
         // A rep interval of 1000 µs or less selects the 48 MHz timebase, and longer ones the 1 µs
         // timebase. Example: 1 ms in ms units is 1000 µs and still uses 48 MHz (48000 counts).
         // 1.0001 ms switches to 1 µs counts.
         PM_Scale = PM1Mhz;  // Default timebase.. you good to uS

         if ((pwm_RepTime.Value*PScale) <= 1000)   // test REPTIME for range -- 21 bits or 0x001FFFFF Max -- or 2,097,151 0x44aa200 -> 1mS ,  0x041790  -> 21 uS (inclusive)
         {
            PM_Scale = PM48Mhz; // use the 48Mhz prescaler for on, off and delay for single range/lower >=uS intervals
         }
      }

      private void pwm_OnBtn_CheckedChanged(object sender, System.EventArgs e)
      {


        if (TeldenexDevice == null)
            return;

        RadioButton r = sender as RadioButton; 
         
        if ((r.Equals(pwm_OnBtn) == true) && 
            (mTeldenexState.PulseMode == false))
        {
            // Writes only when the stored pulse mode differs from the pressed button, so a click
            // that matches the device sends nothing.
            TeldenexDevice.SetPulseMode(true, mTeldenexState.Use_External_Pulse);            
        }
        else if ((r.Equals(pwm_OffBtn) == true) &&
            (mTeldenexState.PulseMode == true))
        {
            TeldenexDevice.SetPulseMode(false, mTeldenexState.Use_External_Pulse);
        }
      }

      private void pwm_OffBtn_CheckedChanged(object sender, System.EventArgs e)
      {

      }

      private void ck_BidirectionalSweep_CheckedChanged(object sender, System.EventArgs e)
      {
         // Writes whichever state the box now shows. InitializeFromDevice and NoDevice both change
         // the box, and each change is sent.
         if (TeldenexDevice == null)
            return;
          if(ck_BidirectionalSweep.Checked == true) 
          {
            TeldenexDevice.SetBiDirectionalSweep(true);
          }
          else
          {
            TeldenexDevice.SetBiDirectionalSweep(false);
          }
      }

      private void pmod_ms_CheckedChanged(object sender, System.EventArgs e)
      {
         // PM_Init stays set while the values are converted, so the pulse ValueChanged handlers
         // called by those assignments send nothing.
         PM_Init = true;

         if (pmod_ms.Checked == true)
         {
            PulseModeUnits = 0;
            PScale = 1000;
            // ms units show four decimal places and step by 1 ms.
            label4.Text = "Pulse Width (ms)";
            label2.Text = "Pulse Rep Interval (ms)";
            pwm_RepTime.DecimalPlaces = 4;
            pwm_OnTime.DecimalPlaces = 4;
            pwm_RepTime.Increment = 1.0M;
            pwm_OnTime.Increment = 1.0M;
            // Rounded to one decimal place; for example, 2.37 becomes 2.4.
            pwm_RepTime.Value = (Math.Round(pwm_RepTime.Value*10))/10;
            pwm_OnTime.Value  = (Math.Round(pwm_OnTime.Value*10))/10;
            // update_pulse_times has no PM_Init check. It writes the adjusted times, while the
            // nested ValueChanged calls raised by the rounding above stay silent.
            update_pulse_times();
         }
         PM_Init = false;
      }

      private void pmod_uSec_CheckedChanged(object sender, System.EventArgs e)
      {
        PM_Init = true;
         if (pmod_uSec.Checked == true)
         {
            PulseModeUnits = 1;
            // µs units use a PScale of 1, show one decimal place and step by 0.1 µs.
            PScale = 1M;
            label4.Text = "Pulse Width (uSec)";
            label2.Text = "Pulse Rep Interval (uSec)";
            pwm_RepTime.DecimalPlaces = 1;
            pwm_OnTime.DecimalPlaces = 1;
            pwm_RepTime.Increment = 0.1M;
            pwm_OnTime.Increment = 0.1M;
            if (pwm_RepTime.Value <= 0.001M )
            {
                pwm_RepTime.Value = pwm_RepTime.Value*1000.0M;  // RORL to ms range
            }
            if (pwm_OnTime.Value <= 0.001M )
            {
                // Example: 0.0005 becomes 0.5.
                pwm_OnTime.Value = pwm_OnTime.Value*1000.0M;  // RORL to ms range
            }
            update_pulse_times();
         }
         PM_Init = false;
      }



      // utility function to maintain offtime and ontime, like the verilog firmware , so they are always valid

      private void update_pulse_times()
      {
         uint   ontime;
         uint   offtime;


        if((pwm_RepTime.Value*PScale) < 1000M) // consider ms and uS, min for both is 1 uS
        {
             if((pwm_OnTime.Value*PScale) < 0.1M) //  min for uS is 1, min for ms is 0.0001 (0.1uS)
             {
                 if(PulseModeUnits == 1) pwm_OnTime.Value = 0.1M;
                 else   pwm_OnTime.Value = 0.0001M;
             }

             if((pwm_RepTime.Value *PScale - pwm_OnTime.Value*PScale) < 0.1M)
             {
                 if(PulseModeUnits == 1) pwm_RepTime.Value = (pwm_OnTime.Value + 0.1M);
                 else pwm_RepTime.Value = (pwm_OnTime.Value + 0.0001M);
             }
        }
        else if((pwm_RepTime.Value*PScale) > 50000M) // consider ms and uS, max for both is 50,000 uS/ms
        {
             if((pwm_OnTime.Value*PScale) < 1000M)
             {
                 if(PulseModeUnits == 1) pwm_OnTime.Value = 1000M;
                 else pwm_OnTime.Value = 1M;
             }

             if((pwm_RepTime.Value *PScale - pwm_OnTime.Value*PScale) < 1000M)
             {
                 if(PulseModeUnits == 1) pwm_RepTime.Value = (pwm_OnTime.Value + 1000M);
                  else pwm_RepTime.Value =  (pwm_OnTime.Value + 1M);
             }
        }
        else
        {
             if((pwm_OnTime.Value*PScale) < 1) //  min for uS is 1, min for ms is .001
             {
                 if(PulseModeUnits == 1) pwm_OnTime.Value = 1M; // min for uS case
                  else pwm_OnTime.Value = 0.001M; // min for ms case
             }

             if((pwm_RepTime.Value *PScale - pwm_OnTime.Value*PScale) < 1M)
             {
                 if(PulseModeUnits == 1) pwm_RepTime.Value = (pwm_OnTime.Value+ 1.0M); // min for uS case
                  else pwm_RepTime.Value = (pwm_OnTime.Value + 0.001M); // min for ms case
             }
        }

        pwm_RangeTest();

        uint ontime_user = 0;
        uint reptime = 0;
        if( PM_Scale == PM48Mhz)
        {
         ontime_user = (uint)Math.Round(pwm_OnTime.Value*PScale*48.0M);
         reptime =     (uint)Math.Round(pwm_RepTime.Value*PScale*48.0M);
        }
        else
        {
            ontime_user = (uint)(pwm_OnTime.Value*PScale); 
            reptime = (uint)(pwm_RepTime.Value*PScale);
        }


        bool pulsemode = mTeldenexState.PulseMode;

        TeldenexDevice.SetPulseMode(false, mTeldenexState.Use_External_Pulse); // force off state for programming

         // Off is rep minus on, both taken before the flag is OR'd in; for example, 24000 and
         // 12000 give 12000.
         offtime = reptime -  ontime_user; // zero out ontime MSB's
         TeldenexDevice.SetPulseOffTime((int) offtime);


         ontime =  ontime_user | PM_Scale;  // Timebase select
         TeldenexDevice.SetPulseOnTime( (int) ontime);

         TeldenexDevice.SetPulseMode(pulsemode, mTeldenexState.Use_External_Pulse);
      }







      private void ChirpStart_MHz_ValueChanged(object sender, System.EventArgs e)
      {
          if(TeldenexDevice == null) return;
         uint freq;
         // ValidateChirp only updates the status label here. The value is written whether or not
         // the settings pass.
         ValidateChirp();
         // MHz to 10 Hz units; for example, 5000 MHz becomes 500000000. Casting a decimal above
         // 4294967295 to uint throws OverflowException, so the limit is about 42949.67 MHz.
         freq = (uint) (ChirpStart_MHz.Value  *100000);
         TeldenexDevice.SetFStartRes10Hz(freq);
          // Sweep mode writes its start and stop through the same registers, so its parameters
          // must be sent again.
          SweepParametersSent = false;
      }

    private void ChirpEnd_MHz_ValueChanged(object sender, System.EventArgs e)
      {
          if(TeldenexDevice == null) return;
         uint freq;
         ValidateChirp();
         // Same 10 Hz conversion as the chirp start. The end register is shared with sweep mode,
         // so sweep values are marked as not sent.
         freq = (uint) (ChirpEnd_MHz.Value  *100000);
         TeldenexDevice.SetFStopRes10Hz(freq);
      SweepParametersSent = false;
      }

    private void ChirpLength_ValueChanged(object sender, System.EventArgs e)
      {
          // TeldenexDevice is NULL until the device is identified, vs driver_attached
          if(TeldenexDevice == null) return;
         uint user_time;
         ValidateChirp();
         // µs to 48 MHz ticks with the timebase flag; for example, 10 µs becomes 480 | 0x10000000.
         // The cast drops fractions of a tick, so 10.1 µs gives 484.
         user_time = (uint) (ChirpLength.Value * 48.0M);
         TeldenexDevice.SetChirpLength((user_time | PM48Mhz));
      }

    private void Chirp_RepeatTime_ValueChanged(object sender, System.EventArgs e)
      {
          if(TeldenexDevice == null) return;
         int   a_time;
         ValidateChirp();
         // Truncated to whole µs; for example, 12.75 becomes 12.
         a_time = (int) Chirp_RepeatTime.Value;
         TeldenexDevice.SetChirpRepeatRate(a_time);
      }

     private void Chirp_ExtTrigger_CheckedChanged(object sender, System.EventArgs e)
      {
          if(TeldenexDevice == null) return;
         // The two trigger checkboxes and the menu item mirror one another. Setting the other box
         // raises its handler once. That handler sets this box to the value it already holds,
         // which raises no event, so the chain stops. The device receives the same setting twice.
         if (this.Chirp_ExtTrigger.Checked == true)
         {
            TeldenexDevice.SetIntSweepTrigger( false);
            mTeldenexState.Use_Internal_SweepTrigger = false;
          this.Sweep_ExtTrigger.Checked = true;
          itemXSweepCtrlMod.Checked = true;
         }
         else
         {
            TeldenexDevice.SetIntSweepTrigger( true);
            mTeldenexState.Use_Internal_SweepTrigger = true;
          this.Sweep_ExtTrigger.Checked = false;
          itemXSweepCtrlMod.Checked = false;
         }

      }

     private void Sweep_ExtTrigger_CheckedChanged(object sender, System.EventArgs e)
      {
          if(TeldenexDevice == null) return;
         // Mirror of Chirp_ExtTrigger_CheckedChanged. Each box sets the other box and the menu
         // item, and the chain stops once both agree.
         if (this.Sweep_ExtTrigger.Checked == true)
         {
            TeldenexDevice.SetIntSweepTrigger( false);
            mTeldenexState.Use_Internal_SweepTrigger = false;
          this.Chirp_ExtTrigger.Checked = true;
          itemXSweepCtrlMod.Checked = true;
         }
         else
         {
            TeldenexDevice.SetIntSweepTrigger( true);
            mTeldenexState.Use_Internal_SweepTrigger = true;
          this.Chirp_ExtTrigger.Checked = false;
          itemXSweepCtrlMod.Checked = false;

         }
      }

    private void ChirpStopBtn_CheckedChanged(object sender, System.EventArgs e)
      {

      }

      private void StopChirpMode(Object objSrc, EventArgs e)
      {

          // SweepChirpOut is cleared on the driver state before the stop command is sent.
          TeldenexDevice.TeldenexState.SweepChirpOut = false;
       bool temp_bidi = TeldenexDevice.TeldenexState.SweepBidirectional;
            TeldenexDevice.SetBiDirectionalSweep(true);   // force for stop command to reset sweep mode to off state  
        TeldenexDevice.StartSweep(false);
       TeldenexDevice.SetBiDirectionalSweep(temp_bidi);  // restore bidi setting     
         ClearChirpModeState();
      }

      private void ClearChirpModeState()
      {
          // Re-enables One Time, which a running chirp disables.
          ChirpOnceBtn.Enabled = true;
          ChirpModeActive = false;
          ChirpParametersSent = false;
          isStepping = false;
          udFreq.Enabled = true;
          // isStepping is cleared first, so the chirp start written to udFreq is sent to the
          // device.
          udFreq.Value = ChirpStart_MHz.Value;
          isStepRepeating = false;
      }

    private void ChirpRepeatBtn_CheckedChanged(object sender, System.EventArgs e)
      {

      }
      private void StartChirpRepeating(Object objSrc, EventArgs e)
      {
          // A running step sweep is stopped before the chirp takes over the start and stop
          // registers.
          if (SweepModeActive == true)
          {
              TeldenexDevice.StartSweep(false);
              ClearStepModeState();
          }

          // Set before validation; ClearChirpModeState clears it again on failure.
          isStepRepeating = true;

          if (false == ValidateChirp())
          {
              MessageBox.Show("Invalid chirp parameters, check frequency range and chirp time", "Chirp Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              ClearChirpModeState();
              return;
          }
          uint freq;

          // Start and end in 100 kHz units (MHz times 10).
          freq = (uint)(ChirpEnd_MHz.Value * (decimal)10.0);
          TeldenexDevice.SetEndFrequency(freq);
          freq = (uint)(ChirpStart_MHz.Value * (decimal)10.0);
          TeldenexDevice.SetStartFrequency(freq);
          // true for an upward chirp, as with sweeps.
          TeldenexDevice.SetSweepDirection(ChirpStart_MHz.Value < ChirpEnd_MHz.Value);
          // These flags are set directly on the driver's state object before StartSweep reads
          // them.
          TeldenexDevice.TeldenexState.SweepChirpOut = true;
          TeldenexDevice.TeldenexState.SweepRepeatOut = true;
          ChirpParametersSent = true;
          SweepParametersSent = false;
          bool temp_bidi = TeldenexDevice.TeldenexState.SweepBidirectional;
          // Bidirectional mode is forced off only for the start command and restored afterwards.
          TeldenexDevice.SetBiDirectionalSweep(false);   // force for chirp mode to function 
          TeldenexDevice.StartSweep(true);
          TeldenexDevice.SetBiDirectionalSweep(temp_bidi);  // restore bidi setting     
          
          // A second Repeat press during a chirp resends the parameters and restarts the sweep,
          // but leaves these UI settings as they are.
          if (!ChirpModeActive)
          {
              // inhibit button for next press
              ChirpOnceBtn.Enabled = false;  

              isStepping = true;
              DoneSweep = false;
              udFreq.Enabled = false;
              udFreq.Value = ChirpStart_MHz.Value;
              ChirpModeActive = true;
          }
      }
      private void ChirpOnceBtn_Click(object sender, System.EventArgs e)
      {
          // Already set up, so this only triggers another chirp without resending start and end.
          if (true == (ChirpParametersSent && ChirpModeActive))
          { 
              // A repeat press of One Time while a chirp is set up sends only the start command.
              TeldenexDevice.TeldenexState.SweepChirpOut = true;
             bool temp_bidi = TeldenexDevice.TeldenexState.SweepBidirectional;
             TeldenexDevice.SetBiDirectionalSweep(false);   // force for chirp mode to function 
              TeldenexDevice.StartSweep(true);
              TeldenexDevice.SetBiDirectionalSweep(temp_bidi);  // restore bidi setting     

          }
          else
          {
              if (!ChirpModeActive)
              {
                  // A running step sweep is stopped before the chirp takes over the shared
                  // registers.
                  if (SweepModeActive == true)
                  {
                      TeldenexDevice.StartSweep(false);
                      ClearStepModeState();
                  }

                  isStepping = true;
                  DoneSweep = false;
                  udFreq.Enabled = false;
                  udFreq.Value = ChirpStart_MHz.Value;
                  ChirpModeActive = true;
              }
          
              if(true == (!ChirpParametersSent))
              {
                  if (false == ValidateChirp())
                  {
                      MessageBox.Show("Invalid chirp parameters, check frequency range and chirp time", "Chirp Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                      ClearChirpModeState();
                      return;
                  }
                  uint freq;

                  freq = (uint) (ChirpEnd_MHz.Value  *(decimal) 10.0);
                  TeldenexDevice.SetEndFrequency(freq);
                  freq = (uint) (ChirpStart_MHz.Value  *(decimal) 10.0);
                  TeldenexDevice.SetStartFrequency(freq);
                  TeldenexDevice.SetSweepDirection(ChirpStart_MHz.Value < ChirpEnd_MHz.Value );  
                  TeldenexDevice.TeldenexState.SweepChirpOut = true;
                  // The one-time path turns off repeat mode on the device. The Repeat path sets
                  // SweepRepeatOut instead and does not call SetSweepMode.
                  TeldenexDevice.SetSweepMode(false);  // disable range mode
                  ChirpParametersSent = true;
                  SweepParametersSent = false;
                  bool temp_bidi = TeldenexDevice.TeldenexState.SweepBidirectional;
                  TeldenexDevice.SetBiDirectionalSweep(false);   // force for chirp mode to function 
                  TeldenexDevice.StartSweep(true);
                  TeldenexDevice.SetBiDirectionalSweep(temp_bidi);  // restore bidi setting     
                  
              }
     }
    }

    /// <summary>
    /// Checks in order: chirp support, non-zero range, crossover, rate, then repeat time. The first
    /// failure sets the label and returns false. With DualVCOFrequency at 0, the crossing tests
    /// cannot match because the spin boxes never go below 0.
    /// </summary>
    private bool ValidateChirp()

    {

         decimal ChirpRate = 0.0M;

         if(!mTeldenexState.RFDevParameters.HasChirp)
         {
            lblChirpValid.Text = "Chirp unavailable";
            return (false);
         }
         else if( ChirpStart_MHz.Value == ChirpEnd_MHz.Value)
         {
            lblChirpValid.Text = "Chirp range is zero";
            return (false); 
         }
             else if( (ChirpStart_MHz.Value > ChirpEnd_MHz.Value) &&  // downsweep - lower-top comparison
                (ChirpStart_MHz.Value > DualVCOFrequency) &&  // downsweep - lower-top comparison
                (ChirpEnd_MHz.Value < DualVCOFrequency)) // downsweep - lower-top comparison
         {
            lblChirpValid.Text = "A chirp cannot cross " +  DualVCOString + ".";
            return (false); 
         }
         else if( (ChirpStart_MHz.Value < ChirpEnd_MHz.Value) && // Up sweep - top-lower comparison
                (ChirpStart_MHz.Value < DualVCOFrequency) && // Up sweep - top-lower comparison
                (ChirpEnd_MHz.Value > DualVCOFrequency))   // Up sweep - top-lower comparison
         {
            lblChirpValid.Text = "A chirp cannot cross " +  DualVCOString + ".";
            return (false);
         }
         else if(ChirpStart_MHz.Value < ChirpEnd_MHz.Value)
         {
            // For a downward chirp the span is taken the other way round, so the rate is always
            // positive; for example, 6000 to 5900 MHz in 10 µs is 10.
            ChirpRate = (ChirpEnd_MHz.Value- ChirpStart_MHz.Value)/ChirpLength.Value;
         }
         else if(ChirpStart_MHz.Value > ChirpEnd_MHz.Value)
         {
            ChirpRate = (ChirpStart_MHz.Value- ChirpEnd_MHz.Value)/ChirpLength.Value;
         }

         // Rate is in MHz per µs, and anything over 50 is refused. Example: 5000 to 6000 MHz in 10
         // µs is 100.
         if(ChirpRate > 50.0M)
         {
            lblChirpValid.Text = "Chirp Frequency / Time is too large";
            return (false);
         }

         // Repeat time must be at least 10 µs longer than the chirp; for example, 100 µs needs 110
         // µs.
         if(Chirp_RepeatTime.Value < (ChirpLength.Value+10.0M)) // assume 1 uS slope on reversal
         {
            lblChirpValid.Text = "Chirp Repeat Time is too small";
            return (false);
         }

          lblChirpValid.Text = "Valid Chirp Settings";
      return(true);
    }

      private void checkBox1_CheckedChanged(object sender, EventArgs e)
      {
            // Guarded so the checkbox set during InitializeFromDevice does not write DHCP back to
            // the device.
            if (isInitializedFromDevice == true)
            {
                if (checkBox1.Checked == true)
                {
                    TeldenexDevice.SetDHCPMode( true);

                }
                else
                {
                    TeldenexDevice.SetDHCPMode( false);
                }
            }
      }

      private void httpporttxt_ValueChanged(object sender, EventArgs e)
      {
            if(isInitializedFromDevice == true)
            {
            // The control's maximum is 65535, so the ushort cast never truncates.
            TeldenexDevice.SetHttpPort( (ushort) httpporttxt.Value);
            }
      }

      private void IP_Settings_Save_Click(object sender, EventArgs e)
      {
          // The IP handlers send each change as it is made; this is the separate save call.
          TeldenexDevice.SaveIPSettings();
      }




      //
      // IP address utility functions
      //
      private void IP_Gateway_ctl_TextChanged(object sender, EventArgs e)
      {
         if (isInitializedFromDevice == true)
         {
            uint new_ip_address; 
            byte[] ip_bytes;

            ip_bytes = IP_Gateway_ctl.GetAddressBytes();
            new_ip_address = ip_bytes[0];
            new_ip_address = new_ip_address << 8;
            new_ip_address |= ip_bytes[1];
            new_ip_address = new_ip_address << 8;
            new_ip_address |= ip_bytes[2];
            new_ip_address = new_ip_address << 8;       
            new_ip_address |=  ip_bytes[3];
            TeldenexDevice.SetIPGateway(new_ip_address);
         }
      }

      private void IP_Mask_ctl_TextChanged(object sender, EventArgs e)
      {
          if (isInitializedFromDevice == true)
          {
         uint new_ip_address; 
         byte[] ip_bytes;

         // The mask is packed the same way as the gateway.
         ip_bytes = IP_Mask_ctl.GetAddressBytes();
         new_ip_address = ip_bytes[0];
         new_ip_address = new_ip_address << 8;
         new_ip_address |= ip_bytes[1];
         new_ip_address = new_ip_address << 8;
         new_ip_address |= ip_bytes[2];
         new_ip_address = new_ip_address << 8;       
         new_ip_address |=  ip_bytes[3];
         TeldenexDevice.SetIPMask(new_ip_address);
          }
      }

      private void IP_Address_ctl_TextChanged(object sender, EventArgs e)
      {
          if (isInitializedFromDevice == true)
          {
         uint new_ip_address; 
         byte[] ip_bytes;

         // The address is packed the same way. Each edit sends at once, and IP_Settings_Save
         // stores the settings.
         ip_bytes = IP_Address_ctl.GetAddressBytes();
         new_ip_address = ip_bytes[0];
         new_ip_address = new_ip_address << 8;
         new_ip_address |= ip_bytes[1];
         new_ip_address = new_ip_address << 8;
         new_ip_address |= ip_bytes[2];
         new_ip_address = new_ip_address << 8;       
         new_ip_address |=  ip_bytes[3];
         TeldenexDevice.SetIPAddress(new_ip_address);
          }
      }

      private void btn_SeqOnce_Click(object sender, EventArgs e)
      {
         // Sequence controls act only on BLX models.
         if (!BLX_403 && !BLX_403_20)
         {
             return;
         }
          StartSequenceSetup(false);
      }

      private void btn_SeqRepeat_Click(object sender, EventArgs e)
      {
         if (!BLX_403 && !BLX_403_20)
         {
             return;
         }
          StartSequenceSetup(true);
      }

      /// <summary>
      /// Requires a non-zero length, a one-based start within that length, and every element from
      /// the start to the end inside the device frequency range. Example: length 5 with start 6 is
      /// refused. The timer budget follows the same rule as StartStepSetup, using the sequence
      /// dwell.
      /// </summary>
      private void StartSequenceSetup(bool repeating)
      {
         int SweepTime;

         // The length is the count of elements, and indices run from 0 to SeqLength - 1.
         uint SeqLength = (uint)ud_SeqLength.Value;
         // The UI start is one-based and SeqStart is zero-based. ud_SeqStart's minimum of 1 keeps
         // the subtraction from wrapping.
         uint SeqStart = (uint)ud_SeqStart.Value - 1;

         if (SeqLength == 0)
         {
            MessageBox.Show("The sequence has no elements.", "Sequence Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               return;
         }

         if ((SeqStart + 1) > SeqLength)
         {
            MessageBox.Show("The sequence starting element must be within the sequence.", "Sequence Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               return;
         }
         for(uint i = SeqStart; i < SeqLength; i++)
         {
            if(!IsValidSequenceEntry(i))
            {
             MessageBox.Show("The sequence has missing elements, check the length and contents.", "Sequence Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               return;
            }
         }

         // Sequence dwell is in seconds, converted to ms; for example, 0.05 becomes 50, which
         // selects QuickSweep.
         SweepTime = (int) (udSeqDwell.Value * (decimal) 1000.0);

         // Special for 2-step sweep mode, force outer loop going and wait with the inner loop
         if (SweepTime > 100)
         {
             SweepTimer = SweepTime; // for quick mode, bail if not done after sweep time
             QuickSweep = false;
         }
         else
         {
             SweepTimer = 200; // for standard mode, nothing to do after sweep time
             QuickSweep = true;
         }
         isStepping = true;
         DoneSweep = false;
         udFreq.Enabled = false;
         // The power box is locked as well, and the watch timer shows the device power while
         // isSequence is set.
         udPower.Enabled = false;
         SweepModeActive = true;        

         // If firmware manual commmands aren't in place, use single step loop sequencer mode calls

         if(repeating)
         {
            isStepRepeating = true;
            TeldenexDevice.SetSequenceControl(Teldenex.SEQ_REPEAT);
         }
         else
         {
            isStepRepeating = false; // force off for single step 
            TeldenexDevice.SetSequenceControl(Teldenex.SEQ_ONCE);
         }
         isSequence = true;
         HWConfirmedSweep = false;
      }
      
      private void btn_SeqStop_Click(object sender, EventArgs e)
      {
          if (!BLX_403 && !BLX_403_20)
          {
              return;
          }
      // Stops the device sequence first and then resets the UI state.
      TeldenexDevice.SetSequenceControl(Teldenex.SEQ_STOP);

       if (SweepPaused)
         {
              btn_SeqPause.Text = "Pause";
              SweepPaused = false;
         }

            // The same UI reset as ClearStepModeState, without moving udFreq, plus re-enabling
            // power.
            isStepping = false;
            udFreq.Enabled = true;
            udPower.Enabled = true;
            isStepRepeating = false;
            DoneSweep = true;
            isSequence = false;
            SweepModeActive = false;
      }

      private void btn_SeqPause_Click(object sender, EventArgs e)
      {
          if (!BLX_403 && !BLX_403_20)
          {
              return;
          }

          if (ChirpModeActive == true)
          {
              return;
          }
          if (SweepModeActive ==  false)
          {
              return;
          }
            
          // Uses the same SweepPaused flag as the sweep Pause button and sends SEQ_RESUME or
          // SEQ_PAUSE.
          if (SweepPaused)
          {
              TeldenexDevice.SetSequenceControl(Teldenex.SEQ_RESUME);
              btn_SeqPause.Text = "Pause";
              SweepPaused = false;
          }
          else
          {
             TeldenexDevice.SetSequenceControl(Teldenex.SEQ_PAUSE);
             btn_SeqPause.Text = "Resume";
             SweepPaused = true;
          }
      }

      private void btn_SeqLoad_Click(object sender, EventArgs e)
      {
          if (!BLX_403 && !BLX_403_20)
          {
              return;
          }
          // Load runs the same dialog and import as File, Open Sequence.
          OnFileOpen( sender,  e);
      }

      private void udSeqDwell_ValueChanged(object sender, EventArgs e)
      {
          // Unlike the idle, length and start handlers, this one has no BLX check and writes on
          // any model.
          int dwell = (int)(udSeqDwell.Value * (decimal)(1000.0));
          TeldenexDevice.SetSequenceDwellTime(dwell);
      }

      private void ud_SeqIdle_ValueChanged(object sender, EventArgs e)
      {
          if (!BLX_403 && !BLX_403_20)
          {
              return;
          }
          int idle = (int)(ud_SeqIdle.Value * (decimal)(1000.0));
          TeldenexDevice.SetSequenceIdleTime(idle);
      }

      private void ud_SeqLength_ValueChanged(object sender, EventArgs e)
      {
          if (!BLX_403 && !BLX_403_20)
          {
              return;
          }
          uint SeqLength = (uint)ud_SeqLength.Value;
          // Sends the new element count. btn_SeqEnter_Click and OnFileOpen change this box too.
          TeldenexDevice.SetSequenceCount(SeqLength);
      }

      private void ud_SeqStart_ValueChanged(object sender, EventArgs e)
      {
          if (!BLX_403 && !BLX_403_20)
          {
              return;
          }
          uint SeqStart = (uint)ud_SeqStart.Value;
          // Sent to the device zero-based.
          TeldenexDevice.SetSequenceStart(SeqStart - 1);
      }

      private void btn_SeqPrevious_Click(object sender, EventArgs e)
      {
         // From here CurrentSequenceElement is used as a zero-based index, and it cannot go below
         // 0.
         if( CurrentSequenceElement > 0)
         {
            CurrentSequenceElement--;
         }
         ShowSequenceElement(CurrentSequenceElement);
      }

      private void btn_SeqEnter_Click(object sender, EventArgs e)
      {
          if (!BLX_403 && !BLX_403_20)
          {
              return;
          }
          uint SeqLength = (uint)ud_SeqLength.Value;
          uint user_freq = (uint) (udFreq.Value * (decimal)(100000.0));
          // Frequency is in 10 Hz units. Power is quarter-dB attenuation below the maximum; for
          // example, max 10 and -5.5 dBm give 62.
          uint pwrLevel = (uint)((udPower.Maximum - udPower.Value) * (decimal)4.0);
          // Writes the main frequency and power boxes into the current slot with ControlPower
          // true, then shows the slot.
          TeldenexDevice.SetSequenceElement(CurrentSequenceElement, user_freq, pwrLevel, true);
          ShowSequenceElement(CurrentSequenceElement);
          // if entering next element, visually increment base counter
         if(CurrentSequenceElement >= SeqLength)
         {
             // For example, adding at index 5 with length 3 sets the length to 6. The length
             // handler sends the new count.
             ud_SeqLength.Value = CurrentSequenceElement + 1;
         }
      }

      private void btn_SeqNext_Click(object sender, EventArgs e)
      {
         // Stops at the last index, SequenceMaxLength - 1.
         if( CurrentSequenceElement < mTeldenexState.SequenceMaxLength - 1)
         {
            CurrentSequenceElement++;
         }
         ShowSequenceElement(CurrentSequenceElement);
      }
      //
      // sequence UI utility functions
      //
      private void ShowSequenceElement(uint index)
      {
         // For an out-of-range index the labels keep their previous text.
         if ((index > (mTeldenexState.SequenceMaxLength-1)))
            return;

         // Converts 10 Hz units to MHz and quarter-dB attenuation to dBm. The device limits below
         // are in 100 kHz units.
         decimal FSnap = mTeldenexState.Sequence[(int)index].Frequency10Hz / (decimal)100000.0;
         // For example, a maximum of 40 and a level of 22 show 10 - 5.5 = 4.5 dBm.
         decimal PSnap = (mTeldenexState.RFDevParameters.MaxPowerLevel / (decimal) 4.0) - 
            (mTeldenexState.Sequence[(int)index].PowerLevel/(decimal)4.0);

         decimal currentMinFrequency = mTeldenexState.RFDevParameters.MinimumFrequency/(decimal)10.0;
         decimal currentMaxFrequency = mTeldenexState.RFDevParameters.MaximumFrequency/(decimal)10.0;

         // A frequency outside the device range shows as <empty>. A cleared element (frequency 0)
         // shows this way whenever the device minimum is above 0.
         if( FSnap >= currentMinFrequency && FSnap <= currentMaxFrequency)
         {
            lbl_SeqF.Text = FSnap.ToString("F4", CultureInfo.CurrentCulture)+" MHz";
            if(mTeldenexState.Sequence[(int)index].ControlPower)
            {
                lbl_SeqPwr.Text = PSnap.ToString("F1", CultureInfo.CurrentCulture)+" DBm";
            }
            else
            {
                lbl_SeqPwr.Text = " "; 
            }
         }
         else
         {
            lbl_SeqF.Text = "<empty>";
            lbl_SeqPwr.Text = " "; 
         }

         // The entry label is one-based, so index 0 shows as 1.
         index++;
         lbl_SeqEntry.Text = index.ToString("D", CultureInfo.CurrentCulture);
      }
      private bool IsValidSequenceEntry(uint index)
      {
         if ((index > (mTeldenexState.SequenceMaxLength - 1)))
         {
             return false;
         }
         // Integer division puts both sides in whole MHz and drops fractions. Example: 123456780
         // (1234.5678 MHz) gives 1234, and a limit of 10005 (1000.5 MHz) gives 1000, so 1000.2 MHz
         // passes.
         uint FSnap = mTeldenexState.Sequence[(int)index].Frequency10Hz/100000;
         uint currentMinFrequency = mTeldenexState.RFDevParameters.MinimumFrequency / 10;
         uint currentMaxFrequency = mTeldenexState.RFDevParameters.MaximumFrequency / 10;
         if( FSnap >= currentMinFrequency && FSnap <= currentMaxFrequency)
         {
            return true;
         }
         else
         {
            return false;
         }
      }

      private void PWM_ExtControl_CheckedChanged(object sender, EventArgs e)
      {
          // The pulse on/off state is kept and only the source changes. The stored flag is updated
          // first, so the write matches it.
          if (PWM_ExtControl.Checked)
          {
              mTeldenexState.Use_External_Pulse = true;
              TeldenexDevice.SetPulseMode(mTeldenexState.PulseMode, true);
          }
          else
          {
              mTeldenexState.Use_External_Pulse = false;
              TeldenexDevice.SetPulseMode(mTeldenexState.PulseMode, false);
          }
      }

      private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
      {

      }

      private void OnFileOpen(Object objSrc, EventArgs e)
      {

          uint i;

          // Every slot up to the device maximum is cleared and rewritten below.
          uint size = mTeldenexState.SequenceMaxLength;
          uint freq, Power;
          bool FreqPower;

          // Device limits in 100 kHz units times 10000 give 10 Hz units, the unit of stored
          // elements. Example: 2000 (200 MHz) becomes 20000000.
          uint FMinCheck = mTeldenexState.RFDevParameters.MinimumFrequency * 10000;
          uint FMaxCheck = mTeldenexState.RFDevParameters.MaximumFrequency  * 10000;


       if(openFileDialog1.ShowDialog() == DialogResult.OK )
                     {
                      filename = openFileDialog1.FileName;
                      // Any running sequence is stopped before its elements are rewritten.
                      btn_SeqStop.PerformClick();  // bail out of sequence operation if running
                      // The importer receives the dwell and idle box maxima, the slot count, the
                      // frequency range in 10 Hz units and the maximum power level.
                      mSequenceIO.ImportSequence(filename,
                                                 (uint)ud_SeqIdle.Maximum,
                                                 (uint)udSeqDwell.Maximum,
                                                 size,
                                                 FMinCheck,
                                                 FMaxCheck,
                                                 (uint)mTeldenexState.RFDevParameters.MaxPowerLevel);
                      // Each assignment raises its box handler, which writes the length, dwell,
                      // idle and start to the device. The start is stored one-based, as OnFileSave
                      // writes it.
                      ud_SeqLength.Value = mSequenceIO.SequenceLength;
                      udSeqDwell.Value = mSequenceIO.DwellTime / (decimal)1000.0;
                      ud_SeqIdle.Value = mSequenceIO.IdleTime / (decimal)1000.0;
                      ud_SeqStart.Value = mSequenceIO.SequenceStart;

                      // The local copy is cleared for all SequenceMaxLength slots first, so slots
                      // past the file's length read as empty.
                      for (i = 0; i < size; i++)
                      {
                          TeldenexDevice.TeldenexState.Sequence[(int)i].Frequency10Hz = 0;
                          TeldenexDevice.TeldenexState.Sequence[(int)i].PowerLevel = 0;
                          TeldenexDevice.TeldenexState.Sequence[(int)i].ControlPower = false;
                      }
                      for (i = 0; i < mSequenceIO.SequenceLength; i++)
                      {
                          freq = mSequenceIO.mSeq[(int)i].Frequency10Hz;
                          Power = mSequenceIO.mSeq[(int)i].PowerLevel;
                          FreqPower = mSequenceIO.mSeq[(int)i].ControlPower;
                          TeldenexDevice.SetSequenceElement( i, freq, Power, FreqPower);
                          // Each element write is followed by a 5 ms pause on the UI thread, so 50
                          // elements take about 250 ms.
                          System.Threading.Thread.Sleep(5);
                      }
                      if (mSequenceIO.SequenceLength < size)
                      {
                          // Unused device slots are overwritten with zeros so entries from an
                          // earlier sequence do not remain.
                          for (i = mSequenceIO.SequenceLength; i < size; i++)
                          {
                              TeldenexDevice.SetSequenceElement(i, 0, 0, false);
                              System.Threading.Thread.Sleep(5);
                          }
                      }
                      // Keeps the displayed element within the new length; an empty sequence shows
                      // the first entry.
                      if (CurrentSequenceElement < ud_SeqLength.Value)
                      {
                          ShowSequenceElement(CurrentSequenceElement);
                      }
                      else
                      {
                          // For example, a length of 4 with element 7 shown moves to index 3. A
                          // length of 0 gives index 0.
                          CurrentSequenceElement = (uint)Math.Max(ud_SeqLength.Value - 1, 0M);
                          ShowSequenceElement(CurrentSequenceElement);
                      }
                  }
      }

      private void OnFileSave(Object objSrc, EventArgs e)
      {
          uint i;
          uint maxPower = (uint)mTeldenexState.RFDevParameters.MaxPowerLevel;

              if(saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                      filename = saveFileDialog1.FileName;
                      // The start is saved one-based, as shown, and dwell and idle in ms; for
                      // example, 0.25 s becomes 250.
                      mSequenceIO.SequenceLength = (uint)ud_SeqLength.Value;
                      mSequenceIO.DwellTime = (uint)(udSeqDwell.Value * 1000);
                      mSequenceIO.IdleTime = (uint)(ud_SeqIdle.Value * 1000);
                      mSequenceIO.SequenceStart = (uint)ud_SeqStart.Value;
                      // Clears every slot of the export buffer before copying the first
                      // SequenceLength entries.
                      for (i = 0; i < Teldenex.SEQUENCE_MAX; i++)
                      {
                          mSequenceIO.mSeq[(int)i].Frequency10Hz = 0;
                          mSequenceIO.mSeq[(int)i].PowerLevel = 0;
                          mSequenceIO.mSeq[(int)i].ControlPower = false;
                      }
                      for (i = 0; i < mSequenceIO.SequenceLength; i++)
                      {
                          mSequenceIO.mSeq[(int)i] = mTeldenexState.Sequence[(int)i];
                      }
                      // The maximum power level is passed with the data for the exporter to use.
                      mSequenceIO.ExportSeq(filename, maxPower);
                }
        
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Disposes the designer component container when called from Dispose(); the base class
         // then releases the form.
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }
    

      /// <summary>
      /// Creates and lays out the designer controls. The tabs are added in the order Pulse, Sweep,
      /// Chirp, Sequence, TCP-IP, which SaveSettings relies on through SelectedIndex. Some handlers
      /// are wired here and the rest in the constructor.
      /// </summary>
      private void InitializeComponent()
      {
          this.lblFreq = new System.Windows.Forms.Label();
          this.udFreq = new System.Windows.Forms.NumericUpDown();
          this.udPower = new System.Windows.Forms.NumericUpDown();
          this.lblPower = new System.Windows.Forms.Label();
          this.gbStep = new System.Windows.Forms.GroupBox();
          this.btn_pause = new System.Windows.Forms.Button();
          this.Idle_lbl = new System.Windows.Forms.Label();
          this.udIdle = new System.Windows.Forms.NumericUpDown();
          this.Sweep_ExtTrigger = new System.Windows.Forms.CheckBox();
          this.ck_BidirectionalSweep = new System.Windows.Forms.CheckBox();
          this.rbOneTime = new System.Windows.Forms.Button();
          this.rbStopStep = new System.Windows.Forms.RadioButton();
          this.lblRepeat = new System.Windows.Forms.Label();
          this.rbRepeat = new System.Windows.Forms.RadioButton();
          this.lblEndFreq = new System.Windows.Forms.Label();
          this.udEndStep = new System.Windows.Forms.NumericUpDown();
          this.lblDwell = new System.Windows.Forms.Label();
          this.udDwell = new System.Windows.Forms.NumericUpDown();
          this.lblStartStep = new System.Windows.Forms.Label();
          this.udStartStep = new System.Windows.Forms.NumericUpDown();
          this.ssSynth = new System.Windows.Forms.StatusStrip();
          this.sslblDevice1 = new System.Windows.Forms.ToolStripStatusLabel();
          this.sslblDevice = new System.Windows.Forms.ToolStripStatusLabel();
          this.sslblPPL = new System.Windows.Forms.ToolStripStatusLabel();
          this.gbStepSize = new System.Windows.Forms.GroupBox();
          this.pnlFreqSetting = new System.Windows.Forms.Panel();
          this.rb1000s = new System.Windows.Forms.RadioButton();
          this.rbOther = new System.Windows.Forms.RadioButton();
          this.rbTenths = new System.Windows.Forms.RadioButton();
          this.rb1s = new System.Windows.Forms.RadioButton();
          this.rb10s = new System.Windows.Forms.RadioButton();
          this.rb100s = new System.Windows.Forms.RadioButton();
          this.gbPowerStepSize = new System.Windows.Forms.GroupBox();
          this.pnlPower = new System.Windows.Forms.Panel();
          this.rbPowOther = new System.Windows.Forms.RadioButton();
          this.rbPow1s = new System.Windows.Forms.RadioButton();
          this.rbPow10s = new System.Windows.Forms.RadioButton();
          this.gbOutput = new System.Windows.Forms.GroupBox();
          this.rbOutputOff = new System.Windows.Forms.RadioButton();
          this.rbOutput = new System.Windows.Forms.RadioButton();
          this.lblPLL = new System.Windows.Forms.Label();
          this.tabControl1 = new System.Windows.Forms.TabControl();
          this.tabPage2 = new System.Windows.Forms.TabPage();
          this.groupBox1 = new System.Windows.Forms.GroupBox();
          this.PWM_ExtControl = new System.Windows.Forms.CheckBox();
          this.PM_units = new System.Windows.Forms.GroupBox();
          this.pmod_uSec = new System.Windows.Forms.RadioButton();
          this.pmod_ms = new System.Windows.Forms.RadioButton();
          this.pwm_OffBtn = new System.Windows.Forms.RadioButton();
          this.pwm_OnBtn = new System.Windows.Forms.RadioButton();
          this.label1 = new System.Windows.Forms.Label();
          this.label2 = new System.Windows.Forms.Label();
          this.pwm_RepTime = new System.Windows.Forms.NumericUpDown();
          this.label4 = new System.Windows.Forms.Label();
          this.pwm_OnTime = new System.Windows.Forms.NumericUpDown();
          this.tabPage1 = new System.Windows.Forms.TabPage();
          this.tabPage3 = new System.Windows.Forms.TabPage();
          this.gb2 = new System.Windows.Forms.GroupBox();
          this.lblChirpValid = new System.Windows.Forms.Label();
          this.Chirp_ExtTrigger = new System.Windows.Forms.CheckBox();
          this.label8 = new System.Windows.Forms.Label();
          this.Chirp_RepeatTime = new System.Windows.Forms.NumericUpDown();
          this.ChirpOnceBtn = new System.Windows.Forms.Button();
          this.ChirpStopBtn = new System.Windows.Forms.RadioButton();
          this.label3 = new System.Windows.Forms.Label();
          this.ChirpRepeatBtn = new System.Windows.Forms.RadioButton();
          this.label5 = new System.Windows.Forms.Label();
          this.ChirpEnd_MHz = new System.Windows.Forms.NumericUpDown();
          this.label6 = new System.Windows.Forms.Label();
          this.ChirpLength = new System.Windows.Forms.NumericUpDown();
          this.label7 = new System.Windows.Forms.Label();
          this.ChirpStart_MHz = new System.Windows.Forms.NumericUpDown();
          this.tabPage4 = new System.Windows.Forms.TabPage();
          this.groupBox2 = new System.Windows.Forms.GroupBox();
          this.gb_SeqEnter = new System.Windows.Forms.GroupBox();
          this.lbl_SeqPwr = new System.Windows.Forms.Label();
          this.lbl_SeqF = new System.Windows.Forms.Label();
          this.lbl_SeqEntry = new System.Windows.Forms.Label();
          this.btn_SeqNext = new System.Windows.Forms.Button();
          this.btn_SeqPrevious = new System.Windows.Forms.Button();
          this.btn_SeqEnter = new System.Windows.Forms.Button();
          this.btn_SeqLoad = new System.Windows.Forms.Button();
          this.lbl_Start = new System.Windows.Forms.Label();
          this.ud_SeqStart = new System.Windows.Forms.NumericUpDown();
          this.label14 = new System.Windows.Forms.Label();
          this.ud_SeqLength = new System.Windows.Forms.NumericUpDown();
          this.lbl_SeqCtrl = new System.Windows.Forms.Label();
          this.btn_SeqStop = new System.Windows.Forms.Button();
          this.btn_SeqPause = new System.Windows.Forms.Button();
          this.btn_SeqRepeat = new System.Windows.Forms.Button();
          this.btn_SeqOnce = new System.Windows.Forms.Button();
          this.ud_SeqIdle = new System.Windows.Forms.NumericUpDown();
          this.lb_SeqIdle = new System.Windows.Forms.Label();
          this.lbl_seqDwell = new System.Windows.Forms.Label();
          this.udSeqDwell = new System.Windows.Forms.NumericUpDown();
          this.tabPage5 = new System.Windows.Forms.TabPage();
          this.groupBox3 = new System.Windows.Forms.GroupBox();
          this.MAC_Address = new System.Windows.Forms.Label();
          this.label13 = new System.Windows.Forms.Label();
          this.IP_Settings_Save = new System.Windows.Forms.Button();
          this.label12 = new System.Windows.Forms.Label();
          this.httpporttxt = new System.Windows.Forms.NumericUpDown();
          this.checkBox1 = new System.Windows.Forms.CheckBox();
          this.label11 = new System.Windows.Forms.Label();
          this.label10 = new System.Windows.Forms.Label();
          this.IP_Gateway_ctl = new IPAddressControlLib.IPAddressControl();
          this.IP_Mask_ctl = new IPAddressControlLib.IPAddressControl();
          this.label9 = new System.Windows.Forms.Label();
          this.IP_Address_ctl = new IPAddressControlLib.IPAddressControl();
          this.picTeldenex = new System.Windows.Forms.PictureBox();
          this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
          this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
          ((System.ComponentModel.ISupportInitialize)(this.udFreq)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.udPower)).BeginInit();
          this.gbStep.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.udIdle)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.udEndStep)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.udDwell)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.udStartStep)).BeginInit();
          this.ssSynth.SuspendLayout();
          this.gbStepSize.SuspendLayout();
          this.pnlFreqSetting.SuspendLayout();
          this.gbPowerStepSize.SuspendLayout();
          this.pnlPower.SuspendLayout();
          this.gbOutput.SuspendLayout();
          this.tabControl1.SuspendLayout();
          this.tabPage2.SuspendLayout();
          this.groupBox1.SuspendLayout();
          this.PM_units.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.pwm_RepTime)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.pwm_OnTime)).BeginInit();
          this.tabPage1.SuspendLayout();
          this.tabPage3.SuspendLayout();
          this.gb2.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.Chirp_RepeatTime)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.ChirpEnd_MHz)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.ChirpLength)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.ChirpStart_MHz)).BeginInit();
          this.tabPage4.SuspendLayout();
          this.groupBox2.SuspendLayout();
          this.gb_SeqEnter.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.ud_SeqStart)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.ud_SeqLength)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.ud_SeqIdle)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.udSeqDwell)).BeginInit();
          this.tabPage5.SuspendLayout();
          this.groupBox3.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.httpporttxt)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.picTeldenex)).BeginInit();
          this.SuspendLayout();
          // 
          // lblFreq
          // 
          this.lblFreq.AutoSize = true;
          this.lblFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblFreq.Location = new System.Drawing.Point(12, 36);
          this.lblFreq.Name = "lblFreq";
          this.lblFreq.Size = new System.Drawing.Size(131, 20);
          this.lblFreq.TabIndex = 1;
          this.lblFreq.Text = "Frequency (MHz)";
          // 
          // udFreq
          // 
          this.udFreq.AutoSize = true;
          this.udFreq.DecimalPlaces = 4;
          this.udFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.udFreq.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
          this.udFreq.Location = new System.Drawing.Point(12, 59);
          this.udFreq.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
          this.udFreq.Name = "udFreq";
          this.udFreq.Size = new System.Drawing.Size(355, 62);
          this.udFreq.TabIndex = 2;
          this.udFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          this.udFreq.ThousandsSeparator = true;
          this.udFreq.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
          this.udFreq.ValueChanged += new System.EventHandler(this.udFreq_ValueChanged);
          // 
          // udPower
          // 
          this.udPower.DecimalPlaces = 1;
          this.udPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.udPower.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
          this.udPower.Location = new System.Drawing.Point(436, 59);
          this.udPower.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
          this.udPower.Minimum = new decimal(new int[] {
            80,
            0,
            0,
            -2147483648});
          this.udPower.Name = "udPower";
          this.udPower.Size = new System.Drawing.Size(232, 62);
          this.udPower.TabIndex = 3;
          this.udPower.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          this.udPower.ThousandsSeparator = true;
          this.udPower.Value = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
          this.udPower.ValueChanged += new System.EventHandler(this.udPower_ValueChanged);
          // 
          // lblPower
          // 
          this.lblPower.AutoSize = true;
          this.lblPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblPower.Location = new System.Drawing.Point(432, 36);
          this.lblPower.Name = "lblPower";
          this.lblPower.Size = new System.Drawing.Size(100, 20);
          this.lblPower.TabIndex = 4;
          this.lblPower.Text = "Power (dBm)";
          // 
          // gbStep
          // 
          this.gbStep.BackColor = System.Drawing.Color.Transparent;
          this.gbStep.Controls.Add(this.btn_pause);
          this.gbStep.Controls.Add(this.Idle_lbl);
          this.gbStep.Controls.Add(this.udIdle);
          this.gbStep.Controls.Add(this.Sweep_ExtTrigger);
          this.gbStep.Controls.Add(this.ck_BidirectionalSweep);
          this.gbStep.Controls.Add(this.rbOneTime);
          this.gbStep.Controls.Add(this.rbStopStep);
          this.gbStep.Controls.Add(this.lblRepeat);
          this.gbStep.Controls.Add(this.rbRepeat);
          this.gbStep.Controls.Add(this.lblEndFreq);
          this.gbStep.Controls.Add(this.udEndStep);
          this.gbStep.Controls.Add(this.lblDwell);
          this.gbStep.Controls.Add(this.udDwell);
          this.gbStep.Controls.Add(this.lblStartStep);
          this.gbStep.Controls.Add(this.udStartStep);
          this.gbStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
          this.gbStep.Location = new System.Drawing.Point(6, 6);
          this.gbStep.Name = "gbStep";
          this.gbStep.Size = new System.Drawing.Size(641, 167);
          this.gbStep.TabIndex = 8;
          this.gbStep.TabStop = false;
          this.gbStep.Text = "Frequency Sweep";
          // 
          // btn_pause
          // 
          this.btn_pause.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
          this.btn_pause.Location = new System.Drawing.Point(359, 79);
          this.btn_pause.Name = "btn_pause";
          this.btn_pause.Size = new System.Drawing.Size(70, 26);
          this.btn_pause.TabIndex = 22;
          this.btn_pause.Text = "Pause";
          this.btn_pause.UseVisualStyleBackColor = true;
          this.btn_pause.Click += new System.EventHandler(this.btn_pause_Click);
          // 
          // Idle_lbl
          // 
          this.Idle_lbl.AutoSize = true;
          this.Idle_lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.Idle_lbl.Location = new System.Drawing.Point(232, 85);
          this.Idle_lbl.Name = "Idle_lbl";
          this.Idle_lbl.Size = new System.Drawing.Size(101, 17);
          this.Idle_lbl.TabIndex = 21;
          this.Idle_lbl.Text = "Idle Time (sec)";
          // 
          // udIdle
          // 
          this.udIdle.DecimalPlaces = 3;
          this.udIdle.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
          this.udIdle.Location = new System.Drawing.Point(234, 109);
          this.udIdle.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
          this.udIdle.Name = "udIdle";
          this.udIdle.Size = new System.Drawing.Size(100, 23);
          this.udIdle.TabIndex = 20;
          this.udIdle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          this.udIdle.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
          this.udIdle.ValueChanged += new System.EventHandler(this.udIdle_ValueChanged);
          // 
          // Sweep_ExtTrigger
          // 
          this.Sweep_ExtTrigger.AutoSize = true;
          this.Sweep_ExtTrigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
          this.Sweep_ExtTrigger.Location = new System.Drawing.Point(13, 115);
          this.Sweep_ExtTrigger.Name = "Sweep_ExtTrigger";
          this.Sweep_ExtTrigger.Size = new System.Drawing.Size(176, 21);
          this.Sweep_ExtTrigger.TabIndex = 19;
          this.Sweep_ExtTrigger.Text = "Enable External Trigger";
          this.Sweep_ExtTrigger.UseVisualStyleBackColor = true;
          this.Sweep_ExtTrigger.CheckedChanged += new System.EventHandler(this.Sweep_ExtTrigger_CheckedChanged);
          // 
          // ck_BidirectionalSweep
          // 
          this.ck_BidirectionalSweep.AutoSize = true;
          this.ck_BidirectionalSweep.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
          this.ck_BidirectionalSweep.Location = new System.Drawing.Point(13, 89);
          this.ck_BidirectionalSweep.Name = "ck_BidirectionalSweep";
          this.ck_BidirectionalSweep.Size = new System.Drawing.Size(150, 21);
          this.ck_BidirectionalSweep.TabIndex = 10;
          this.ck_BidirectionalSweep.Text = "Bidirectional Sweep";
          this.ck_BidirectionalSweep.UseVisualStyleBackColor = true;
          this.ck_BidirectionalSweep.CheckedChanged += new System.EventHandler(this.ck_BidirectionalSweep_CheckedChanged);
          // 
          // rbOneTime
          // 
          this.rbOneTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rbOneTime.Location = new System.Drawing.Point(359, 42);
          this.rbOneTime.Name = "rbOneTime";
          this.rbOneTime.Size = new System.Drawing.Size(70, 26);
          this.rbOneTime.TabIndex = 6;
          this.rbOneTime.Text = "Once";
          this.rbOneTime.UseVisualStyleBackColor = true;
          // 
          // rbStopStep
          // 
          this.rbStopStep.Appearance = System.Windows.Forms.Appearance.Button;
          this.rbStopStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rbStopStep.Location = new System.Drawing.Point(446, 80);
          this.rbStopStep.Name = "rbStopStep";
          this.rbStopStep.Size = new System.Drawing.Size(70, 26);
          this.rbStopStep.TabIndex = 9;
          this.rbStopStep.TabStop = true;
          this.rbStopStep.Text = "Stop";
          this.rbStopStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.rbStopStep.UseVisualStyleBackColor = true;
          // 
          // lblRepeat
          // 
          this.lblRepeat.AutoSize = true;
          this.lblRepeat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblRepeat.Location = new System.Drawing.Point(356, 23);
          this.lblRepeat.Name = "lblRepeat";
          this.lblRepeat.Size = new System.Drawing.Size(53, 17);
          this.lblRepeat.TabIndex = 8;
          this.lblRepeat.Text = "Control";
          // 
          // rbRepeat
          // 
          this.rbRepeat.Appearance = System.Windows.Forms.Appearance.Button;
          this.rbRepeat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rbRepeat.Location = new System.Drawing.Point(446, 42);
          this.rbRepeat.Name = "rbRepeat";
          this.rbRepeat.Size = new System.Drawing.Size(70, 26);
          this.rbRepeat.TabIndex = 7;
          this.rbRepeat.TabStop = true;
          this.rbRepeat.Text = "Repeat\r\n";
          this.rbRepeat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.rbRepeat.UseVisualStyleBackColor = true;
          // 
          // lblEndFreq
          // 
          this.lblEndFreq.AutoSize = true;
          this.lblEndFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblEndFreq.Location = new System.Drawing.Point(125, 23);
          this.lblEndFreq.Name = "lblEndFreq";
          this.lblEndFreq.Size = new System.Drawing.Size(75, 17);
          this.lblEndFreq.TabIndex = 5;
          this.lblEndFreq.Text = "End (MHz)";
          // 
          // udEndStep
          // 
          this.udEndStep.DecimalPlaces = 4;
          this.udEndStep.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
          this.udEndStep.Location = new System.Drawing.Point(125, 43);
          this.udEndStep.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
          this.udEndStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            262144});
          this.udEndStep.Name = "udEndStep";
          this.udEndStep.Size = new System.Drawing.Size(100, 23);
          this.udEndStep.TabIndex = 4;
          this.udEndStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          this.udEndStep.ThousandsSeparator = true;
          this.udEndStep.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
          // 
          // lblDwell
          // 
          this.lblDwell.AutoSize = true;
          this.lblDwell.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblDwell.Location = new System.Drawing.Point(231, 23);
          this.lblDwell.Name = "lblDwell";
          this.lblDwell.Size = new System.Drawing.Size(121, 17);
          this.lblDwell.TabIndex = 3;
          this.lblDwell.Text = "Sweep Time (sec)";
          // 
          // udDwell
          // 
          this.udDwell.DecimalPlaces = 3;
          this.udDwell.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
          this.udDwell.Location = new System.Drawing.Point(234, 43);
          this.udDwell.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
          this.udDwell.Name = "udDwell";
          this.udDwell.Size = new System.Drawing.Size(100, 23);
          this.udDwell.TabIndex = 2;
          this.udDwell.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          this.udDwell.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
          // 
          // lblStartStep
          // 
          this.lblStartStep.AutoSize = true;
          this.lblStartStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblStartStep.Location = new System.Drawing.Point(10, 23);
          this.lblStartStep.Name = "lblStartStep";
          this.lblStartStep.Size = new System.Drawing.Size(80, 17);
          this.lblStartStep.TabIndex = 1;
          this.lblStartStep.Text = "Start (MHz)";
          // 
          // udStartStep
          // 
          this.udStartStep.DecimalPlaces = 4;
          this.udStartStep.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
          this.udStartStep.Location = new System.Drawing.Point(13, 44);
          this.udStartStep.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
          this.udStartStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            262144});
          this.udStartStep.Name = "udStartStep";
          this.udStartStep.Size = new System.Drawing.Size(100, 23);
          this.udStartStep.TabIndex = 0;
          this.udStartStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          this.udStartStep.ThousandsSeparator = true;
          this.udStartStep.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
          // 
          // ssSynth
          // 
          this.ssSynth.ImageScalingSize = new System.Drawing.Size(20, 20);
          this.ssSynth.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sslblDevice1});
          this.ssSynth.Location = new System.Drawing.Point(0, 459);
          this.ssSynth.Name = "ssSynth";
          this.ssSynth.Size = new System.Drawing.Size(863, 24);
          this.ssSynth.TabIndex = 10;
          // 
          // sslblDevice1
          // 
          this.sslblDevice1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
          this.sslblDevice1.Name = "sslblDevice1";
          this.sslblDevice1.Size = new System.Drawing.Size(87, 19);
          this.sslblDevice1.Text = "Device ID: TBD";
          // 
          // sslblDevice
          // 
          this.sslblDevice.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
          this.sslblDevice.Margin = new System.Windows.Forms.Padding(0, 3, 20, 2);
          this.sslblDevice.Name = "sslblDevice";
          this.sslblDevice.Size = new System.Drawing.Size(86, 17);
          this.sslblDevice.Text = "Device ID:  TBD";
          // 
          // sslblPPL
          // 
          this.sslblPPL.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
          this.sslblPPL.Name = "sslblPPL";
          this.sslblPPL.Size = new System.Drawing.Size(0, 17);
          // 
          // gbStepSize
          // 
          this.gbStepSize.Controls.Add(this.pnlFreqSetting);
          this.gbStepSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.gbStepSize.Location = new System.Drawing.Point(12, 138);
          this.gbStepSize.Name = "gbStepSize";
          this.gbStepSize.Size = new System.Drawing.Size(355, 74);
          this.gbStepSize.TabIndex = 11;
          this.gbStepSize.TabStop = false;
          this.gbStepSize.Text = "Frequency Step Size (MHz)";
          // 
          // pnlFreqSetting
          // 
          this.pnlFreqSetting.Controls.Add(this.rb1000s);
          this.pnlFreqSetting.Controls.Add(this.rbOther);
          this.pnlFreqSetting.Controls.Add(this.rbTenths);
          this.pnlFreqSetting.Controls.Add(this.rb1s);
          this.pnlFreqSetting.Controls.Add(this.rb10s);
          this.pnlFreqSetting.Controls.Add(this.rb100s);
          this.pnlFreqSetting.Location = new System.Drawing.Point(6, 28);
          this.pnlFreqSetting.Name = "pnlFreqSetting";
          this.pnlFreqSetting.Size = new System.Drawing.Size(348, 37);
          this.pnlFreqSetting.TabIndex = 10;
          // 
          // rb1000s
          // 
          this.rb1000s.Appearance = System.Windows.Forms.Appearance.Button;
          this.rb1000s.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rb1000s.Location = new System.Drawing.Point(3, 6);
          this.rb1000s.Name = "rb1000s";
          this.rb1000s.Size = new System.Drawing.Size(49, 26);
          this.rb1000s.TabIndex = 7;
          this.rb1000s.TabStop = true;
          this.rb1000s.Text = "1000";
          this.rb1000s.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.rb1000s.UseVisualStyleBackColor = true;
          this.rb1000s.CheckedChanged += new System.EventHandler(this.rb1000s_CheckedChanged);
          // 
          // rbOther
          // 
          this.rbOther.Appearance = System.Windows.Forms.Appearance.Button;
          this.rbOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rbOther.Location = new System.Drawing.Point(206, 6);
          this.rbOther.Name = "rbOther";
          this.rbOther.Size = new System.Drawing.Size(55, 26);
          this.rbOther.TabIndex = 5;
          this.rbOther.TabStop = true;
          this.rbOther.Text = "Other:";
          this.rbOther.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.rbOther.UseVisualStyleBackColor = true;
          // 
          // rbTenths
          // 
          this.rbTenths.Appearance = System.Windows.Forms.Appearance.Button;
          this.rbTenths.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rbTenths.Location = new System.Drawing.Point(170, 6);
          this.rbTenths.Name = "rbTenths";
          this.rbTenths.Size = new System.Drawing.Size(36, 26);
          this.rbTenths.TabIndex = 4;
          this.rbTenths.TabStop = true;
          this.rbTenths.Text = "0.1";
          this.rbTenths.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.rbTenths.UseVisualStyleBackColor = true;
          this.rbTenths.CheckedChanged += new System.EventHandler(this.rbTenths_CheckedChanged);
          // 
          // rb1s
          // 
          this.rb1s.Appearance = System.Windows.Forms.Appearance.Button;
          this.rb1s.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rb1s.Location = new System.Drawing.Point(130, 6);
          this.rb1s.Name = "rb1s";
          this.rb1s.Size = new System.Drawing.Size(40, 26);
          this.rb1s.TabIndex = 3;
          this.rb1s.TabStop = true;
          this.rb1s.Text = "1";
          this.rb1s.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.rb1s.UseVisualStyleBackColor = true;
          this.rb1s.CheckedChanged += new System.EventHandler(this.rb1s_CheckedChanged);
          // 
          // rb10s
          // 
          this.rb10s.Appearance = System.Windows.Forms.Appearance.Button;
          this.rb10s.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rb10s.Location = new System.Drawing.Point(90, 6);
          this.rb10s.Name = "rb10s";
          this.rb10s.Size = new System.Drawing.Size(40, 26);
          this.rb10s.TabIndex = 2;
          this.rb10s.TabStop = true;
          this.rb10s.Text = "10";
          this.rb10s.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.rb10s.UseVisualStyleBackColor = true;
          this.rb10s.CheckedChanged += new System.EventHandler(this.rb10s_CheckedChanged);
          // 
          // rb100s
          // 
          this.rb100s.Appearance = System.Windows.Forms.Appearance.Button;
          this.rb100s.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rb100s.Location = new System.Drawing.Point(52, 6);
          this.rb100s.Name = "rb100s";
          this.rb100s.Size = new System.Drawing.Size(38, 26);
          this.rb100s.TabIndex = 0;
          this.rb100s.TabStop = true;
          this.rb100s.Text = "100";
          this.rb100s.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.rb100s.UseVisualStyleBackColor = true;
          this.rb100s.CheckedChanged += new System.EventHandler(this.rb100s_CheckedChanged);
          // 
          // gbPowerStepSize
          // 
          this.gbPowerStepSize.Controls.Add(this.pnlPower);
          this.gbPowerStepSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.gbPowerStepSize.Location = new System.Drawing.Point(435, 138);
          this.gbPowerStepSize.Name = "gbPowerStepSize";
          this.gbPowerStepSize.Size = new System.Drawing.Size(232, 74);
          this.gbPowerStepSize.TabIndex = 12;
          this.gbPowerStepSize.TabStop = false;
          this.gbPowerStepSize.Text = "Power Step Size (dB)";
          this.gbPowerStepSize.Enter += new System.EventHandler(this.gbPowerStepSize_Enter);
          // 
          // pnlPower
          // 
          this.pnlPower.Controls.Add(this.rbPowOther);
          this.pnlPower.Controls.Add(this.rbPow1s);
          this.pnlPower.Controls.Add(this.rbPow10s);
          this.pnlPower.Location = new System.Drawing.Point(6, 28);
          this.pnlPower.Name = "pnlPower";
          this.pnlPower.Size = new System.Drawing.Size(220, 37);
          this.pnlPower.TabIndex = 10;
          // 
          // rbPowOther
          // 
          this.rbPowOther.Appearance = System.Windows.Forms.Appearance.Button;
          this.rbPowOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rbPowOther.Location = new System.Drawing.Point(92, 6);
          this.rbPowOther.Name = "rbPowOther";
          this.rbPowOther.Size = new System.Drawing.Size(54, 26);
          this.rbPowOther.TabIndex = 5;
          this.rbPowOther.TabStop = true;
          this.rbPowOther.Text = "Other:";
          this.rbPowOther.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.rbPowOther.UseVisualStyleBackColor = true;
          // 
          // rbPow1s
          // 
          this.rbPow1s.Appearance = System.Windows.Forms.Appearance.Button;
          this.rbPow1s.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rbPow1s.Location = new System.Drawing.Point(49, 6);
          this.rbPow1s.Name = "rbPow1s";
          this.rbPow1s.Size = new System.Drawing.Size(43, 26);
          this.rbPow1s.TabIndex = 3;
          this.rbPow1s.TabStop = true;
          this.rbPow1s.Text = "1";
          this.rbPow1s.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.rbPow1s.UseVisualStyleBackColor = true;
          // 
          // rbPow10s
          // 
          this.rbPow10s.Appearance = System.Windows.Forms.Appearance.Button;
          this.rbPow10s.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rbPow10s.Location = new System.Drawing.Point(6, 6);
          this.rbPow10s.Name = "rbPow10s";
          this.rbPow10s.Size = new System.Drawing.Size(43, 26);
          this.rbPow10s.TabIndex = 2;
          this.rbPow10s.TabStop = true;
          this.rbPow10s.Text = "10";
          this.rbPow10s.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.rbPow10s.UseVisualStyleBackColor = true;
          // 
          // gbOutput
          // 
          this.gbOutput.Controls.Add(this.rbOutputOff);
          this.gbOutput.Controls.Add(this.rbOutput);
          this.gbOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.gbOutput.Location = new System.Drawing.Point(704, 36);
          this.gbOutput.Name = "gbOutput";
          this.gbOutput.Size = new System.Drawing.Size(105, 94);
          this.gbOutput.TabIndex = 15;
          this.gbOutput.TabStop = false;
          this.gbOutput.Text = "RF Output";
          // 
          // rbOutputOff
          // 
          this.rbOutputOff.Appearance = System.Windows.Forms.Appearance.Button;
          this.rbOutputOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rbOutputOff.Location = new System.Drawing.Point(16, 56);
          this.rbOutputOff.Name = "rbOutputOff";
          this.rbOutputOff.Size = new System.Drawing.Size(70, 26);
          this.rbOutputOff.TabIndex = 2;
          this.rbOutputOff.Text = "Off";
          this.rbOutputOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.rbOutputOff.UseVisualStyleBackColor = true;
          // 
          // rbOutput
          // 
          this.rbOutput.Appearance = System.Windows.Forms.Appearance.Button;
          this.rbOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rbOutput.Location = new System.Drawing.Point(16, 25);
          this.rbOutput.Name = "rbOutput";
          this.rbOutput.Size = new System.Drawing.Size(70, 26);
          this.rbOutput.TabIndex = 1;
          this.rbOutput.Text = "On";
          this.rbOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.rbOutput.UseVisualStyleBackColor = true;
          // 
          // lblPLL
          // 
          this.lblPLL.AutoSize = true;
          this.lblPLL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblPLL.Location = new System.Drawing.Point(305, 36);
          this.lblPLL.Name = "lblPLL";
          this.lblPLL.Size = new System.Drawing.Size(37, 20);
          this.lblPLL.TabIndex = 16;
          this.lblPLL.Text = "PLL";
          // 
          // tabControl1
          // 
          this.tabControl1.Controls.Add(this.tabPage2);
          this.tabControl1.Controls.Add(this.tabPage1);
          this.tabControl1.Controls.Add(this.tabPage3);
          this.tabControl1.Controls.Add(this.tabPage4);
          this.tabControl1.Controls.Add(this.tabPage5);
          this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
          this.tabControl1.Location = new System.Drawing.Point(16, 230);
          this.tabControl1.Name = "tabControl1";
          this.tabControl1.SelectedIndex = 0;
          this.tabControl1.Size = new System.Drawing.Size(664, 210);
          this.tabControl1.TabIndex = 17;
          // 
          // tabPage2
          // 
          this.tabPage2.Controls.Add(this.groupBox1);
          this.tabPage2.Location = new System.Drawing.Point(4, 25);
          this.tabPage2.Name = "tabPage2";
          this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
          this.tabPage2.Size = new System.Drawing.Size(656, 181);
          this.tabPage2.TabIndex = 1;
          this.tabPage2.Text = "Pulse Mode";
          this.tabPage2.UseVisualStyleBackColor = true;
          // 
          // groupBox1
          // 
          this.groupBox1.Controls.Add(this.PWM_ExtControl);
          this.groupBox1.Controls.Add(this.PM_units);
          this.groupBox1.Controls.Add(this.pwm_OffBtn);
          this.groupBox1.Controls.Add(this.pwm_OnBtn);
          this.groupBox1.Controls.Add(this.label1);
          this.groupBox1.Controls.Add(this.label2);
          this.groupBox1.Controls.Add(this.pwm_RepTime);
          this.groupBox1.Controls.Add(this.label4);
          this.groupBox1.Controls.Add(this.pwm_OnTime);
          this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
          this.groupBox1.Location = new System.Drawing.Point(6, 6);
          this.groupBox1.Name = "groupBox1";
          this.groupBox1.Size = new System.Drawing.Size(641, 167);
          this.groupBox1.TabIndex = 9;
          this.groupBox1.TabStop = false;
          this.groupBox1.Text = "Pulse Output";
          // 
          // PWM_ExtControl
          // 
          this.PWM_ExtControl.AutoSize = true;
          this.PWM_ExtControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
          this.PWM_ExtControl.Location = new System.Drawing.Point(13, 96);
          this.PWM_ExtControl.Name = "PWM_ExtControl";
          this.PWM_ExtControl.Size = new System.Drawing.Size(214, 21);
          this.PWM_ExtControl.TabIndex = 20;
          this.PWM_ExtControl.Text = "Enable External Pulse Control";
          this.PWM_ExtControl.UseVisualStyleBackColor = true;
          this.PWM_ExtControl.CheckedChanged += new System.EventHandler(this.PWM_ExtControl_CheckedChanged);
          // 
          // PM_units
          // 
          this.PM_units.Controls.Add(this.pmod_uSec);
          this.PM_units.Controls.Add(this.pmod_ms);
          this.PM_units.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.PM_units.Location = new System.Drawing.Point(316, 22);
          this.PM_units.Name = "PM_units";
          this.PM_units.Size = new System.Drawing.Size(79, 64);
          this.PM_units.TabIndex = 13;
          this.PM_units.TabStop = false;
          this.PM_units.Text = "Units";
          // 
          // pmod_uSec
          // 
          this.pmod_uSec.AutoSize = true;
          this.pmod_uSec.Location = new System.Drawing.Point(20, 41);
          this.pmod_uSec.Name = "pmod_uSec";
          this.pmod_uSec.Size = new System.Drawing.Size(57, 20);
          this.pmod_uSec.TabIndex = 11;
          this.pmod_uSec.Text = "uSec";
          this.pmod_uSec.UseVisualStyleBackColor = true;
          this.pmod_uSec.CheckedChanged += new System.EventHandler(this.pmod_uSec_CheckedChanged);
          // 
          // pmod_ms
          // 
          this.pmod_ms.AutoSize = true;
          this.pmod_ms.Checked = true;
          this.pmod_ms.Location = new System.Drawing.Point(20, 19);
          this.pmod_ms.Name = "pmod_ms";
          this.pmod_ms.Size = new System.Drawing.Size(44, 20);
          this.pmod_ms.TabIndex = 12;
          this.pmod_ms.TabStop = true;
          this.pmod_ms.Text = "ms";
          this.pmod_ms.UseVisualStyleBackColor = true;
          this.pmod_ms.CheckedChanged += new System.EventHandler(this.pmod_ms_CheckedChanged);
          // 
          // pwm_OffBtn
          // 
          this.pwm_OffBtn.Appearance = System.Windows.Forms.Appearance.Button;
          this.pwm_OffBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.pwm_OffBtn.Location = new System.Drawing.Point(498, 44);
          this.pwm_OffBtn.Name = "pwm_OffBtn";
          this.pwm_OffBtn.Size = new System.Drawing.Size(70, 26);
          this.pwm_OffBtn.TabIndex = 10;
          this.pwm_OffBtn.Text = "Off";
          this.pwm_OffBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.pwm_OffBtn.UseVisualStyleBackColor = true;
          this.pwm_OffBtn.CheckedChanged += new System.EventHandler(this.pwm_OffBtn_CheckedChanged);
          // 
          // pwm_OnBtn
          // 
          this.pwm_OnBtn.Appearance = System.Windows.Forms.Appearance.Button;
          this.pwm_OnBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.pwm_OnBtn.Location = new System.Drawing.Point(428, 44);
          this.pwm_OnBtn.Name = "pwm_OnBtn";
          this.pwm_OnBtn.Size = new System.Drawing.Size(70, 26);
          this.pwm_OnBtn.TabIndex = 9;
          this.pwm_OnBtn.Text = "On";
          this.pwm_OnBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.pwm_OnBtn.UseVisualStyleBackColor = true;
          this.pwm_OnBtn.CheckedChanged += new System.EventHandler(this.pwm_OnBtn_CheckedChanged);
          // 
          // label1
          // 
          this.label1.AutoSize = true;
          this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label1.Location = new System.Drawing.Point(426, 21);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(98, 17);
          this.label1.TabIndex = 8;
          this.label1.Text = "Pulsed Output";
          // 
          // label2
          // 
          this.label2.AutoSize = true;
          this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label2.Location = new System.Drawing.Point(145, 22);
          this.label2.Name = "label2";
          this.label2.Size = new System.Drawing.Size(155, 17);
          this.label2.TabIndex = 5;
          this.label2.Text = "Pulse Rep Interval (ms)";
          // 
          // pwm_RepTime
          // 
          this.pwm_RepTime.DecimalPlaces = 4;
          this.pwm_RepTime.Location = new System.Drawing.Point(148, 43);
          this.pwm_RepTime.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
          this.pwm_RepTime.Name = "pwm_RepTime";
          this.pwm_RepTime.Size = new System.Drawing.Size(100, 23);
          this.pwm_RepTime.TabIndex = 4;
          this.pwm_RepTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          this.pwm_RepTime.ThousandsSeparator = true;
          this.pwm_RepTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
          // 
          // label4
          // 
          this.label4.AutoSize = true;
          this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label4.Location = new System.Drawing.Point(10, 23);
          this.label4.Name = "label4";
          this.label4.Size = new System.Drawing.Size(115, 17);
          this.label4.TabIndex = 1;
          this.label4.Text = "Pulse Width (ms)";
          // 
          // pwm_OnTime
          // 
          this.pwm_OnTime.DecimalPlaces = 4;
          this.pwm_OnTime.Location = new System.Drawing.Point(13, 43);
          this.pwm_OnTime.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
          this.pwm_OnTime.Name = "pwm_OnTime";
          this.pwm_OnTime.Size = new System.Drawing.Size(100, 23);
          this.pwm_OnTime.TabIndex = 0;
          this.pwm_OnTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          this.pwm_OnTime.ThousandsSeparator = true;
          this.pwm_OnTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
          // 
          // tabPage1
          // 
          this.tabPage1.Controls.Add(this.gbStep);
          this.tabPage1.Location = new System.Drawing.Point(4, 25);
          this.tabPage1.Name = "tabPage1";
          this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
          this.tabPage1.Size = new System.Drawing.Size(656, 181);
          this.tabPage1.TabIndex = 0;
          this.tabPage1.Text = "Sweep Mode";
          this.tabPage1.UseVisualStyleBackColor = true;
          // 
          // tabPage3
          // 
          this.tabPage3.Controls.Add(this.gb2);
          this.tabPage3.Location = new System.Drawing.Point(4, 25);
          this.tabPage3.Name = "tabPage3";
          this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
          this.tabPage3.Size = new System.Drawing.Size(656, 181);
          this.tabPage3.TabIndex = 2;
          this.tabPage3.Text = "Chirp Mode";
          this.tabPage3.UseVisualStyleBackColor = true;
          // 
          // gb2
          // 
          this.gb2.BackColor = System.Drawing.Color.Transparent;
          this.gb2.Controls.Add(this.lblChirpValid);
          this.gb2.Controls.Add(this.Chirp_ExtTrigger);
          this.gb2.Controls.Add(this.label8);
          this.gb2.Controls.Add(this.Chirp_RepeatTime);
          this.gb2.Controls.Add(this.ChirpOnceBtn);
          this.gb2.Controls.Add(this.ChirpStopBtn);
          this.gb2.Controls.Add(this.label3);
          this.gb2.Controls.Add(this.ChirpRepeatBtn);
          this.gb2.Controls.Add(this.label5);
          this.gb2.Controls.Add(this.ChirpEnd_MHz);
          this.gb2.Controls.Add(this.label6);
          this.gb2.Controls.Add(this.ChirpLength);
          this.gb2.Controls.Add(this.label7);
          this.gb2.Controls.Add(this.ChirpStart_MHz);
          this.gb2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
          this.gb2.Location = new System.Drawing.Point(6, 6);
          this.gb2.Name = "gb2";
          this.gb2.Size = new System.Drawing.Size(641, 167);
          this.gb2.TabIndex = 9;
          this.gb2.TabStop = false;
          this.gb2.Text = "Chirp";
          // 
          // lblChirpValid
          // 
          this.lblChirpValid.AutoSize = true;
          this.lblChirpValid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.lblChirpValid.Location = new System.Drawing.Point(10, 96);
          this.lblChirpValid.Name = "lblChirpValid";
          this.lblChirpValid.Size = new System.Drawing.Size(124, 16);
          this.lblChirpValid.TabIndex = 19;
          this.lblChirpValid.Text = "Valid Chirp Settings";
          // 
          // Chirp_ExtTrigger
          // 
          this.Chirp_ExtTrigger.AutoSize = true;
          this.Chirp_ExtTrigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
          this.Chirp_ExtTrigger.Location = new System.Drawing.Point(361, 96);
          this.Chirp_ExtTrigger.Name = "Chirp_ExtTrigger";
          this.Chirp_ExtTrigger.Size = new System.Drawing.Size(176, 21);
          this.Chirp_ExtTrigger.TabIndex = 18;
          this.Chirp_ExtTrigger.Text = "Enable External Trigger";
          this.Chirp_ExtTrigger.UseVisualStyleBackColor = true;
          this.Chirp_ExtTrigger.CheckedChanged += new System.EventHandler(this.Chirp_ExtTrigger_CheckedChanged);
          // 
          // label8
          // 
          this.label8.AutoSize = true;
          this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label8.Location = new System.Drawing.Point(231, 71);
          this.label8.Name = "label8";
          this.label8.Size = new System.Drawing.Size(133, 17);
          this.label8.TabIndex = 18;
          this.label8.Text = "Repeat Time (usec)";
          // 
          // Chirp_RepeatTime
          // 
          this.Chirp_RepeatTime.DecimalPlaces = 3;
          this.Chirp_RepeatTime.Location = new System.Drawing.Point(234, 92);
          this.Chirp_RepeatTime.Maximum = new decimal(new int[] {
            15000000,
            0,
            0,
            0});
          this.Chirp_RepeatTime.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
          this.Chirp_RepeatTime.Name = "Chirp_RepeatTime";
          this.Chirp_RepeatTime.Size = new System.Drawing.Size(100, 23);
          this.Chirp_RepeatTime.TabIndex = 18;
          this.Chirp_RepeatTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          this.Chirp_RepeatTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
          this.Chirp_RepeatTime.ValueChanged += new System.EventHandler(this.Chirp_RepeatTime_ValueChanged);
          // 
          // ChirpOnceBtn
          // 
          this.ChirpOnceBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.ChirpOnceBtn.Location = new System.Drawing.Point(358, 40);
          this.ChirpOnceBtn.Name = "ChirpOnceBtn";
          this.ChirpOnceBtn.Size = new System.Drawing.Size(70, 26);
          this.ChirpOnceBtn.TabIndex = 6;
          this.ChirpOnceBtn.Text = "One Time";
          this.ChirpOnceBtn.UseVisualStyleBackColor = true;
          this.ChirpOnceBtn.Click += new System.EventHandler(this.ChirpOnceBtn_Click);
          // 
          // ChirpStopBtn
          // 
          this.ChirpStopBtn.Appearance = System.Windows.Forms.Appearance.Button;
          this.ChirpStopBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.ChirpStopBtn.Location = new System.Drawing.Point(498, 40);
          this.ChirpStopBtn.Name = "ChirpStopBtn";
          this.ChirpStopBtn.Size = new System.Drawing.Size(70, 26);
          this.ChirpStopBtn.TabIndex = 9;
          this.ChirpStopBtn.TabStop = true;
          this.ChirpStopBtn.Text = "Stop";
          this.ChirpStopBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.ChirpStopBtn.UseVisualStyleBackColor = true;
          this.ChirpStopBtn.CheckedChanged += new System.EventHandler(this.ChirpStopBtn_CheckedChanged);
          // 
          // label3
          // 
          this.label3.AutoSize = true;
          this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label3.Location = new System.Drawing.Point(356, 18);
          this.label3.Name = "label3";
          this.label3.Size = new System.Drawing.Size(53, 17);
          this.label3.TabIndex = 8;
          this.label3.Text = "Control";
          // 
          // ChirpRepeatBtn
          // 
          this.ChirpRepeatBtn.Appearance = System.Windows.Forms.Appearance.Button;
          this.ChirpRepeatBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.ChirpRepeatBtn.Location = new System.Drawing.Point(428, 40);
          this.ChirpRepeatBtn.Name = "ChirpRepeatBtn";
          this.ChirpRepeatBtn.Size = new System.Drawing.Size(70, 26);
          this.ChirpRepeatBtn.TabIndex = 7;
          this.ChirpRepeatBtn.TabStop = true;
          this.ChirpRepeatBtn.Text = "Repeat\r\n";
          this.ChirpRepeatBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.ChirpRepeatBtn.UseVisualStyleBackColor = true;
          this.ChirpRepeatBtn.CheckedChanged += new System.EventHandler(this.ChirpRepeatBtn_CheckedChanged);
          // 
          // label5
          // 
          this.label5.AutoSize = true;
          this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label5.Location = new System.Drawing.Point(125, 18);
          this.label5.Name = "label5";
          this.label5.Size = new System.Drawing.Size(75, 17);
          this.label5.TabIndex = 5;
          this.label5.Text = "End (MHz)";
          // 
          // ChirpEnd_MHz
          // 
          this.ChirpEnd_MHz.DecimalPlaces = 4;
          this.ChirpEnd_MHz.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
          this.ChirpEnd_MHz.Location = new System.Drawing.Point(125, 39);
          this.ChirpEnd_MHz.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
          this.ChirpEnd_MHz.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            262144});
          this.ChirpEnd_MHz.Name = "ChirpEnd_MHz";
          this.ChirpEnd_MHz.Size = new System.Drawing.Size(100, 23);
          this.ChirpEnd_MHz.TabIndex = 4;
          this.ChirpEnd_MHz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          this.ChirpEnd_MHz.ThousandsSeparator = true;
          this.ChirpEnd_MHz.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
          this.ChirpEnd_MHz.ValueChanged += new System.EventHandler(this.ChirpEnd_MHz_ValueChanged);
          // 
          // label6
          // 
          this.label6.AutoSize = true;
          this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label6.Location = new System.Drawing.Point(231, 19);
          this.label6.Name = "label6";
          this.label6.Size = new System.Drawing.Size(122, 17);
          this.label6.TabIndex = 3;
          this.label6.Text = "Chirp Time (uSec)";
          // 
          // ChirpLength
          // 
          this.ChirpLength.DecimalPlaces = 1;
          this.ChirpLength.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
          this.ChirpLength.Location = new System.Drawing.Point(234, 39);
          this.ChirpLength.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
          this.ChirpLength.Name = "ChirpLength";
          this.ChirpLength.Size = new System.Drawing.Size(100, 23);
          this.ChirpLength.TabIndex = 2;
          this.ChirpLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          this.ChirpLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
          this.ChirpLength.ValueChanged += new System.EventHandler(this.ChirpLength_ValueChanged);
          // 
          // label7
          // 
          this.label7.AutoSize = true;
          this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label7.Location = new System.Drawing.Point(10, 19);
          this.label7.Name = "label7";
          this.label7.Size = new System.Drawing.Size(80, 17);
          this.label7.TabIndex = 1;
          this.label7.Text = "Start (MHz)";
          // 
          // ChirpStart_MHz
          // 
          this.ChirpStart_MHz.DecimalPlaces = 4;
          this.ChirpStart_MHz.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
          this.ChirpStart_MHz.Location = new System.Drawing.Point(13, 39);
          this.ChirpStart_MHz.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
          this.ChirpStart_MHz.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            262144});
          this.ChirpStart_MHz.Name = "ChirpStart_MHz";
          this.ChirpStart_MHz.Size = new System.Drawing.Size(100, 23);
          this.ChirpStart_MHz.TabIndex = 0;
          this.ChirpStart_MHz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          this.ChirpStart_MHz.ThousandsSeparator = true;
          this.ChirpStart_MHz.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
          this.ChirpStart_MHz.ValueChanged += new System.EventHandler(this.ChirpStart_MHz_ValueChanged);
          // 
          // tabPage4
          // 
          this.tabPage4.Controls.Add(this.groupBox2);
          this.tabPage4.Location = new System.Drawing.Point(4, 25);
          this.tabPage4.Margin = new System.Windows.Forms.Padding(2);
          this.tabPage4.Name = "tabPage4";
          this.tabPage4.Size = new System.Drawing.Size(656, 181);
          this.tabPage4.TabIndex = 3;
          this.tabPage4.Text = "Sequence Mode";
          this.tabPage4.UseVisualStyleBackColor = true;
          // 
          // groupBox2
          // 
          this.groupBox2.Controls.Add(this.gb_SeqEnter);
          this.groupBox2.Controls.Add(this.btn_SeqLoad);
          this.groupBox2.Controls.Add(this.lbl_Start);
          this.groupBox2.Controls.Add(this.ud_SeqStart);
          this.groupBox2.Controls.Add(this.label14);
          this.groupBox2.Controls.Add(this.ud_SeqLength);
          this.groupBox2.Controls.Add(this.lbl_SeqCtrl);
          this.groupBox2.Controls.Add(this.btn_SeqStop);
          this.groupBox2.Controls.Add(this.btn_SeqPause);
          this.groupBox2.Controls.Add(this.btn_SeqRepeat);
          this.groupBox2.Controls.Add(this.btn_SeqOnce);
          this.groupBox2.Controls.Add(this.ud_SeqIdle);
          this.groupBox2.Controls.Add(this.lb_SeqIdle);
          this.groupBox2.Controls.Add(this.lbl_seqDwell);
          this.groupBox2.Controls.Add(this.udSeqDwell);
          this.groupBox2.Location = new System.Drawing.Point(6, 6);
          this.groupBox2.Name = "groupBox2";
          this.groupBox2.Size = new System.Drawing.Size(641, 170);
          this.groupBox2.TabIndex = 0;
          this.groupBox2.TabStop = false;
          this.groupBox2.Text = "Sequence";
          // 
          // gb_SeqEnter
          // 
          this.gb_SeqEnter.Controls.Add(this.lbl_SeqPwr);
          this.gb_SeqEnter.Controls.Add(this.lbl_SeqF);
          this.gb_SeqEnter.Controls.Add(this.lbl_SeqEntry);
          this.gb_SeqEnter.Controls.Add(this.btn_SeqNext);
          this.gb_SeqEnter.Controls.Add(this.btn_SeqPrevious);
          this.gb_SeqEnter.Controls.Add(this.btn_SeqEnter);
          this.gb_SeqEnter.Location = new System.Drawing.Point(16, 22);
          this.gb_SeqEnter.Name = "gb_SeqEnter";
          this.gb_SeqEnter.Size = new System.Drawing.Size(146, 132);
          this.gb_SeqEnter.TabIndex = 15;
          this.gb_SeqEnter.TabStop = false;
          this.gb_SeqEnter.Text = "Entry";
          // 
          // lbl_SeqPwr
          // 
          this.lbl_SeqPwr.AutoSize = true;
          this.lbl_SeqPwr.Location = new System.Drawing.Point(14, 43);
          this.lbl_SeqPwr.Name = "lbl_SeqPwr";
          this.lbl_SeqPwr.Size = new System.Drawing.Size(47, 17);
          this.lbl_SeqPwr.TabIndex = 5;
          this.lbl_SeqPwr.Text = "Power";
          // 
          // lbl_SeqF
          // 
          this.lbl_SeqF.AutoSize = true;
          this.lbl_SeqF.Location = new System.Drawing.Point(14, 24);
          this.lbl_SeqF.Name = "lbl_SeqF";
          this.lbl_SeqF.Size = new System.Drawing.Size(75, 17);
          this.lbl_SeqF.TabIndex = 4;
          this.lbl_SeqF.Text = "Frequency";
          // 
          // lbl_SeqEntry
          // 
          this.lbl_SeqEntry.AutoSize = true;
          this.lbl_SeqEntry.Location = new System.Drawing.Point(63, 65);
          this.lbl_SeqEntry.Name = "lbl_SeqEntry";
          this.lbl_SeqEntry.Size = new System.Drawing.Size(16, 17);
          this.lbl_SeqEntry.TabIndex = 3;
          this.lbl_SeqEntry.Text = "1";
          // 
          // btn_SeqNext
          // 
          this.btn_SeqNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
          this.btn_SeqNext.Location = new System.Drawing.Point(99, 89);
          this.btn_SeqNext.Name = "btn_SeqNext";
          this.btn_SeqNext.Size = new System.Drawing.Size(39, 26);
          this.btn_SeqNext.TabIndex = 2;
          this.btn_SeqNext.Text = ">";
          this.btn_SeqNext.UseVisualStyleBackColor = true;
          this.btn_SeqNext.Click += new System.EventHandler(this.btn_SeqNext_Click);
          // 
          // btn_SeqPrevious
          // 
          this.btn_SeqPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
          this.btn_SeqPrevious.Location = new System.Drawing.Point(6, 89);
          this.btn_SeqPrevious.Name = "btn_SeqPrevious";
          this.btn_SeqPrevious.Size = new System.Drawing.Size(39, 26);
          this.btn_SeqPrevious.TabIndex = 1;
          this.btn_SeqPrevious.Text = "<";
          this.btn_SeqPrevious.UseVisualStyleBackColor = true;
          this.btn_SeqPrevious.Click += new System.EventHandler(this.btn_SeqPrevious_Click);
          // 
          // btn_SeqEnter
          // 
          this.btn_SeqEnter.Location = new System.Drawing.Point(49, 89);
          this.btn_SeqEnter.Name = "btn_SeqEnter";
          this.btn_SeqEnter.Size = new System.Drawing.Size(46, 26);
          this.btn_SeqEnter.TabIndex = 0;
          this.btn_SeqEnter.Text = "Add";
          this.btn_SeqEnter.UseVisualStyleBackColor = true;
          this.btn_SeqEnter.Click += new System.EventHandler(this.btn_SeqEnter_Click);
          // 
          // btn_SeqLoad
          // 
          this.btn_SeqLoad.Location = new System.Drawing.Point(399, 126);
          this.btn_SeqLoad.Name = "btn_SeqLoad";
          this.btn_SeqLoad.Size = new System.Drawing.Size(70, 26);
          this.btn_SeqLoad.TabIndex = 14;
          this.btn_SeqLoad.Text = "Load";
          this.btn_SeqLoad.UseVisualStyleBackColor = true;
          this.btn_SeqLoad.Click += new System.EventHandler(this.btn_SeqLoad_Click);
          // 
          // lbl_Start
          // 
          this.lbl_Start.AutoSize = true;
          this.lbl_Start.Location = new System.Drawing.Point(188, 77);
          this.lbl_Start.Name = "lbl_Start";
          this.lbl_Start.Size = new System.Drawing.Size(38, 17);
          this.lbl_Start.TabIndex = 13;
          this.lbl_Start.Text = "Start";
          // 
          // ud_SeqStart
          // 
          this.ud_SeqStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
          this.ud_SeqStart.Location = new System.Drawing.Point(191, 99);
          this.ud_SeqStart.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
          this.ud_SeqStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
          this.ud_SeqStart.Name = "ud_SeqStart";
          this.ud_SeqStart.Size = new System.Drawing.Size(62, 23);
          this.ud_SeqStart.TabIndex = 12;
          this.ud_SeqStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
          this.ud_SeqStart.ValueChanged += new System.EventHandler(this.ud_SeqStart_ValueChanged);
          // 
          // label14
          // 
          this.label14.AutoSize = true;
          this.label14.Location = new System.Drawing.Point(188, 20);
          this.label14.Name = "label14";
          this.label14.Size = new System.Drawing.Size(52, 17);
          this.label14.TabIndex = 11;
          this.label14.Text = "Length";
          // 
          // ud_SeqLength
          // 
          this.ud_SeqLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
          this.ud_SeqLength.Location = new System.Drawing.Point(191, 43);
          this.ud_SeqLength.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
          this.ud_SeqLength.Name = "ud_SeqLength";
          this.ud_SeqLength.Size = new System.Drawing.Size(62, 23);
          this.ud_SeqLength.TabIndex = 10;
          this.ud_SeqLength.ValueChanged += new System.EventHandler(this.ud_SeqLength_ValueChanged);
          // 
          // lbl_SeqCtrl
          // 
          this.lbl_SeqCtrl.AutoSize = true;
          this.lbl_SeqCtrl.Location = new System.Drawing.Point(397, 20);
          this.lbl_SeqCtrl.Name = "lbl_SeqCtrl";
          this.lbl_SeqCtrl.Size = new System.Drawing.Size(53, 17);
          this.lbl_SeqCtrl.TabIndex = 9;
          this.lbl_SeqCtrl.Text = "Control";
          // 
          // btn_SeqStop
          // 
          this.btn_SeqStop.Location = new System.Drawing.Point(477, 79);
          this.btn_SeqStop.Name = "btn_SeqStop";
          this.btn_SeqStop.Size = new System.Drawing.Size(70, 26);
          this.btn_SeqStop.TabIndex = 8;
          this.btn_SeqStop.Text = "Stop";
          this.btn_SeqStop.UseVisualStyleBackColor = true;
          this.btn_SeqStop.Click += new System.EventHandler(this.btn_SeqStop_Click);
          // 
          // btn_SeqPause
          // 
          this.btn_SeqPause.Location = new System.Drawing.Point(399, 79);
          this.btn_SeqPause.Name = "btn_SeqPause";
          this.btn_SeqPause.Size = new System.Drawing.Size(70, 26);
          this.btn_SeqPause.TabIndex = 7;
          this.btn_SeqPause.Text = "Pause";
          this.btn_SeqPause.UseVisualStyleBackColor = true;
          this.btn_SeqPause.Click += new System.EventHandler(this.btn_SeqPause_Click);
          // 
          // btn_SeqRepeat
          // 
          this.btn_SeqRepeat.Location = new System.Drawing.Point(477, 42);
          this.btn_SeqRepeat.Name = "btn_SeqRepeat";
          this.btn_SeqRepeat.Size = new System.Drawing.Size(70, 26);
          this.btn_SeqRepeat.TabIndex = 5;
          this.btn_SeqRepeat.Text = "Repeat";
          this.btn_SeqRepeat.UseVisualStyleBackColor = true;
          this.btn_SeqRepeat.Click += new System.EventHandler(this.btn_SeqRepeat_Click);
          // 
          // btn_SeqOnce
          // 
          this.btn_SeqOnce.Location = new System.Drawing.Point(399, 42);
          this.btn_SeqOnce.Name = "btn_SeqOnce";
          this.btn_SeqOnce.Size = new System.Drawing.Size(70, 26);
          this.btn_SeqOnce.TabIndex = 4;
          this.btn_SeqOnce.Text = "Once";
          this.btn_SeqOnce.UseVisualStyleBackColor = true;
          this.btn_SeqOnce.Click += new System.EventHandler(this.btn_SeqOnce_Click);
          // 
          // ud_SeqIdle
          // 
          this.ud_SeqIdle.DecimalPlaces = 3;
          this.ud_SeqIdle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
          this.ud_SeqIdle.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
          this.ud_SeqIdle.Location = new System.Drawing.Point(274, 99);
          this.ud_SeqIdle.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
          this.ud_SeqIdle.Name = "ud_SeqIdle";
          this.ud_SeqIdle.Size = new System.Drawing.Size(100, 23);
          this.ud_SeqIdle.TabIndex = 3;
          this.ud_SeqIdle.ValueChanged += new System.EventHandler(this.ud_SeqIdle_ValueChanged);
          // 
          // lb_SeqIdle
          // 
          this.lb_SeqIdle.AutoSize = true;
          this.lb_SeqIdle.Location = new System.Drawing.Point(271, 77);
          this.lb_SeqIdle.Name = "lb_SeqIdle";
          this.lb_SeqIdle.Size = new System.Drawing.Size(101, 17);
          this.lb_SeqIdle.TabIndex = 2;
          this.lb_SeqIdle.Text = "Idle Time (sec)";
          // 
          // lbl_seqDwell
          // 
          this.lbl_seqDwell.AutoSize = true;
          this.lbl_seqDwell.Location = new System.Drawing.Point(270, 20);
          this.lbl_seqDwell.Name = "lbl_seqDwell";
          this.lbl_seqDwell.Size = new System.Drawing.Size(112, 17);
          this.lbl_seqDwell.TabIndex = 1;
          this.lbl_seqDwell.Text = "Dwell Time (sec)";
          // 
          // udSeqDwell
          // 
          this.udSeqDwell.DecimalPlaces = 3;
          this.udSeqDwell.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
          this.udSeqDwell.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
          this.udSeqDwell.Location = new System.Drawing.Point(274, 43);
          this.udSeqDwell.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
          this.udSeqDwell.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            196608});
          this.udSeqDwell.Name = "udSeqDwell";
          this.udSeqDwell.Size = new System.Drawing.Size(100, 23);
          this.udSeqDwell.TabIndex = 0;
          this.udSeqDwell.Value = new decimal(new int[] {
            10,
            0,
            0,
            196608});
          this.udSeqDwell.ValueChanged += new System.EventHandler(this.udSeqDwell_ValueChanged);
          // 
          // tabPage5
          // 
          this.tabPage5.Controls.Add(this.groupBox3);
          this.tabPage5.Location = new System.Drawing.Point(4, 25);
          this.tabPage5.Margin = new System.Windows.Forms.Padding(2);
          this.tabPage5.Name = "tabPage5";
          this.tabPage5.Size = new System.Drawing.Size(656, 181);
          this.tabPage5.TabIndex = 4;
          this.tabPage5.Text = "TCP-IP Settings";
          this.tabPage5.UseVisualStyleBackColor = true;
          // 
          // groupBox3
          // 
          this.groupBox3.Controls.Add(this.MAC_Address);
          this.groupBox3.Controls.Add(this.label13);
          this.groupBox3.Controls.Add(this.IP_Settings_Save);
          this.groupBox3.Controls.Add(this.label12);
          this.groupBox3.Controls.Add(this.httpporttxt);
          this.groupBox3.Controls.Add(this.checkBox1);
          this.groupBox3.Controls.Add(this.label11);
          this.groupBox3.Controls.Add(this.label10);
          this.groupBox3.Controls.Add(this.IP_Gateway_ctl);
          this.groupBox3.Controls.Add(this.IP_Mask_ctl);
          this.groupBox3.Controls.Add(this.label9);
          this.groupBox3.Controls.Add(this.IP_Address_ctl);
          this.groupBox3.Location = new System.Drawing.Point(6, 6);
          this.groupBox3.Name = "groupBox3";
          this.groupBox3.Size = new System.Drawing.Size(641, 162);
          this.groupBox3.TabIndex = 1;
          this.groupBox3.TabStop = false;
          this.groupBox3.Text = "TCP-IP";
          // 
          // MAC_Address
          // 
          this.MAC_Address.AutoSize = true;
          this.MAC_Address.Location = new System.Drawing.Point(10, 133);
          this.MAC_Address.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
          this.MAC_Address.Name = "MAC_Address";
          this.MAC_Address.Size = new System.Drawing.Size(124, 17);
          this.MAC_Address.TabIndex = 29;
          this.MAC_Address.Text = "00:00:00:00:00:00";
          // 
          // label13
          // 
          this.label13.AutoSize = true;
          this.label13.Location = new System.Drawing.Point(10, 110);
          this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
          this.label13.Name = "label13";
          this.label13.Size = new System.Drawing.Size(93, 17);
          this.label13.TabIndex = 28;
          this.label13.Text = "MAC Address";
          // 
          // IP_Settings_Save
          // 
          this.IP_Settings_Save.Location = new System.Drawing.Point(480, 120);
          this.IP_Settings_Save.Margin = new System.Windows.Forms.Padding(2);
          this.IP_Settings_Save.Name = "IP_Settings_Save";
          this.IP_Settings_Save.Size = new System.Drawing.Size(86, 33);
          this.IP_Settings_Save.TabIndex = 27;
          this.IP_Settings_Save.Text = "Save";
          this.IP_Settings_Save.UseVisualStyleBackColor = true;
          this.IP_Settings_Save.Click += new System.EventHandler(this.IP_Settings_Save_Click);
          // 
          // label12
          // 
          this.label12.AutoSize = true;
          this.label12.Location = new System.Drawing.Point(476, 53);
          this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
          this.label12.Name = "label12";
          this.label12.Size = new System.Drawing.Size(75, 17);
          this.label12.TabIndex = 26;
          this.label12.Text = "HTTP Port";
          // 
          // httpporttxt
          // 
          this.httpporttxt.Increment = new decimal(new int[] {
            80,
            0,
            0,
            0});
          this.httpporttxt.Location = new System.Drawing.Point(480, 76);
          this.httpporttxt.Margin = new System.Windows.Forms.Padding(2);
          this.httpporttxt.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
          this.httpporttxt.Name = "httpporttxt";
          this.httpporttxt.Size = new System.Drawing.Size(86, 23);
          this.httpporttxt.TabIndex = 25;
          this.httpporttxt.ValueChanged += new System.EventHandler(this.httpporttxt_ValueChanged);
          // 
          // checkBox1
          // 
          this.checkBox1.AutoSize = true;
          this.checkBox1.Location = new System.Drawing.Point(14, 24);
          this.checkBox1.Margin = new System.Windows.Forms.Padding(2);
          this.checkBox1.Name = "checkBox1";
          this.checkBox1.Size = new System.Drawing.Size(94, 21);
          this.checkBox1.TabIndex = 24;
          this.checkBox1.Text = "Use DHCP";
          this.checkBox1.UseVisualStyleBackColor = true;
          this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
          // 
          // label11
          // 
          this.label11.AutoSize = true;
          this.label11.Location = new System.Drawing.Point(309, 53);
          this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
          this.label11.Name = "label11";
          this.label11.Size = new System.Drawing.Size(63, 17);
          this.label11.TabIndex = 23;
          this.label11.Text = "Gateway";
          // 
          // label10
          // 
          this.label10.AutoSize = true;
          this.label10.Location = new System.Drawing.Point(158, 53);
          this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
          this.label10.Name = "label10";
          this.label10.Size = new System.Drawing.Size(90, 17);
          this.label10.TabIndex = 22;
          this.label10.Text = "Subnet Mask";
          // 
          // IP_Gateway_ctl
          // 
          this.IP_Gateway_ctl.AllowInternalTab = false;
          this.IP_Gateway_ctl.AutoHeight = true;
          this.IP_Gateway_ctl.BackColor = System.Drawing.SystemColors.Window;
          this.IP_Gateway_ctl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.IP_Gateway_ctl.Cursor = System.Windows.Forms.Cursors.IBeam;
          this.IP_Gateway_ctl.Location = new System.Drawing.Point(314, 75);
          this.IP_Gateway_ctl.MinimumSize = new System.Drawing.Size(111, 23);
          this.IP_Gateway_ctl.Name = "IP_Gateway_ctl";
          this.IP_Gateway_ctl.ReadOnly = false;
          this.IP_Gateway_ctl.Size = new System.Drawing.Size(139, 23);
          this.IP_Gateway_ctl.TabIndex = 21;
          this.IP_Gateway_ctl.Text = "...";
          this.IP_Gateway_ctl.TextChanged += new System.EventHandler(this.IP_Gateway_ctl_TextChanged);
          // 
          // IP_Mask_ctl
          // 
          this.IP_Mask_ctl.AllowInternalTab = false;
          this.IP_Mask_ctl.AutoHeight = true;
          this.IP_Mask_ctl.BackColor = System.Drawing.SystemColors.Window;
          this.IP_Mask_ctl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.IP_Mask_ctl.Cursor = System.Windows.Forms.Cursors.IBeam;
          this.IP_Mask_ctl.Location = new System.Drawing.Point(162, 75);
          this.IP_Mask_ctl.MinimumSize = new System.Drawing.Size(111, 23);
          this.IP_Mask_ctl.Name = "IP_Mask_ctl";
          this.IP_Mask_ctl.ReadOnly = false;
          this.IP_Mask_ctl.Size = new System.Drawing.Size(137, 23);
          this.IP_Mask_ctl.TabIndex = 20;
          this.IP_Mask_ctl.Text = "...";
          this.IP_Mask_ctl.TextChanged += new System.EventHandler(this.IP_Mask_ctl_TextChanged);
          // 
          // label9
          // 
          this.label9.AutoSize = true;
          this.label9.Location = new System.Drawing.Point(10, 53);
          this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
          this.label9.Name = "label9";
          this.label9.Size = new System.Drawing.Size(76, 17);
          this.label9.TabIndex = 19;
          this.label9.Text = "IP Address";
          // 
          // IP_Address_ctl
          // 
          this.IP_Address_ctl.AllowInternalTab = false;
          this.IP_Address_ctl.AutoHeight = true;
          this.IP_Address_ctl.BackColor = System.Drawing.SystemColors.Window;
          this.IP_Address_ctl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
          this.IP_Address_ctl.Cursor = System.Windows.Forms.Cursors.IBeam;
          this.IP_Address_ctl.Location = new System.Drawing.Point(14, 75);
          this.IP_Address_ctl.MinimumSize = new System.Drawing.Size(111, 23);
          this.IP_Address_ctl.Name = "IP_Address_ctl";
          this.IP_Address_ctl.ReadOnly = false;
          this.IP_Address_ctl.Size = new System.Drawing.Size(137, 23);
          this.IP_Address_ctl.TabIndex = 18;
          this.IP_Address_ctl.Text = "...";
          this.IP_Address_ctl.TextChanged += new System.EventHandler(this.IP_Address_ctl_TextChanged);
          // 
          // picTeldenex
          // 
          this.picTeldenex.ErrorImage = null;
          this.picTeldenex.Image = global::TeldenexMain.Properties.Resources.Teldenex_UI_logo_10_6_20_14;
          this.picTeldenex.Location = new System.Drawing.Point(695, 344);
          this.picTeldenex.Name = "picTeldenex";
          this.picTeldenex.Size = new System.Drawing.Size(136, 92);
          this.picTeldenex.TabIndex = 5;
          this.picTeldenex.TabStop = false;
          this.picTeldenex.Click += new System.EventHandler(this.picTeldenex_Click);
          // 
          // openFileDialog1
          // 
          this.openFileDialog1.FileName = "openFileDialog1";
          this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
          // 
          // FormRFSynth
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(863, 483);
          this.Controls.Add(this.ssSynth);
          this.Controls.Add(this.lblPLL);
          this.Controls.Add(this.gbOutput);
          this.Controls.Add(this.gbPowerStepSize);
          this.Controls.Add(this.gbStepSize);
          this.Controls.Add(this.picTeldenex);
          this.Controls.Add(this.lblPower);
          this.Controls.Add(this.udPower);
          this.Controls.Add(this.udFreq);
          this.Controls.Add(this.lblFreq);
          this.Controls.Add(this.tabControl1);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
          this.Name = "FormRFSynth";
          this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
          this.Text = "Lab Brick Signal Generator";
          this.Load += new System.EventHandler(this.FormRFSynth_Load);
          ((System.ComponentModel.ISupportInitialize)(this.udFreq)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.udPower)).EndInit();
          this.gbStep.ResumeLayout(false);
          this.gbStep.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.udIdle)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.udEndStep)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.udDwell)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.udStartStep)).EndInit();
          this.ssSynth.ResumeLayout(false);
          this.ssSynth.PerformLayout();
          this.gbStepSize.ResumeLayout(false);
          this.pnlFreqSetting.ResumeLayout(false);
          this.gbPowerStepSize.ResumeLayout(false);
          this.pnlPower.ResumeLayout(false);
          this.gbOutput.ResumeLayout(false);
          this.tabControl1.ResumeLayout(false);
          this.tabPage2.ResumeLayout(false);
          this.groupBox1.ResumeLayout(false);
          this.groupBox1.PerformLayout();
          this.PM_units.ResumeLayout(false);
          this.PM_units.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.pwm_RepTime)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.pwm_OnTime)).EndInit();
          this.tabPage1.ResumeLayout(false);
          this.tabPage3.ResumeLayout(false);
          this.gb2.ResumeLayout(false);
          this.gb2.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.Chirp_RepeatTime)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.ChirpEnd_MHz)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.ChirpLength)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.ChirpStart_MHz)).EndInit();
          this.tabPage4.ResumeLayout(false);
          this.groupBox2.ResumeLayout(false);
          this.groupBox2.PerformLayout();
          this.gb_SeqEnter.ResumeLayout(false);
          this.gb_SeqEnter.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.ud_SeqStart)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.ud_SeqLength)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.ud_SeqIdle)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.udSeqDwell)).EndInit();
          this.tabPage5.ResumeLayout(false);
          this.groupBox3.ResumeLayout(false);
          this.groupBox3.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.httpporttxt)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.picTeldenex)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();
    }


   }
}
