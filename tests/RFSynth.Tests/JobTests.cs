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
                Assert.Equal(4000000M / 100, rig.Spin("udFreq").Maximum);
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
    }
}
