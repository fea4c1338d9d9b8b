using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenriRix;
using TeldenexMain;
using Xunit;

namespace RFSynth.Tests
{
    /// <summary>One short test for each job of JOBS.md, in its order.</summary>
    public class JobTests
    {
        [Fact]
        public void StartWithoutUnitThenConnectFillsWindow()
        {
            using (Rig rig = new Rig(null))
            {
                rig.Pump(300);
                Assert.Equal("Device Not Present", rig.Status);

                rig.Plug("1254");
                rig.WaitFor(() => rig.Status == "Serial Number: 31234");
                Assert.EndsWith(" - BLX-403", rig.Form.Text);
                Assert.Equal(40000M, rig.Spin("udFreq").Maximum);
                Assert.Equal(10M, rig.Spin("udPower").Maximum);
                Assert.Contains(rig.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>(), p => p.Text == "TCP-IP Settings");
            }
        }

        [Fact]
        public void UnitLostAndFoundAgain()
        {
            using (Rig rig = new Rig())
            {
                rig.Plug(null);
                rig.WaitFor(() => rig.Status == "Device Not Present");
                Assert.False(rig.State.HaveDevice);

                rig.Plug("1254");
                rig.WaitFor(() => rig.Status == "Serial Number: 31234");
            }
        }

        [Fact]
        public void FrequencySpinAndMenuSetUnitFrequency()
        {
            using (Rig rig = new Rig())
            {
                rig.Spin("udFreq").Value = 2450.5M;
                rig.Unit.GetFrequencyRes10Hz();
                Assert.Equal(245050000u, rig.State.Frequency_R10Hz);

                rig.Click("rb10s");
                rig.Menu("&Control", "Frequency Up").PerformClick();
                rig.Unit.GetFrequencyRes10Hz();
                Assert.Equal(246050000u, rig.State.Frequency_R10Hz);
            }
        }

        [Fact]
        public void PowerSpinAndMenuSetUnitPowerLevel()
        {
            using (Rig rig = new Rig())
            {
                rig.Spin("udPower").Value = -5.5M;
                rig.WaitFor(() => rig.State.PowerLevel == 62);

                rig.Click("rbPow1s");
                rig.Menu("&Control", "Power Up").PerformClick();
                rig.WaitFor(() => rig.State.PowerLevel == 58);
            }
        }

        [Fact]
        public void FrequencyStepSizeReachesSpinBoxAndUnit()
        {
            using (Rig rig = new Rig())
            {
                rig.Click("rb100s");
                Assert.Equal(100M, rig.Spin("udFreq").Increment);
                rig.Unit.GetFrequencyStep();
                Assert.Equal(10000000u, rig.State.FrequencyStep);

                rig.StepBox("pnlFreqSetting").Text = "0.25";
                rig.Click("rbOther");
                Assert.Equal(0.25M, rig.Spin("udFreq").Increment);
                rig.Unit.GetFrequencyStep();
                Assert.Equal(25000u, rig.State.FrequencyStep);
            }
        }

        [Fact]
        public void PowerStepSizeReachesSpinBox()
        {
            using (Rig rig = new Rig())
            {
                rig.Click("rbPow10s");
                Assert.Equal(10M, rig.Spin("udPower").Increment);

                rig.StepBox("pnlPower").Text = "2.5";
                rig.Click("rbPowOther");
                Assert.Equal(2.5M, rig.Spin("udPower").Increment);
            }
        }

        [Fact]
        public void RFOutputOffAndOn()
        {
            using (Rig rig = new Rig())
            {
                rig.Key(Keys.F5);
                rig.Unit.GetRF_On();
                Assert.False(rig.State.RF_On);

                rig.Click("rbOutput");
                rig.Unit.GetRF_On();
                Assert.True(rig.State.RF_On);
            }
        }

        [Fact]
        public void PllLampFollowsUnit()
        {
            using (Rig rig = new Rig())
            {
                rig.WaitFor(() => rig.Lamp.State == OnOffState.On);
                rig.Plug(null);
                rig.WaitFor(() => rig.Lamp.State == OnOffState.Indeterminate);
            }
        }

        [Fact]
        public void SweepOnceMovesFrequencyToEnd()
        {
            using (Rig rig = new Rig())
            {
                rig.Spin("udStartStep").Value = 2400M;
                rig.Spin("udEndStep").Value = 2410M;
                rig.Click("rb1s");
                rig.Spin("udDwell").Value = 0.2M;

                rig.Tab("Sweep Mode");
                rig.Click("rbOneTime");
                rig.WaitFor(() => rig.State.SweepActive);
                Assert.False(rig.Spin("udFreq").Enabled);
                rig.WaitFor(() => rig.Spin("udFreq").Value == 2410M && rig.Spin("udFreq").Enabled);
                Assert.False(rig.State.SweepActive);

                // After the sweep the frequency box sets the unit again.
                rig.Spin("udFreq").Value = 2405M;
                rig.Unit.GetFrequencyRes10Hz();
                Assert.Equal(240500000u, rig.State.Frequency_R10Hz);
            }
        }

