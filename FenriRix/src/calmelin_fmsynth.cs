/*
 * Declares plain value structs for an RF device's limits and identity strings and for one
 * frequency and power step, plus the signature for change-event handlers.
 */
namespace FenriRix
{
	public struct RFDeviceParameters
	{
		public uint MinimumFrequency;
		public uint MaximumFrequency;
		public uint MinFrequencyStep;
		public int MaxPowerLevel;
		public bool HasChirp;
		public uint DevSerialNumber;
		public string VnxSerialNumber;
		public string VnxModel;
		public ulong MAC_Address;
		public string VnxSwversion;
	}

	public struct Sequence
	{
		public uint Frequency10Hz;
		public byte PowerLevel;
		public bool ControlPower;
	}

	public delegate void TeldenexChangedEventHandler(object sender, TeldenexChangedEventArgs args);
}
