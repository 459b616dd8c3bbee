using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;
using DalleVex.Om.HwPrimitives.CoronaDown;
using DalleVex.Om.PpcLib.Modules;
using DalleVex.Om.PpcLib.Pipes;
using SecuritySupport.KeyBoxOptionInfo;

namespace DalleVex.Om.PpcLib
{
    /// <summary>Texts of the instrument connection (PpcLib/InstrumentStrings.resx).</summary>
    public enum InstrumentText
    {
        NotActivated,
        LicensesExpired,
        OptionExpires,
        LicenseFileNotApplied,
        LicenseFileNotFound,
        NoInstrumentForLicense,
    }

    /// <summary>
    /// The program's instrument: it finds instruments on the bus, connects to one (or, in demo mode,
    /// to the stand-in of the demo model), checks its licence, firmware and faults, reads its
    /// aux control inputs and measured rates, and plays and acquires signals through it. The
    /// licence, option and expiry checks read the instrument's key box by its clock; an instrument
    /// whose key box licenses nothing is not licensed, and demo mode needs no licence.
    /// </summary>
    public class InstrumentConnection
    {
        /// <summary>How many days ahead an expiring option is announced.</summary>
        public const int ExpirationWarningDays = 30;

        private InstrumentPipe _pipe;
        private AtaEepromStruct _ata;
        private int _gpi;
        private int? _gpoWritten;

        public InstrumentConnection()
        {
            HardwareInfo = new HwInfo(HwModel.Unrecognized, null, DateTime.Now, string.Empty);
        }

        /// <summary>The connection the program completed last (OmManager's); null before one is.</summary>
        public static InstrumentConnection Current { get; private set; }

        /// <summary>What the connected instrument is; an unrecognized one before a connection is completed.</summary>
        public HwInfo HardwareInfo { get; private set; }

        public bool IsDemoMode { get; private set; }

        /// <summary>The options the connection was completed with.</summary>
        public SystemOptions Options { get; private set; }

        /// <summary>What applying the licence files found at connection; empty when there was nothing to tell.</summary>
        public string LicenseUpdateMessage { get; private set; } = string.Empty;

        /// <summary>Why the connection to the instrument was lost; null while it holds.</summary>
        public Exception LostException => _pipe?.LostException;

        public bool ConnectionLost => LostException != null;

        /// <summary>
        /// The instrument's Bluetooth radio (the connection to it; in demo mode the demo model's
        /// stand-in's): null before an instrument is connected, or when the instrument has neither
        /// the classic nor the Bluetooth 5 module.
        /// </summary>
        public InstrumentPipe BluetoothRadio => _pipe != null && (HardwareInfo.AzulVersion > 0 || HardwareInfo.IsBluetooth5Present) ? _pipe : null;

        /// <summary>The instruments on the bus.</summary>
        public UsbDeviceInfo[] EnumerateDevices()
        {
            return InstrumentPipe.Enumerate();
        }

        /// <summary>
        /// Opens an instrument. With <paramref name="checkFlash"/>, false when its main module's
        /// firmware is not the one the program carries (the connection stays open for the download).
        /// </summary>
        public bool ConnectToDevice(UsbDeviceInfo device, bool checkFlash)
        {
            Close();
            _pipe = InstrumentPipe.Open(device);
            return !checkFlash || !ModuleNeedsFirmware(FirmwareImage.MainModule);
        }

        /// <summary>
        /// Completes the connection: in demo mode on the stand-in of the demo model, licensed as
        /// demo; otherwise on the instrument that <see cref="ConnectToDevice"/> opened, applying
        /// the licence files and checking its key box.
        /// </summary>
        public AuthStatus FinishConnect(SystemOptions options)
        {
            Options = options ?? new SystemOptions();
            Current = this;
            DeviceOptions device = Options.DeviceOptions ?? new DeviceOptions();
            _ata = null;
            if (device.IsDemoMode)
            {
                Close();
                _pipe = InstrumentPipe.OpenDemo(device.DemoModel);
                IsDemoMode = true;
                LicenseUpdateMessage = string.Empty;
                HardwareInfo = new HwInfo(device.DemoModel, null, DateTime.Now, string.Empty);
                return new AuthStatus(string.Empty, true);
            }
            if (_pipe == null || _pipe.IsDemo)
            {
                throw ApiExtensions.MakeException(APError.DeviceNotConnectedID);
            }
            IsDemoMode = false;
            LicenseUpdateMessage = ApplyLicenseFiles();
            DateTime clock = _pipe.Clock;
            OptionInfo[] keyBox = _pipe.KeyBox;
            string message = CheckLicense(keyBox, clock);
            HardwareInfo = new HwInfo(_pipe.Model, keyBox, clock, message);
            return new AuthStatus(message, message.Length == 0);
        }

