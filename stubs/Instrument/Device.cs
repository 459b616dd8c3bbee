// Stand-in for the audio analyzer instrument that the program drives over USB. There is no instrument
// here: DeviceBus finds one only when the setting FENMEVIO_INSTRUMENT (an environment variable) names
// it, as MODEL:SERIAL (several separated by ';'), and a Device is then a plain instrument in this
// process, with as many analyzer inputs and generator outputs as the program uses. It reports its
// model and serial, keeps the firmware versions written to it, and loops its aux control outputs back
// to its inputs; its analyzer inputs play back its generator outputs (input n hears output n), so
// what is acquired is the generated signal itself, and its PDM receiver sees the control codes that its
// PDM interface clocks out. An instrument that the setting no longer names
// counts as unplugged. It holds no key box entries and no keys, so it licenses no option and refuses
// every licence file; it has no stored adjustment, and no accessory (ATA, pod, DCX, microphone power
// module) or HDMI CEC device is attached. The TEDS transducers on its TEDS interfaces are those that the
// setting FENMEVIO_TEDS names (MODULE:CHANNEL=HEX, the transducer's TEDS memory; several separated by ';').
// Its Bluetooth radio finds the devices that the setting FENMEVIO_BLUETOOTH names (ADDRESS=NAME;...) and
// opens a link to one of them; a link ends when the device leaves the setting.
// An input that measures jitter reads the time error of the digital stream it hears: that of the output's
// clock, as the program has it carry jitter. Its digital input hears its digital output: the stream's sample rate, channel status, user bits and
// audio info frame that the program has the output send, at the interface level the output drives (the
// level the program sets, else its transmitter's fixed level).
// DeviceBus.OpenDemo gives the same device for a model without a bus, for the program's demo mode.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Instrument
{
    /// <summary>The bus that the program scans for instruments.</summary>
    public static class DeviceBus
    {
        /// <summary>The environment variable that names the instruments on this machine: MODEL:SERIAL[;MODEL:SERIAL...].</summary>
        public const string SettingName = "FENMEVIO_INSTRUMENT";

        /// <summary>The instruments on the bus: those that the setting names, none without it.</summary>
        public static DeviceAddress[] Scan()
        {
            string setting = Environment.GetEnvironmentVariable(SettingName);
            if (string.IsNullOrWhiteSpace(setting))
            {
                return new DeviceAddress[0];
            }
            var found = new List<DeviceAddress>();
            foreach (string entry in setting.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = entry.Trim().Split(':');
                if (parts.Length == 2 && parts[0].Length > 0 && parts[1].Length > 0)
                {
                    found.Add(new DeviceAddress(parts[0], parts[1]));
                }
            }
            return found.ToArray();
        }

        /// <summary>Opens an instrument found by <see cref="Scan"/>; one that is no longer on the bus throws.</summary>
        public static Device Open(DeviceAddress address)
        {
            if (!Scan().Any(a => a.Path == address.Path))
            {
                throw new IOException("No instrument at " + address.Path);
            }
            return new Device(address.Model, address.SerialNumber, false);
        }

        /// <summary>An instrument of the given model that is on no bus, for running without hardware.</summary>
        public static Device OpenDemo(string model)
        {
            return new Device(model, string.Empty, true);
        }
    }

    /// <summary>Where an instrument is on the bus, and what it says it is.</summary>
    public sealed class DeviceAddress
    {
        public DeviceAddress(string model, string serialNumber)
        {
            Model = model;
            SerialNumber = serialNumber;
        }

        public string Model { get; }
        public string SerialNumber { get; }
        public string Path => "usb:" + Model + ":" + SerialNumber;
    }

    /// <summary>An entry of the instrument's key box: an option code of a type, valid up to its expiration.</summary>
    public sealed class KeyEntry
    {
        public KeyEntry(int type, int code, DateTime expiration)
        {
            Type = type;
            Code = code;
            Expiration = expiration;
        }

        public int Type { get; }
        public int Code { get; }
        public DateTime Expiration { get; }
    }

    /// <summary>
    /// What a digital audio stream carries beside its samples: its sample rate, the channel status
    /// blocks of subframes A and B, the user bits (A's, then B's) and, on HDMI, the audio info frame;
    /// and the level (volts peak to peak) of the interface signal it is sent at.
    /// </summary>
    public sealed class DigitalStream
    {
        /// <summary>The level (volts peak to peak) the instrument's digital output drives unless told another.</summary>
        public const double FixedLevel = 5;

        /// <summary>A stream sent at <paramref name="level"/> (volts peak to peak; NaN for the output's <see cref="FixedLevel"/>).</summary>
        public DigitalStream(double sampleRate, byte[] channelStatusA, byte[] channelStatusB, byte[] userBits, byte[] audioInfoFrame, double level = double.NaN)
        {
            Level = double.IsNaN(level) ? FixedLevel : level;
            SampleRate = sampleRate;
            ChannelStatusA = (byte[])channelStatusA?.Clone();
            ChannelStatusB = (byte[])channelStatusB?.Clone();
            UserBits = (byte[])userBits?.Clone();
            AudioInfoFrame = (byte[])audioInfoFrame?.Clone();
        }

        public double SampleRate { get; }
        public byte[] ChannelStatusA { get; }
        public byte[] ChannelStatusB { get; }
        public byte[] UserBits { get; }
        public byte[] AudioInfoFrame { get; }
        public double Level { get; }
    }

    /// <summary>An open instrument.</summary>
    public sealed class Device : IDisposable
    {
        private readonly Dictionary<string, string> _firmware = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly object _lock = new object();
        private double[][] _generator = new double[0][];
        private long _position;
        private bool _open = true;
        private byte _gpo;

        internal Device(string model, string serialNumber, bool isDemo)
        {
            Model = model;
            SerialNumber = serialNumber;
            IsDemo = isDemo;
        }

        public string Model { get; }
        public string SerialNumber { get; }
        public bool IsDemo { get; }
        public bool IsOpen => _open;

        /// <summary>The rate at which the generator plays and the inputs are sampled.</summary>
        public double SampleRate { get; set; } = 48000;

        /// <summary>The key box: the options the instrument is licensed for. This one holds none.</summary>
        public KeyEntry[] KeyBox => new KeyEntry[0];

        /// <summary>The date of the last stored adjustment; null when none is stored.</summary>
        public DateTime? AdjustDate => null;

        /// <summary>Whether the adjustment store may be written (the calibration jumper); not on this one.</summary>
        public bool AdjustmentWritable => false;

        /// <summary>The instrument's clock.</summary>
        public DateTime Clock
        {
            get { CheckOpen(); return DateTime.Now; }
        }

        /// <summary>Aux control output lines.</summary>
        public byte GpoData
        {
            get { CheckOpen(); return _gpo; }
            set { CheckOpen(); _gpo = value; }
        }

        /// <summary>Aux control input lines, wired to the outputs.</summary>
        public byte GpiData
        {
            get { CheckOpen(); return _gpo; }
        }

        /// <summary>Fault bits that a module reports; none are raised here.</summary>
        public uint ReadFaults(string module)
        {
            CheckOpen();
            return 0;
        }

        /// <summary>The accessories attached (pods, DCX, microphone power modules) by name; none here.</summary>
        public string[] Accessories
        {
            get { CheckOpen(); return new string[0]; }
        }

        /// <summary>Makes an attached accessory show itself (its channels' lights); there is none to show.</summary>
        public void IdentifyAccessory(string name, bool[] channels)
        {
            CheckOpen();
            throw new InvalidOperationException("No accessory " + name + " is attached");
        }

        /// <summary>The fields of the accessory's (ATA) EEPROM by name; null, as none is attached.</summary>
        public IDictionary<string, string> ReadAccessoryEeprom()
        {
            CheckOpen();
            return null;
        }

        /// <summary>The environment variable that names the TEDS transducers attached: MODULE:CHANNEL=HEX[;...], HEX their TEDS memory.</summary>
        public const string TedsSettingName = "FENMEVIO_TEDS";

        /// <summary>The TEDS memory of the transducer on a module's channel; null where the setting names none.</summary>
        public byte[] ReadTeds(string module, int channel)
        {
            CheckOpen();
            string setting = Environment.GetEnvironmentVariable(TedsSettingName) ?? string.Empty;
            foreach (string entry in setting.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = entry.Trim().Split('=');
                if (parts.Length == 2 && string.Equals(parts[0], module + ":" + channel, StringComparison.OrdinalIgnoreCase) && parts[1].Length % 2 == 0)
                {
                    return Enumerable.Range(0, parts[1].Length / 2).Select(i => Convert.ToByte(parts[1].Substring(2 * i, 2), 16)).ToArray();
                }
            }
            return null;
        }

        /// <summary>The user area of the TEDS transducer on a module's channel; null, as none is attached.</summary>
        public byte[] ReadTedsUserArea(string module, int channel)
        {
            CheckOpen();
            return null;
        }

        /// <summary>Writes the user area of a TEDS transducer; none is attached, so there is nothing to write to.</summary>
        public void WriteTedsUserArea(string module, int channel, byte[] data)
        {
            CheckOpen();
            throw new InvalidOperationException("No TEDS transducer on " + module + " channel " + channel);
        }

        /// <summary>The firmware version written to a module; null when none was written.</summary>
        public string GetFirmwareVersion(string module)
        {
            CheckOpen();
            lock (_lock)
            {
                return _firmware.TryGetValue(module, out var version) ? version : null;
            }
        }

        /// <summary>Writes a firmware image to a module.</summary>
        public void WriteFirmware(string module, string version, byte[] image)
        {
            CheckOpen();
            if (image == null || image.Length == 0)
            {
                throw new IOException("Empty firmware image for " + module);
            }
            lock (_lock)
            {
                _firmware[module] = version;
            }
        }

        /// <summary>
        /// Sets what each generator output plays, over and over, and the time error (seconds) the
        /// digital output's clock carries at each of its samples, over and over (none without it);
        /// an empty set silences the outputs.
        /// </summary>
        public void SetGenerator(double[][] outputs, double[] clockJitter = null)
        {
            CheckOpen();
            if (outputs == null)
            {
                throw new ArgumentNullException(nameof(outputs));
            }
            lock (_lock)
            {
                _generator = outputs.Select(o => (double[])o.Clone()).ToArray();
                _clockJitter = (double[])clockJitter?.Clone() ?? new double[0];
                _position = 0;
            }
        }

        private double[] _clockJitter = new double[0];

        /// <summary>
        /// Acquires the next <paramref name="sampleCount"/> readings of the jitter of the digital
        /// stream the first <paramref name="inputChannels"/> inputs hear, the output's: the time
        /// error of its clock at each sample, in seconds, or with <paramref name="unitIntervals"/>
        /// in unit intervals of the stream (128 a sample period).
        /// </summary>
        public double[][] AcquireJitter(int inputChannels, int sampleCount, bool unitIntervals)
        {
            CheckOpen();
            var inputs = new double[inputChannels][];
            lock (_lock)
            {
                double scale = unitIntervals ? 128 * SampleRate : 1;
                double[] jitter = Enumerable.Range(0, sampleCount)
                    .Select(i => _clockJitter.Length == 0 ? 0 : scale * _clockJitter[(int)((_position + i) % _clockJitter.Length)]).ToArray();
                for (int ch = 0; ch < inputChannels; ch++)
                {
                    inputs[ch] = (double[])jitter.Clone();
                }
                _position += sampleCount;
            }
            return inputs;
        }

        /// <summary>
        /// Acquires the next <paramref name="sampleCount"/> samples of the first
        /// <paramref name="inputChannels"/> inputs: input n hears generator output n where it plays,
        /// silence elsewhere.
        /// </summary>
        public double[][] Acquire(int inputChannels, int sampleCount)
        {
            CheckOpen();
            var inputs = new double[inputChannels][];
            lock (_lock)
            {
                for (int ch = 0; ch < inputChannels; ch++)
                {
                    inputs[ch] = new double[sampleCount];
                    double[] source = ch < _generator.Length ? _generator[ch] : null;
                    if (source == null || source.Length == 0)
                    {
                        continue;
                    }
                    for (int i = 0; i < sampleCount; i++)
                    {
                        inputs[ch][i] = source[(int)((_position + i) % source.Length)];
                    }
                }
                _position += sampleCount;
            }
            return inputs;
        }

        /// <summary>
        /// Sends an HDMI CEC frame (the header byte: initiator and follower address, then the
        /// opcode and operands) and tells whether it went through: nothing is attached to this
        /// instrument's HDMI ports, so no follower acknowledges a frame sent to it, while a
        /// broadcast (follower 15), which nobody acknowledges, counts as sent.
        /// </summary>
        public bool SendCec(byte[] frame)
        {
            CheckOpen();
            if (frame == null || frame.Length == 0)
                throw new ArgumentException("A CEC frame needs its header byte.", nameof(frame));
            return (frame[0] & 0x0F) == 0x0F;
        }

        /// <summary>The bytes the last PDM control code send clocked out (a code sent indefinitely once).</summary>
        public byte[] PdmControlCodesSent { get; private set; } = new byte[0];

        /// <summary>Whether a PDM control code is being sent indefinitely.</summary>
        public bool PdmControlCodeRepeating { get; private set; }

        /// <summary>
        /// Clocks the control codes out on the PDM interface: each value as many times as its
        /// count, most significant bit first or not, on the rising, falling or both clock edges
        /// (edge 0 both, 1 rising, 2 falling). With <paramref name="indefinitely"/> the single code
        /// keeps being sent.
        /// </summary>
        public void SendPdmControlCodes(byte[] values, short[] counts, bool msbFirst, int edge, bool indefinitely)
        {
            CheckOpen();
            if (values.Length != counts.Length || edge < 0 || edge > 2)
                throw new ArgumentException("Each PDM control code needs its count, and the edge is 0, 1 or 2.");
            PdmControlCodesSent = values.SelectMany((v, i) => Enumerable.Repeat(msbFirst ? v : Reversed(v), indefinitely ? 1 : counts[i])).ToArray();
            PdmControlCodeRepeating = indefinitely;
            _pdmControlCodeEdge = edge;
        }

        private int _pdmControlCodeEdge;

        private static byte Reversed(byte v) => (byte)Enumerable.Range(0, 8).Sum(b => ((v >> b) & 1) << (7 - b));

        /// <summary>
        /// Whether the PDM line carries a control code as a receiver watching for it reads it: the
        /// last codes clocked out hold <paramref name="value"/> (read most significant bit first or
        /// not) <paramref name="count"/> times in a row (a code sent indefinitely any number of
        /// times), on an edge the receiver watches (0 both, 1 rising, 2 falling).
        /// </summary>
        public bool PdmControlCodeObserved(byte value, int count, bool msbFirst, int edge)
        {
            CheckOpen();
            if (edge != 0 && _pdmControlCodeEdge != 0 && edge != _pdmControlCodeEdge)
                return false;
            byte onLine = msbFirst ? value : Reversed(value);
            int run = 0, longest = 0;
            foreach (byte sent in PdmControlCodesSent)
                longest = Math.Max(longest, run = sent == onLine ? run + 1 : 0);
            return longest > 0 && (PdmControlCodeRepeating || longest >= count);
        }

        /// <summary>Stops a control code that is sent indefinitely.</summary>
        public void StopPdmControlCodes()
        {
            CheckOpen();
            PdmControlCodeRepeating = false;
        }

        /// <summary>The rate measured at each of the first <paramref name="inputs"/> inputs: the generator's rate, as the inputs hear the outputs.</summary>
        public double[] MeasureInputRates(int inputs)
        {
            CheckOpen();
            return Enumerable.Repeat(SampleRate, inputs).ToArray();
        }

        private DigitalStream _digitalOutput;

        /// <summary>What the digital output sends beside its samples; null while it sends no digital stream.</summary>
        public DigitalStream DigitalOutput
        {
            get { CheckOpen(); return _digitalOutput; }
            set { CheckOpen(); _digitalOutput = value; }
        }

        /// <summary>What the digital input receives: the digital output's stream, as the inputs hear the outputs; null (nothing to lock to) while none is sent.</summary>
        public DigitalStream DigitalInput => DigitalOutput;

        /// <summary>Checks a licence file against the keys of the key box; this instrument holds none, so it refuses every file, saying why.</summary>
        public string CheckLicense(byte[] licenseFile)
        {
            CheckOpen();
            return "The instrument " + Model + " " + SerialNumber + " holds no licence keys to check the file against.";
        }

        /// <summary>
        /// The setting (an environment variable) that names the Bluetooth devices in range of the
        /// instrument's Bluetooth radio: ADDRESS=NAME (several separated by ';'); none without it.
        /// </summary>
        public const string BluetoothSettingName = "FENMEVIO_BLUETOOTH";

        private string _bluetoothLink;

        /// <summary>The Bluetooth devices in range (address, name), as an inquiry of the radio finds them.</summary>
        public KeyValuePair<string, string>[] BluetoothInquiry()
        {
            CheckOpen();
            string setting = Environment.GetEnvironmentVariable(BluetoothSettingName) ?? string.Empty;
            return setting.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(entry => entry.Split(new[] { '=' }, 2))
                .Where(parts => parts[0].Trim().Length > 0)
                .Select(parts => new KeyValuePair<string, string>(parts[0].Trim(), parts.Length > 1 ? parts[1].Trim() : string.Empty))
                .ToArray();
        }

        /// <summary>Opens the radio's link to a device in range; a device out of range refuses, saying why.</summary>
        public void BluetoothConnect(string address)
        {
            if (!BluetoothInquiry().Any(d => string.Equals(d.Key, address, StringComparison.OrdinalIgnoreCase)))
            {
                throw new InvalidOperationException("No Bluetooth device " + address + " is in range");
            }
            _bluetoothLink = address;
        }

        /// <summary>The address of the device the radio's link is open to; null when none is.</summary>
        public string BluetoothLink
        {
            get
            {
                if (_bluetoothLink != null && !BluetoothInquiry().Any(d => string.Equals(d.Key, _bluetoothLink, StringComparison.OrdinalIgnoreCase)))
                {
                    _bluetoothLink = null;
                }
                return _bluetoothLink;
            }
        }

        public void BluetoothDisconnect()
        {
            CheckOpen();
            _bluetoothLink = null;
        }

        public void Dispose()
        {
            _open = false;
        }

        /// <summary>A call on a closed instrument, or on one no longer on the bus (unplugged), throws.</summary>
        private void CheckOpen()
        {
            if (_open && !IsDemo && !DeviceBus.Scan().Any(a => a.Model == Model && a.SerialNumber == SerialNumber))
            {
                _open = false;
            }
            if (!_open)
            {
                throw new IOException("The instrument " + Model + " " + SerialNumber + " is not connected");
            }
        }
    }
}
