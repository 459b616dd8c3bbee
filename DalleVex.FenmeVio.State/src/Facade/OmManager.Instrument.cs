using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;
using DalleVex.Om.HwPrimitives.CoronaDown;
using DalleVex.Om.PpcLib;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.PpcLib.Modules;
using SecuritySupport.KeyBoxOptionInfo;

namespace DalleVex.FenmeVio.State.Facade
{
    /// <summary>
    /// The instrument: finding and connecting to it (or demo mode), its licence, firmware, modules,
    /// status and aux control lines, and playing and acquiring signals through it
    /// (<see cref="InstrumentConnection"/>).
    /// </summary>
    public sealed partial class OmManager
    {
        private readonly InstrumentConnection _instrument = new InstrumentConnection();

        /// <summary>What the connected instrument (or demo model) is and can do.</summary>
        public HwInfo HardwareInfo => _instrument.HardwareInfo;

        public bool IsDemoMode => _instrument.IsDemoMode;

        /// <summary>The instruments on the bus.</summary>
        public UsbDeviceInfo[] EnumerateDevices() => _instrument.EnumerateDevices();

        /// <summary>Opens an instrument; false when its firmware must be updated first (with <paramref name="checkFlash"/>).</summary>
        public bool ConnectToDevice(UsbDeviceInfo device, bool checkFlash) => _instrument.ConnectToDevice(device, checkFlash);

        /// <summary>Completes the connection (or starts demo mode) and tells the licence status.</summary>
        public AuthStatus FinishConnect(SystemOptions systemOptions) => _instrument.FinishConnect(systemOptions);

        public bool ModuleNeedsFirmware(string module) => _instrument.ModuleNeedsFirmware(module);

        public bool StartDownload(bool boot0, Func<int, bool, bool> progress) => _instrument.StartDownload(boot0, progress);

        public bool HardwareConnectionLost => _instrument.ConnectionLost;

        public Exception HardwareConnectionLostException => _instrument.LostException;

        #region Licence

        public string LicenseUpdateMessage => _instrument.LicenseUpdateMessage;

        public string VerifyLicenseFileInfo(string fileName) => _instrument.VerifyLicenseFileInfo(fileName);

        public string GetExpirationMessages() => _instrument.GetExpirationMessages();

        public DateTime AppExpiration => _instrument.AppExpiration;

        public IEnumerable<KeyBoxItemInfo> GetKeyBoxItems() => _instrument.GetKeyBoxItems();

        /// <summary>Whether the instrument's key box licenses PESQ.</summary>
        /// <summary>Sends an HDMI CEC frame (header byte, then opcode and operands) through the instrument.</summary>
        public CecSendResult SendCecMessage(byte[] frame) => _instrument.SendCecMessage(frame);

        /// <summary>Sends PDM control codes to the microphone (see InstrumentConnection.SendPdmControlCodes).</summary>
        public void SendPdmControlCodes(byte[] values, short[] counts, bool msbFirst, int edge, bool indefinitely) =>
            _instrument.SendPdmControlCodes(values, counts, msbFirst, edge, indefinitely);

        public void StopPdmControlCodes() => _instrument.StopPdmControlCodes();

        /// <summary>Whether the PDM interface's receiver sees a control code (see InstrumentConnection.PdmControlCodeObserved).</summary>
        public bool PdmControlCodeObserved(byte value, int count, bool msbFirst, int edge) => _instrument.PdmControlCodeObserved(value, count, msbFirst, edge);

        /// <summary>Whether the instrument is licensed for an option.</summary>
        public bool IsOptionLicensed(TelviRixOption option) => _instrument.IsLicensed(option);

        public static bool IsPesqLicenseAvailable => Instance != null && Instance._instrument.IsLicensed(TelviRixOption.Pesq);

        /// <summary>Whether the instrument's key box licenses POLQA.</summary>
        public static bool IsPolqaLicenseAvailable => Instance != null && Instance._instrument.IsLicensed(TelviRixOption.Polqa);

        #endregion

        #region Modules and status

        public ModuleDetail InstrumentModuleDetail => _instrument.InstrumentModuleDetail;

        public IEnumerable<ModuleDetail> GetModuleDetails(bool refresh) => _instrument.GetModuleDetails(refresh);

        public IEnumerable<ModuleDetail> GetAuxModuleDetails() => _instrument.GetAuxModuleDetails();

