/*
 * Drives the instrument's main form through a test rig and checks the rules the rig's jobs rely
 * on: how sweeps start, pause and stop, how power and sequence values are clamped, and what is
 * refused. Each test builds its own Rig, optionally for a model number, and disposes it at the end
 * of its using block. Tests push values in through the form's spin boxes, buttons, menus and file
 * dialogs. They then read the results back through the rig's State, its Unit calls, the control
 * values or the captured message text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenriRix;
using TeldenexMain;
using Xunit;

namespace RFSynth.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void RepeatingSweepStatusBitsPauseResumeAndStop()
        {
            using (Rig rig = new Rig())
            {
                // The start is set above the end, so the sweep runs downward. The assert that
                // SweepDirection is false depends on this ordering.
                rig.Tab("Sweep Mode");
                rig.Spin("udStartStep").Value = 2410M;
                rig.Spin("udEndStep").Value = 2400M;
                rig.Get<CheckBox>("ck_BidirectionalSweep").Checked = true;
                rig.Click("rb1s");
                rig.Spin("udDwell").Value = 0.2M;

                rig.Click("rbRepeat");
                rig.WaitFor(() => rig.State.SweepActive && rig.State.SweepRepeat);
                Assert.True(rig.State.SweepBidirectional);
                Assert.False(rig.State.SweepDirection);
                Assert.True(rig.State.RF_On && rig.State.PLL_Locked);

                // While paused, the frequency is sampled twice 600 ms apart and must not change.
                // After resuming, the test only waits for it to move again.
                rig.Click("btn_pause");
                Assert.Equal("Resume", rig.Get<Button>("btn_pause").Text);
                rig.Pump(300);
                uint paused = rig.State.Frequency_R10Hz;
                rig.Pump(600);
                Assert.Equal(paused, rig.State.Frequency_R10Hz);
                rig.Click("btn_pause");
                rig.WaitFor(() => rig.State.Frequency_R10Hz != paused);

                // Stopping goes through the menu rather than the button, so the menu path is
                // covered as well.
                rig.Menu("&Control", "Stop Sweep").PerformClick();
                rig.WaitFor(() => !rig.State.SweepActive);
            }
        }

        [Fact]
        public void DoubledPowerModelWithoutEthernet()
        {
            using (Rig rig = new Rig("1255"))
            {
                // For model 1255 the asserts tie a MaxPowerLevel of 40 to a spin maximum of 10,
                // and a request of -5 to a stored PowerLevel of 60. This model also has no TCP-IP
                // settings tab.
                Assert.Equal(40, rig.State.RFDevParameters.MaxPowerLevel);
                Assert.Equal(10M, rig.Spin("udPower").Maximum);
                rig.Spin("udPower").Value = -5M;
                rig.WaitFor(() => rig.State.PowerLevel == 60);
                Assert.DoesNotContain(rig.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>(), p => p.Text == "TCP-IP Settings");
            }
        }

        [Fact]
        public void SequenceRepliesAreClampedToTheTable()
        {
            using (Rig rig = new Rig())
            {
                // SequenceMaxLength is raised to 100, yet every reply is still limited to a
                // 50-entry table. A count of 80 reads back as 50, a start of 70 as the last index
                // 49, and a read of element 60 lands in slot 49.
                rig.State.SequenceMaxLength = 100;
                rig.Unit.SetSequenceCount(80);
                rig.Unit.GetSequenceCount();
                Assert.Equal(50u, rig.State.SequenceLength);
                rig.Unit.SetSequenceStart(70);
                rig.Unit.GetSequenceStart();
                Assert.Equal(49u, rig.State.SequenceStart);
                rig.Unit.SetSequenceElement(10, 123400000, 8, true);
                rig.Unit.GetSequenceElement(60);
                Assert.Equal(123400000u, rig.State.Sequence[49].Frequency10Hz);
            }
        }

        [Fact]
        public void ConnectPutsOutOfRangeSettingsBackInRange()
        {
            using (Rig rig = new Rig("1256"))
            {
                // These values are saved, then the device is unplugged and plugged back in. The
                // reconnect must pull them into range: the start becomes 50000000, the stop
                // 4000000000, and the sequence start spin 50.
                rig.Unit.SetFStartRes10Hz(10000000);
                rig.Unit.SetFStopRes10Hz(10000000);
                rig.Unit.SetSequenceStart(70);
                rig.Unit.SaveSettings();
                // Plug(null) stands for a missing device. Waiting for the status text makes sure
                // the disconnect has finished before the device returns.
                rig.Plug(null);
                rig.WaitFor(() => rig.Status == "Device Not Present");
                rig.Plug("1256");
                rig.WaitFor(() => rig.Status == "Serial Number: 31235");

                rig.Unit.GetFStartRes10Hz();
                Assert.Equal(50000000u, rig.State.SweepStart);
                rig.Unit.GetFStopFreqRes10Hz();
                Assert.Equal(4000000000u, rig.State.SweepEnd);
                Assert.Equal(50M, rig.Spin("ud_SeqStart").Value);
            }
        }

        [Fact]
        public void AddOnTheLastEntryEndsTheSequenceThere()
        {
            using (Rig rig = new Rig())
            {
                rig.Tab("Sequence Mode");
                // Sixty Next clicks run past the 50-entry table. Next stops at entry 50, so Add
                // there makes the length 50.
                for (int i = 0; i < 60; i++) rig.Click("btn_SeqNext");
                rig.Click("btn_SeqEnter");
                Assert.Equal(50M, rig.Spin("ud_SeqLength").Value);
                Assert.Equal("50", rig.Get<Label>("lbl_SeqEntry").Text);
            }
        }

        [Fact]
        public void SweepRefusals()
        {
            using (Rig rig = new Rig())
            {
                rig.Tab("Sweep Mode");
                rig.Spin("udStartStep").Value = 2400M;
                rig.Spin("udEndStep").Value = 2400M;
                // Equal start and end frequencies are refused with a message, and no sweep becomes
                // active even after pumping.
                Assert.Equal("Sweep Mode can't be performed because the start and end frequencies are the same.",
                             rig.MessageOf(() => rig.Click("rbOneTime")));
                rig.Pump(300);
                Assert.False(rig.State.SweepActive);
            }
            using (Rig rig = new Rig("1226"))
            {
                rig.Tab("Sweep Mode");
                rig.Spin("udStartStep").Value = 900M;
                rig.Spin("udEndStep").Value = 1100M;
                // Model 1226 refuses a sweep from 900 to 1100 MHz. An end of exactly 1000 MHz is
                // allowed, so the limit is only on crossing that point.
                Assert.Equal("A sweep cannot cross 1.0 GHz.", rig.MessageOf(() => rig.Click("rbOneTime")));

                rig.Spin("udEndStep").Value = 1000M;
                rig.Click("rbOneTime");
                rig.WaitFor(() => rig.State.SweepActive);
            }
        }

        [Fact]
        public void ChirpRefusals()
        {
            using (Rig rig = new Rig("1255"))
            {
                // The validity label updates as each spin changes. The rules are checked in order:
                // zero range, then too steep a slope (1000 MHz over a length of 10), then a repeat
                // time of 109 that is too small for a length of 100.
                Label valid = rig.Get<Label>("lblChirpValid");
                rig.Spin("ChirpStart_MHz").Value = 3000M;
                rig.Spin("ChirpEnd_MHz").Value = 3000M;
                Assert.Equal("Chirp range is zero", valid.Text);
                rig.Spin("ChirpEnd_MHz").Value = 4000M;
                rig.Spin("ChirpLength").Value = 10M;
                Assert.Equal("Chirp Frequency / Time is too large", valid.Text);
                rig.Spin("ChirpLength").Value = 100M;
                rig.Spin("Chirp_RepeatTime").Value = 109M;
                Assert.Equal("Chirp Repeat Time is too small", valid.Text);

                // Even with the label already showing invalid, pressing the button raises its own
                // message and must not start a sweep.
                Assert.Equal("Invalid chirp parameters, check frequency range and chirp time",
                             rig.MessageOf(() => rig.Click("ChirpRepeatBtn")));
                rig.Pump(300);
                Assert.False(rig.State.SweepActive);
            }
        }

        [Fact]
        public void PulseTimebaseMinimumsAndOffTime()
        {
            using (Rig rig = new Rig())
            {
                // 1 MHz timebase above a 1 ms interval; off time is interval minus width.
                rig.Spin("pwm_OnTime").Value = 0.25M;
                // At the 1 MHz timebase, 250 plus 1750 ticks gives a 2000-tick interval, so the
                // width of 0.25 becomes 250 ticks.
                rig.Unit.GetPulseOnTime();
                rig.Unit.GetPulseOffTime();
                Assert.Equal(250, rig.State.OnTime);
                Assert.Equal(1750, rig.State.OffTime);

                // Over 50 ms the width is raised to 1 ms.
                rig.Spin("pwm_RepTime").Value = 60M;
                Assert.Equal(1M, rig.Spin("pwm_OnTime").Value);
                rig.Unit.GetPulseOnTime();
                rig.Unit.GetPulseOffTime();
                // With a 60 ms interval the width is forced up to 1, giving 1000 ticks, and 60000
                // - 1000 leaves 59000 ticks of off time.
                Assert.Equal(1000, rig.State.OnTime);
                Assert.Equal(59000, rig.State.OffTime);

                // Under 1000 us the 48 MHz timebase, and a width of at least 0.1 us.
                rig.Click("pmod_uSec");
                rig.Spin("pwm_OnTime").Value = 0M;
                Assert.Equal(0.1M, rig.Spin("pwm_OnTime").Value);
                rig.Unit.GetPulseOnTime();
                rig.Unit.GetPulseOffTime();
                // In microseconds the interval of 60 is 60 * 48 = 2880 ticks. A 0.1 us width is
                // 4.8 ticks, stored as 5 combined with 0x10000000, which leaves 2875 off-time
                // ticks.
                Assert.Equal(0x10000000 | 5, rig.State.OnTime);
                Assert.Equal(60 * 48 - 5, rig.State.OffTime);
            }
        }

        [Fact]
        public void SequenceFileValuesClampedAndUnreadableFileRefused()
        {
            using (Rig rig = new Rig())
            {
                string path = Path.Combine(rig.Folder, "hand.seq");
                // Every out-of-range field in this file is clamped on load. Dwell 5 becomes 0.01,
                // Idle becomes 10000, Start 60 becomes 50, frequency 99999.5 becomes 4000000000,
                // power 30 becomes level 0 and power -10 becomes level 80.
                File.WriteAllText(path, "Length=2\nDwell=5\nIdle=99999999\nStart=60\n99999.5,30,1\n1500,-10,0\n");
                rig.Tab("Sequence Mode");
                rig.PickFile(() => rig.Click("btn_SeqLoad"), "openFileDialog1", path);
                Assert.Equal(2M, rig.Spin("ud_SeqLength").Value);
                Assert.Equal(0.01M, rig.Spin("udSeqDwell").Value);
                Assert.Equal(10000M, rig.Spin("ud_SeqIdle").Value);
                Assert.Equal(50M, rig.Spin("ud_SeqStart").Value);
                rig.Unit.GetSequenceElement(0);
                Assert.Equal(4000000000u, rig.State.Sequence[0].Frequency10Hz);
                Assert.Equal(0, rig.State.Sequence[0].PowerLevel);
                rig.Unit.GetSequenceElement(1);
                Assert.Equal(80, rig.State.Sequence[1].PowerLevel);
                // A third column of 0 on an element line loads as ControlPower false.
                Assert.False(rig.State.Sequence[1].ControlPower);

                // A non-numeric Length makes the load fail with a message naming the path. The
                // earlier length of 2 stays in place, so a failed load changes nothing.
                File.WriteAllText(path, "Length=two\n");
                string message = rig.MessageOf(() => rig.PickFile(() => rig.Click("btn_SeqLoad"), "openFileDialog1", path));
                Assert.StartsWith("The sequence file " + path + " could not be read", message);
                Assert.Equal(2M, rig.Spin("ud_SeqLength").Value);

                // After an empty sequence is opened, Add writes the first entry.
                File.WriteAllText(path, "Length=0\nDwell=100\nIdle=0\nStart=1\n");
                rig.PickFile(() => rig.Click("btn_SeqLoad"), "openFileDialog1", path);
                rig.Click("btn_SeqEnter");
                Assert.Equal(1M, rig.Spin("ud_SeqLength").Value);
            }
        }

        [Fact]
        public void SequenceRefusals()
        {
            using (Rig rig = new Rig())
            {
                rig.Tab("Sequence Mode");
                // A new rig starts with no elements. Start and length checks come before the check
                // for missing contents, so each message is reached by fixing the one before it.
                Assert.Equal("The sequence has no elements.", rig.MessageOf(() => rig.Click("btn_SeqOnce")));
                rig.Spin("ud_SeqLength").Value = 2M;
                rig.Spin("ud_SeqStart").Value = 3M;
                Assert.Equal("The sequence starting element must be within the sequence.", rig.MessageOf(() => rig.Click("btn_SeqOnce")));
                rig.Spin("ud_SeqStart").Value = 1M;
                Assert.Equal("The sequence has missing elements, check the length and contents.", rig.MessageOf(() => rig.Click("btn_SeqRepeat")));
            }
        }

        [Fact]
        public void StepSizeBoxRefusesBadText()
        {
            using (Rig rig = new Rig())
            {
                NumericEntryTextBox box = rig.StepBox("pnlFreqSetting");
                string before = box.Text;
                // Text that is not a number and a value above the 20000 MHz limit are each refused
                // when focus moves to udFreq. The box then reverts to its previous text.
                foreach (string bad in new[] { "abc", "50000" })
                {
                    string message = rig.MessageOf(() =>
                    {
                        box.Focus();
                        box.Text = bad;
                        rig.Get<Control>("udFreq").Focus();
                    });
                    Assert.Equal("Frequency Step Size must be between 0.0001 and 20000 MHz.", message);
                    Assert.Equal(before, box.Text);
                }
            }
        }
    }
}