        /// <summary>Empty when the key box holds an unexpired option, else why the instrument is not licensed.</summary>
        private string CheckLicense(OptionInfo[] keyBox, DateTime clock)
        {
            if (keyBox.Length == 0)
            {
                return ResourceService.GetString(InstrumentText.NotActivated, _pipe.Model, _pipe.SerialNumber);
            }
            if (keyBox.All(o => o.ExpirationDate <= clock))
            {
                return ResourceService.GetString(InstrumentText.LicensesExpired, _pipe.Model, _pipe.SerialNumber,
                    keyBox.Max(o => o.ExpirationDate).ToShortDateString());
            }
            return string.Empty;
        }

        /// <summary>Has the instrument check each licence file of the Licenses folder; tells of those it refuses.</summary>
        private string ApplyLicenseFiles()
        {
            string folder = FilePath.GetApplicationDataPath("Licenses");
            if (!Directory.Exists(folder))
            {
                return string.Empty;
            }
            var refused = new List<string>();
            foreach (string file in Directory.GetFiles(folder).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
            {
                string error = VerifyLicenseFileInfo(file);
                if (!string.IsNullOrEmpty(error))
                {
                    refused.Add(ResourceService.GetString(InstrumentText.LicenseFileNotApplied, Path.GetFileName(file), error));
                }
            }
            return string.Join(Environment.NewLine, refused);
        }

        /// <summary>Checks a licence file with the connected instrument: empty when it takes it, else why not.</summary>
        public string VerifyLicenseFileInfo(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return ResourceService.GetString(InstrumentText.LicenseFileNotFound, fileName);
            }
            if (_pipe == null || _pipe.IsDemo || !_pipe.IsConnected)
            {
                return ResourceService.GetString(InstrumentText.NoInstrumentForLicense);
            }
            return _pipe.CheckLicense(File.ReadAllBytes(fileName)) ?? string.Empty;
        }

        /// <summary>The key box's options, unexpired by the instrument's clock.</summary>
        private IEnumerable<OptionInfo> CurrentOptions => HardwareInfo.GetNonExpiredOptions(GetRTC(true));

        /// <summary>When the licence runs out: the earliest expiration of the unexpired options (DateTime.MaxValue when none expires).</summary>
        public DateTime AppExpiration
        {
            get
            {
                DateTime[] dates = CurrentOptions.Select(o => o.ExpirationDate).Where(d => d < DateTime.MaxValue).ToArray();
                return dates.Length == 0 ? DateTime.MaxValue : dates.Min();
            }
        }

        /// <summary>A line for each option that expires within <see cref="ExpirationWarningDays"/> days; empty when none does.</summary>
        public string GetExpirationMessages()
        {
            DateTime now = GetRTC(true);
            return string.Join(Environment.NewLine, CurrentOptions
                .Where(o => o.ExpirationDate < now.AddDays(ExpirationWarningDays))
                .OrderBy(o => o.ExpirationDate)
                .Select(o => ResourceService.GetString(InstrumentText.OptionExpires, OptionName(o), o.ExpirationDate.ToShortDateString())));
        }

        /// <summary>The key box as the user sees it.</summary>
        public IEnumerable<KeyBoxItemInfo> GetKeyBoxItems()
        {
            return HardwareInfo.GetNonExpiredOptions(DateTime.MinValue)
                .Select(o => new KeyBoxItemInfo(OptionName(o), o.Type + " " + o.Code, o.ExpirationDate))
                .ToArray();
        }

        private static string OptionName(OptionInfo option)
        {
            foreach (TelviRixOption known in Enum.GetValues(typeof(TelviRixOption)))
            {
                if (option.Type == OptionType.TelviRix && OptionInfo.CodeOf(known) == option.Code)
                {
                    return known.ToString();
                }
            }
            return option.Type + " " + option.Code;
        }

        /// <summary>Whether a licence option (PESQ, POLQA) is licensed by the key box.</summary>
        public bool IsLicensed(TelviRixOption option)
        {
            return !IsDemoMode && HardwareInfo.IsSoftwareOptionInstalled(option);
        }

        #region Firmware