        [Fact]
        public void ExternalSweepTriggerBoxesAndMenu()
        {
            using (Rig rig = new Rig())
            {
                rig.Get<CheckBox>("Sweep_ExtTrigger").Checked = true;
                Assert.True(rig.Get<CheckBox>("Chirp_ExtTrigger").Checked);
                Assert.True(rig.Menu("&Control", "External Sweep Ctrl.").Checked);
                rig.Unit.GetExtSweepMode();
                Assert.False(rig.State.Use_Internal_SweepTrigger);

                rig.Menu("&Control", "External Sweep Ctrl.").PerformClick();
                Assert.False(rig.Get<CheckBox>("Sweep_ExtTrigger").Checked);
                rig.Unit.GetExtSweepMode();
                Assert.True(rig.State.Use_Internal_SweepTrigger);
            }
        }

        [Fact]
        public void PulseModulationOnWithWidthAndInterval()
        {
            using (Rig rig = new Rig())
            {
                rig.Click("pwm_OnBtn");
                rig.Spin("pwm_OnTime").Value = 0.25M;
                rig.Spin("pwm_RepTime").Value = 0.5M;
                rig.Get<CheckBox>("PWM_ExtControl").Checked = true;

                rig.Unit.GetPulseMode();
                Assert.True(rig.State.PulseMode);
                Assert.True(rig.State.Use_External_Pulse);
                rig.Unit.GetPulseOnTime();
                Assert.Equal(0x10000000 | 12000, rig.State.OnTime);
                rig.Unit.GetPulseOffTime();
                Assert.Equal(12000, rig.State.OffTime);

                rig.Click("pmod_uSec");
                Assert.Equal("Pulse Width (uSec)", rig.Get<Label>("label4").Text);
            }
        }

        [Fact]
        public void ExternalReferenceFromMenu()
        {
            using (Rig rig = new Rig())
            {
                rig.Menu("&Control", "External Reference").PerformClick();
                Assert.True(rig.Menu("&Control", "External Reference").Checked);
                rig.Unit.GetIntOsc();
                Assert.False(rig.State.Use_Internal_Reference);
            }
        }

        [Fact]
        public void ChirpRepeatRunsUntilStopped()
        {
            using (Rig rig = new Rig("1255"))
            {
                rig.Spin("ChirpStart_MHz").Value = 3000M;
                rig.Spin("ChirpEnd_MHz").Value = 3100M;
                rig.Spin("ChirpLength").Value = 10M;
                rig.Spin("Chirp_RepeatTime").Value = 100M;
                Assert.Equal("Valid Chirp Settings", rig.Get<Label>("lblChirpValid").Text);

                rig.Click("ChirpRepeatBtn");
                rig.WaitFor(() => rig.State.SweepActive && rig.State.SweepRepeat);
                rig.Unit.GetFStartRes10Hz();
                Assert.Equal(300000000u, rig.State.SweepStart);
                rig.Unit.GetEndFrequency();
                Assert.Equal(310000000u, rig.State.SweepEnd);

                rig.Click("ChirpStopBtn");
                rig.WaitFor(() => !rig.State.SweepActive);
            }
        }

        [Fact]
        public void SequenceBuiltWithAddPlaysOnce()
        {
            using (Rig rig = new Rig())
            {
                rig.AddEntries(1000M, 0M, 1100M, -2M, 1200M, -4M);
                Assert.Equal(3M, rig.Spin("ud_SeqLength").Value);
                rig.Click("btn_SeqPrevious");
                Assert.Equal("1200.0000 MHz", rig.Get<Label>("lbl_SeqF").Text);
                rig.Spin("udSeqDwell").Value = 0.2M;

                rig.Click("btn_SeqOnce");
                rig.WaitFor(() => rig.State.SweepActive);
                rig.WaitFor(() => !rig.State.SweepActive && rig.Spin("udPower").Enabled);
                Assert.Equal(1200M, rig.Spin("udFreq").Value);
                Assert.Equal(-4M, rig.Spin("udPower").Value);
                rig.Unit.GetSequenceElement(1);
                Assert.Equal(110000000u, rig.State.Sequence[1].Frequency10Hz);
            }
        }

