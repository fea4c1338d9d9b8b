using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using FenriRix;

namespace TeldenexMain
{
    /// <summary>
    /// Reads and writes sequence files. Times are in ms, SequenceStart is one-based, frequencies
    /// are in 10 Hz units and power levels in quarter dB below the unit's maximum. The file is
    /// plain text, numbers in the invariant culture:
    ///   Length=3
    ///   Dwell=500        (ms)
    ///   Idle=0           (ms)
    ///   Start=1
    ///   2450.00000,-5.50,1   (one line per element: MHz, dBm, 1 when it controls power)
    /// </summary>
    public class SequenceIO
    {
        public uint SequenceLength;
        public uint DwellTime;
        public uint IdleTime;
        public uint SequenceStart;
        public Sequence[] mSeq = new Sequence[Teldenex.SEQUENCE_MAX];

        public SequenceIO()
        {
            SequenceStart = 1;
            DwellTime = 10;
        }

        /// <summary>
        /// Loads a file and clamps each value into its range; a power level to 0..255, all that an
        /// element holds. maxIdle and maxDwell are in seconds, fMin and fMax in 10 Hz units,
        /// maxPower in quarter dB. A file that can't be read or parsed is reported and leaves this
        /// object as it was.
        /// </summary>
        public void ImportSequence(string filename, uint maxIdle, uint maxDwell, uint size, uint fMin, uint fMax, uint maxPower)
        {
            Sequence[] seq = new Sequence[mSeq.Length];
            uint length, dwell, idle, start;
            try
            {
                string[] lines = File.ReadAllLines(filename);
                length = Clamp(ReadHeader(lines, 0, "Length"), 0, Math.Min(size, (uint)seq.Length));
                dwell = Clamp(ReadHeader(lines, 1, "Dwell"), 10, maxDwell * 1000);
                idle = Clamp(ReadHeader(lines, 2, "Idle"), 0, maxIdle * 1000);
                start = Clamp(ReadHeader(lines, 3, "Start"), 1, Teldenex.SEQUENCE_MAX);
                for (int i = 0; i < length; i++)
                {
                    string[] fields = lines[4 + i].Split(',');
                    decimal freq = Decimal.Parse(fields[0], CultureInfo.InvariantCulture) * 100000M;
                    decimal level = maxPower - Decimal.Parse(fields[1], CultureInfo.InvariantCulture) * 4M;
                    seq[i].Frequency10Hz = (uint)Math.Min(Math.Max(freq, fMin), fMax);
                    seq[i].PowerLevel = (byte)Math.Min(Math.Max(level, 0M), Byte.MaxValue);
                    seq[i].ControlPower = fields[2].Trim() == "1";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The sequence file " + filename + " could not be read: " + ex.Message,
                                "Sequence File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SequenceLength = length;
            DwellTime = dwell;
            IdleTime = idle;
            SequenceStart = start;
            mSeq = seq;
        }

        /// <summary>
        /// Writes the header and the first SequenceLength elements in the form ImportSequence reads.
        /// </summary>
        public void ExportSeq(string filename, uint maxPower)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(filename))
                {
                    writer.WriteLine("Length=" + SequenceLength);
                    writer.WriteLine("Dwell=" + DwellTime);
                    writer.WriteLine("Idle=" + IdleTime);
                    writer.WriteLine("Start=" + SequenceStart);
                    for (int i = 0; i < SequenceLength; i++)
                    {
                        decimal mhz = mSeq[i].Frequency10Hz / 100000M;
                        decimal dbm = (maxPower - (decimal)mSeq[i].PowerLevel) / 4M;
                        writer.WriteLine(mhz.ToString("F5", CultureInfo.InvariantCulture) + "," +
                                         dbm.ToString("F2", CultureInfo.InvariantCulture) + "," +
                                         (mSeq[i].ControlPower ? "1" : "0"));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The sequence file " + filename + " could not be written: " + ex.Message,
                                "Sequence File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private static uint ReadHeader(string[] lines, int index, string name)
        {
            string[] pair = lines[index].Split('=');
            if (pair.Length != 2 || pair[0].Trim() != name)
            {
                throw new FormatException("line " + (index + 1) + " should be " + name + "=<number>");
            }
            return UInt32.Parse(pair[1].Trim(), CultureInfo.InvariantCulture);
        }

        private static uint Clamp(uint value, uint min, uint max)
        {
            return Math.Min(Math.Max(value, min), max);
        }
    }
}
