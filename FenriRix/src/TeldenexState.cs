/*
 * Holds one device's settings and status as mutable public fields: presence and type, frequency
 * and power, sweep, pulse and chirp settings, attenuator, stored sequence, and Ethernet
 * addressing. No field is validated or linked to another, so callers must keep them consistent.
 */
namespace FenriRix
{
    public class TeldenexState
    {
        public bool HaveDevice;
        public int DeviceType;

        public bool PLL_Locked;
        public int Frequency;
        /// <summary>
        /// Frequency and Frequency_R10Hz are independent fields of different sign, and nothing here
        /// converts or syncs one to the other.
        /// </summary>
        public uint Frequency_R10Hz;
        public int PowerLevel;
        public int DwellTime;
        public int SweepTime;
        public int SweepIdle;
        public uint SweepStart;
        public uint SweepEnd;
        public uint FrequencyStep;
        public bool SweepDirection;
        public bool SweepRepeat;
        public bool SweepBidirectional;

        public bool SweepDirectionOut;
        public bool SweepRepeatOut;
        public bool SweepBidirectionalOut;
        public byte LastSweepOut;

        public bool RF_On;
        public bool Use_Internal_Reference;
        public bool Use_Internal_SweepTrigger;
        public bool ExternalSweepEnabled;
        public bool Use_External_Pulse;
        public bool PulseMode;
        public bool PulseEnabled;
        public int OnTime;
        public int OffTime;

        public int ChirpLength;
        public int ChirpRepeatRate;
        public bool SweepChirpOut;

        public byte Attenuator;
        public bool SweepActive;
        public bool ParamsChanged;
        public uint SequenceLength;
        public uint SequenceStart;
        public uint SequenceDwell;
        public uint SequenceIdle;

        public bool ProfileActive;
        public bool HasEthernet;
        public bool UseDHCP;
        public uint IP_Address;
        public uint IP_Subnetmask;
        public uint IP_Gateway;
        public uint IP_Port;

        /// <summary>
        /// The size of the Sequence array below.
        /// </summary>
        public uint SequenceMaxLength = Teldenex.SEQUENCE_MAX;
        /// <summary>
        /// Starts at the default value of the RFDeviceParameters type.
        /// </summary>
        public RFDeviceParameters RFDevParameters = default(RFDeviceParameters);
        /// <summary>
        /// The array length and SequenceMaxLength both come from Teldenex.SEQUENCE_MAX, so they
        /// start equal, but assigning a new array here does not update SequenceMaxLength.
        /// </summary>
        public Sequence[]  Sequence = new Sequence[Teldenex.SEQUENCE_MAX];
    }
}