        /// <summary>Whether the program carries an image for the module that differs from what the instrument has.</summary>
        public bool ModuleNeedsFirmware(string module)
        {
            FirmwareImage image = FirmwareImage.Find(module);
            return image != null && _pipe != null && !_pipe.IsDemo && _pipe.GetFirmwareVersion(module) != image.Version;
        }

        /// <summary>
        /// Writes the boot loader image (<paramref name="boot0"/>), or every image the instrument
        /// needs, telling its progress; false when there is no instrument or image, or when the
        /// progress callback asks to stop.
        /// </summary>
        public bool StartDownload(bool boot0, Func<int, bool, bool> progress)
        {
            if (_pipe == null || _pipe.IsDemo)
            {
                return false;
            }
            FirmwareImage[] images = boot0
                ? FirmwareImage.All().Where(i => i.Module == FirmwareImage.BootModule).ToArray()
                : FirmwareImage.All().Where(i => ModuleNeedsFirmware(i.Module)).ToArray();
            if (boot0 && images.Length == 0)
            {
                return false;
            }
            for (int i = 0; i < images.Length; i++)
            {
                if (progress != null && !progress(i * 100 / images.Length, true))
                {
                    return false;
                }
                _pipe.WriteFirmware(images[i].Module, images[i].Version, images[i].Read());
            }
            progress?.Invoke(100, false);
            return true;
        }

        #endregion

        #region Modules and status

        /// <summary>The instrument's main module; null in demo mode or before a connection.</summary>
        public ModuleDetail InstrumentModuleDetail
        {
            get
            {
                if (_pipe == null || _pipe.IsDemo)
                {
                    return null;
                }
                return new ModuleDetail(ResourceService.GetString(ResourceString.TelviRixModule), _pipe.SerialNumber,
                    _pipe.GetFirmwareVersion(FirmwareImage.MainModule), _pipe.AdjustDate);
            }
        }

        /// <summary>The instrument's modules: its main module.</summary>
        public IEnumerable<ModuleDetail> GetModuleDetails(bool refresh)
        {
            ModuleDetail main = InstrumentModuleDetail;
            return main == null ? new ModuleDetail[0] : new[] { main };
        }

        /// <summary>The auxiliary modules attached to the instrument: the ATA when it answers.</summary>
        public IEnumerable<ModuleDetail> GetAuxModuleDetails()
        {
            AtaEepromStruct ata = GetAtaEepromData(false);
            if (ata == null || !ata.Online)
            {
                return new ModuleDetail[0];
            }
            return new[] { new ModuleDetail("TelviRix1701", ata.InstrumentSerialNumber, ata.AvrVersion, ata.InstrumentCalDate) };
        }

        public string GetModuleAboutBoxInfo(ModuleDetail module)
        {
            return module.AboutBoxInfo;
        }

        /// <summary>The instrument's adjustment store; none can be saved in demo mode.</summary>
        public HwAdjust HwAdjust => new HwAdjust(_pipe != null && !_pipe.IsDemo && _pipe.AdjustmentWritable);

        /// <summary>The ATA's EEPROM record; null where the model takes no ATA. <paramref name="refresh"/> reads it again.</summary>
        public AtaEepromStruct GetAtaEepromData(bool refresh)
        {
            if (_pipe == null || !HardwareInfo.TelviRix1701Supported)
            {
                return null;
            }
            if (refresh || _ata == null)
            {
                _ata = AtaEepromStruct.FromFields(_pipe.ReadAccessoryEeprom());
            }
            return _ata;
        }

        public AtaStatusEventArgs ATAStatus { get; private set; }
        public TorusGenGetFaultsStatusEventArgs TorusGenGetFaultsStatus { get; private set; }
        public TorusMicGetFaultsStatusEventArgs TorusInputFaultStatus { get; private set; }
        public VelesGenGetFaultsStatusEventArgs VelesGenGetFaultsStatus { get; private set; }
        public VelesAnlGetFaultsStatusEventArgs VelesInputFaultStatus { get; private set; }

        /// <summary>The aux control input lines, as last read.</summary>
        public int GpiValue => _gpi;

        /// <summary>The aux control inputs changed.</summary>
        public event EventHandler GpiValueChanged;

        /// <summary>The instrument's clock (<paramref name="fromInstrument"/>), or this computer's in demo mode or without an instrument.</summary>
        public DateTime GetRTC(bool fromInstrument)
        {
            return fromInstrument && _pipe != null && !_pipe.IsDemo && _pipe.IsConnected ? _pipe.Clock : DateTime.Now;
        }