        [Fact]
        public void SequenceSavedAndOpenedComesBackInWindowAndUnit()
        {
            using (Rig rig = new Rig())
            {
                string path = Path.Combine(rig.Folder, "test.seq");
                rig.AddEntries(1000M, 0M, 1100.25M, -2.5M, 1200M, -4M);
                rig.Spin("udSeqDwell").Value = 0.5M;
                rig.Spin("ud_SeqIdle").Value = 1.25M;
                rig.Spin("ud_SeqStart").Value = 2M;
                rig.PickFile(() => rig.Menu("&File", "&Save Sequence").PerformClick(), "saveFileDialog1", path);

                rig.Spin("ud_SeqLength").Value = 1M;
                rig.Spin("udSeqDwell").Value = 2M;
                rig.Unit.SetSequenceElement(1, 0, 0, false);
                rig.PickFile(() => rig.Menu("&File", "&Open Sequence").PerformClick(), "openFileDialog1", path);

                Assert.Equal(3M, rig.Spin("ud_SeqLength").Value);
                Assert.Equal(0.5M, rig.Spin("udSeqDwell").Value);
                Assert.Equal(1.25M, rig.Spin("ud_SeqIdle").Value);
                Assert.Equal(2M, rig.Spin("ud_SeqStart").Value);
                rig.Unit.GetSequenceCount();
                Assert.Equal(3u, rig.State.SequenceLength);
                rig.Unit.GetSequenceElement(1);
                Assert.Equal(110025000u, rig.State.Sequence[1].Frequency10Hz);
                Assert.Equal(50, rig.State.Sequence[1].PowerLevel);
                Assert.True(rig.State.Sequence[1].ControlPower);
            }
        }

        [Fact]
        public void SavedSettingsSurviveUnplugging()
        {
            // A BLX-403-20, so that what it saves stays away from the other tests' BLX-403.
            using (Rig rig = new Rig("1256"))
            {
                rig.Spin("udFreq").Value = 1234.5M;
                rig.Menu("&File", "&Save Settings").PerformClick();
                rig.Spin("udFreq").Value = 2000M;

                rig.Plug(null);
                rig.WaitFor(() => rig.Status == "Device Not Present");
                rig.Plug("1256");
                rig.WaitFor(() => rig.Status == "Serial Number: 31235");
                Assert.Equal(1234.5M, rig.Spin("udFreq").Value);
            }
        }

        [Fact]
        public void ExitDuringSweepStopsItAndCloses()
        {
            using (Rig rig = new Rig("1256"))
            {
                rig.Spin("udStartStep").Value = 2400M;
                rig.Spin("udEndStep").Value = 2500M;
                rig.Menu("&Control", "Sweep Repeat").PerformClick();
                rig.WaitFor(() => rig.State.SweepActive);

                rig.Menu("&File", "E&xit").PerformClick();
                Assert.True(rig.Form.IsDisposed);
                rig.WaitFor(() => !rig.State.SweepActive);
            }
        }

        [Fact]
        public void TcpIpSettingsShownAndSent()
        {
            using (Rig rig = new Rig())
            {
                Assert.Equal("00:50:C2:A1:B2:C3", rig.Get<Label>("MAC_Address").Text);
                Assert.Equal("192.168.1.100", rig.Get<Control>("IP_Address_ctl").Text);
                Assert.Equal("255.255.255.0", rig.Get<Control>("IP_Mask_ctl").Text);

                rig.Get<Control>("IP_Gateway_ctl").Text = "10.1.2.254";
                rig.Get<CheckBox>("checkBox1").Checked = true;
                rig.Spin("httpporttxt").Value = 8080M;
                rig.Click("IP_Settings_Save");

                rig.Unit.ReadIPGateway();
                Assert.Equal(0x0A0102FEu, rig.State.IP_Gateway);
                rig.Unit.ReadDHCPMode();
                Assert.True(rig.State.UseDHCP);
                rig.Unit.ReadHttpPort();
                Assert.Equal(8080u, rig.State.IP_Port);
            }
        }

        [Fact]
        public void HelpOpensHelpFileAndAboutShowsDialog()
        {
            string record = Path.Combine(Path.GetTempPath(), "rfsynth-help-viewer");
            string viewer = record + ".sh";
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > " + record + "\n");
            File.Delete(record);
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            using (Rig rig = new Rig())
            {
                rig.Key(Keys.F1);
                rig.WaitFor(() => File.Exists(record) && File.ReadAllText(record).Trim() != "");
                Assert.Equal("LMS.chm", File.ReadAllText(record).Trim());
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LMS.chm")));

                string title = rig.OnModal(() => rig.Menu("&Help", "About").PerformClick(), f => f is AboutBox1, f =>
                {
                    f.Close();
                    return f.Text;
                });
                Assert.Equal("About RFSynth", title);
            }
        }
    }
}
