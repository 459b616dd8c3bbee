using System;
using System.IO;
using System.Linq;
using DalleVex.API;
using Instrument;
using SecuritySupport.KeyBoxOptionInfo;

namespace DalleVex.Om.PpcLib.Pipes
{
    /// <summary>
    /// The program's connection to one instrument (or, in demo mode, to the stand-in of the demo
    /// model): every call to the instrument goes through here. A call that fails because the
    /// instrument is gone marks the connection lost (<see cref="LostException"/>) and throws on.
    /// </summary>
    public sealed class InstrumentPipe : IDisposable
    {
        private readonly Device _device;

        private InstrumentPipe(Device device, HwModel model)
        {
            _device = device;
            Model = model;
        }

        /// <summary>The instruments on the bus.</summary>
        public static UsbDeviceInfo[] Enumerate()
        {
            return DeviceBus.Scan().Select(a => new UsbDeviceInfo(a)).ToArray();
        }

        /// <summary>Opens an instrument that <see cref="Enumerate"/> found.</summary>
        public static InstrumentPipe Open(UsbDeviceInfo device)
        {
            return new InstrumentPipe(DeviceBus.Open(device.Address), device.Model);
        }

        /// <summary>Opens the stand-in instrument that demo mode runs on, as <paramref name="model"/>.</summary>
        public static InstrumentPipe OpenDemo(HwModel model)
        {
            return new InstrumentPipe(DeviceBus.OpenDemo(model.ToString()), model);
        }

        public HwModel Model { get; }
        public string SerialNumber => _device.SerialNumber;
        public bool IsDemo => _device.IsDemo;

        /// <summary>Why the connection was lost; null while it holds.</summary>
        public Exception LostException { get; private set; }

        public bool IsConnected => LostException == null;

        private T Call<T>(Func<Device, T> call)
        {
            try
            {
                return call(_device);
            }
            catch (IOException e)
            {
                LostException = LostException ?? e;
                throw;
            }
        }

        private void Call(Action<Device> call)
        {
            Call(d => { call(d); return 0; });
        }

        public DateTime Clock => Call(d => d.Clock);

        /// <summary>The options of the instrument's key box.</summary>
        public OptionInfo[] KeyBox => Call(d => d.KeyBox.Select(k => new OptionInfo((OptionType)k.Type, k.Code, k.Expiration)).ToArray());

        public DateTime? AdjustDate => Call(d => d.AdjustDate);
        public bool AdjustmentWritable => Call(d => d.AdjustmentWritable);

        public byte GpoData
        {
            get => Call(d => d.GpoData);
            set => Call(d => d.GpoData = value);
        }

        public byte GpiData => Call(d => d.GpiData);

        public string[] Accessories => Call(d => d.Accessories);

        public void IdentifyAccessory(string name, bool[] channels) => Call(d => d.IdentifyAccessory(name, channels));

        public uint ReadFaults(string module) => Call(d => d.ReadFaults(module));

        public System.Collections.Generic.IDictionary<string, string> ReadAccessoryEeprom() => Call(d => d.ReadAccessoryEeprom());

        public byte[] ReadTeds(string module, int channel) => Call(d => d.ReadTeds(module, channel));

        public byte[] ReadTedsUserArea(string module, int channel) => Call(d => d.ReadTedsUserArea(module, channel));

        public void WriteTedsUserArea(string module, int channel, byte[] data) => Call(d => d.WriteTedsUserArea(module, channel, data));

        public string GetFirmwareVersion(string module) => Call(d => d.GetFirmwareVersion(module));

        public void WriteFirmware(string module, string version, byte[] image) => Call(d => d.WriteFirmware(module, version, image));

        /// <summary>Has the instrument check a licence file; null when it takes it, else why not.</summary>
        public string CheckLicense(byte[] licenseFile) => Call(d => d.CheckLicense(licenseFile));

        public double SampleRate
        {
            get => Call(d => d.SampleRate);
            set => Call(d => d.SampleRate = value);
        }

        /// <summary>Sets what each generator output plays, over and over, and the time error of the digital output's clock at each sample.</summary>
        public void SetGenerator(double[][] outputs, double[] clockJitter = null) => Call(d => d.SetGenerator(outputs, clockJitter));

        /// <summary>Acquires the next <paramref name="sampleCount"/> readings of the jitter the first <paramref name="channels"/> inputs hear, in seconds or unit intervals.</summary>
        public double[][] AcquireJitter(int channels, int sampleCount, bool unitIntervals) => Call(d => d.AcquireJitter(channels, sampleCount, unitIntervals));

        /// <summary>Acquires the next <paramref name="sampleCount"/> samples of the first <paramref name="channels"/> inputs.</summary>
        public double[][] Acquire(int channels, int sampleCount) => Call(d => d.Acquire(channels, sampleCount));

        /// <summary>Sends an HDMI CEC frame; whether a follower acknowledged it (a broadcast counts as acknowledged).</summary>
        public bool SendCec(byte[] frame) => Call(d => d.SendCec(frame));

        public bool PdmControlCodeObserved(byte value, int count, bool msbFirst, int edge) => Call(d => d.PdmControlCodeObserved(value, count, msbFirst, edge));

        public void SendPdmControlCodes(byte[] values, short[] counts, bool msbFirst, int edge, bool indefinitely) =>
            Call(d => d.SendPdmControlCodes(values, counts, msbFirst, edge, indefinitely));

        public void StopPdmControlCodes() => Call(d => d.StopPdmControlCodes());

        public void SetDigitalOutput(DigitalStream stream) => Call(d => d.DigitalOutput = stream);

        public DigitalStream DigitalInput => Call(d => d.DigitalInput);

        public double[] MeasureInputRates(int inputs) => Call(d => d.MeasureInputRates(inputs));

        public System.Collections.Generic.KeyValuePair<string, string>[] BluetoothInquiry() => Call(d => d.BluetoothInquiry());

        public void BluetoothConnect(string address) => Call(d => d.BluetoothConnect(address));

        public string BluetoothLink => Call(d => d.BluetoothLink);

        public void BluetoothDisconnect() => Call(d => d.BluetoothDisconnect());

        public void Dispose()
        {
            _device.Dispose();
        }
    }
}