        /// <summary>The rates measured at each analyzer input and at the generator output.</summary>
        public void ReadMeasuredSampleRates(out double[] inputRates, out double outputRate)
        {
            int inputs = Math.Max(2, HardwareInfo.MaxInputs);
            if (_pipe == null || !_pipe.IsConnected)
            {
                inputRates = new double[inputs];
                outputRate = 0;
                return;
            }
            inputRates = _pipe.MeasureInputRates(inputs);
            outputRate = _pipe.SampleRate;
        }

        /// <summary>
        /// Reads what the instrument reports while it runs: writes the aux control outputs when they
        /// changed, reads the inputs (raising <see cref="GpiValueChanged"/>) and the fault reports of
        /// the model's modules, and returns the real-time status of the inputs, whose domains and
        /// fixed rates the caller gives (null: the instrument's first input analog where it has
        /// analog inputs, the second digital or PDM; no fixed rates). Null when there is no
        /// instrument or it is gone.
        /// </summary>
        public RealTimeStatusInfo Poll(int gpoData, InputDomain[] inputDomains = null, double[] fixedInputRates = null)
        {
            if (_pipe == null || !_pipe.IsConnected)
            {
                return null;
            }
            try
            {
                if (_gpoWritten != gpoData)
                {
                    _pipe.GpoData = (byte)gpoData;
                    _gpoWritten = gpoData;
                }
                int gpi = _pipe.GpiData;
                if (gpi != _gpi)
                {
                    _gpi = gpi;
                    GpiValueChanged?.Invoke(this, EventArgs.Empty);
                }
                if (HardwareInfo.TelviRix1701Supported)
                {
                    ATAStatus = new AtaStatusEventArgs(GetAtaEepromData(false).Online, _pipe.ReadFaults("ATA"));
                }
                if (HardwareInfo.Model == HwModel.TelviRix517)
                {
                    TorusGenGetFaultsStatus = new TorusGenGetFaultsStatusEventArgs(_pipe.ReadFaults("TORUS_GEN"));
                    TorusInputFaultStatus = new TorusMicGetFaultsStatusEventArgs(_pipe.ReadFaults("TORUS_MIC"));
                }
                if (HardwareInfo.Model == HwModel.TelviRix516)
                {
                    VelesGenGetFaultsStatus = new VelesGenGetFaultsStatusEventArgs(_pipe.ReadFaults("VELES_GEN"));
                    VelesInputFaultStatus = new VelesAnlGetFaultsStatusEventArgs(_pipe.ReadFaults("VELES_ANL"));
                }
                ReadMeasuredSampleRates(out double[] inputRates, out double outputRate);
                inputDomains = inputDomains ?? new[]
                {
                    HardwareInfo.IsAnalogInPresent ? InputDomain.Analog : InputDomain.Digital,
                    HardwareInfo.IsPdmPresent ? InputDomain.Pdm : InputDomain.Digital,
                };
                double fullScale = HardwareInfo.MaxUnbalAnalogOutputAmpl(false);
                return new RealTimeStatusInfo(inputDomains, inputRates, fixedInputRates, outputRate,
                    Enumerable.Repeat(fullScale, HardwareInfo.MaxAnalogInputChannels).ToArray(),
                    Enumerable.Repeat(fullScale, HardwareInfo.MaxAnalogOutputChannels).ToArray());
            }
            catch (IOException)
            {
                return null;
            }
        }

        #region Accessories

        /// <summary>Accessory names: the PDM pod, the PSIO pod, the DCX, and microphone power modules as MICPOWER:serial:channels.</summary>
        public const string PdmPod = "PDM_POD", PsioPod = "PSIO", Dcx = "DCX", MicPower = "MICPOWER";

        private string[] Accessories => _pipe != null && _pipe.IsConnected ? _pipe.Accessories : new string[0];

        /// <summary>Whether the PDM pod is connected.</summary>
        public bool PodStatus => HardwareInfo.IsMultiChPdmPresent && Accessories.Contains(PdmPod);

        /// <summary>Whether a PSIO pod is connected.</summary>
        public bool PsioConnectionStatus => Accessories.Contains(PsioPod);

        /// <summary>Whether the DCX module answers.</summary>
        public bool IsDcxOnline => HardwareInfo.IsDcxPresent && Accessories.Contains(Dcx);