        public string GetModuleAboutBoxInfo(ModuleDetail module) => _instrument.GetModuleAboutBoxInfo(module);

        /// <summary>The version of the instrument's USB driver; null where it cannot be read.</summary>
        public string DriverVersion => WindowsSignedDriverHelper.GetDriverVersion("FenmeVio Series USB Driver", "DalleVex, Inc.");

        public HwAdjust HwAdjust => _instrument.HwAdjust;

        public AtaEepromStruct GetAtaEepromData(bool refresh) => _instrument.GetAtaEepromData(refresh);

        public AtaStatusEventArgs ATAStatus => _instrument.ATAStatus;
        public TorusGenGetFaultsStatusEventArgs TorusGenGetFaultsStatus => _instrument.TorusGenGetFaultsStatus;
        public TorusMicGetFaultsStatusEventArgs TorusInputFaultStatus => _instrument.TorusInputFaultStatus;
        public VelesGenGetFaultsStatusEventArgs VelesGenGetFaultsStatus => _instrument.VelesGenGetFaultsStatus;
        public VelesAnlGetFaultsStatusEventArgs VelesInputFaultStatus => _instrument.VelesInputFaultStatus;

        /// <summary>The aux control input lines.</summary>
        public int GpiValue => _instrument.GpiValue;

        public event EventHandler GpiValueChanged
        {
            add => _instrument.GpiValueChanged += value;
            remove => _instrument.GpiValueChanged -= value;
        }

        public DateTime GetRTC(bool fromInstrument) => _instrument.GetRTC(fromInstrument);

        public void ReadMeasuredSampleRates(out double[] inputRates, out double outputRate) =>
            _instrument.ReadMeasuredSampleRates(out inputRates, out outputRate);

        /// <summary>Whether the instrument has the hardware a measurement needs.</summary>
        public bool IsMeasurementSupported(MeasurementType type) => MeasurementRestrictionsManager.Instance.IsSupported(type, HardwareInfo);

        public bool PodStatus => _instrument.PodStatus;

        public bool PsioConnectionStatus => _instrument.PsioConnectionStatus;

        public bool IsDcxOnline => _instrument.IsDcxOnline;

        public MicPowerSupplyInfo[] ScanMicPowerSupplies() => _instrument.ScanMicPowerSupplies();

        public void IdentifyMicPowerSupply(string serialNumber, bool[] channels) => _instrument.IdentifyMicPowerSupply(serialNumber, channels);

        /// <summary>The sample rates that digital inputs and outputs run at, in Hz.</summary>
        public const double MinDigitalSampleRate = 22000, MaxDigitalSampleRate = 216000;

        private bool _startupFinished;
        private bool _monitorsStarted;
        private bool _streaming = true;

