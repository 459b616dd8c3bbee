using System;
using System.Collections.Generic;
using System.Linq;
using System.CodeDom.Compiler;
using DalleVex.API.Attributes;

#pragma warning disable 1591
#pragma warning disable 419

namespace DalleVex.API
{
    #region Interfaces (151)

    public interface IBaseXYGraph : IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport
    {
        #region Properties (10)

        bool ShowCursors { get; set; }

        IDeltaCursor DeltaCursor { get; }

        IXYCursor PrimaryCursor { get; }

        IXYCursor SecondaryCursor { get; }

        IGraphAxis LeftAxis { get; }

        IGraphAxis RightAxis { get; }

        bool IsRightAxisResultDefined { get; } // Is RightAxisResult defined?

        IDynamicResultGraph RightAxisResult { get; } 

        bool IsRightAxisResult { get; }

        VerticalAxis VerticalAxisType { get; }

        #endregion Properties


        #region Methods (44)

        GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis = VerticalAxis.Left);

        GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis = VerticalAxis.Left);

        GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left);

        GraphPoint[] GetValues(int ch, VerticalAxis axis = VerticalAxis.Left);

        GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis = VerticalAxis.Left);

        GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis = VerticalAxis.Left);

        GraphStringPoint[] GetText(InputChannelIndex ch,  VerticalAxis axis = VerticalAxis.Left);

        GraphStringPoint[] GetText(int ch, VerticalAxis axis = VerticalAxis.Left);

        double[] GetXValues(int ch, VerticalAxis axis = VerticalAxis.Left);

        double[] GetXValues(int ch, string unit, VerticalAxis axis = VerticalAxis.Left);

        double[] GetXValues(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left);

        double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis = VerticalAxis.Left);

        string[] GetXText(int ch, VerticalAxis axis = VerticalAxis.Left);

        string[] GetXText(int ch, string unit, VerticalAxis axis = VerticalAxis.Left);

        string[] GetXText(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left);

        string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis = VerticalAxis.Left);

        double[] GetYValues(int ch, VerticalAxis axis = VerticalAxis.Left);

        double[] GetYValues(int ch, string unit, VerticalAxis axis = VerticalAxis.Left);

        double[] GetYValues(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left);

        double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis = VerticalAxis.Left);

        string[] GetYText(int ch, VerticalAxis axis = VerticalAxis.Left);

        string[] GetYText(int ch, string unit, VerticalAxis axis = VerticalAxis.Left);

        string[] GetYText(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left);

        string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis = VerticalAxis.Left);

        double[] GetAllXValues(int ch, VerticalAxis axis = VerticalAxis.Left);

        double[] GetAllXValues(int ch, string unit, VerticalAxis axis = VerticalAxis.Left);

        double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left);

        double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis = VerticalAxis.Left);

        double[] GetAllYValues(int ch, VerticalAxis axis = VerticalAxis.Left);

        double[] GetAllYValues(int ch, string unit, VerticalAxis axis = VerticalAxis.Left);

        double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left);

        double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis = VerticalAxis.Left);

        void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex);

        void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis);

        void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append);

        void SetChannelVisible(InputChannelIndex ch, bool visible);

        void SetChannelVisible(int ch, bool visible);

        bool GetChannelVisible(InputChannelIndex ch);

        bool GetChannelVisible(int ch);

        void DefineRightAxisResult(MeasurementResultType resultType);

        void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input);  // Define the type of result to graph on the Right Axis

        void ClearRightAxisResult(); // Clear the definition of the right axis result. The IsRightAxisResultDefined will return false.

        void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType);

        void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType);

        #endregion Methods
    }

    public interface IBatchMeasurement : IMeasurement
    {
        #region Methods (1)

        bool Start();

        #endregion Methods
    }

    public interface IBatchMeasurementWithAppend : IBatchMeasurement, IMeasurement
    {
        #region Properties (1)

        bool Append { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// A simplified sine generator used for batch measurements.
    /// </summary>
    public interface IBatchSineGenerator : IGenerator
    {
        IDoubleSetting Frequency { get; }
        AnalogSineGeneratorMode AnalogSineMode { get; set; }
        bool PrecisionTune { get; set; }
    }

    /// <summary>
    /// A simplified sine generator used for batch measurements.
    /// </summary>
    public interface IBatchSineWithArbGenerator : IBatchSineGenerator, IArbitraryGenerator
    {
        /******************************************************************************
        // Type is readonly.
        /******************************************************************************/
        GeneratorType Type { get; }
    }

    public interface IBatchSplitSineGenerator : IBatchSineGenerator, ISplitSineGenerator
    {
        /******************************************************************************
        // Type is readonly.
        /******************************************************************************/
        SplitSineGeneratorType Type { get; }
    }

    public interface IBatchSplitSineWithArbGenerator : IBatchSineGenerator, IArbitraryGenerator, ISplitSineGenerator
    {
        /******************************************************************************
        // Type is readonly.
        /******************************************************************************/
        SplitSineWithFileGeneratorType Type { get; }
    }

    public interface IBatchSquareWithArbGenerator : IBatchSineGenerator, IArbitraryGenerator, ISplitSineGenerator
    {
        /******************************************************************************
        // Type is readonly.
        /******************************************************************************/
        SquarewaveGeneratorType Type { get; }
    }

    //************************************************************
    /// <summary>
    /// Provides access to DC Mode-specific settings
    /// </summary>
    public interface IBatteryCurrentInputSettings
    {
        #region Methods (1)

        void ZeroAdjust();

        #endregion Methods
    }

    public interface IBenchMode
    {
        #region Properties (10)

        BenchModeMeasurementType ActiveMeasurement { set; get; }

        IBenchModeSignalPathSettings Setup { get; }

        IAnalogInputRanges AnalogInputRanges { get; }

        bool SignalPathSettingsVisible { set; get; }

        bool GeneratorAnalyzerSettingsVisible { set; get; }

        IBenchModeGenerator Generator { get; }

        IBenchModeAnalyzer Analyzer { get; }

        IBenchModeMeasurementCollection Measurements { get; }

        IBenchModeMeterCollection Meters { get; }

        IBenchModeMonitorCollection Monitors { get; }

        #endregion Properties


        #region Methods (3)

        ISettledResultCollection GetSettledMeterReadings(params SettlingMeterType[] meterType);

        IMeterSettlingConfiguration CreateSettlingConfiguration();

        ISettledResultCollection GetSettledMeterReadings(IMeterSettlingConfiguration configuration);

        #endregion Methods
    }

    public interface IBenchModeAnalyzer
    {
        #region Properties (10)

        SignalPathWeightingFilterType ThdNWeighting { get; set; }

        FilterTuningType BandpassFilterTuning { get; set; }

        IDoubleSetting BandpassFixedFilterFrequency { get; }

        NthOctave BandpassFilterBandwidth { get; set; }

        FilterTuningType NotchFilterTuning { get; set; }

        IDoubleSetting NotchFilterFrequency { get; }

        [Obsolete("This property is obsolete. Use GetPhaseReferenceChannelForInput and SetPhaseReferenceChannelForInput instead", false)]
        [ObsoleteInVersion("6.0")]
        InputChannelIndex ReferenceChannel { get; set; }

        ImdAnalysisType ImdMeterType { get; set; }

        ISettlingParametersExCollection Settling { get; }

        ISettlingParametersExCollection SettlingForInput(TelviRixInputSelection input);

        IAnalyzerRegulationSettings Regulation { get; }

        #endregion Properties


        #region Methods (2)

        InputChannelIndex GetReferenceChannelForInput(TelviRixInputSelection input);

        void SetReferenceChannelForInput(TelviRixInputSelection input, InputChannelIndex ch);
        #endregion Methods
    }

    public interface IBenchModeDcxSettings : IDcxSettings
    {
        #region Properties (1)

        IDmm Dmm { get; }

        #endregion Properties
    }

    /// <summary>
    /// Bench mode extends ArbitraryGenerator with the ability to directly edit gen channel one waveform:
    /// Also has additional interface for getting measured IMD gen outputs
    /// </summary>
    public interface IBenchModeGenerator : ISplitSineWithArbGenerator
    {
        #region Properties (7)

        /// <summary>
        /// Gets the instance of IImdGeneratorSettings for this instance.
        /// </summary>
        IImdGeneratorSettings Imd { get; }

        bool AutoOn { set; get; }

        bool LoopWaveform { set; get; }

        int RepeatWaveformCount { set; get; }

        NoiseShape NoiseShape { set; get; }

        IConstantValues ConstantValues { get; }

        /// <summary>
        /// Sets number of samples measured per step
        /// </summary>
        int SamplesPerStep { set; get; }

        #endregion Properties
    }

    public interface IBenchModeMeasurement : IMeasurementBase
    {
        #region Properties (5)

        bool Append { set; get; }

        bool Repeat { get; set; }

        BenchTestFunction Function { get; }

        #endregion Properties


        #region Methods (7)

        void Start();

        void Analyze();

        void Stop();

        bool IsStarted { get; }

        bool HasError { get; }

        APError LastErrorCode { get; }

        string LastErrorMessage { get; }

        void Show();  // Makes the measurement window take the focus
        #endregion Methods
    }

    public interface IBenchModeMeasurementCollection
    {
        #region Properties (6)

        IFftAnalyzer Fft { get; }

        ISteppedSweep SteppedSweep { get; }

        IContinuousSweep ContinuousSweep { get; }

        IAcousticResponse AcousticResponse { get; }

        IRecorderSettings Recorder { get; }

        ITransferFunction TransferFunction { get; }

        #endregion Properties
    }

    public interface IBenchModeMeterCollection
    {
        #region Properties (4)

        int Count { get; }

        bool Enabled { set; get; }

        bool MetersVisible { get; set; }

        ActiveDataBitsType BitsMeterType { get; set; }
        #endregion Properties


        #region Methods (35)

        BenchModeMeterType GetMeterType(int monitorIndex);

        void Add(BenchModeMeterType meterType);

        void Add(BenchModeMeterType meterType, TelviRixInputSelection input);

        void Remove(int monitorIndex);

        void Remove(BenchModeMeterType meterType);

        void Remove(BenchModeMeterType meterType, TelviRixInputSelection input);

        bool IsValid(BenchModeMeterType meterType);

        bool IsValid(BenchModeMeterType meterType, TelviRixInputSelection input);

        bool Contains(BenchModeMeterType meterType);

        bool Contains(BenchModeMeterType meterType, TelviRixInputSelection input);

        double[] GetReadings(BenchModeMeterType meterType, string unit);

        double[] GetReadings(BenchModeMeterType meterType, TelviRixInputSelection input, string unit);

        double[] GetReadings(BenchModeMeterType meterType);

        double[] GetReadings(BenchModeMeterType meterType, TelviRixInputSelection input);

        string[] GetWarnings(BenchModeMeterType meterType);

        string[] GetWarnings(BenchModeMeterType meterType, TelviRixInputSelection input);

        void SaveMeterData(string fileName, bool append);

        void Show();

        IGraphAxis GetDisplaySettings(BenchModeMeterType meterType);

        IGraphAxis GetDisplaySettings(BenchModeMeterType meterType, TelviRixInputSelection input);

        IGraphAxis GetDisplaySettings(int meterIndex);

        IMeterLimits GetLimitSettings(BenchModeMeterType meterType);

        IMeterLimits GetLimitSettings(BenchModeMeterType meterType, TelviRixInputSelection input);

        IMeterLimits GetLimitSettings(int meterIndex);

        int GetChannelCount(BenchModeMeterType meterType);

        int GetChannelCount(BenchModeMeterType meterType, TelviRixInputSelection input);

        int GetChannelCount(int meterIndex);

        void ResetMinMax(BenchModeMeterType meterType);

        void ResetMinMax(BenchModeMeterType meterType, TelviRixInputSelection input);

        double[] GetMinValues(BenchModeMeterType meterType, string unit = "");

        double[] GetMinValues(BenchModeMeterType meterType, TelviRixInputSelection input, string unit = "");

        double[] GetMaxValues(BenchModeMeterType meterType, string unit = "");

        double[] GetMaxValues(BenchModeMeterType meterType, TelviRixInputSelection input, string unit = "");

        int GetReadingChannel(int meterIndex, BenchModeMeterReadingIndex readingIndex);

        void SetReadingChannel(int meterIndex, BenchModeMeterReadingIndex readingIndex, int channelIndex);

        #endregion Methods
    }

    public interface IBenchModeMonitorCollection
    {
        #region Properties (3)

        IScopeSignalMonitorWindow Scope { get; }

        IFFTSpectrumSignalMonitorWindow Fft { get; }

        bool XyMonitorsVisible { get; set; }

        #endregion Properties
    }

    public interface IBenchModeSignalPathSettings : ISignalPathSettings, ISignalPathInputSettings, ISignalPathMeasurandSettings
    {
        #region Properties (2)

        IFileAnalysisSettings FileAnalysisSettings { get; }

        IBenchModeDcxSettings Dcx { get; }

        #endregion Properties
    }

    public interface IBitsGraph : IGraph, ISequenceResultGraph, IDockableWindowBase
    {
        #region Properties (1)

        ActiveDataBitsType BitsAnalysis { set; get; }

        #endregion Properties


        #region Methods (3)

        event MeterValuesChangedEventHandler ValuesChanged;

        int[] GetValues();

        void ExportData(string fileName, bool append = false);

        int ChannelCount { get; }

        string[] ChannelNames { get; }

        #endregion Methods
    }

    public interface IBluetooth5Monitor : ISignalMonitorWindow
    {
        #region Properties (2)

        string PairedAddress { get; }

        string ConnectedProfile { get; }

        #endregion Properties

        #region Methods (1)

        // Get raw data
        string GetStreamInfo(StreamInfoType infoType);

        #endregion Methods
    }

    public interface IBluetoothA2dpSinkSettings
    {
        #region Properties (2)

        // Note different defaults depending on MultiQsys configuration. 
        BluetoothAvSyncReporting AvSyncReporting { get; set; }

        double AvSyncDelay { get; set; }

        #endregion Properties
    }

    public interface IBluetoothA2dpSourceSettings
    {
        // Required to enforce application of many things. e.g. SynchronizationDelay
        // has to be applied to the signal path in order to be useful. And third party
        // devices may not support codec switching.
        // 
        //Default:    True
        bool UseAvSyncDelayForSignalPathDelay { get; set; }
    }

    public interface IBluetoothAacCodecSettings : IBluetoothCodecSettingsBase
    {
        bool VariableBitRate { get; set; }

        void EnableMpegVersion(BluetoothAacMpegVersion mpeg, bool enabled);

        bool IsMpegVersionEnabled(BluetoothAacMpegVersion mpeg);
    }

    public interface IBluetoothAptxCodecSettings : IBluetoothCodecSettingsBase
    {
        void EnableSampleRate(BluetoothAptxSampleRate rate, bool enabled);

        bool IsSampleRateEnabled(BluetoothAptxSampleRate rate);
    }

    public interface IBluetoothAptxHdCodecSettings : IBluetoothCodecSettingsBase
    {
        void EnableSampleRate(BluetoothAptxHdSampleRate rate, bool enabled);

        bool IsSampleRateEnabled(BluetoothAptxHdSampleRate rate);
    }

    public interface IBluetoothAptxLowLatencyCodecSettings : IBluetoothCodecSettingsBase
    {
        void EnableSampleRate(BluetoothAptxLowLatencySampleRate rate, bool enabled);

        bool IsSampleRateEnabled(BluetoothAptxLowLatencySampleRate rate);
    }

    /// <summary>
    /// This turned out to be something that could be implemented easily with an Instantiator using a derived class
    /// as we're not needing any additional methods here.
    /// 
    /// But sometimes that won't be-the-case and this is another instance.
    /// </summary>
    public interface IBluetoothAtCommandInfo
    {
        System.DateTime Timestamp { get; }

        string Command { get; }

        BluetoothAtCommandInfoType CommandType { get; }
    }

    public interface IBluetoothAtCommandInfoLog : System.Collections.IEnumerable
    {
        int Count { get; }

        IBluetoothAtCommandInfo this[int index] { get; }

        void Clear();

        void Save(string fileName, bool appendIfExists);
    }

    public interface IBluetoothAvrcpCommandInfo
    {
        System.DateTime Timestamp { get; }

        string Command { get; }

        string Modifier { get; }

        bool IsReceived { get; }

        BluetoothAvrcpCommandInfoDisplayType DisplayType { get; }
    }

    public interface IBluetoothAvrcpCommandInfoLog : System.Collections.IEnumerable
    {
        int Count { get; }

        IBluetoothAvrcpCommandInfo this[int index] { get; }

        void Clear();

        void Save(string fileName, bool appendIfExists);

        BluetoothAvrcpCommandInfoFilter Filter { get; set; }
    }

    public interface IBluetoothAvrcpControllerSettings : IBluetoothAvrcpSettingsBase
    {
        BluetoothAvrcpPlaybackStatus PlaybackStatus { get; }

        int PlaybackPosition { get; }

        void SendCommand(BluetoothAvrcpCommand command);

        int AbsoluteVolume { get; set; }

        bool IsRewindPressed { get; }

        bool IsFastForwardPressed { get; }
    }

    /// <summary>
    /// Not expecting these to change under us, but there's a case for it with the AVRCP Controller.
    /// </summary>
    public interface IBluetoothAvrcpSettingsBase
    {
        bool Enabled { get; set; }

        BluetoothAvrcpVersion Version { get; set; }
    }

    public interface IBluetoothAvrcpTargetSettings : IBluetoothAvrcpSettingsBase
    {
        BluetoothAvrcpPlaybackStatus PlaybackStatus { get; set; }

        int AbsoluteVolume { get; set; }

        // *Should* be defaulted to True - e.g. for a Bluetooth Speaker or the like, but
        // the user might choose to override it. Just for more flexibility... Not sure of an explicit scenario
        // at this time where somebody wouldn't.
        bool ApplyGeneratorSettings { get; set; }
    }

    public interface IBluetoothCodecSettings
    {
        IBluetoothSbcCodecSettings Sbc { get; }

        IBluetoothAptxCodecSettings Aptx { get; }

        IBluetoothAptxLowLatencyCodecSettings AptxLowLatency { get; }

        IBluetoothAptxHdCodecSettings AptxHd { get; }

        IBluetoothAacCodecSettings Aac { get; }

        int Count { get; }

        IBluetoothCodecSettingsBase this[int index] { get; }
    }

    public interface IBluetoothCodecSettingsBase
    {
        BluetoothA2dpCodec CodecType { get; }

        string Name { get; }

        bool Enabled { get; set; }

        int Priority { get; set; }

        void MoveUp();

        void MoveDown();
    }

    public interface IBluetoothDevice : IBluetoothDeviceInfo
    {
        string QueryFriendlyName();

        string LinkKey { get; }

        bool IsPaired { get; }

        bool IsConnected { get; }

        BluetoothDeviceStatus Status { get; }

        bool IsEmpty { get; }

        bool IsAvrcpEventSupported(BluetoothAvrcpEvent eventType);
    }

    public interface IBluetoothDeviceCollection : System.Collections.IEnumerable
    {
        int Count { get; }

        IBluetoothDevice this[int index] { get; }
    }

    public interface IBluetoothDeviceInfo
    {
        string Address { get; }

        string FriendlyName { get; }

        string DeviceClass { get; }

        string Notes { get; set; }
    }

    public interface IBluetoothDeviceInfoCollection : System.Collections.IEnumerable
    {
        int Count { get; }

        IBluetoothDeviceInfo this[int index] { get; }

        void Clear();

        void Remove(int index);

        void Remove(string address);
    }

    public interface IBluetoothLeBroadcast
    {
        [ObsoleteInVersion("10.0")]
        [Obsolete("This property has been replaced by PublicBroadcast", false)]
        bool EnablePrivate { get; set; }

        bool PublicBroadcast { get; set; }

        bool Encrypted { get; set; }

        int Id { get; set; }

        string BroadcastCode { get; set; }

        BleSampleRate SampleRate { get; set; }

        BleFrameDuration FrameDuration { get; set; }

        BleAudioQuality AudioQuality { get; set; }

        BleAuracastLatency LatencyProfile { get; set; }

        int PresentationDelay { get; set; }

        BleAudioChannels AudioChannels { get; set; }

        string QoSSet { get; }
    }

    public interface IBluetoothLeDevice
    {
        string Address { get; }

        string Name { get; }

        string DeviceClass { get; }

        bool IsPaired { get; }
    }

    public interface IBluetoothLeDeviceCollection : System.Collections.IEnumerable
    {
        int Count { get; }

        IBluetoothLeDevice this[int index] { get; }
    }

    public interface IBluetoothLeInputSettings : IBluetoothLeSettings
    {
        // However unlike an output you can't change freq outside of non-streaming.
        // At 48k, command set is shared with EDR. Only supports 48k. 
        BleSampleRate UnicastVoiceSampleRate { get; set; }
    }

    public interface IBluetoothLeOutputSettings : IBluetoothLeSettings
    {
        void StartBroadcast();

        void StopBroadcast();

        IBluetoothLeBroadcast BroadcastConfig { get; }

        IBluetoothLeUnicastMusic UnicastMusicConfig { get; }

        IBluetoothLeUnicastVoice UnicastVoiceConfig { get; }

        int DefaultVolume { get; set; }

        bool EnableDefaultVolume { get; set; }
    }

    public interface IBluetoothLeSettings
    {
        int ScanTime { get; set; }

        IBluetoothLeDeviceCollection Scan();

        bool GetUnknownDevicesNames { get; set; }

        bool Pair(string macAddress);

        Bluetooth5Profile ConnectProfile { get; set; }

        BlePairingStrategy PairingStrategy { get; set; }
    }

    public interface IBluetoothLeUnicastMusic
    {
        BleSampleRate SampleRate { get; set; }

        // A2 = 48k and 96k on sink (main left, right are 48k so on sinks usually 96k for low latency) 
        BleFrameDuration FrameDuration { get; set; }

        // Balanced is a mode that the documentation doesn't support well. Combines High and Low quality.
        BleUCastMusicLatency Latency { get; set; }

        // Output only
        string QoSSet { get; }
    }

    public interface IBluetoothLeUnicastVoice
    {
        BleSampleRate SampleRate { get; set; }

        // 1 = 7.5
        // A6 = 15
        // C6 = 20

        // Available settings will very depending on cis throughput. higher throughput supports more settings
        // e.g. AV10 (48000 sampleRate, 317 bytes, 7.5ms, ~338kbps) doesn't support 20ms, while AV20 (48000 sampleRate, 245 bytes, 7.5ms, ~261kbps) does.
        BleFrameDuration FrameDuration { get; set; }

        // Output only
        string QosSet { get; }  
    }

    public interface IBluetoothMonitor : ISignalMonitorWindow
    {
        #region Properties (1)

        int FieldCount { get; }

        #endregion Properties

        #region Methods (2)

        string GetFieldName(int fieldIndex);

        // Get the formatted string, rather than raw data
        string GetFieldValue(int fieldIndex);

        #endregion Methods
    }

    public interface IBluetoothPacketSettings
    {
        int Latency { get; set; }

        BluetoothRetransmissionEffort Retransmission { get; set; }

        #region Methods (2)

        bool GetPacketTypeEnabled(BluetoothPacketType packetType);

        void SetPacketTypeEnabled(BluetoothPacketType packetType, bool enabled);

        #endregion Methods
    }

    public interface IBluetoothSbcCodecSettings : IBluetoothCodecSettingsBase
    {
        BluetoothSbcSampleRate PreferredSampleRate { get; set; }  // Will be reported as 44.1 by BT stack if requested is unavailable

        BluetoothSbcChannelMode PreferredChannnelMode { get; set; }

        void EnableSampleRate(BluetoothSbcSampleRate rate, bool enabled);

        bool IsSampleRateEnabled(BluetoothSbcSampleRate rate);

        void EnableChannelMode(BluetoothSbcChannelMode channelMode, bool enabled);

        bool IsChannelModeEnabled(BluetoothSbcChannelMode channelMode);
    }

    public interface IBluetoothSettings
    {
        #region Properties (39)

        BluetoothProfileSet ProfileSet { get; set; }

        bool AutoClassOfDevice { get; set; }

        string CustomClassOfDevice { get; set; }

        // Can be used when switching the A2DP codec and negotiating the sample rate in the signal path setup
        // A source will accept the endpoints shown here
        // A sink will ask for the endpoints shown here, but typically will define it's own next endpoints

        [Obsolete("This property is obsolete. Use CodecSettings.Sbc or CodecSettings.Aptx instead.", false)]
        [ObsoleteInVersion("4.5")]
        BluetoothA2dpSampleRate PreferredA2dpSampleRate { get; set; }

        [Obsolete("This property is obsolete. Use CodecSettings.Sbc instead.", false)]
        [ObsoleteInVersion("4.5")]
        BluetoothSbcChannelMode SbcChannelMode { get; set; }

        [Obsolete("This property is obsolete. Use CodecSettings instead.", false)]
        [ObsoleteInVersion("4.5")]
        BluetoothA2dpCodec A2dpCodec { get; set; }

        bool AutoAnswerHfpHspCalls { get; set; }

        bool AcceptA2dpConnections { get; set; }

        [Obsolete("This property is obsolete. Use AvrcpTarget.Enabled for AvrcpController.Enabled instead", true)]
        [ObsoleteInVersion("4.5")]
        bool AcceptAvrcpConnections { get; set; }

        // True by default
        bool AcceptHfpHspConnections { get; set; }

        int InquiryTimeout { get; set; }

        BluetoothDiscoverAndConnectMode DiscoverAndConnectMode { get; set; }

        string FriendlyName { get; set; }

        string DeviceAddress { get; }

        string SourceDeviceAddress { get; }

        string SinkDeviceAddress { get; }

        // Since this information is persistent, use this if you want to load the seq with no connected or previously tested device...
        void ClearDeviceList();
        void ClearDeviceList(BluetoothDeviceListType listType);

        // Can be populated manually or by inquiry
        IBluetoothDeviceCollection DeviceList { get; }

        IBluetoothDeviceCollection ScanForDevices(int durationInSeconds);

        bool PairWithDevice(string addr);
        bool PairWithDevice(string addr, string pin);

        BluetoothSspPairingMode SspMode { get; set; }

        void UnpairDevice(string addr);

        bool IsConnected { get; }

        IBluetoothDevice ConnectedDevice { get; }

        bool IsProfileConnected(BluetoothProfile profile);

        void ConnectAll(string addr);

        void ConnectA2dp(string addr);

        void ConnectA2dp(string addr, BluetoothA2dpCodec codec, BluetoothA2dpSampleRate sampleRate, BluetoothSbcChannelMode channelMode);

        void ConnectHfp(string addr);

        void ConnectHsp(string addr);

        void ConnectAvrcp(string addr);

        void Disconnect();

        void SendAvrcpCommand(BluetoothAvrcpCommand command);

        void SendATCommand(string command);

        void SendATCommand(string command, BluetoothAtCommandWait waitForResponse);

        void StartA2dpStreaming();

        void StopA2dpStreaming();

        bool IsA2dpStreamingStarted { get; }

        // Expect command to only be valid when connected
        void HfpAudioGatewayCommand(BluetoothHfpAgCommand command);

        void HspAudioGatewayCommand(BluetoothHspAgCommand command);

        void HfpHfpCommand(BluetoothHfpHfCommand command);

        void HspHsCommand(BluetoothHspHsCommand command);

        [Obsolete("This property is obsolete.  Use SignalPathSetup.HighpassFilter instead", true)]
        [ObsoleteInVersion("4.0")]
        bool DCCoupled { get; set; }

        bool GetFriendlyNamesDuringInquiry { get; set; }

        string QueryFriendlyName(string address);

        IBluetoothPacketSettings eScoSettings { get; }

        IBluetoothPacketSettings mSbcSettings { get; }

        bool SupportsWidebandSpeech { get; }

        [Obsolete("This property is obsolete. Use AvrcpCommandsLog instead.", true)]
        [ObsoleteInVersion("4.5")]
        IBluetoothAvrcpCommandInfoLog AvrcpReceivedCommandsLog { get; }

        IBluetoothAvrcpCommandInfoLog AvrcpCommandsLog { get; }

        IBluetoothAtCommandInfoLog AtCommandsLog { get; }

        bool WidebandSpeechEnabled { get; set; }

        bool MaintainConnection { get; set; }

        bool FindAllDevicesInInquiry { get; set; }

        int MaxDevicesInInquiry { get; set; }

        string InquiryDeviceClass { get; set; }

        IBluetoothCodecSettings CodecSettings { get; }

        BluetoothModuleVersion ModuleVersion { get; }

        BluetoothTransmitPower TransmitPower { get; set; }

        IBluetoothAvrcpTargetSettings AvrcpTarget { get; }

        IBluetoothAvrcpControllerSettings AvrcpController { get; }

        IBluetoothA2dpSinkSettings A2dpSink { get; }

        IBluetoothA2dpSourceSettings A2dpSource { get; }

        bool IsFirmwareUpdateRequired { get; }

        IBluetoothDeviceInfoCollection KnownDevices { get; }

        BluetoothClockRecovery ClockRecovery { get; set; }
        #endregion Properties
    }

    public interface IBluetoothSignalPathSettings
    {
        #region Properties (5)

        /// <summary>
        /// This indicates the Bluetooth profile by which Bluetooth data will be streamed to the source DUT.  The
        /// BluetoothMode font must match the setting of the preceding 'Bluetooth Connect' or 'Bluetooth Wait' step.
        /// </summary>
        BluetoothAudioProfile AudioProfile { get; }

        bool IsInputProfileValid { get; }

        bool IsOutputProfileValid { get; }

        /// <summary>
        /// Used to specify whether you want to play audio out of bluetooth device and analyze output data from
        /// the bluetooth device or you want to send data to the bluetooth device and analyze input data from the
        /// analog ports.
        /// Thus, mode "SelectBluetoothDevice_AsChannelDCConnNotSet" can be selected only when
        /// 1. bluetooth channel is connected to a generator channel
        /// 2. and to an analyzer channel,
        /// 3. "DC Coupled" setting is not enabled in Bluetooth settings
        /// </summary>
        SelectBluetoothDeviceType SelectDeviceInSequence { get; set; }

        IConnectBluetoothDeviceSettings AutoConnectDeviceSettings { get; }

        #endregion Properties
    }

    public interface IBurstGenerator : IGenerator
    {
        #region Properties (1)

        BurstSignalType SignalType { get; set; }

        #endregion Properties
    }

    public interface ICalibrateFromTedsAcousticStep : ISequenceStep
    {
        bool Enabled { set; get; }

        TedsInterfaceType TedsInterface { set; get; }

        int TedsMicrophoneId { set; get; }

        TransducerTedsChannel TedsSource { set; get; }

        InputChannelIndex ApplyTo { set; get; }
    }

    [GeneratedCode("APICodeGenerator", "1.0.0.0")]
    public interface ICalibrateFromTedsAcousticStepCollection : System.Collections.IEnumerable
    {
        int Count { get; }

        ICalibrateFromTedsAcousticStep this[int index] { get; }

        ICalibrateFromTedsAcousticStep Add();
    }

    public interface ICalibrateFromTedsStep : ISequenceStep
    {
        bool Enabled { set; get; }

        TedsInterfaceType TedsInterface { set; get; }

        int TedsMicrophoneId { set; get; }

        TransducerTedsChannel TedsSource { set; get; }

        bool SetdBSpl1 { set; get; }

        bool SetdBSpl2 { set; get; }
    }

    [GeneratedCode("APICodeGenerator", "1.0.0.0")]
    public interface ICalibrateFromTedsStepCollection : System.Collections.IEnumerable
    {
        int Count { get; }

        ICalibrateFromTedsStep this[int index] { get; }

        ICalibrateFromTedsStep Add();
    }

    public interface IChannelInfo
    {
        #region Properties (5)

        string Name { get; }

        int Channel { get; }

        int Group { get; }

        bool IsInput { get; }

        AsioSampleType SampleType { get; }

        #endregion Properties
    }

    public interface IClearBluetoothDeviceListStep : ISequenceStep
    {
        bool Enabled { set; get; }

        BluetoothDeviceListType DeviceListType { set; get; }
    }
    #endregion Interfaces
}
