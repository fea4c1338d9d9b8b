/*
 * Defining DEBUG here keeps every Debug.WriteLine trace call in this file compiled in, even in a
 * release build. The class drives a family of USB HID signal sources. Connect walks the HID
 * interfaces through SetupDi calls, opens the first one whose vendor and product ids match, and
 * wraps the handle in an asynchronous FileStream. Each command is assembled in the shared 9-byte
 * mBuff by ClearReport, a command byte and a payload helper, then sent by WriteReport. A chain of
 * BeginRead callbacks delivers replies and status reports to ParseInput, which decodes them into
 * the shared TeldenexState. Get* queries block on mReadDone until ParseInput signals the reply,
 * and Connect runs ReadCalibration and then ReadUserSettings before it enables change events.
 */
#define DEBUG

using System;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace FenriRix
{
    /// <summary>
    /// One instance talks to one unit. The handle, stream, outgoing buffer and reply event are all
    /// single fields, so every command from every thread goes through the same mBuff and the same
    /// mReadDone. Dispose closes the stream and the handle through Disconnect.
    /// </summary>
    public class Teldenex : IDisposable
    {
        /// <summary>
        /// Codes found in byte 1 of incoming reports. ParseInput casts buff[1] to this type and
        /// switches on it. Most values equal the VNX_ query code that asks for them; for example,
        /// GetMaxPwr sends VNX_CALPWR (0x1B) and the reply is decoded as MaxPwr. A value with no
        /// case in the switch, such as Sweep, goes to the default branch.
        /// </summary>
        public enum InputReport : byte
        {
            Frequency = 0x04,
            FDwell = 0x05,
            FStart = 0x06,
            FStop = 0x07,
            FStep = 0x08,
            Sweep = 0x09,
            RFMute = 0x0A,
            SavePar = 0x0c,
            Defaults = 0x0d,
            /// <summary>
            /// No method in this class sends 0x0E or 0x4E. Reports with these codes arrive unasked,
            /// and ParseInput decodes them into the live frequency, sweep and power fields.
            /// </summary>
            Status = 0x0E,
            MaxPwr = 0x1b,
            MinFreq = 0x20,
            MaxFreq = 0x21,
            /// <summary>
            /// Same number as VNX_SETSERNUM, which ReadVnxModel sends without the set bit to ask
            /// for the serial number.
            /// </summary>
            SerNum = 0x1f,
            IntOsc = 0x23,
            /// <summary>
            /// Same number as VNX_SETPROFILE. One reply carries one sequence element, and its slot
            /// index is in byte 8.
            /// </summary>
            SeqElement = 0x3A,
            SeqCount = 0x3B,
            SeqDwell = 0x3C,
            SeqIdle = 0x3D,
            SeqStart = 0x3E,
            P_OffTime = 0x49,
            P_OnTime = 0x4A,
            DSSFreq = 0x44,
            DSSStart = 0x46,
            DSSStop = 0x47,
            DSSSWTime = 0x45,
            BLXSWIdle = 0x36,
            DSSStatus = 0x4E,
            DSSPMode = 0x4B,
            ExtSweepMode = 0x4C,
            Chirp_Length = 0x4F,
            Chirp_Rate = 0x51,
            SWVer = 0x60,
            IPMode = 0x61,
            IPAddr = 0x62,
            IPMask = 0x63,
            IPGateway = 0x64,
            IPMacAddress = 0x65,
            IPPort = 0x67
        };

        /// <summary>
        /// Bounds the sequence data as ParseInput reads it: a count reply is clamped to 50, and
        /// element and start indexes are clamped to 49.
        /// </summary>
        public const int SEQUENCE_MAX = 50;
        /// <summary>
        /// Used as the size of mBuff, of each read buffer, of the FileStream buffer and of every
        /// Write, so all four stay equal. Byte 0 is never set to anything but 0.
        /// </summary>
        private const int REPORT_LENGTH = 9;

        /// <summary>
        /// Raised in three places. Connect raises it when no unit matches. OnReadData raises it on
        /// the stream's callback thread after a decoded report, but only while mEnableVnxEvents is
        /// true. The IOException handler raises it when the unit disappears. Every raise wraps
        /// mTeldenexState in new event args.
        /// </summary>
        public event TeldenexChangedEventHandler OnTeldenexChanged;

        // Vendor id and product id for Lab Brick board
        private const int VID = 0x041F;
        /// <summary>
        /// PID1 through PID6 do not appear in the product test in Connect, so a unit reporting one
        /// of these ids is closed and skipped like any other device.
        /// </summary>
        private const int PID1 = 0x1201; //PID for LMS-103/LMS-202
        private const int PID2 = 0x1202; //PID for LMS-152/LMS-203
        private const int PID3 = 0x1203; //PID for LMS-252
        private const int PID4 = 0x1204; //PID for LMS-302
        private const int PID5 = 0x1205; //PID for LMS-402/LMS-403
        private const int PID6 = 0x1206; //PID for LMS-502
        private const int PID_DSS = 0x1220; //PID for DSS205
        private const int PID_LMS802 = 0x1221; //PID for LMS-802/LMS-803
        private const int PID_LMS123 = 0x1222; //Previous PID for LMS-123 HW
        private const int PID_LMS203 = 0x1223; //PID for LMS-203
        private const int PID_LMS163 = 0x1224; //PID for LMS-163
        private const int PID_LMS322D = 0x1225;
        private const int PID_LMS232D = 0x1226;
        private const int PID_LMS602D = 0x1227;
        private const int PID_LMS402D = 0x1228;
        private const int PID_LMS451D = 0x1229;
        private const int PID_LMS271D = 0x122a;
        private const int PID_LMS152D = 0x122b;
        private const int PID_LMS751D = 0x122c;
        private const int PID_LMS252D = 0x122d;
        private const int PID_LMS6123LH = 0x122e; //PID for LMS-61230-xx-xx-LH
        private const int PID_LMS163LH = 0x122f; //PID for LMS-16320-xx-xx-LH
        private const int PID_LMS802LH = 0x1250; //PID for LMS-80240-xx-xx-LH
        private const int PID_LMS802DX = 0x1251; //PID for LMS-80140-xx-xx-DX
        private const int PID_LMS183DX = 0x1252; //PID for LMS-183xx-xx-DX
        private const int PID_LMS183CX = 0x1253; //PID for LMS-183xx-xx-CX
        private const int PID_BLX403 = 0x1254; //PID for BLX
        private const int PID_LMS802CX = 0x1255; //PID for LMS-80xx-xx-CX
        private const int PID_BLX403_20 = 0x1256; //PID for BLX-403-20 with 8 bit attenuator
        private const int PID_LMS421D = 0x1258; //PID for LMS-421D 


        // Report byte defines
        private const byte VNX_SET = 0x80;
        /// <summary>
        /// Zero, so a command byte without VNX_SET is a query. SetFrequency writes this value into
        /// byte 0, which ClearReport has already zeroed.
        /// </summary>
        private const byte VNX_GET = 0x00;

        /// <summary>
        /// Each code below serves both ways: OR-ed with VNX_SET it writes a value, and on its own
        /// it asks for the value, with the reply coming back under the same code.
        /// </summary>
        private const byte VNX_FREQUENCY = 0x04;
        private const byte VNX_FDWELL = 0x05;
        private const byte VNX_FSTART = 0x06;
        private const byte VNX_FSTOP =   0x07;
        private const byte VNX_FSTEP =   0x08;
        private const byte VNX_SWEEP =   0x09;
        private const byte VNX_RFMUTE = 0x0A;
        /// <summary>
        /// Only SetAttenuator uses this code. ParseInput has no case for 0x0B, so a reply under it
        /// would go to the default branch.
        /// </summary>
        private const byte VNX_ATTEN = 0x0B;
        private const byte VNX_SAVEPAR = 0x0C;
        private const byte VNX_DEFAULTS = 0x0F;
        private const byte VNX_PWR =  0x0D;
        private const byte VNX_INTOSC = 0x23;

        private const byte VNX_EXTSWP = 0x4C;

        private const byte VNX_DSS_FREQUENCY = 0x44;
        private const byte VNX_DSS_SWPTIME = 0x45;
        private const byte VNX_DSS_FSTART = 0x46;
        private const byte VNX_DSS_FSTOP = 0x47;
        private const byte VNX_DSS_SWEEP = 0x48;

        private const byte VNX_BLX_IDLE = 0x36;

        private const byte VNX_OFFTIME = 0x49;
        private const byte VNX_ONTIME = 0x4A;
        private const byte VNX_PULSE_MODE = 0x4B;

        private const byte VNX_CHIRP_LENGTH = 0x4F;
        private const byte VNX_CHIRP_MODE = 0x59;
        private const byte VNX_CHIRP_RATE = 0x51;

        /// <summary>
        /// Sent without VNX_SET by GetSequenceElement, with the element index in byte 8, and with
        /// VNX_SET by SetSequenceElement.
        /// </summary>
        private const byte VNX_SETPROFILE = 0x3A;   
        private const byte VNX_PROFILECOUNT = 0x3B;
        private const byte VNX_PROFILESTART = 0x3E;
        private const byte VNX_PROFILEDWELL = 0x3C;   
        private const byte VNX_PROFILEIDLE = 0x3D;      
        private const byte VNX_SAVECAL = 0x1D;
        private const byte VNX_SAVESERNUM = 0x1E;
        private const byte VNX_SETSERNUM = 0x1F;
        private const byte VNX_SETCAL = 0x1A;
        /// <summary>
        /// GetMaxPwr sends this code as its query, and ParseInput decodes the reply under
        /// InputReport.MaxPwr.
        /// </summary>
        private const byte VNX_CALPWR = 0x1B;
        private const byte VNX_PREROLL = 0x1B;

        private const byte VNX_MINFREQUENCY = 0x20;
        private const byte VNX_MAXFREQUENCY = 0x21;
        private const byte VNX_SWVERSION = 0x60;

        private const byte VNX_IPMODE = 0x61;
        private const byte VNX_IPADDR = 0x62;
        private const byte VNX_IPMASK = 0x63;
        private const byte VNX_IPGW = 0x64;
        private const byte VNX_MACADDR = 0x65;
        private const byte VNX_NETRECFG = 0x66;
        private const byte VNX_IPPORT = 0x67;

        /// <summary>
        /// Mode values for SetSequenceControl. SEQ_PAUSE and SEQ_RESUME are turned into other bytes
        /// there, and the rest are sent as they are; for example, SEQ_REPEAT goes out as the sweep
        /// byte 0x82.
        /// </summary>
        public const uint SEQ_STOP = 0x00;
        public const uint SEQ_ONCE = 0x81;
        public const uint SEQ_REPEAT = 0x82;
        public const uint SEQ_PAUSE = 0xA0;
        public const uint SEQ_RESUME = 0x83;

        /// <summary>
        /// Reassigned for every candidate interface in Connect. A handle that does not match is
        /// closed, so after a failed search this holds a handle that is already closed or was never
        /// valid, and Disconnect closes it once more.
        /// </summary>
        private SafeFileHandle mHandle;
        /// <summary>
        /// Stays null until a unit matches in Connect. WriteReport only touches it while
        /// mFoundDevice is true, and Disconnect checks it for null before closing it.
        /// </summary>
        private FileStream mStream;
        private InputReport mReportType;
        /// <summary>
        /// The outgoing report buffer for every command method. Each method clears it, fills it and
        /// writes it, so one command has to finish WriteReport before another starts filling the
        /// buffer.
        /// </summary>
        private byte[] mBuff = new byte[REPORT_LENGTH];
        /// <summary>
        /// The single state object. Setters change it on the caller's thread, ParseInput changes it
        /// on the reader thread, and the TeldenexState property hands out the same instance.
        /// </summary>
        private TeldenexState mTeldenexState = new TeldenexState();
        /// <summary>
        /// An auto-reset event: one Set lets one WaitOne through and then resets. If Set happens
        /// while nobody is waiting, the event stays signalled until the next WaitOne uses it up.
        /// </summary>
        private AutoResetEvent mReadDone = new AutoResetEvent(false);
        /// <summary>
        /// Gates WriteReport. It is set true when a unit matches and set false on Disconnect, when
        /// no unit is found, and on an IOException from the reader.
        /// </summary>
        private bool mFoundDevice = false;
        /// <summary>
        /// Starts false, so no events are raised before Connect finishes. ReadCalibration sets it
        /// back to true at its end. GetIPSettings then runs before ReadUserSettings mutes it again,
        /// so for the BLX ids the IP replies can raise OnTeldenexChanged.
        /// </summary>
        private bool mEnableVnxEvents;

        /// <summary>
        /// Does no work of its own. Until Connect succeeds, WriteReport drops every command, and
        /// each Get* call waits the full 2.5 s.
        /// </summary>
        public Teldenex()
        {
        }
        /***************************[ Connect ]*************************/
        public void Connect()
        {
            // Records whether this call found a match, and picks the no-device path after the
            // loop.
            bool devfound = false;
            
            Guid guid;
            
            // The interface index for SetupDiEnumDeviceInterfaces. The loop ends when that call
            // returns false because no interface is left at this index.
            uint index = 0;
            // Get the GUID, for the device
            HIDImports.HidD_GetHidGuid(out guid);
            
            // Get a handle to all Hid devices.
            IntPtr info = HIDImports.SetupDiGetClassDevs(ref guid, null,IntPtr.Zero,HIDImports.DIGCF_DEVICEINTERFACE);
            
            HIDImports.SP_DEVICE_INTERFACE_DATA data;
            data = new HIDImports.SP_DEVICE_INTERFACE_DATA();
            // The SetupDi enumeration requires cbSize to hold the size of the structure before the
            // first call.
            data.cbSize = Marshal.SizeOf(data);

            // Each pass handles one HID interface: it gets the path, opens it, checks the ids, and
            // then either keeps the handle and stops or closes it and moves on.
            while (HIDImports.SetupDiEnumDeviceInterfaces(info, IntPtr.Zero, ref guid, index, ref data))
            {
               HIDImports.SP_DEVICE_INTERFACE_DETAIL_DATA detailData;
                detailData = new HIDImports.SP_DEVICE_INTERFACE_DETAIL_DATA();

                // The first detail call fills this with the required size, and the second call
                // passes it back in.
                uint size = 0;
                // The first call only returns the size the detail data needs; its failure is
                // expected and is ignored.
                HIDImports.SetupDiGetDeviceInterfaceDetail(info, ref data, IntPtr.Zero, 0, out size, IntPtr.Zero);

                // cbSize must hold the fixed header size the API expects for the process bitness,
                // not the marshalled size of the struct: 8 on 64-bit and 5 on 32-bit.
                detailData.cbSize = (uint)(IntPtr.Size == 8 ? 8 : 5);
                // The second call fills detailData.DevicePath, which CreateFile below opens.
                if (HIDImports.SetupDiGetDeviceInterfaceDetail(info, ref data, ref detailData, size, out size, IntPtr.Zero))
                {
                    Debug.WriteLine(index.ToString() + " " + detailData.DevicePath + " " + Marshal.GetLastWin32Error().ToString());

                    // The handle is opened overlapped and not shared, so the async FileStream
                    // below can work and no second client can open the unit.
                    mHandle = HIDImports.CreateFile(detailData.DevicePath,FileAccess.ReadWrite, FileShare.None,
                                IntPtr.Zero, FileMode.Open, HIDImports.EFileAttributes.Overlapped,IntPtr.Zero);
            
                    // A failed open gives an invalid handle. The interface is skipped and the loop
                    // goes on to the next index.
                    if (!mHandle.IsInvalid)
                    {
                        HIDImports.HIDD_ATTRIBUTES attrs;
                        attrs = new HIDImports.HIDD_ATTRIBUTES();
                        // HidD_GetAttributes needs Size set to the structure size before the call.
                        attrs.Size = Marshal.SizeOf(attrs);
                      
                        // The raw handle is passed, so mHandle must stay open until this call
                        // returns. It is closed in both branches below if the ids do not match.
                        if (HIDImports.HidD_GetAttributes(mHandle.DangerousGetHandle(),ref attrs))
                        {
                            // The vendor id must equal VID and the product id must be one of the
                            // 24 listed constants. Any other HID device is closed.
                            if ((attrs.VendorID == VID) && ((attrs.ProductID == PID_DSS) || (attrs.ProductID == PID_LMS802) || 
                                (attrs.ProductID == PID_LMS123) || (attrs.ProductID == PID_LMS203) || (attrs.ProductID == PID_LMS163) ||
                                (attrs.ProductID == PID_LMS232D) || (attrs.ProductID == PID_LMS602D) || (attrs.ProductID == PID_LMS402D) ||
                                (attrs.ProductID == PID_LMS451D) || (attrs.ProductID == PID_LMS322D) || (attrs.ProductID == PID_LMS271D) ||
                                (attrs.ProductID == PID_LMS152D) || (attrs.ProductID == PID_LMS751D) || (attrs.ProductID == PID_LMS252D) ||
                                (attrs.ProductID == PID_LMS6123LH) || (attrs.ProductID == PID_LMS163LH) || (attrs.ProductID == PID_LMS802LH) ||
                                (attrs.ProductID == PID_LMS802DX) || (attrs.ProductID == PID_LMS183DX) || (attrs.ProductID == PID_LMS183CX) ||
                                (attrs.ProductID == PID_BLX403) || (attrs.ProductID == PID_LMS802CX) || (attrs.ProductID == PID_BLX403_20) ||
                                (attrs.ProductID == PID_LMS421D)))
                            {
                                Debug.WriteLine("Found " + attrs.ProductID.ToString("x"));
                                devfound = true;
                                // DeviceType must be set before ReadCalibration and ParseInput,
                                // because both branch on it.
                                mTeldenexState.DeviceType = attrs.ProductID;
                                mFoundDevice = true;
                                // Resets the network fields so that values left by an earlier
                                // Connect do not carry over. For the BLX ids, ReadCalibration then
                                // sets HasEthernet to true and GetIPSettings may clear it again.
                                ClearState();
                                mTeldenexState.RFDevParameters.MAC_Address = 0;
                                
                                // The buffer size equals the report length, and isAsync must match
                                // the overlapped handle.
                                mStream = new FileStream(mHandle, FileAccess.ReadWrite, REPORT_LENGTH, true);
                                // Reading starts before any query is sent, since every Get* call
                                // waits for OnReadData to set mReadDone. The 100 ms sleep gives
                                // the first read time to post.
                                BeginAsyncRead();  
                                Thread.Sleep(100);
                                // Fills the model defaults and reads serial number, power and
                                // frequency limits. Both the IP query that follows and
                                // ReadUserSettings depend on the serial number it reads.
                                ReadCalibration();
                                if((mTeldenexState.DeviceType == PID_BLX403) || (mTeldenexState.DeviceType == PID_BLX403_20))
                                {
                                    // Only the two BLX ids are asked for network settings. For
                                    // every other id, HasEthernet stays false from ClearState.
                                    GetIPSettings();
                                }
                                ReadUserSettings();
                                mEnableVnxEvents = true;
                                // HaveDevice becomes true only after all the initial queries. No
                                // event is raised here on success, so listeners first hear of the
                                // unit from the next decoded report.
                                mTeldenexState.HaveDevice = true;
                                // Only the first matching unit is used; enumeration stops here and
                                // later units are ignored.
                                break;
                               
                               
                            }
                            else
                            {
                                // A HID device from another vendor or with an unlisted product id
                                // is released so that the next interface can be tried.
                                mHandle.Close();
                            }
                        }
                        else
                        {
                            mHandle.Close();
                        }
                    }
                }
                else
                {
                    // A detail failure on any interface aborts the whole search with an exception,
                    // after the device info list is destroyed.
                    HIDImports.SetupDiDestroyDeviceInfoList(info);
                    throw new Exception("SetupDiGetDeviceInterfaceDetail failed on index " + index.ToString());
                }

                // Incremented for every interface that is not kept, whether it opened or not.
                index++;
            }

            // Reached when enumeration ran out without a match. The throw path and the break path
            // never get here with devfound false.
            if(!devfound)
            {
                mFoundDevice = false;
                mTeldenexState.HaveDevice = false;
                // The event is raised with HaveDevice false so that listeners learn no unit was
                // found.
                if(OnTeldenexChanged!=null) OnTeldenexChanged(this, new TeldenexChangedEventArgs(mTeldenexState));

            }
    
            // Reached after a match through break or after enumeration ends, so the info list is
            // freed on both normal paths.
            HIDImports.SetupDiDestroyDeviceInfoList(info);

        }

        /***************************[ Dispose ]************************/
        public void Dispose()
        {
            // Calls the shared cleanup with disposing true. SuppressFinalize then stops any
            // finalizer a derived class may declare from running again.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Virtual so a derived class can add its own cleanup and still call this for the stream
        /// and handle.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Disconnect runs only on explicit Dispose; there is no finalizer path.
            if (disposing)
                Disconnect();
        }

        /***************************[ Disconnect ]***************************/
        public void Disconnect()
        {
            // The flag is cleared first so WriteReport stops writing before the stream closes. A
            // read still pending then ends in OnReadData's exception handlers.
            mFoundDevice = false;
            
            // Both fields can be null if Connect never matched a unit, hence the two checks.
            if (mStream != null)
                mStream.Close();
            // HaveDevice is not changed here and no event is raised. The flag changes only if the
            // pending read ends with an IOException.
            if (mHandle != null)
                mHandle.Close();
        }

        /***************************[ BeginAsyncRead ]************************/
        private void BeginAsyncRead()
        {
            // CanRead turns false once the stream is closed, so the read chain stops instead of
            // posting a read on a closed stream.
            if (mStream.CanRead)
            {
                byte[] buffer = new byte[REPORT_LENGTH];
                // OnReadData runs when this read completes. The same buffer comes back through
                // AsyncState, so nothing else refers to it.
                mStream.BeginRead(buffer, 0, REPORT_LENGTH,new AsyncCallback(OnReadData), buffer);
            }
        }


        /***************************[ OnReadData ]***********************/
        private void OnReadData(IAsyncResult ar)
        {
            // The buffer is passed as AsyncState because each read allocates its own buffer, so
            // parsing never shares one with the next read.
            byte[] reportBuff = (byte[])ar.AsyncState;

            // If EndRead throws, the next BeginAsyncRead is never called, so either exception
            // handler below ends the read chain for good.
            try
            {
                // The byte count that EndRead returns is not checked, and ParseInput always looks
                // at all 9 bytes of the buffer.
                mStream.EndRead(ar);
                // The next read is queued before this buffer is parsed, so reports that arrive
                // while the handler runs are not lost. The event is raised on the stream's
                // callback thread.
                BeginAsyncRead();

                if (ParseInput(reportBuff) == true)
                {
                    // During ReadCalibration and ReadUserSettings this flag is false, so their
                    // replies update the state without raising events.
                    if (OnTeldenexChanged != null && mEnableVnxEvents==true) OnTeldenexChanged(this, new TeldenexChangedEventArgs(mTeldenexState));

                }
            }
            catch (OperationCanceledException)
            {
                // A cancelled read ends the chain quietly. State and flags are left as they are
                // and no event is raised.
                Debug.WriteLine("OperationCanceledException");
            }
            catch (IOException e)
            {
                // Device disconnected, just die
                mFoundDevice = false;
                // HaveDevice and mFoundDevice are both cleared, so later commands are dropped by
                // WriteReport and listeners see the unit as gone.
                mTeldenexState.HaveDevice = false;
                if(OnTeldenexChanged!=null) OnTeldenexChanged(this, new TeldenexChangedEventArgs(mTeldenexState));

                Debug.WriteLine("Hot Remove handler: " + e.Message);
            }
        }

        /// <summary>
        /// Clears only the network fields. Frequency, sweep and sequence data in the state object
        /// are kept.
        /// </summary>
        private void ClearState()
        {
            mTeldenexState.HasEthernet = false;
            mTeldenexState.IP_Address = 0;
            mTeldenexState.IP_Gateway = 0;
            mTeldenexState.IP_Subnetmask = 0;
            mTeldenexState.IP_Port = 0;
            mTeldenexState.UseDHCP = false;
        }

        /// <summary>
        /// Runs on the reader thread for every incoming report. It returns true when the code was
        /// decoded, which lets OnReadData raise the change event.
        /// </summary>
        private bool ParseInput(byte[] buff)
        {

            int x;
            int y;

            // Byte 0 is the HID report id and byte 1 the command code; replies reuse the command
            // code, so an InputReport value matches the VNX_ constant that asked for it. Byte 2 is
            // the payload length and bytes 3..8 the payload.
            InputReport report = (InputReport)buff[1];
            switch (report)
            {
                case InputReport.Status:
                    // Status and DSSStatus share one flag byte in buff[7]. Bits 0-1 together mean
                    // a sweep is running, so a value of 2 sets both SweepRepeat and SweepActive. A
                    // clear bit 2 means an upward sweep, which is why the sense is inverted.
                    mTeldenexState.Frequency = ReportToDword(buff);
                    // Example: a flag byte of 0x8A has bits 7, 3 and 1 set. That gives PLL locked,
                    // RF on, an upward sweep, SweepRepeat true, ParamsChanged false and
                    // SweepActive true.
                    x = buff[7] & 128;
                    if (x == 0) mTeldenexState.PLL_Locked = false;
                    else mTeldenexState.PLL_Locked = true;
                    x = buff[7] & 8;
                    if (x == 0) mTeldenexState.RF_On = false;
                    else mTeldenexState.RF_On = true;
                    x = buff[7] & 4;
                    if (x == 0) mTeldenexState.SweepDirection = true;
                    else mTeldenexState.SweepDirection = false;
                    x = buff[7] & 2;
                    if (x == 0) mTeldenexState.SweepRepeat = false;
                    else mTeldenexState.SweepRepeat = true;
                    x = buff[7] & 64;
                    if (x == 0) mTeldenexState.ParamsChanged = false;
                    else mTeldenexState.ParamsChanged = true;
                    x = buff[7] & 3;
                    if (x == 0) mTeldenexState.SweepActive = false;
                    else mTeldenexState.SweepActive = true;
                    // Status takes buff[8] as it is. Only the DSSStatus branch below doubles it
                    // for the listed models.
                    mTeldenexState.PowerLevel = buff[8];

                    Debug.WriteLine("Status Report: " + buff[7].ToString("x") + " Frequency: " + mTeldenexState.Frequency.ToString() + " Power: " + mTeldenexState.PowerLevel.ToString());
                    break;

                case InputReport.DSSStatus:
                    // DSSStatus carries frequency in 10 Hz units, while Status carries it through
                    // the signed ReportToDword into Frequency. The two fields are never converted
                    // into each other.
                    mTeldenexState.Frequency_R10Hz = ReportToUInt32(buff);
                    // A zero frequency is only logged. The 0 is still stored in Frequency_R10Hz.
                    if (mTeldenexState.Frequency_R10Hz == 0)
                    {
                        Debug.WriteLine("Status Report with Invalid Frequency = 0");
                    }
                    // The firmware check uses the serial number as a version, so SerNum must
                    // already have been parsed. That is done by ReadCalibration during Connect;
                    // before that, DevSerialNumber is still at its default.
                    if((mTeldenexState.DeviceType == PID_BLX403) && (mTeldenexState.RFDevParameters.DevSerialNumber < 30700))
                    {
                        // Example: a unit under 30700 that reports 123456 is stored as 1234560
                        // here.
                        mTeldenexState.Frequency_R10Hz *= 10;     // BLX firmware older than 0307 produces 1 Hz Output rather than 10 Hz
                    }

                    // Example: a flag byte of 0x9C has bits 7, 4, 3 and 2 set. That gives PLL
                    // locked, RF on, bidirectional, downward, no repeat, and SweepActive false
                    // because bits 0 and 1 are clear.
                    x = buff[7] & 128;
                    if (x == 0) mTeldenexState.PLL_Locked = false;
                    else mTeldenexState.PLL_Locked = true;
                    // In DSSStatus, RF on is bit 4 rather than bit 3, because bit 3 is taken by
                    // the bidirectional flag.
                    x = buff[7] & 16;
                    if (x == 0) mTeldenexState.RF_On = false;
                    else mTeldenexState.RF_On = true;
                    x = buff[7] & 8;
                    if (x == 0) mTeldenexState.SweepBidirectional = false;
                    else mTeldenexState.SweepBidirectional = true;
                    x = buff[7] & 4;
                    if (x == 0) mTeldenexState.SweepDirection = true;
                    else mTeldenexState.SweepDirection = false;
                    x = buff[7] & 2;
                    if (x == 0) mTeldenexState.SweepRepeat = false;
                    else mTeldenexState.SweepRepeat = true;
                    x = buff[7] & 64;
                    if (x == 0) mTeldenexState.ParamsChanged = false;
                    else mTeldenexState.ParamsChanged = true;
                    x = buff[7] & 3;
                    if (x == 0) mTeldenexState.SweepActive = false;
                    else mTeldenexState.SweepActive = true;
                    // These models report power in half-size units, so the byte is doubled; for
                    // example 25 becomes 50. SetPowerLevel and MaxPwr scale by the same list of
                    // models, and all three places must stay in step.
                    if (mTeldenexState.DeviceType == PID_LMS6123LH ||
                        mTeldenexState.DeviceType == PID_LMS163LH ||
                        mTeldenexState.DeviceType == PID_LMS802LH ||
                        mTeldenexState.DeviceType == PID_LMS802DX ||
                        mTeldenexState.DeviceType == PID_LMS802CX ||
                        mTeldenexState.DeviceType == PID_LMS183DX ||
                        mTeldenexState.DeviceType == PID_LMS183CX)
                    {
                        mTeldenexState.PowerLevel = buff[8]*2;
                    }
                    else
                    {
                        mTeldenexState.PowerLevel = buff[8];
                    }

                    break;

                case InputReport.Frequency:
                    // Read through the signed ReportToDword, so a top payload byte of 0x80 or more
                    // stores a negative Frequency.
                    mTeldenexState.Frequency = ReportToDword(buff);
                    // Every reply case sets mReadDone, which releases the single Get* call that is
                    // waiting on it. Status reports do not set it, so they cannot end a wait
                    // early.
                    mReadDone.Set();
                    Debug.WriteLine("Frequency Report: " + report.ToString() + " Value: " + mTeldenexState.Frequency.ToString());
                    break;
                case InputReport.DSSFreq:
                    // The same field is also written by every DSSStatus report, so the latest
                    // report of either kind wins.
                    mTeldenexState.Frequency_R10Hz = ReportToUInt32(buff);
                    mReadDone.Set();
                    Debug.WriteLine("DSS Frequency Report: " + report.ToString() + " Value: " + mTeldenexState.Frequency_R10Hz.ToString());
                    break;
                case InputReport.FDwell:
                    // Signed, like the other time fields read through ReportToDword.
                    mTeldenexState.DwellTime = ReportToDword(buff);
                    mReadDone.Set();
                    Debug.WriteLine("Dwell Time Report: " + report.ToString() + " Value: " + mTeldenexState.DwellTime.ToString());
                    break;

                case InputReport.FStart:
                    // FStart and FStop replies are in 100 kHz units; they are kept in 10 Hz units,
                    // as DSSStart and DSSStop are.
                    mTeldenexState.SweepStart = ReportToUInt32(buff) * 10000;
                    mReadDone.Set();
                    Debug.WriteLine("Start Frequency Report: " + report.ToString() + " Value: " + mTeldenexState.SweepStart.ToString());
                    break;

                case InputReport.FStop:
                    mTeldenexState.SweepEnd = ReportToUInt32(buff) * 10000;
                    mReadDone.Set();
                    Debug.WriteLine("End Frequency Report: " + report.ToString() + " Value: " + mTeldenexState.SweepEnd.ToString());
                    break;

                case InputReport.DSSStart:
                    // ReadUserSettings only asks for DSSStart and DSSStop. FStart and FStop
                    // replies come only from GetStartFrequency and GetEndFrequency.
                    mTeldenexState.SweepStart = ReportToUInt32(buff);
                    mReadDone.Set();
                    Debug.WriteLine("Fstart Query Report: " + report.ToString() + " Value: " + mTeldenexState.SweepStart.ToString());
                    break;

                case InputReport.DSSStop:
                    mTeldenexState.SweepEnd = ReportToUInt32(buff);
                    mReadDone.Set();
                    Debug.WriteLine("Fstop Query Report: " + report.ToString() + " Value: " + mTeldenexState.SweepEnd.ToString());
                    break;

                case InputReport.FStep:
                    // Stored without scaling, unlike the FStart and FStop replies.
                    mTeldenexState.FrequencyStep = ReportToUInt32(buff);
                    mReadDone.Set();
                    Debug.WriteLine("Fstep Query Report: " + report.ToString() + " Value: " + mTeldenexState.FrequencyStep.ToString());
                    break;

                case InputReport.RFMute:
                    // Any nonzero byte 3 means RF on. Status and DSSStatus reports also overwrite
                    // RF_On from their own flag bits.
                    x = buff[3];
                    if (x == 0) mTeldenexState.RF_On = false;
                    else mTeldenexState.RF_On = true;
                    mReadDone.Set();
                    Debug.WriteLine("RF Output Query Report: " + report.ToString() + " Value: " + mTeldenexState.RF_On.ToString());
                    break;

                case InputReport.IntOsc:
                    x = buff[3];
                    if (x == 0) mTeldenexState.Use_Internal_Reference = false;
                    else mTeldenexState.Use_Internal_Reference = true;
                    mReadDone.Set();
                    Debug.WriteLine("Internal Ref. Osc. Enable Query Report: " + report.ToString() + " Value: " + mTeldenexState.Use_Internal_Reference.ToString());
                    break;

                case InputReport.ExtSweepMode:
                    // The inverted sense matches SetIntSweepTrigger, which sends 0 when the
                    // internal trigger is wanted.
                    x = buff[3];
                    if (x == 0) mTeldenexState.Use_Internal_SweepTrigger = true;
                    else mTeldenexState.Use_Internal_SweepTrigger = false;
                    mReadDone.Set();
                    Debug.WriteLine("External Sweep Trigger Enable Query Report: " + report.ToString() + " Value: " + mTeldenexState.Use_Internal_SweepTrigger.ToString());
                    break;

                case InputReport.DSSPMode:
                    // Example: byte 3 of 0x43 has bits 6, 1 and 0 set. That gives external pulse
                    // on, pulse mode on, PulseEnabled true because bit 7 is clear, and
                    // ExternalSweepEnabled true.
                    x = buff[3] & 2;
                    if (x == 0) mTeldenexState.Use_External_Pulse = false;
                    else mTeldenexState.Use_External_Pulse = true;
                    x = buff[3] & 1;
                    if (x == 0) mTeldenexState.PulseMode = false;
                    else mTeldenexState.PulseMode = true;
                    x = buff[3] & 128;
                    // Bit 7 is inverted: a clear bit means pulse modulation is available. Bit 6
                    // marks external sweep support, and ReadUserSettings reads that flag before it
                    // asks for ExtSweepMode.
                    if (x == 0) mTeldenexState.PulseEnabled = true;
                    else mTeldenexState.PulseEnabled = false;
                    x = buff[3] & 64;
                    if (x == 0) mTeldenexState.ExternalSweepEnabled = false;
                    else mTeldenexState.ExternalSweepEnabled = true; ;
                    mReadDone.Set();
                    Debug.WriteLine("Pulse Mode Query Report: " + report.ToString() + " Value: " + buff[3].ToString("x"));
                    break;

                case InputReport.P_OnTime:
                    // Pulse on and off times are read signed; SetPulseOnTime and SetPulseOffTime
                    // write them through DwordToReport in the same byte order.
                    mTeldenexState.OnTime = ReportToDword(buff);
                    mReadDone.Set();
                    Debug.WriteLine("Pulse On Time Report: " + report.ToString() + " Value: " + mTeldenexState.OnTime.ToString());
                    break;

                case InputReport.P_OffTime:
                    mTeldenexState.OffTime = ReportToDword(buff);
                    mReadDone.Set();
                    Debug.WriteLine("Pulse Off Time Report: " + report.ToString() + " Value: " + mTeldenexState.OffTime.ToString());
                    break;

                case InputReport.DSSSWTime:
                    // Sweep time and idle time are both signed; the setters send them through
                    // DwordToReport.
                    mTeldenexState.SweepTime = ReportToDword(buff);
                    mReadDone.Set();
                    Debug.WriteLine("Sweep Time Report: " + report.ToString() + " Value: " + mTeldenexState.SweepTime.ToString());
                    break;

                case InputReport.BLXSWIdle:
                    mTeldenexState.SweepIdle = ReportToDword(buff);
                    mReadDone.Set();
                    Debug.WriteLine("Sweep Idle Time Report: " + report.ToString() + " Value: " + mTeldenexState.SweepIdle.ToString());
                    break;

                case InputReport.Chirp_Length:
                    // Chirp replies arrive only if ReadUserSettings or a caller asks for them, and
                    // ReadUserSettings asks only when HasChirp is true.
                    mTeldenexState.ChirpLength = ReportToDword(buff);
                    mReadDone.Set();
                    Debug.WriteLine("Chirp Length Report: " + report.ToString() + " Value: " + mTeldenexState.ChirpLength.ToString());
                    break;

                case InputReport.Chirp_Rate:
                    mTeldenexState.ChirpRepeatRate = ReportToDword(buff);
                    mReadDone.Set();
                    Debug.WriteLine("Chirp Repeat Rate Report: " + report.ToString() + " Value: " + mTeldenexState.ChirpRepeatRate.ToString());
                    break;

                case InputReport.MaxPwr:
                    if (mTeldenexState.DeviceType == PID_LMS6123LH ||
                        mTeldenexState.DeviceType == PID_LMS163LH ||
                        mTeldenexState.DeviceType == PID_LMS802LH ||
                        mTeldenexState.DeviceType == PID_LMS802DX ||
                        mTeldenexState.DeviceType == PID_LMS802CX ||
                        mTeldenexState.DeviceType == PID_LMS183DX ||
                        mTeldenexState.DeviceType == PID_LMS183CX)
                    {
                        // Example: a byte of 40 from one of these models is stored as 80.
                        mTeldenexState.RFDevParameters.MaxPowerLevel = buff[3]*2;
                    }
                    else
                    {
                        mTeldenexState.RFDevParameters.MaxPowerLevel = buff[3];
                    }
                    mReadDone.Set();
                    Debug.WriteLine("Max Power Report: " + report.ToString() + " Value: " + mTeldenexState.RFDevParameters.MaxPowerLevel.ToString());
                    break;

                case InputReport.MinFreq:
                    // This overwrites the fallback limit from the ReadCalibration table. If the
                    // query times out, the table value stays.
                    mTeldenexState.RFDevParameters.MinimumFrequency = ReportToUInt32(buff);
                    mReadDone.Set();
                    Debug.WriteLine("MinFreq Query Report: " + report.ToString() + " Value: " + mTeldenexState.RFDevParameters.MinimumFrequency.ToString());
                    break;

                case InputReport.MaxFreq:
                    mTeldenexState.RFDevParameters.MaximumFrequency = ReportToUInt32(buff);
                    mReadDone.Set();
                    Debug.WriteLine("MaxFreq Query Report: " + report.ToString() + " Value: " + mTeldenexState.RFDevParameters.MaximumFrequency.ToString());
                    break;

                case InputReport.SerNum:
                    // Example: payload bytes 39 30 00 00 give 12345, which is stored as the number
                    // 12345 and as the string "12345".
                    long serialNumber = ReportToDword(buff);
                    mTeldenexState.RFDevParameters.DevSerialNumber = (uint)serialNumber;
                    mTeldenexState.RFDevParameters.VnxSerialNumber = serialNumber.ToString();
                    mReadDone.Set();
                    Debug.WriteLine("Serial Number: " + mTeldenexState.RFDevParameters.VnxSerialNumber);
                    break;
                case InputReport.SWVer:
                    // buff[2] is taken as the string length. A value above 6 would run past the
                    // 9-byte report and make GetString throw on this reader thread.
                    string str = Encoding.UTF8.GetString(buff, 3, buff[2]);
                    mTeldenexState.RFDevParameters.VnxSwversion = str;
                    mReadDone.Set();
                    Debug.WriteLine("SW Version: " + mTeldenexState.RFDevParameters.VnxSwversion);
                    break;
                case InputReport.SeqCount:
                    // Stored before the clamp below, so other threads can briefly see the
                    // unclamped value.
                    mTeldenexState.SequenceLength = ReportToUInt32(buff);
                    // Clamped so that ReadUserSettings never loops past the SEQUENCE_MAX-entry
                    // table. A reply of 80, for example, is stored as 50.
                    if(mTeldenexState.SequenceLength>SEQUENCE_MAX) mTeldenexState.SequenceLength = SEQUENCE_MAX;
                    mReadDone.Set();
                    Debug.WriteLine("Sequence Length Query Report: " + report.ToString() + " Value: " + mTeldenexState.SequenceLength.ToString());
                    break;
                case InputReport.SeqElement:
                    // The low 7 bits give the index and bit 7 gives the power-control flag,
                    // matching the packing in SetSequenceElement. The index is clamped to 49, so a
                    // bad reply overwrites the last slot instead of throwing.
                    y = buff[8] & 127;
                    if(y >= SEQUENCE_MAX) y = SEQUENCE_MAX - 1;
                    // The frequency comes from bytes 3..6 in the same order that
                    // SetSequenceElement writes them, and the power level is taken from byte 7.
                    mTeldenexState.Sequence[y].Frequency10Hz = ReportToUInt32(buff);
                    mTeldenexState.Sequence[y].PowerLevel = buff[7];
                    if((buff[8]&128)==0)
                    {
                        mTeldenexState.Sequence[y].ControlPower = false;
                    }
                    else
                    {
                        mTeldenexState.Sequence[y].ControlPower = true;
                    }
                    mReadDone.Set();
                    Debug.WriteLine("Sequence Element Query Report: " + report.ToString() + " Frequency: " + 
                        mTeldenexState.Sequence[y].Frequency10Hz.ToString() + "Pwr Attenuation" + 
                        mTeldenexState.Sequence[y].PowerLevel.ToString() + "PwrCtrl" + mTeldenexState.Sequence[y].ControlPower.ToString());
                    break;
                case InputReport.SeqDwell:
                    // Sequence dwell, idle and start replies are read unsigned, matching
                    // Uint32ToReport or DwordToReport on the way out.
                    mTeldenexState.SequenceDwell = ReportToUInt32(buff);
                    mReadDone.Set();
                    Debug.WriteLine("Sequence Dwell Query Report: " + report.ToString() + " Value: " + mTeldenexState.SequenceDwell.ToString());
                    break;
                case InputReport.SeqIdle:
                    mTeldenexState.SequenceIdle = ReportToUInt32(buff);
                    mReadDone.Set();
                    Debug.WriteLine("Sequence Idle Query Report: " + report.ToString() + " Value: " + mTeldenexState.SequenceIdle.ToString());
                    break;
                case InputReport.SeqStart:
                    mTeldenexState.SequenceStart = ReportToUInt32(buff);
                    // The start index is clamped to the last valid slot, 49.
                    if(mTeldenexState.SequenceStart> (SEQUENCE_MAX-1)) mTeldenexState.SequenceStart = (SEQUENCE_MAX-1);
                    mReadDone.Set();
                    Debug.WriteLine("Sequence Start Query Report: " + report.ToString() + " Value: " + mTeldenexState.SequenceStart.ToString());
                    break;
                case InputReport.IPAddr:
                    // Example: bytes 04 03 02 01 give 0x01020304, which the trace prints as
                    // 01020304. Mask and gateway use the same order.
                    mTeldenexState.IP_Address = ReportToUInt32(buff);
                    mReadDone.Set();
                    Debug.WriteLine("IP Address Query Report: " + report.ToString() + " Value: " + mTeldenexState.IP_Address.ToString("X8"));
                    break;
                case InputReport.IPMask:
                    mTeldenexState.IP_Subnetmask = ReportToUInt32(buff);
                    mReadDone.Set();
                    Debug.WriteLine("IP Subnet Mask Query Report: " + report.ToString() + " Value: " + mTeldenexState.IP_Subnetmask.ToString("X8"));
                    break;
                case InputReport.IPGateway:
                    mTeldenexState.IP_Gateway = ReportToUInt32(buff);
                    mReadDone.Set();
                    Debug.WriteLine("IP Gateway Address Query Report: " + report.ToString() + " Value: " + mTeldenexState.IP_Gateway.ToString("X8"));
                    break;
                case InputReport.IPMacAddress:
                    // Six payload bytes are packed with the most significant first. For example,
                    // bytes 00 11 22 33 44 55 give 0x001122334455. Connect resets this value to 0
                    // first, so GetIPSettings can treat 0 as "no Ethernet".
                    mTeldenexState.RFDevParameters.MAC_Address = buff[3];
                    mTeldenexState.RFDevParameters.MAC_Address <<= 8;
                    mTeldenexState.RFDevParameters.MAC_Address |= buff[4];
                    mTeldenexState.RFDevParameters.MAC_Address <<= 8;
                    mTeldenexState.RFDevParameters.MAC_Address |= buff[5];
                    mTeldenexState.RFDevParameters.MAC_Address <<= 8;
                    mTeldenexState.RFDevParameters.MAC_Address |= buff[6];
                    mTeldenexState.RFDevParameters.MAC_Address <<= 8;
                    mTeldenexState.RFDevParameters.MAC_Address |= buff[7];
                    mTeldenexState.RFDevParameters.MAC_Address <<= 8;
                    mTeldenexState.RFDevParameters.MAC_Address |= buff[8];
                    mReadDone.Set();
                    Debug.WriteLine("MAC Address Query Report: " + report.ToString() + " Value: " + mTeldenexState.RFDevParameters.MAC_Address.ToString("X12"));
                    break;
                case InputReport.IPMode:
                    x = buff[3];
                    // Any nonzero byte 3 turns DHCP on.
                    if (x == 0) mTeldenexState.UseDHCP = false;
                    else mTeldenexState.UseDHCP = true;
                    mReadDone.Set();
                    Debug.WriteLine("DHCP Mode Report: " + report.ToString() + " Value: " + mTeldenexState.UseDHCP.ToString());
                    break;
                case InputReport.IPPort:
                    mTeldenexState.IP_Port = ReportToUInt32(buff);
                    // Values that do not fit a TCP port fall back to 80.
                    if(mTeldenexState.IP_Port > 65535) mTeldenexState.IP_Port = 80;
                    mReadDone.Set();
                    Debug.WriteLine("Http Port Query Report: " + report.ToString() + " Value: " + mTeldenexState.IP_Port.ToString());
                    break;
            
                default:
                    // Codes that have a name but no case, such as Sweep, SavePar and Defaults,
                    // also land here and are only logged.
                    Debug.WriteLine("Unknown report type: " + report.ToString());
                    // Returning false suppresses the change event for report types this class does
                    // not decode.
                    return false;
            }

            // Every decoded code returns true, including query replies, so the event fires for
            // them too whenever events are enabled.
            return true;
        }

        /// <summary>
        /// First fills the model-specific fallback limits from DeviceType, then asks the unit for
        /// its serial number, power limit and frequency limits, which replace the fallbacks when
        /// the unit answers.
        /// </summary>
        private void ReadCalibration()
        {
            // Events stay muted while the fixed defaults below are overwritten by device replies,
            // so listeners only see the finished state.
            mEnableVnxEvents = false;
            // Reset before the switch so that only PID_LMS802CX and PID_LMS183CX end up with chirp
            // support. ReadUserSettings relies on this when deciding whether to read chirp
            // settings.
            mTeldenexState.RFDevParameters.HasChirp = false;
            // DeviceType was set by Connect before this call, so the case matches the product id
            // just read from the device.
            switch (mTeldenexState.DeviceType)
            {

                // These table values are fallbacks, in the same units the device later reports.
                // GetMaxPwr, GetMaxFreq and GetMinFreq below overwrite them whenever the unit
                // answers in time.
                case PID_DSS:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 50000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 100000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-103";
                    break;
                case PID_LMS802:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 40000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 80000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-802";
                    break;
                case PID_LMS123:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 80000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 120000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-123";
                    break;
                case PID_LMS203:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 100000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 200000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-203";
                    break;
                case PID_LMS163:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 80000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 160000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-163";
                    break;
                case PID_LMS232D:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 5000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 23000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-232D";
                    break;
                case PID_LMS322D:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 6000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 32000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-322D";
                    break;
                case PID_LMS152D:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 2500;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 15000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-152D";
                    break;
                case PID_LMS402D:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 10000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 40000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-402D";
                    break;
                case PID_LMS602D:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 15000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 60000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-602D";
                    break;
                case PID_LMS451D:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 700;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 4500;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-451D";
                    break;
                case PID_LMS271D:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 5;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 2700;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-271D";
                    break;
                case PID_LMS751D:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 1000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 7500;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-751D";
                    break;
                case PID_LMS252D:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 4000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 25000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-252D";
                    break;
                case PID_LMS6123LH:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 60000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 120000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-6123LH";
                    break;
                case PID_LMS163LH:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 80000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 160000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-163LH";
                    break;
                case PID_LMS802LH:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 20000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 80000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-802LH";
                    break;
                case PID_LMS802DX:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 20000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 80000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-802DX";
                    break;
                case PID_LMS802CX:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 20000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 80000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.HasChirp = true;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-802CX";
                    break;
                case PID_LMS183DX:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 60000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 180000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-183DX";
                    break;
                case PID_LMS183CX:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 60000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 180000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.HasChirp = true;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-183CX";
                    break;
                case PID_BLX403:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 5000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 400000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;   
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.HasChirp = false;
                    mTeldenexState.RFDevParameters.VnxModel = "BLX-403";
                    // Both BLX ids start with HasEthernet true here. GetIPSettings, which runs
                    // next, sets it false if the MAC reply is 0.
                    mTeldenexState.HasEthernet = true;
                    break;
                case PID_BLX403_20:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 5000;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 400000;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;   
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 80;
                    mTeldenexState.RFDevParameters.HasChirp = false;
                    mTeldenexState.RFDevParameters.VnxModel = "BLX-403-20";
                    mTeldenexState.HasEthernet = true;
                    break;
                case PID_LMS421D:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 500;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 4250;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 40;
                    mTeldenexState.RFDevParameters.VnxModel = "LMS-421D";
                    break;
                default:
                    mTeldenexState.RFDevParameters.MinimumFrequency = 0;
                    mTeldenexState.RFDevParameters.MaximumFrequency = 0;
                    mTeldenexState.RFDevParameters.MinFrequencyStep = 10;
                    mTeldenexState.RFDevParameters.MaxPowerLevel = 0;
                    mTeldenexState.RFDevParameters.VnxModel = "Unknown";
                    break;
            }


            // A further 100 ms pause before the first query, on top of the one in Connect.
            Thread.Sleep(100);

            // The serial query is sent twice; the second reply overwrites the first. The serial
            // number must be known before the BLX firmware checks in ParseInput and
            // ReadUserSettings.
            ReadVnxModel();
            ReadVnxModel();
            // These three replies overwrite MaxPowerLevel, MaximumFrequency and MinimumFrequency
            // from the table above. A timeout leaves the table value.
            GetMaxPwr();
            GetMaxFreq();
            GetMinFreq();
            if ((mTeldenexState.DeviceType == PID_BLX403) || (mTeldenexState.DeviceType == PID_BLX403_20)) 
            {
                // GetRF_On is asked here for the BLX ids and again in ReadUserSettings for every
                // model.
                GetRF_On();
                ReadVnxSWVersion();
            }

            mEnableVnxEvents = true;


        }

        /**************[ Read User Settings From Device ]***************/
        private void ReadUserSettings()
        {

            // Events are muted so the many query replies here do not each raise OnTeldenexChanged.
            mEnableVnxEvents = false;
            // Each Get* below waits up to 2.5 s, so a unit that never answers makes this method
            // block for many seconds in total.
            GetDwellTime();
            GetFStartRes10Hz();
            GetFStopFreqRes10Hz();
            GetSweepTime();
            GetFrequencyRes10Hz();
            GetRF_On();
            // For the BLX ids with a serial number under 30700, this reply is later overridden by
            // the forced value below.
            GetIntOsc();

            GetPulseOnTime();
            GetPulseOffTime();
            // The pulse mode reply also sets the PulseEnabled and ExternalSweepEnabled capability
            // flags.
            GetPulseMode();

            GetFrequencyStep();
            // The internal trigger is the default; it is replaced only when the unit supports
            // external sweep and answers GetExtSweepMode.
            mTeldenexState.Use_Internal_SweepTrigger = true;

            // ExternalSweepEnabled comes from the GetPulseMode reply above, so GetPulseMode must
            // stay before this check.
            if (mTeldenexState.ExternalSweepEnabled)
            {
                GetExtSweepMode();
            }
            if(mTeldenexState.RFDevParameters.HasChirp == true)
            {
                GetChirpLength();
                GetChirpRepeatRate();
            }
            if ((mTeldenexState.DeviceType == PID_BLX403) || (mTeldenexState.DeviceType == PID_BLX403_20))
            {
                // Below 30700 the internal reference is forced on here, and GetIntOsc's reply is
                // ignored.
                if(mTeldenexState.RFDevParameters.DevSerialNumber<30700)
                {
                    mTeldenexState.Use_Internal_Reference = true;
                }
                // Sweep idle and sequence settings are read only for the two BLX ids.
                GetSweepIdleTime();
                GetSequenceDwellTime();
                GetSequenceIdleTime();
                GetSequenceStart();
                // The count must be read before the elements, because the loop uses the clamped
                // SequenceLength.
                GetSequenceCount();
                if(mTeldenexState.SequenceLength != 0) 
                {
                    // SequenceLength is at most 50 after the clamp in ParseInput. Each element is
                    // a separate query, so 50 unanswered elements could block for 125 s.
                    for (uint i = 0; i < mTeldenexState.SequenceLength; i++)
                    {
                        GetSequenceElement(i);
                    }
                }

            }
            mEnableVnxEvents = true;

        }

        //Standard Teldenex device commands
        /**************[ ReadVnxModel ]*********************************/
        public void ReadVnxModel()
        {
            ClearReport();
            // The serial number code without VNX_SET is the query. Both calls from ReadCalibration
            // overwrite DevSerialNumber and VnxSerialNumber.
            mBuff[1] = (VNX_SETSERNUM);
            WriteReport();
            Debug.WriteLine("Sending SerNum Request");
            // Each query blocks for up to 2.5 s. On a timeout it only logs, and the state keeps
            // its old value. The wait is on the shared mReadDone event, so queries must not run at
            // once from several threads.
            if (mReadDone.WaitOne(2500, false ) == false ) Debug.WriteLine("Timeout reading serial number from Teldenex HW ");
        }

        /**************[ ReadVnxSWVersion ]*********************************/
        public void ReadVnxSWVersion()

        {
            ClearReport();
            // The reply is decoded as a string of buff[2] bytes into VnxSwversion.
            mBuff[1] = (VNX_SWVERSION);
            WriteReport();
            Debug.WriteLine("Sending SW Version Request");
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading SW Version from Teldenex HW ");

        }

        /**************[ SetFrequency ]*********************************/
        public void SetFrequency(int frequency)
        {
            // Sets the frequency from a signed int. Like the other setters, this does not touch
            // mTeldenexState; the cached Frequency changes only when a Frequency reply or a Status
            // report is parsed.
            ClearReport();
            mBuff[0] = VNX_GET;
            // Bit 7 of the command byte turns a query into a set; the same code without it reads
            // the value back.
            mBuff[1] = VNX_SET | VNX_FREQUENCY;
            // The length is 4 and the value is written little-endian in bytes 3..6. For example,
            // 0x01020304 is written as 04 03 02 01.
            mBuff[2] = 0x04;
            mBuff[3] = (byte)(frequency & 0x000000FF);
            mBuff[4] = (byte)((frequency & 0x0000FF00) >> 8);
            mBuff[5] = (byte)((frequency & 0x00FF0000) >> 16);
            mBuff[6] = (byte)((frequency & 0xFF000000) >> 24);
            WriteReport();
        }

        /**************[ GetFrequency ]*********************************/
        public void GetFrequency()
        {
            // The reply goes into Frequency through the signed ReportToDword.
            ClearReport();
            mBuff[1] = VNX_FREQUENCY;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading Frequency Setting from Teldenex HW ");
        }

        /**************[ GetStartFrequency ]*********************************/
        public void GetStartFrequency()
        {
            // The reply is multiplied by 10000 in ParseInput before it is stored in SweepStart.
            ClearReport();
            mBuff[1] = VNX_FSTART;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading Start Frequency from Teldenex HW ");
        }

        /**************[ GetEndFrequency ]******************************/
        public void GetEndFrequency()
        {
            // The reply is multiplied by 10000 in ParseInput before it is stored in SweepEnd.
            ClearReport();
            mBuff[1] = VNX_FSTOP;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading End Frequency from Teldenex HW ");
        }

        /**************[ GetDwellTime ]*********************************/
        public void GetDwellTime()
        {
            // The reply goes into DwellTime as a signed value.
            ClearReport();
            mBuff[1] = VNX_FDWELL;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading DwellTime from Teldenex HW ");
        }

        /**************[ GetFrequencyStep ]*****************************/
        public void GetFrequencyStep()
        {
            // The reply goes into FrequencyStep without scaling.
            ClearReport();
            mBuff[1] = VNX_FSTEP;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading Frequency Step from Teldenex HW ");
        }

        /// <summary>
        /// ReadUserSettings calls this only when HasChirp is true. The reply is stored in
        /// ChirpLength.
        /// </summary>
        public void GetChirpLength()
        {
            ClearReport();
            mBuff[1] = VNX_CHIRP_LENGTH;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading Chirp Length from Teldenex HW ");
        }
        /// <summary>
        /// The reply is stored in ChirpRepeatRate.
        /// </summary>
        public void GetChirpRepeatRate()
        {
            ClearReport();
            mBuff[1] = VNX_CHIRP_RATE;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading Chirp Length from Teldenex HW ");
        }

        /**************[ GetRF_On ]*************************************/
        public void GetRF_On()
        {
            // The reply sets RF_On from byte 3.
            ClearReport();
            mBuff[1] = VNX_RFMUTE;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading RF On/Off State from Teldenex HW ");
        }

        /// <summary>
        /// For the BLX ids under serial number 30700, ReadUserSettings forces
        /// Use_Internal_Reference to true after this reply.
        /// </summary>
        public void GetIntOsc()
        {
            ClearReport();
            mBuff[1] = VNX_INTOSC;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading Internal Ref. Osc. State from Teldenex HW ");
        }
 

        /// <summary>
        /// ReadUserSettings calls this only when ExternalSweepEnabled is set by the pulse mode
        /// reply.
        /// </summary>
        public void GetExtSweepMode()
        {
            ClearReport();
            mBuff[1] = VNX_EXTSWP;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading External Sweep Trigger State from Teldenex HW ");
        }

        /**************[ GetMaxPwr ]************************************/
        public void GetMaxPwr()
        {
            // Sends VNX_CALPWR as the query. The reply is doubled in ParseInput for the listed
            // models.
            ClearReport();
            mBuff[1] = VNX_CALPWR;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading Max Power from Teldenex HW ");
        }

        /**************[ GetMaxFreq ]***********************************/
        public void GetMaxFreq()
        {
            // The reply replaces the table maximum from ReadCalibration.
            ClearReport();
            mBuff[1] = VNX_MAXFREQUENCY;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading Max Frequency from Teldenex HW ");
        }

        /**************[ GetMinFreq ]***********************************/
        public void GetMinFreq()
        {
            // The reply replaces the table minimum from ReadCalibration.
            ClearReport();
            mBuff[1] = VNX_MINFREQUENCY;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading Min Frequency from Teldenex HW ");
        }


        //Standard Teldenex Device Commands
        /**************[ SetStartFrequency ]*****************/
        public void SetStartFrequency(uint startfrequency)
        {
            // The value is sent as given. The state is not updated here, and SweepStart changes
            // only when a start-frequency reply is parsed.
            ClearReport();
            mBuff[1] = VNX_SET | VNX_FSTART;
            // Sets byte 2 to length 4 and writes the value least significant byte first into bytes
            // 3..6.
            Uint32ToReport(startfrequency);
            WriteReport();
            Debug.WriteLine("Setting Start Frequency: " + startfrequency.ToString());
        }
        /**************[ SetEndFrequency ]*******************/
        public void SetEndFrequency(uint endfrequency)
        {
            ClearReport();
            mBuff[1] = VNX_SET | VNX_FSTOP;
            Uint32ToReport(endfrequency);
            WriteReport();
            Debug.WriteLine("Setting End Frequency: " + endfrequency.ToString());
        }
        /**************[ SetFrequencyStep ]******************/
        public void SetFrequencyStep(uint frequencystep)
        {
            // Sent unscaled, and FrequencyStep changes only when the step reply is parsed.
            ClearReport();
            mBuff[1] = VNX_SET | VNX_FSTEP;
            Uint32ToReport(frequencystep);
            WriteReport();
            Debug.WriteLine("Setting Frequency Step: " + frequencystep.ToString());
        }
        /**************[ SetDwellTime ]**********************/
        public void SetDwellTime(int dwelltime)
        {
            ClearReport();
            mBuff[1] = VNX_SET | VNX_FDWELL;
            // Signed value, with the same four-byte little-endian layout as Uint32ToReport.
            DwordToReport(dwelltime);
            WriteReport();
            Debug.WriteLine("Setting Dwell Time: " + dwelltime.ToString());

        }

        /**************[ SetChirpLength ]**********************/
        public void SetChirpLength(uint chirplength)
        {
            ClearReport();
            mBuff[1] = VNX_SET | VNX_CHIRP_LENGTH;
            // The cast to int keeps the bit pattern in the default unchecked context, so values
            // above int.MaxValue still go out as the same four bytes.
            DwordToReport((int)chirplength);
            WriteReport();
            Debug.WriteLine("Setting Chirp Length: " + chirplength.ToString());

        }

        /**************[ SetChirpRepeatRate ]**********************/
        public void SetChirpRepeatRate(int repeat_rate)
        {
            ClearReport();
            mBuff[1] = VNX_SET | VNX_CHIRP_RATE;
            // The repeat rate is sent as a signed value and read back through ReportToDword.
            DwordToReport(repeat_rate);
            WriteReport();
            Debug.WriteLine("Setting Chirp Repeat Rate: " + repeat_rate.ToString());

        }


        /**************[ SetPowerLevel ]*********************/
        public void SetPowerLevel(int powerlevel)
        {
            // A one-byte payload. PowerLevel in the state is not updated here; it changes when the
            // next DSSStatus or Status report arrives.
            ClearReport();
            mBuff[1] = VNX_SET | VNX_PWR;
            mBuff[2] = 0x01;

            if (mTeldenexState.DeviceType == PID_LMS6123LH ||
                        mTeldenexState.DeviceType == PID_LMS163LH ||
                        mTeldenexState.DeviceType == PID_LMS802LH ||
                        mTeldenexState.DeviceType == PID_LMS802DX ||
                        mTeldenexState.DeviceType == PID_LMS802CX ||
                        mTeldenexState.DeviceType == PID_LMS183DX ||
                        mTeldenexState.DeviceType == PID_LMS183CX)
            {
                // Models with doubled power take half the requested value; an odd value is rounded
                // down, so 51 is sent as 25.
                mBuff[3] = (byte) (powerlevel / 2);
            }
            else
            {
                // The cast keeps only the low byte: 300 is sent as 44 and -1 as 255.
                mBuff[3] = (byte)powerlevel;
            }
             
            WriteReport();
        }

        /**************[ SetAttenuator ]*********************/
        public void SetAttenuator(byte attenuator)
        {
            // Sent as given with a one-byte payload. No state field is updated.
            ClearReport();
            mBuff[1] = VNX_SET | VNX_ATTEN;
            mBuff[2] = 0x01;
            mBuff[3] = attenuator;
            WriteReport();
        }

        /**************[ SetRfOn ]***************************/
        public void SetRFOn(bool on)
        {
            // The cached state is updated before the write, so it can show a change the device
            // never received.
            mTeldenexState.RF_On = on;
            ClearReport();
            mBuff[1] = VNX_SET | VNX_RFMUTE;
            mBuff[2] = 0x01;

            if (on == true) mBuff[3] = 0x01;
            else mBuff[3] = 0x00;

            WriteReport();

        }

        public void SetIntOsc(bool on)
        {
            // Cached before the write, like SetRFOn, so the state can show a value the device
            // never received.
            mTeldenexState.Use_Internal_Reference = on;
            ClearReport();
            mBuff[1] = VNX_SET | VNX_INTOSC;
            mBuff[2] = 0x01;
            if(on == true) mBuff[3] = 0x01;
            else mBuff[3] = 0x00;
            WriteReport();
        }

        public void SetIntSweepTrigger(bool on)
        {
            mTeldenexState.Use_Internal_SweepTrigger = on;
            // The value is only cached when the unit has no external sweep support; nothing is
            // sent. The wire sense is inverted: 0 means internal trigger.
            if (mTeldenexState.ExternalSweepEnabled == false) return;
            ClearReport();
            mBuff[1] = VNX_SET | VNX_EXTSWP;
            mBuff[2] = 0x01;
            if (on == true) mBuff[3] = 0x00;
            else mBuff[3] = 0x01;
            WriteReport();
        }

        /**************[ SetSweepDirection ]*******************/
        public void SetSweepDirection(bool up)
        {
            // This only stores the setting; it takes effect at the next StartSweep.
            mTeldenexState.SweepDirectionOut = up;
        }


        /**************[ SetSweepMode ]*******************/
        public void SetSweepMode(bool mode)
        {
            // true selects a repeating sweep and false a single one. The value is only stored
            // until StartSweep builds the sweep byte.
            mTeldenexState.SweepRepeatOut = mode;
        }


        /**************[ SetBidirectionalSweepMode ]***********/
        public void SetBiDirectionalSweep(bool enable)
        {
            // Only stored here. StartSweep puts it into bit 3, both when starting and when
            // stopping.
            mTeldenexState.SweepBidirectionalOut = enable;
        }
        /**************[ StartSweep ]**********************/
        public void StartSweep(bool go)
        {

            // Builds the one-byte sweep command from the *Out fields stored by the three setters
            // above, so those setters must be called before this.
            ClearReport();
            mBuff[1] = VNX_SET | VNX_SWEEP;
            mBuff[2] = 0x01;
            // The sweep byte is built as follows: 0x01 for once or 0x02 for repeat, 0x04 for a
            // downward sweep, 0x08 for bidirectional and 0x10 for chirp. For example, a repeating,
            // downward, bidirectional sweep gives 0x0E.
            if (go == true)
            {
                if (mTeldenexState.SweepRepeatOut)
                {
                    mBuff[3] = 0x02;
                }
                else
                {
                    mBuff[3] = 0x01;
                }
                if (!mTeldenexState.SweepDirectionOut)
                {
                    mBuff[3] |= 0x04;
                }
                if (mTeldenexState.SweepBidirectionalOut)
                {
                    mBuff[3] |= 0x08;
                }
                if (mTeldenexState.SweepChirpOut)
                {
                    mBuff[3] |= 0x10;
                }
            }
            else
            {
                // The stop command keeps the bidirectional bit, so the mode is not lost.
                mBuff[3] = 0x00;
                if (mTeldenexState.SweepBidirectionalOut)
                {
                    mBuff[3] |= 0x08;
                }
            }

            // This byte is stored for PauseSweep and SetSequenceControl, which reuse its low mode
            // bits.
            mTeldenexState.LastSweepOut = mBuff[3];

            WriteReport();
            Debug.WriteLine("Sending a start sweep command: " + mBuff[3].ToString());

        }

        public void PauseSweep(bool pause)
        {
            // Only PID_BLX403 is handled; BLX403_20 units return without sending anything.
            if(mTeldenexState.DeviceType != PID_BLX403) return;
            // A one-byte payload under the sweep code, the same as StartSweep.
            ClearReport();
            mBuff[1] = VNX_SET | VNX_SWEEP;
            mBuff[2] = 0x01;
            // Example: a last start byte of 0x0E (repeat, downward, bidirectional) masked with
            // 0x0B gives 0x0A, so the pause byte sent is 0x2A.
            if (pause == true)
            {
                mBuff[3] = 0x20;
                // Pause sets 0x20 and keeps the repeat and bidirectional bits (mask 0x0B) of the
                // last start. Resume always sends 0x03.
                mBuff[3] = (byte)(mBuff[3] | (mTeldenexState.LastSweepOut & 0x0B));
            }
            else
            {
                // Resume sends 0x03 whatever mode was paused, and LastSweepOut is left unchanged.
                mBuff[3] = 0x03;
            }

            WriteReport();
            Debug.WriteLine("Sending a pause/resume command: " + mBuff[3].ToString());

        }

        public void SaveSettings()
        {
            ClearReport();
            mBuff[1] = VNX_SET | VNX_SAVEPAR;
            // The save command carries a fixed three-byte payload that the device expects with it.
            mBuff[2] = 0x03;
            mBuff[3] = 0x42;
            mBuff[4] = 0x55;
            mBuff[5] = 0x31;
            // Nothing waits for a reply, and ParseInput has no case for SavePar, so any answer is
            // only logged.
            WriteReport();
            Debug.WriteLine("Sent A Save Settings command");
        }

        //DSS Specific commands
        /**************[ SetFrequencyRes10Hz ]*****************/

        public void SetFrequencyRes10Hz(uint frequency_res10hz)
        {
            // Example: a value of 100000000 in 10 Hz units goes out as bytes 00 E1 F5 05 in
            // positions 3..6.
            ClearReport();
            mBuff[1] = VNX_DSS_FREQUENCY | VNX_SET;
            Uint32ToReport(frequency_res10hz);
            WriteReport();
            Debug.WriteLine("Setting DSS Frequency (10Hz resolution): " + frequency_res10hz.ToString());
        }

        /**************[ GetFrequencyRes10Hz ]***************************/
        public void GetFrequencyRes10Hz()
        {
            // The reply is stored in Frequency_R10Hz, which later DSSStatus reports also
            // overwrite.
            ClearReport();
            mBuff[1] = VNX_DSS_FREQUENCY;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading Frequency from Teldenex DSS HW ");
        }

        /**************[ SetFStartRes10Hz ]*******************/

        public void SetFStartRes10Hz(uint startfrequency_res10hz)
        {
            // Sent unscaled in 10 Hz units. SweepStart changes only when the DSSStart reply is
            // parsed.
            ClearReport();
            mBuff[1] = VNX_DSS_FSTART | VNX_SET;
            Uint32ToReport(startfrequency_res10hz);
            WriteReport();
            Debug.WriteLine("Setting DSS Sweep Start Frequency (10Hz resolution): " + startfrequency_res10hz.ToString());
        }

        /**************[ GetFStartRes10Hz ]***************************/
        public void GetFStartRes10Hz()
        {
            // ReadUserSettings uses this query, not GetStartFrequency, so SweepStart is filled
            // without the ×10000 scaling.
            ClearReport();
            mBuff[1] = VNX_DSS_FSTART;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading Sweep Start Frequency from Teldenex DSS HW ");
        }

        /**************[ SetFStopRes10Hz ]***************************/

        public void SetFStopRes10Hz(uint stopfrequency_res10hz)
        {
            // Sent unscaled in 10 Hz units. SweepEnd changes only when the DSSStop reply is
            // parsed.
            ClearReport();
            mBuff[1] = VNX_DSS_FSTOP | VNX_SET;
            Uint32ToReport(stopfrequency_res10hz);
            WriteReport();
            Debug.WriteLine("Setting DSS Sweep Stop Frequency (10Hz resolution): " + stopfrequency_res10hz.ToString());
        }

        /**************[ GetFStopFreqRes10Hz ]***************************/
        public void GetFStopFreqRes10Hz()
        {
            // The reply is stored in SweepEnd without scaling.
            ClearReport();
            mBuff[1] = VNX_DSS_FSTOP;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading DSS sweep stop frequency from Teldenex DSS HW ");
        }


        /**************[ SetSweepTime ]***************************/
        public void SetSweepTime(int sweeptime)
        {
            // No range check is made here, and the value is sent as given.
            ClearReport();
            mBuff[1] = VNX_DSS_SWPTIME | VNX_SET;
            DwordToReport(sweeptime);
            WriteReport();
            Debug.WriteLine("Setting DSS sweep time (1 ms resolution, 100ms minimum): " + sweeptime.ToString());
        }

        /**************[ GetSweepTime ]***************************/
        public void GetSweepTime()
        {
            ClearReport();
            mBuff[1] = VNX_DSS_SWPTIME;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading sweep time from Teldenex DSS HW ");
        }

        /// <summary>
        /// No range check is made here either. The reply to the matching query is stored in
        /// SweepIdle.
        /// </summary>
        public void SetSweepIdleTime(int idletime)
        {
            ClearReport();
            mBuff[1] = VNX_BLX_IDLE | VNX_SET;
            DwordToReport(idletime);
            WriteReport();
            Debug.WriteLine("Setting BLX sweep idle time (1 ms resolution, 0 ms minimum): " + idletime.ToString());
        }

        /**************[ GetSweepIdleTime ]***************************/
        public void GetSweepIdleTime()
        {
            // ReadUserSettings calls this only for the BLX ids.
            ClearReport();
            mBuff[1] = VNX_BLX_IDLE;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading sweep idle time from BLX HW ");
        }

        /**************[ SetPulseOnTime ]*********************/
        public void SetPulseOnTime(int ontime)
        {
            // Sent signed with no range check. OnTime changes only when the matching reply is
            // parsed.
            ClearReport();
            mBuff[1] = VNX_ONTIME | VNX_SET;
            DwordToReport(ontime);
            WriteReport();
            Debug.WriteLine("Setting DSS Pulse on time: " + ontime.ToString());
        }

        /**************[ GetPulseOnTime ]***************************/
        public void GetPulseOnTime()
        {
            // The reply is stored in OnTime.
            ClearReport();
            mBuff[1] = VNX_ONTIME;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading pulse on time from Teldenex DSS HW ");
        }

        /**************[ SetPulseOffTime ]********************/
        public void SetPulseOffTime(int offtime)
        {
            // Sent signed with no range check. OffTime changes only when the matching reply is
            // parsed.
            ClearReport();
            mBuff[1] = VNX_OFFTIME | VNX_SET;
            DwordToReport(offtime);
            WriteReport();
            Debug.WriteLine("Setting DSS Pulse Off Time: " + offtime.ToString());
        }

        /**************[ GetPulseOffTime ]***************************/
        public void GetPulseOffTime()
        {
            // The reply is stored in OffTime.
            ClearReport();
            mBuff[1] = VNX_OFFTIME;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading pulse off time from Teldenex DSS HW ");
        }

        /**************[ SetPulseMode ]********************/
        public void SetPulseMode(bool pwm_mode, bool pwm_ext_source)
        {
            // Example: pulse mode with an external source sends 0x03, and pulse mode with the
            // internal source sends 0x01.
            ClearReport();
            mBuff[1] = VNX_PULSE_MODE | VNX_SET;
            mBuff[2] = 0x01;
            if (pwm_mode == true)
            {
                mBuff[3] = 0x01;

            }
            else
            {
                mBuff[3] = 0x00;

            }
            if (pwm_ext_source == true)
            {
                mBuff[3] |= 0x02;

            }
            else
            {
                // The pulse byte was just set to 0 or 1 above, so clearing bit 1 changes nothing.
                mBuff[3] &= 0xfd;

            }
            // Both flags are cached before the write, so they show the request even if the device
            // never gets it.
            mTeldenexState.PulseMode = pwm_mode;
            mTeldenexState.Use_External_Pulse = pwm_ext_source;
            Debug.WriteLine("Setting DDS Pulse Mode " + pwm_mode.ToString() + " External Pulse Mod." + pwm_ext_source.ToString());
            WriteReport();
        }

        /**************[ GetPulseMode ]***************************/
        public void GetPulseMode()
        {
            // The reply decodes four flags, two settings and two capabilities. ReadUserSettings
            // depends on the ExternalSweepEnabled capability.
            Debug.WriteLine("Sending Pulse Mode Query Report: ");
            ClearReport();
            mBuff[1] = VNX_PULSE_MODE;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading pulse modulation mode from Teldenex DSS HW ");
        }


        // BLX-403 Ethernet Specific Commands

        /**************[ SetIPAddress ]*****************/

        public void SetIPAddress(uint Address)
        {
            // Cached first, then sent. The layout is the same as ReportToUInt32, so reading it
            // back gives the same uint.
            mTeldenexState.IP_Address = Address;
            ClearReport();
            mBuff[1] = VNX_IPADDR | VNX_SET;
            Uint32ToReport(Address);
            WriteReport();
            Debug.WriteLine("Setting IP Address to: " + Address.ToString("X"));
        }

        /**************[ SetIPMask ]*****************/

        public void SetIPMask(uint Address)
        {
            // Cached and sent like the address.
            mTeldenexState.IP_Subnetmask = Address;
            ClearReport();
            mBuff[1] = VNX_IPMASK | VNX_SET;
            Uint32ToReport(Address);
            WriteReport();
            Debug.WriteLine("Setting IP Subnet Mask to: " + Address.ToString("X"));
        }

        /**************[ SetIPGateway ]*****************/

        public void SetIPGateway(uint Address)
        {
            // Cached and sent like the address.
            mTeldenexState.IP_Gateway = Address;
            ClearReport();
            mBuff[1] = VNX_IPGW | VNX_SET;
            Uint32ToReport(Address);
            WriteReport();
            Debug.WriteLine("Setting IP Gateway Address to: " + Address.ToString("X"));
        }

        /**************[ SetHttpPort ]*****************/

        public void SetHttpPort(uint port)
        {
            // No range check is made here, even though a reply above 65535 is replaced by 80 when
            // it is read back.
            mTeldenexState.IP_Port = port;
            ClearReport();
            mBuff[1] = VNX_IPPORT | VNX_SET;
            Uint32ToReport(port);
            WriteReport();
            Debug.WriteLine("Setting HTTP Port Configuration to: " + port.ToString("X"));
        }


        /**************[ SetDHCPMode ]*****************/
        public void SetDHCPMode(bool enable)
        {
            // Cached first. Byte 3 is 1 for DHCP and 0 for a static address.
            mTeldenexState.UseDHCP = enable;
            ClearReport();
            mBuff[1] = VNX_IPMODE | VNX_SET;
            mBuff[2] = 0x01;
            if (enable)
            {
                mBuff[3] = 0x01;
            }
            else
            {
                mBuff[3] = 0x00;
            }
            WriteReport();
            Debug.WriteLine("Setting IP DHCP Mode to: " + enable.ToString());

        }
        /**************[ SaveIPSettings ]***************************/
        public void SaveIPSettings()
        {
            ClearReport();
            // The network values are only sent here. The device applies them after this
            // reconfigure command.
            mBuff[1] = VNX_NETRECFG | VNX_SET;
            // Byte 2 says one payload byte, and byte 3 stays 0 from ClearReport.
            mBuff[2] = 0x01;
            WriteReport();
            Debug.WriteLine("Saving IP parameters: ");
        }

        /**************[ GetIPSettings ]***************************/
        public void GetIPSettings()
        {
            //Let's find out if we have an internal Ethernet interface by reading the MAC Address

            ReadMacAddress();

            // A missing or timed-out MAC reply leaves the value at 0, which makes the unit count
            // as having no Ethernet.
            if (mTeldenexState.RFDevParameters.MAC_Address == 0)
            {
                // HasEthernet is decided only from the MAC reply. The other network queries are
                // skipped when it is 0.
                mTeldenexState.HasEthernet = false;
            }
            else
            {
                // Five more queries of up to 2.5 s each. The order of the calls does not matter to
                // the state fields they fill.
                ReadDHCPMode();
                ReadIPAddress();
                ReadIPMask();
                ReadIPGateway();
                ReadHttpPort();
                mTeldenexState.HasEthernet = true;
            }
        }

        /**************[ ReadMacAddress ]*********************************/
        public void ReadMacAddress()
        
        {
            // The reply packs six bytes into MAC_Address. Connect has already reset it to 0.
            ClearReport();
            mBuff[1] = VNX_MACADDR;
            WriteReport();
            Debug.WriteLine("Sending Mac Address Request");
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading Mac address from Teldenex HW ");

        }

        /**************[ ReadIpAddress ]*********************************/
        public void ReadIPAddress()

        {
            // The reply is stored in IP_Address.
            ClearReport();
            mBuff[1] = VNX_IPADDR;
            WriteReport();
            Debug.WriteLine("Sending IP Address Request");
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading IP address from Teldenex HW ");

        }
        /**************[ ReadIpMask ]*********************************/
        public void ReadIPMask()

        {
            // The reply is stored in IP_Subnetmask.
            ClearReport();
            mBuff[1] = VNX_IPMASK;
            WriteReport();
            Debug.WriteLine("Sending IP Address Mask Request");
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading IP address mask from Teldenex HW ");

        }

        /**************[ ReadIpGateway ]*********************************/
        public void ReadIPGateway()

        {
            // The reply is stored in IP_Gateway.
            ClearReport();
            mBuff[1] = VNX_IPGW;
            WriteReport();
            Debug.WriteLine("Sending IP Gateway Address Request");
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading IP gateway address from Teldenex HW ");

        }

        /**************[ ReadHttpPort ]*********************************/
        public void ReadHttpPort()

        {
            // The reply is stored in IP_Port, or 80 if the reply does not fit a TCP port.
            ClearReport();
            mBuff[1] = VNX_IPPORT;
            WriteReport();
            Debug.WriteLine("Sending HTTP Port Address Request");
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading Http Port Information from Teldenex HW ");

        }

        /**************[ ReadDHCPMode ]*********************************/
        public void ReadDHCPMode()
        {
            // The reply sets UseDHCP from byte 3.
            ClearReport();
            mBuff[1] = VNX_IPMODE;
            WriteReport();
            Debug.WriteLine("Sending DHCP/Static IP mode Request");
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading DHCP/Static IP mode from Teldenex HW ");

        }

        //BLX Specific Commands

        /**************[ SetSequenceDwellTime ]***************************/
        public void SetSequenceDwellTime(int dwelltime)
        {
            // Sent signed with no range check. SequenceDwell changes only when the matching reply
            // is parsed.
            ClearReport();
            mBuff[1] = VNX_PROFILEDWELL | VNX_SET;
            DwordToReport(dwelltime);
            WriteReport();
            Debug.WriteLine("Setting Seq dwell time (1 ms resolution, 10ms minimum): " + dwelltime.ToString());
        }

        /**************[ GetSequenceDwellTime ]*****************************/
        public void GetSequenceDwellTime()
        {
            // The reply is stored in SequenceDwell.
            ClearReport();
            mBuff[1] = VNX_PROFILEDWELL;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading sequence dwell time from BLX HW ");
        }

        public void SetSequenceIdleTime(int idletime)
        {
            // Sent signed with no range check.
            ClearReport();
            mBuff[1] = VNX_PROFILEIDLE | VNX_SET;
            DwordToReport(idletime);
            WriteReport();
            Debug.WriteLine("Setting BLX sequence idle time (1 ms resolution, 0 ms minimum): " + idletime.ToString());
        }

        /**************[ GetSequenceIdleTime ]***************************/
        public void GetSequenceIdleTime()
        {
            // The reply is stored in SequenceIdle.
            ClearReport();
            mBuff[1] = VNX_PROFILEIDLE;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading sequence idle time from BLX HW ");
        }
        public void SetSequenceCount(uint count)
        {
            ClearReport();
            // The limit is SequenceMaxLength on the state object, not SEQUENCE_MAX, so these two
            // values can differ.
            if(count > mTeldenexState.SequenceMaxLength) count = mTeldenexState.SequenceMaxLength;
            mBuff[1] = VNX_PROFILECOUNT | VNX_SET;
            // The count goes out as four bytes even though ParseInput clamps a returned count to
            // SEQUENCE_MAX.
            Uint32ToReport(count);
            WriteReport();
            Debug.WriteLine("Setting BLX sequence count " + count.ToString());
        }

        /**************[ GetSequenceCount ]***************************/
        public void GetSequenceCount()
        {
            // Must run before the element queries in ReadUserSettings, because its reply sets the
            // loop bound.
            ClearReport();
            mBuff[1] = VNX_PROFILECOUNT;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading sequence idle time from BLX HW ");
        }

        public void SetSequenceStart(uint start)
        {
            ClearReport();
            // When SequenceMaxLength is 0, the unsigned subtraction wraps to uint.MaxValue and the
            // clamp has no effect.
            if(start > (mTeldenexState.SequenceMaxLength-1)) start = (mTeldenexState.SequenceMaxLength-1);
            mBuff[1] = VNX_PROFILESTART | VNX_SET;
            Uint32ToReport(start);
            WriteReport();
            Debug.WriteLine("Setting BLX sequence start " + start.ToString());
        }

        /**************[ GetSequenceStart ]***************************/
        public void GetSequenceStart()
        {
            // The reply is clamped in ParseInput to the last slot, 49.
            ClearReport();
            mBuff[1] = VNX_PROFILESTART;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading sequence idle time from BLX HW ");
        }

        public void SetSequenceElement(uint index, uint frequency, uint power, bool pwr_control)
        {
            // Out-of-range indexes are dropped without any message. The local table is updated
            // only after the write, using the same index.
            if(index > mTeldenexState.SequenceMaxLength-1) return;
            ClearReport();
            mBuff[1] = VNX_SETPROFILE | VNX_SET;
            // The frequency fills bytes 3..6 and sets length 4, power takes byte 7, and the index
            // with its flag takes byte 8.
            Uint32ToReport(frequency);
            mBuff[7] = (byte)power;
            // The index shares byte 8 with the power-control flag in bit 7, so only indexes 0..127
            // can be sent.
            mBuff[8] = (byte)index;
            // Example: index 5 with power control gives byte 8 = 0x85, and ParseInput splits it
            // back into slot 5 and ControlPower true.
            if(pwr_control) mBuff[8] = (byte)(mBuff[8]|0x80);
            WriteReport();
            mTeldenexState.Sequence[index].Frequency10Hz = frequency;
            // The cast keeps only the low byte, so a power of 300 is sent and cached as 44.
            mTeldenexState.Sequence[index].PowerLevel = (byte)(power); 
            mTeldenexState.Sequence[index].ControlPower = pwr_control;

            Debug.WriteLine("Setting BLX sequence entry " + index.ToString());
        }

        public void GetSequenceElement(uint index)
        {
            // The same unsigned guard as SetSequenceElement. Byte 8 carries the index with bit 7
            // clear, and the reply fills slot buff[8] & 127.
            if(index > mTeldenexState.SequenceMaxLength-1) return;
            ClearReport();
            mBuff[1] = VNX_SETPROFILE;
            mBuff[8] = (byte)index;
            WriteReport();
            if (mReadDone.WaitOne(2500, false) == false) Debug.WriteLine("Timeout reading sequence entry from BLX HW ");

        }

        public void SetSequenceControl(uint mode)
        {
            // Like PauseSweep, this acts only for PID_BLX403 and returns without sending for every
            // other id.
            if(mTeldenexState.DeviceType != PID_BLX403) return;
            ClearReport();
            mBuff[1] = VNX_SET | VNX_SWEEP;
            mBuff[2] = 0x01;
            // Example: after SEQ_REPEAT (0x82), masking with 0x0B gives 0x02, so a pause sends
            // 0x22.
            if (mode == SEQ_PAUSE)
            {
                mBuff[3] = 0x20;
                mBuff[3] = (byte)(mBuff[3] | (mTeldenexState.LastSweepOut & 0x0B));
            }
            else if(mode == SEQ_RESUME)
            {
                // Resume sends the same 0x03 as PauseSweep(false), and LastSweepOut is left alone.
                mBuff[3] = 0x03;
            }
            else
            {
                // Modes other than pause and resume, such as SEQ_ONCE, SEQ_REPEAT and SEQ_STOP,
                // are sent as they are and become the byte that a later pause reuses.
                mBuff[3] = (byte)mode;
                mTeldenexState.LastSweepOut = mBuff[3];
            }

            WriteReport();
            Debug.WriteLine("Sending a sequence control command: " + mBuff[3].ToString("X"));
        }

        /********************[ ClearReport ]***************************/
        private void ClearReport()
        {
            // Zeroes all nine bytes, including the report id in byte 0. Every report therefore
            // goes out with id 0, and unused payload bytes are 0.
            Array.Clear(mBuff, 0, REPORT_LENGTH);
        }


        /********************[ DwordToReport ]*************************/
        private void DwordToReport(int data)
        {
            // The byte order matches ReportToDword, so a set value reads back the same: least
            // significant byte first, in bytes 3..6.
            mBuff[2] = 0x04;
            // Example: -2 is written as FE FF FF FF. The mask with the uint literal widens the
            // expression to long, so the top byte comes out right for negative values too.
            mBuff[3] = (byte)(data & 0x00FF);
            mBuff[4] = (byte)((data & 0xFF00) >> 8);
            mBuff[5] = (byte)((data & 0x00FF0000) >> 16);
            mBuff[6] = (byte)((data & 0xFF000000) >> 24);
        }
        /********************[ Uint32ToReport ]*************************/
        private void Uint32ToReport(uint data)
        {
            // The same layout as DwordToReport, for unsigned values. Example: 10000 is written as
            // 10 27 00 00.
            mBuff[2] = 0x04;
            mBuff[3] = (byte)(data & 0x00FF);
            mBuff[4] = (byte)((data & 0xFF00) >> 8);
            mBuff[5] = (byte)((data & 0x00FF0000) >> 16);
            mBuff[6] = (byte)((data & 0xFF000000) >> 24);
        }

        /********************[ ReportToDword ]*************************/
        private int ReportToDword(byte[] buff)
        {
            // The value is assembled little-endian. A top byte of 0x80 or more gives a negative
            // int, while ReportToUInt32 reads the same bytes as unsigned.
            int byte0 = buff[3];
            byte0 &= 0xFF;
            int byte1 = buff[4];
            byte1 &= 0xFF;
            byte1 <<= 8;
            int byte2 = buff[5];
            byte2 &= 0xFF;
            byte2 <<= 16;
            int byte3 = buff[6];
            byte3 &= 0xFF;
            byte3 <<= 24;
            // Example: bytes 00 00 00 80 give -2147483648 here and 2147483648 from ReportToUInt32.
            return (byte0 | byte1 | byte2 | byte3);
        }

        /********************[ ReportToUInt32 ]*************************/
        private uint ReportToUInt32(byte[] buff)
        {
            uint byte0 = buff[3];
            byte0 &= 0xFF;
            uint byte1 = buff[4];
            byte1 &= 0xFF;
            byte1 <<= 8;
            uint byte2 = buff[5];
            byte2 &= 0xFF;
            byte2 <<= 16;
            uint byte3 = buff[6];
            byte3 &= 0xFF;
            byte3 <<= 24;
            // Example: bytes 10 27 00 00 give 10000.
            return (byte0 | byte1 | byte2 | byte3);
        }

        /*********************[ WriteReport ]***********************/
        private void WriteReport()
        {
            // Writes are dropped without notice when no device is connected, so callers that wait
            // for a reply then time out after 2.5 s.
            if (mFoundDevice == true)
            {
                // A synchronous Write on the async stream, so the caller waits until the report is
                // sent. An IOException from an unplugged unit reaches the caller, because nothing
                // here catches it.
                mStream.Write(mBuff, 0, REPORT_LENGTH);
                // A 1 ms pause after each report spaces out commands sent one after another.
                Thread.Sleep(1);
            }
        }

        /**************************[ TeldenexState ]**********************/
        public TeldenexState TeldenexState
        {
            // Callers get the same object that ParseInput keeps changing, so values read from it
            // can change between two reads.
            get
            {
                // This returns the live shared instance, which the reader thread updates without
                // locking.
                return (mTeldenexState);
            }
        }


    }//Class
}