        /// <summary>The microphone power modules attached: serial number and the ID of each channel.</summary>
        public MicPowerSupplyInfo[] ScanMicPowerSupplies()
        {
            return Accessories
                .Select(a => a.Split(':'))
                .Where(p => p.Length == 3 && p[0] == MicPower)
                .Select(p => new MicPowerSupplyInfo(p[1], p[2].Split(',').Select(byte.Parse).ToArray()))
                .ToArray();
        }

        /// <summary>Makes a microphone power module show the given channels; one that is not attached is an error.</summary>
        public void IdentifyMicPowerSupply(string serialNumber, bool[] channels)
        {
            if (!ScanMicPowerSupplies().Any(m => m.SerialNumber == serialNumber))
            {
                throw ApiExtensions.MakeException(APError.DeviceNotConnectedID);
            }
            _pipe.IdentifyAccessory(MicPower + ":" + serialNumber, channels);
        }

        #endregion

        /// <summary>The TEDS memory of the transducer on a module's channel; null when none answers or there is no instrument.</summary>
        public byte[] ReadTeds(string module, int channel) => _pipe?.ReadTeds(module, channel);

        public byte[] ReadTedsUserArea(string module, int channel) => _pipe?.ReadTedsUserArea(module, channel);

        public void WriteTedsUserArea(string module, int channel, byte[] data)
        {
            if (_pipe == null)
            {
                throw ApiExtensions.MakeException(APError.DeviceNotConnectedID);
            }
            _pipe.WriteTedsUserArea(module, channel, data);
        }

        /// <summary>
        /// Sends an HDMI CEC frame (header byte, then opcode and operands) on the instrument's
        /// HDMI port: acknowledged, not acknowledged by the follower, or refused when it has no
        /// header.
        /// </summary>
        public CecSendResult SendCecMessage(byte[] frame)
        {
            if (_pipe == null)
            {
                throw ApiExtensions.MakeException(APError.DeviceNotConnectedID);
            }
            if (frame == null || frame.Length == 0)
            {
                return CecSendResult.BadReq;
            }
            return _pipe.SendCec(frame) ? CecSendResult.Ack : CecSendResult.Nak;
        }

        /// <summary>
        /// Sends PDM control codes to the microphone: each value as many times as its count, most
        /// significant bit first or not, on the clock edges given (0 both, 1 rising, 2 falling); with
        /// <paramref name="indefinitely"/> the single code repeats until stopped.
        /// </summary>
        public void SendPdmControlCodes(byte[] values, short[] counts, bool msbFirst, int edge, bool indefinitely)
        {
            if (_pipe == null)
            {
                throw ApiExtensions.MakeException(APError.DeviceNotConnectedID);
            }
            _pipe.SendPdmControlCodes(values, counts, msbFirst, edge, indefinitely);
        }

        /// <summary>Stops a PDM control code that is sent indefinitely; nothing happens without an instrument.</summary>
        public void StopPdmControlCodes()
        {
            if (_pipe != null && _pipe.IsConnected)
            {
                _pipe.StopPdmControlCodes();
            }
        }

        /// <summary>
        /// Whether the PDM interface's receiver sees a control code: the value (read most significant
        /// bit first or not) as many times in a row as the count, on the edges given (0 both, 1
        /// rising, 2 falling); false without an instrument.
        /// </summary>
        public bool PdmControlCodeObserved(byte value, int count, bool msbFirst, int edge)
        {
            return _pipe != null && _pipe.IsConnected && _pipe.PdmControlCodeObserved(value, count, msbFirst, edge);
        }

        #endregion

        #region Signals

        /// <summary>Plays the generator's samples (one array per output, repeated) at <paramref name="sampleRate"/> until they are replaced; no arrays stop it.</summary>
        public void PlayGenerator(double[][] generatorOutputs, double sampleRate)
        {
            if (_pipe == null)
            {
                throw ApiExtensions.MakeException(APError.DeviceNotConnectedID);
            }
            _pipe.SampleRate = sampleRate;
            _pipe.SetGenerator(generatorOutputs);
        }

        /// <summary>Stops the generator: the outputs play silence. Nothing happens without an instrument.</summary>
        public void StopGenerator()
        {
            if (_pipe != null && _pipe.IsConnected)
            {
                _pipe.SetGenerator(new double[0][]);
            }
        }