        /// <summary>
        /// Ends the engine's start once the first project is in place (start-up defers it until
        /// then): the instrument's aux control outputs take the project's value and its inputs are
        /// read. The idle work runs only from then on.
        /// </summary>
        public void FinishStartup()
        {
            _startupFinished = true;
            _instrument.Poll(Statebase.GpoData.Value);
            CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(Statebase.GpiData, _instrument.GpiValue),
                new ScalarChange(Statebase.CurrentAsioStatus, InstalledAsioDrivers.Length == 0 ? AsioStatus.NoDriver : AsioStatus.None),
            });
        }

        /// <summary>The ASIO host the program hands in, which asks the drivers what the state cannot know; null while there is none.</summary>
        public Statebase.Statevars.Concrete.IAsioDriverHost AsioDriverHost { get; set; }

        /// <summary>The Windows audio host the program hands in, which tells the devices present and their formats; null while there is none.</summary>
        public Statebase.Statevars.Concrete.IWindowsAudioHost WindowsAudioHost { get; set; }

        /// <summary>The ASIO drivers installed on this computer.</summary>
        public RegisteredDriverInfo[] InstalledAsioDrivers => RegisteredDriverInfo.ReadInstalled();

        /// <summary>Starts reading what the instrument reports while it runs (after the first project is in place).</summary>
        public void StartMonitors() => _monitorsStarted = true;

        /// <summary>Turns the readings on or off (off while a project is loaded, on once the windows follow it).</summary>
        public void EnableStreaming(bool enable) => _streaming = enable;

        /// <summary>
        /// The idle work (once <see cref="FinishStartup"/> has run): the instrument's aux control outputs follow Statebase.GpoData, its inputs (Statebase.GpiData)
        /// and faults are read, and once the monitors run and streaming is on, its real-time status
        /// (Statebase.RealTimeStatus) and, while the signal monitors are on, the scope, FFT and metadata monitors' and the bench meters' readings.
        /// </summary>
        public void DoIdleWork()
        {
            if (!_startupFinished)
                return;
            RealTimeStatusInfo status = _instrument.Poll(Statebase.GpoData.Value);
            CommitMultipleChanges(new[] { new ScalarChange(Statebase.GpiData, _instrument.GpiValue) });
            Statebase.SetFaultMessages(ATAStatus, TorusGenGetFaultsStatus, TorusInputFaultStatus, VelesGenGetFaultsStatus, VelesInputFaultStatus);
            Statebase.ReadPdmMonitor();
            if (status != null && _monitorsStarted && _streaming)
            {
                Statebase.SetRealTimeStatus(status);
            }
            if (_monitorsStarted && _streaming && Statebase.SignalMonitorsEnabled.Value && !HardwareConnectionLost && !ThrottledNow())
            {
                Statebase.ReadScopeMonitor();
                Statebase.ReadFftMonitor();
                Statebase.ReadDigitalMetadata();
                Statebase.BenchMode.ReadMeters();
            }
        }

        private bool _throttleReadings;
        private DateTime _lastThrottledReading;

        /// <summary>
        /// Throttles the bench meters' time-domain readings while a blocking action runs that asks for it
        /// (BlockingAction.ThrottleTimeDomainReadings): the idle work then reads them at most once a second.
        /// </summary>
        public void ThrottleReadings(bool throttle) => _throttleReadings = throttle;

        private bool ThrottledNow()
        {
            if (!_throttleReadings)
                return false;
            DateTime now = DateTime.UtcNow;
            if (now - _lastThrottledReading < TimeSpan.FromSeconds(1))
                return true;
            _lastThrottledReading = now;
            return false;
        }

        /// <summary>Closes the connection to the instrument at the program's end.</summary>
        public void Shutdown() => _instrument.Close();

        #endregion

        /// <summary>Plays the generator's samples (one array per output, repeated) on the instrument until it is stopped, and notes that the generator is on.</summary>
        public void PlayGenerator(double[][] generatorOutputs, double sampleRate)
        {
            _instrument.PlayGenerator(generatorOutputs, sampleRate);
            CommitMultipleChanges(new[] { new ScalarChange(Statebase.GeneratorOn, true) });
        }

        /// <summary>Sets what the instrument's digital output sends beside its samples (see InstrumentConnection.SetDigitalOutput).</summary>
        public void SetDigitalOutput(double sampleRate, byte[] cBytesA, byte[] cBytesB, byte[] uBytes, byte[] audioInfoFrame, double level = double.NaN) =>
            _instrument.SetDigitalOutput(sampleRate, cBytesA, cBytesB, uBytes, audioInfoFrame, level);

        /// <summary>The level (volts peak to peak) of the interface signal the instrument's digital input receives; NaN while it receives none.</summary>
        public double ReadDigitalInterfaceLevel() => _instrument.ReadDigitalInterfaceLevel();

        /// <summary>A metadata reading of an input of the instrument (see InstrumentConnection.ReadDigitalMetadata).</summary>
        public Om.DigitalMetaData.DigitalMetaDataReading ReadDigitalMetadata(Om.DigitalMetaData.InputType input, double time) => _instrument.ReadDigitalMetadata(input, time);

        /// <summary>
        /// Plays the generator's samples (one array per output) on the instrument and acquires as
        /// many samples of its inputs, <paramref name="inputChannels"/> channels (one per output
        /// when 0), in volts over seconds; the digital output's clock carries <paramref name="clockJitter"/>,
        /// and inputs of a jitter domain read the jitter they hear (see InstrumentConnection.Acquire).
        /// </summary>
        public OmDataChannelCollection Acquire(double[][] generatorOutputs, double sampleRate, int sampleCount, int inputChannels = 0,
            double[] clockJitter = null, InputDomain domain = InputDomain.Analog) =>
            _instrument.Acquire(generatorOutputs, sampleRate, sampleCount, inputChannels, clockJitter, domain);
    }
}