        /// <summary>
        /// Plays the generator's samples (one array per output, repeated) at
        /// <paramref name="sampleRate"/> and acquires <paramref name="sampleCount"/> samples of as
        /// many analyzer inputs: one channel per input (<paramref name="inputChannels"/>, or one per
        /// output when 0), in volts over seconds. The digital output's clock carries the time error
        /// <paramref name="clockJitter"/> (seconds at each sample, repeated; none without it); inputs
        /// of a jitter <paramref name="domain"/> read the jitter of the stream they hear, in unit
        /// intervals or seconds, in place of its audio.
        /// </summary>
        public OmDataChannelCollection Acquire(double[][] generatorOutputs, double sampleRate, int sampleCount, int inputChannels = 0,
            double[] clockJitter = null, InputDomain domain = InputDomain.Analog)
        {
            if (_pipe == null)
            {
                throw ApiExtensions.MakeException(APError.DeviceNotConnectedID);
            }
            _pipe.SampleRate = sampleRate;
            _pipe.SetGenerator(generatorOutputs, clockJitter);
            int channels = inputChannels > 0 ? inputChannels : generatorOutputs.Length;
            double[][] inputs = domain == InputDomain.JitterUI || domain == InputDomain.JitterSec
                ? _pipe.AcquireJitter(channels, sampleCount, domain == InputDomain.JitterUI)
                : _pipe.Acquire(channels, sampleCount);
            double[] time = Enumerable.Range(0, sampleCount).Select(i => i / sampleRate).ToArray();
            OmDataArray[] data = inputs.Select(samples => new OmDataArray(time, samples)).ToArray();
            string[] names = Enumerable.Range(1, inputs.Length).Select(ch => "Ch" + ch).ToArray();
            return new OmDataChannelCollection(names, data, Unit.s, Unit.V, DateTime.Now, double.NaN, DataType.Input);
        }


        /// <summary>
        /// Sets what the digital output sends beside its samples: its sample rate, the channel
        /// status blocks of subframes A and B, the user bits (A's, then B's) and the HDMI audio
        /// info frame, at the interface <paramref name="level"/> (volts peak to peak; NaN for the
        /// output's fixed level); a rate of 0 sends no digital stream.
        /// </summary>
        public void SetDigitalOutput(double sampleRate, byte[] cBytesA, byte[] cBytesB, byte[] uBytes, byte[] audioInfoFrame, double level = double.NaN)
        {
            if (_pipe == null)
            {
                throw ApiExtensions.MakeException(APError.DeviceNotConnectedID);
            }
            _pipe.SetDigitalOutput(sampleRate > 0 ? new Instrument.DigitalStream(sampleRate, cBytesA, cBytesB, uBytes, audioInfoFrame, level) : null);
        }

        /// <summary>The level (volts peak to peak) of the interface signal the digital input receives; NaN while it receives none.</summary>
        public double ReadDigitalInterfaceLevel()
        {
            if (_pipe == null)
            {
                throw ApiExtensions.MakeException(APError.DeviceNotConnectedID);
            }
            return _pipe.DigitalInput?.Level ?? double.NaN;
        }

        /// <summary>
        /// A metadata reading, at <paramref name="time"/> (seconds, as the caller counts them), of an input that takes <paramref name="input"/>: a digital one
        /// reads the stream it receives (its lock, measured sample rate, channel status, user bits and
        /// audio info frame), unlocked while it receives none; others read no metadata.
        /// </summary>
        public DigitalMetaData.DigitalMetaDataReading ReadDigitalMetadata(DigitalMetaData.InputType input, double time)
        {
            if (_pipe == null)
            {
                throw ApiExtensions.MakeException(APError.DeviceNotConnectedID);
            }
            Instrument.DigitalStream received = input == DigitalMetaData.InputType.Digital ? _pipe.DigitalInput : null;
            var values = new Dictionary<MetadataField, object>();
            if (input == DigitalMetaData.InputType.Digital)
            {
                values[MetadataField.LockStatus] = received != null ? LockStatusValue.Locked : LockStatusValue.Unlocked;
            }
            if (received != null)
            {
                values[MetadataField.MeasuredSampleRate] = received.SampleRate;
            }
            return new DigitalMetaData.DigitalMetaDataReading(time, input, input == DigitalMetaData.InputType.Digital && received == null, false,
                received?.ChannelStatusA, received?.ChannelStatusB, received?.UserBits, received?.AudioInfoFrame, values);
        }
        #endregion

        /// <summary>Closes the connection to the instrument.</summary>
        public void Close()
        {
            _pipe?.Dispose();
            _pipe = null;
            _gpoWritten = null;
            ATAStatus = null;
            TorusGenGetFaultsStatus = null;
            TorusInputFaultStatus = null;
            VelesGenGetFaultsStatus = null;
            VelesInputFaultStatus = null;
        }
    }
}
