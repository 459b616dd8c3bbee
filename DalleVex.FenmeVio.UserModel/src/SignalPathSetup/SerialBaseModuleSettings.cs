/*
 * Wraps the serial-interface state variables of one signal-path module (receive or transmit) in
 * typed setting objects and exposes them as plain properties. The constructor builds one setting
 * per variable taken from SerialVars and registers most of them with a ReportSettingsSerializer,
 * whose keys are prefixed "Rx" or "Tx" so input and output entries differ; SerializeReportSettings
 * later writes them into a report section. Read-only computed variables (master clock rate,
 * multiplier, frame clock rate) are shown as formatted strings, and their change and activity
 * events are forwarded straight to those variables. Derived classes supply the save file,
 * data-line labels, output flag and ValuesChanged event, and Dispose releases every setting and
 * the serializer.
 */
using System;
using System.Windows.Threading;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Serialization;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    /// <summary>
    /// Deriving from MarshalByRefObject means callers in another application domain reach an
    /// instance through a proxy rather than a serialized copy.
    /// </summary>
    public abstract class SerialBaseModuleSettings : MarshalByRefObject, IDisposable
    {
        #region ivars

        /// <summary>
        /// Passed to both rate settings and to every UnitServices.GetString call below; its Value
        /// is read on each format call, so the references current at that moment are used.
        /// </summary>
        private readonly ICustomKind_ReadOnly<ReferencedValues> unitReferences;
        /// <summary>
        /// Computed, read-only variables cached from SerialVars; this class only reads their values
        /// and forwards their ValueChanged and ActiveChanged events.
        /// </summary>
        private readonly IDoubleKind_ReadOnly computedMckRateVar;
        private readonly IIntKind_ReadOnly computedMckMultiplier;
        private readonly IDoubleKind_ReadOnly frameClkRateVar;
        /// <summary>
        /// Kept private and handed out only as IDoubleSetting through SampleRate.
        /// </summary>
        private DoubleSetting sampleRateSetting;
        /// <summary>
        /// Wraps the same BitClkSendEdge variable as BitClkSendEdgeSyncSetting and is registered
        /// under the same ReportLabel.EdgeSync label; apart from that it is only touched in
        /// Dispose.
        /// </summary>
        private EnumSetting<EdgeSync> sendEdgeSyncSetting;
        /// <summary>
        /// Retained so MasterClockRateActiveChanged can subscribe to the raw MckRate variable as
        /// well as the computed one.
        /// </summary>
        private readonly SerialVars _serialVars;
        /// <summary>
        /// Not readonly because Dispose sets it to null after disposing it.
        /// </summary>
        private ReportSettingsSerializer reportSerializer;

        #endregion

        #region Settings

        /// <summary>
        /// Each setting wraps one SerialVars variable; private setters mean only the constructor
        /// assigns them and only Dispose clears them.
        /// </summary>
        public EnumSetting<MasterClockSource> MasterClockSourceSetting { get; private set; }
        public IntSetting WordWidthSetting { get; private set; }
        public IntSetting MasterClockMultiplierSetting { get; private set; }
        public EnumSetting<SerialFormat> FormatSetting { get; private set; }
        public EnumSetting<SerialChannels> ChannelsSetting { get; private set; }
        public BoolSetting SingleDataLineSetting { get; private set; }
        public EnumSetting<EdgeSync> BitClkSendEdgeSyncSetting { get; private set; }
        public BoolSetting InvertMasterClockSetting { get; private set; }
        public BoolSetting EnableOutputsSetting { get; private set; }
        public EnumSetting<SerialLogicLevel> LogicLevelSetting { get; private set; }
        public StringSetting NameSetting { get; private set; }
        public BoolSetting MasterClockOffSetting { get; private set; }
        public EnumSetting<ClockDirection> BitFrameClockDirectionSetting { get; private set; }
        public EnumSetting<EdgeSync> BitClkReceiveEdgeSyncSetting { get; private set; }
        public BoolSetting MsbFirstSetting { get; private set; }
        /// <summary>
        /// These lower-case settings are public as well as reachable through the wrapper properties
        /// FrameClockPulseWidth, FrameClockInvert, DataJustification, FrameClockLeftOneBit and
        /// MasterClockRate.
        /// </summary>
        public EnumSetting<FrameClockPulseWidth> framePulseWidthSetting { get; private set; }
        public BoolSetting frameInvertSetting { get; private set; }
        public EnumSetting<SerialCustomDataJustification> justificationSetting { get; private set; }
        public BoolSetting frameAlignAdvanceOneBitSetting { get; private set; }
        public DoubleSetting masterClockRateSetting { get; private set; }
        public IntSetting BitDepthSetting { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// isInput only selects the report-key prefix; everything else is built the same way for
        /// both directions, and every wrapper property below dereferences these settings without a
        /// null check.
        /// </summary>
        protected SerialBaseModuleSettings(SerialVars serialVars,
            ICustomKind_ReadOnly<ReferencedValues> unitReferences, bool isInput)
        {
            _serialVars = serialVars;
            // The prefix is joined to the enum name of each label, so with isInput true
            // ReportLabel.ModuleName yields the key "RxModuleName", and with false "TxModuleName".
            var signalTypeString = isInput ? "Rx" : "Tx";
            reportSerializer = new ReportSettingsSerializer();
            this.unitReferences = unitReferences;
            this.BitDepthSetting = new IntSetting(serialVars.BitDepth);
            this.computedMckRateVar = serialVars.ComputedMckRate;
            this.frameClkRateVar = serialVars.FrameClkRate;
            this.computedMckMultiplier = serialVars.ComputedMckMultiplier;
            this.NameSetting = new StringSetting(serialVars.ConfigName, null);
            reportSerializer.AddSetting(
                ReportLabel.ModuleName,
                NameSetting, false, null,
                signalTypeString + ReportLabel.ModuleName.ToString());
            // IncludeNumChannels is handed to the channels setting as a predicate over candidate
            // SerialChannels values.
            this.ChannelsSetting = new EnumSetting<SerialChannels>(serialVars.NumChannels,
                IncludeNumChannels);
            reportSerializer.AddSetting(
                ReportLabel.NumberOfChannels,
                ChannelsSetting, false, null,
                signalTypeString + ReportLabel.NumberOfChannels.ToString());
            this.SingleDataLineSetting = new DataLineSetting(serialVars.SingleDataLine);
            reportSerializer.AddSetting(
                ReportLabel.SingleDataLine,
                SingleDataLineSetting, false, null,
                signalTypeString + ReportLabel.SingleDataLine.ToString());
            this.FormatSetting = new EnumSetting<SerialFormat>(serialVars.Format, null);
            reportSerializer.AddSetting(
                ReportLabel.DataFormat,
                FormatSetting, false, null,
                signalTypeString + ReportLabel.DataFormat.ToString());
            this.justificationSetting =
                new EnumSetting<SerialCustomDataJustification>(serialVars.Justification, null);
            reportSerializer.AddSetting(
                ReportLabel.CustomDataJustification,
                justificationSetting, false, null,
                signalTypeString + ReportLabel.CustomDataJustification.ToString());
            this.frameAlignAdvanceOneBitSetting = new BoolSetting(serialVars.FrameAlignAdvanceOneBit);
            reportSerializer.AddSetting(
                ReportLabel.CustomDataAdvanceOneBit,
                frameAlignAdvanceOneBitSetting, false, null,
                signalTypeString + ReportLabel.CustomDataAdvanceOneBit.ToString());
            this.framePulseWidthSetting = new EnumSetting<FrameClockPulseWidth>(serialVars.FckPulseWidth, null);
            reportSerializer.AddSetting(
                ReportLabel.FrameClockPulseWidth,
                framePulseWidthSetting, false, null,
                signalTypeString + ReportLabel.FrameClockPulseWidth.ToString());
            this.frameInvertSetting = new BoolSetting(serialVars.FckInverted);
            reportSerializer.AddSetting(
                ReportLabel.FrameClockLevel,
                frameInvertSetting, false, null,
                signalTypeString + ReportLabel.FrameClockLevel.ToString());
            this.WordWidthSetting = new IntSetting(serialVars.WordWidth);
            reportSerializer.AddSetting(
                ReportLabel.WordWidth,
                WordWidthSetting, false, null,
                signalTypeString + ReportLabel.WordWidth.ToString());
            this.MasterClockSourceSetting = new EnumSetting<MasterClockSource>(serialVars.MckSource, null);
            reportSerializer.AddSetting(
                ReportLabel.MasterClockSource,
                MasterClockSourceSetting, false, null,
                signalTypeString + ReportLabel.MasterClockSource.ToString());
            this.masterClockRateSetting = new DoubleSetting(serialVars.MckRate, this.unitReferences);
            reportSerializer.AddSetting(
                ReportLabel.MasterClockRate,
                masterClockRateSetting, false, null,
                signalTypeString + ReportLabel.MasterClockRate.ToString());
            // Unlike the master clock rate, the sample rate also takes the SampleRateClip variable
            // and is flagged with IsSampleRate.
            this.sampleRateSetting = new DoubleSetting(serialVars.SampleRate, serialVars.SampleRateClip,
                this.unitReferences) { IsSampleRate = true };
            reportSerializer.AddSetting(
                ReportLabel.SampelRate,
                sampleRateSetting, false, null,
                signalTypeString + ReportLabel.SampelRate.ToString());
            this.MasterClockOffSetting = new BoolSetting(serialVars.MckOff);
            reportSerializer.AddSetting(
                ReportLabel.MasterClockOff,
                MasterClockOffSetting, false, null,
                signalTypeString + ReportLabel.MasterClockOff.ToString());
            this.MasterClockMultiplierSetting = new IntSetting(serialVars.MckMultiplier);
            reportSerializer.AddSetting(
                ReportLabel.MasterClockFsMultiplier,
                MasterClockMultiplierSetting, false, null,
                signalTypeString + ReportLabel.MasterClockFsMultiplier.ToString());
            this.InvertMasterClockSetting = new BoolSetting(serialVars.InvertMck);
            reportSerializer.AddSetting(
                ReportLabel.InvertMasterClock,
                InvertMasterClockSetting, false, null,
                signalTypeString + ReportLabel.InvertMasterClock.ToString());
            this.BitClkSendEdgeSyncSetting = new EnumSetting<EdgeSync>(serialVars.BitClkSendEdge, null);
            reportSerializer.AddSetting(
                ReportLabel.EdgeSync,
                BitClkSendEdgeSyncSetting, false, null,
                signalTypeString + ReportLabel.EdgeSync.ToString());
            // EnableOutputsSetting, like BitDepthSetting, is never registered with the report
            // serializer, so neither appears in a serialized report.
            this.EnableOutputsSetting = new BoolSetting(serialVars.EnableOutputs);
            this.LogicLevelSetting = new EnumSetting<SerialLogicLevel>(serialVars.LogicLevel, null);
            reportSerializer.AddSetting(
                ReportLabel.LogicLevel,
                LogicLevelSetting, false, null,
                signalTypeString + ReportLabel.LogicLevel.ToString());
            this.BitFrameClockDirectionSetting = new EnumSetting<ClockDirection>(serialVars.ClockDirection, null);
            reportSerializer.AddSetting(
                ReportLabel.ClockDirection,
                BitFrameClockDirectionSetting, false, null,
                signalTypeString + ReportLabel.ClockDirection.ToString());
            // A second setting over BitClkSendEdge, registered under ReportLabel.EdgeSync just
            // like the one created above.
            this.sendEdgeSyncSetting = new EnumSetting<EdgeSync>(serialVars.BitClkSendEdge, null);
            reportSerializer.AddSetting(
                ReportLabel.EdgeSync,
                this.sendEdgeSyncSetting, false, null,
                signalTypeString + ReportLabel.EdgeSync.ToString());
            this.BitClkReceiveEdgeSyncSetting = new EnumSetting<EdgeSync>(serialVars.BitClkRcvEdge, null);
            reportSerializer.AddSetting(
                ReportLabel.ReceiveEdgeSync,
                BitClkReceiveEdgeSyncSetting, false, null,
                signalTypeString + ReportLabel.ReceiveEdgeSync.ToString());
            this.MsbFirstSetting = new BoolSetting(serialVars.MsbFirst);
            reportSerializer.AddSetting(
                ReportLabel.MsbFirst,
                MsbFirstSetting, false, null,
                signalTypeString + ReportLabel.MsbFirst.ToString());
        }
       
        #endregion

        #region Events

        /// <summary>
        /// Left to derived classes, which decide what raises it.
        /// </summary>
        public abstract event EventHandler ValuesChanged;

        #endregion

        #region Default Settings

        /// <summary>
        /// Each property in this region forwards get and set to its setting's Value, so using one
        /// after Dispose throws NullReferenceException because the setting has been set to null.
        /// </summary>
        public int BitDepth
        {
            get { return BitDepthSetting.Value; }
            set { BitDepthSetting.Value = value; }
        }


        /// <summary>
        /// Returns false only for SixteenChannel while single-data-line mode is off; e.g.
        /// SixteenChannel with SingleDataLine false gives false, SixteenChannel with it true gives
        /// true, and any other channel value gives true.
        /// </summary>
        private bool IncludeNumChannels(SerialChannels channels)
        {
            return channels != SerialChannels.SixteenChannel || SingleDataLineSetting.Value;
        }

        public EdgeSync BitClkReceiveEdgeSync
        {
            get { return BitClkReceiveEdgeSyncSetting.Value; }
            set { BitClkReceiveEdgeSyncSetting.Value = value; }
        }

        public ClockDirection BitFrameClockDirection
        {
            get { return BitFrameClockDirectionSetting.Value; }
            set { BitFrameClockDirectionSetting.Value = value; }
        }

        public bool SingleDataLine
        {
            get { return SingleDataLineSetting.Value; }
            set { SingleDataLineSetting.Value = value; }
        }

        public SerialFormat Format
        {
            get { return FormatSetting.Value; }
            set { FormatSetting.Value = value; }
        }

        public int WordWidth
        {
            get { return WordWidthSetting.Value; }
            set { WordWidthSetting.Value = value; }
        }
        public bool MsbFirst
        {
            get { return MsbFirstSetting.Value; }
            set { MsbFirstSetting.Value = value; }
        }

        #region Sample Rate

        /// <summary>
        /// Returns the setting object itself, so a caller gets the value together with its activity
        /// state and events.
        /// </summary>
        public IDoubleSetting SampleRate
        {
            get { return sampleRateSetting; }
        }

        public bool SampleRateActive
        {
            get { return sampleRateSetting.Active; }
        }

        /// <summary>
        /// Handlers are attached to and detached from the sample-rate setting's own ActiveChanged,
        /// so this class keeps no handler list.
        /// </summary>
        public event EventHandler SampleRateActiveChanged
        {
            add { sampleRateSetting.ActiveChanged += value; }
            remove { sampleRateSetting.ActiveChanged -= value; }
        }

        public IDoubleSetting MasterClockRate
        {
            get { return masterClockRateSetting; }
        }
        #endregion

        public int MasterClockMultiplier
        {
            get { return MasterClockMultiplierSetting.Value; }
            set { MasterClockMultiplierSetting.Value = value; }
        }

        public bool InvertMasterClock
        {
            get { return InvertMasterClockSetting.Value; }
            set { InvertMasterClockSetting.Value = value; }
        }

        public bool EnableOutputs
        {
            get { return EnableOutputsSetting.Value; }
            set { EnableOutputsSetting.Value = value; }
        }

        public SerialLogicLevel LogicLevel
        {
            get { return LogicLevelSetting.Value; }
            set { LogicLevelSetting.Value = value; }
        }

        public EdgeSync BitClkSendEdgeSync
        {
            get { return BitClkSendEdgeSyncSetting.Value; }
            set { BitClkSendEdgeSyncSetting.Value = value; }
        }

        public string Name
        {
            get { return NameSetting.Value; }
            set { NameSetting.Value = value; }
        }

        public SerialChannels Channels
        {
            get { return ChannelsSetting.Value; }
            set { ChannelsSetting.Value = value; }
        }

        public bool MasterClockOff
        {
            get { return MasterClockOffSetting.Value; }
            set { MasterClockOffSetting.Value = value; }
        }

        public bool FrameClockInvert
        {
            get { return frameInvertSetting.Value; }
            set { frameInvertSetting.Value = value; }
        }
        public FrameClockPulseWidth FrameClockPulseWidth
        {
            get { return framePulseWidthSetting.Value; }
            set { framePulseWidthSetting.Value = value; }
        }
        /// <summary>
        /// Only the Custom format honours the stored pulse width; every other format reports
        /// ChannelWordWidth regardless of what FrameClockPulseWidth holds.
        /// </summary>
        public FrameClockPulseWidth ActualFrameClockPulseWidth
        {
            get
            {
                if (Format == SerialFormat.Custom) return FrameClockPulseWidth;
                return FrameClockPulseWidth.ChannelWordWidth;
            }
        }
        /// <summary>
        /// With a single data line or a mono selection the whole channel count (the enum cast to
        /// int) sits on one line; otherwise each line carries 2 channels.
        /// </summary>
        public int ChannelsPerDataLine
        {
            get { return SingleDataLine || Channels == SerialChannels.MonoChannel ? (int)Channels : 2; }
        }

        /// <summary>
        /// Single-data-line mode always gives 1; otherwise the channel count is divided by
        /// ChannelsPerDataLine with integer division, e.g. an enum value of 8 gives 8 / 2 = 4
        /// lines, and mono gives its own count divided by itself, 1.
        /// </summary>
        public int NumDataLines
        {
            get { return SingleDataLine ? 1 : (int)Channels / ChannelsPerDataLine; }
        }

        public SerialCustomDataJustification DataJustification
        {
            get { return justificationSetting.Value; }
            set { justificationSetting.Value = value; }
        }

        public Boolean FrameClockLeftOneBit
        {
            get { return frameAlignAdvanceOneBitSetting.Value; }
            set { frameAlignAdvanceOneBitSetting.Value = value; }
        }



        public MasterClockSource MasterClockSource
        {
            get { return MasterClockSourceSetting.Value; }
            set { MasterClockSourceSetting.Value = value; }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Virtual so derived classes can add entries; the base writes every setting registered in
        /// the constructor, in registration order.
        /// </summary>
        public virtual void SerializeReportSettings(ReportSection section)
        {
            reportSerializer.SerializeReportSettings(section);
        }

        /// <summary>
        /// Called anew inside each Open and Save invocation, so the file object is obtained within
        /// the same InvokeServices.DoInvoke call that loads or saves it.
        /// </summary>
        protected abstract SaveFile GetFile(); 

        public abstract bool IsDataOutput { get; }

        public abstract string[] GetDataLineLabels();

        /// <summary>
        /// Both GetFile and Load run inside the lambda passed to InvokeServices.DoInvoke, not on
        /// the caller's own path.
        /// </summary>
        public void Open(string fileName)
        {
            InvokeServices.DoInvoke(() => GetFile().Load(fileName));

        }

        public void Save(string fileName)
        {
            InvokeServices.DoInvoke(() => GetFile().Save(fileName));
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Formats the computed master clock value in hertz from the variable's value and unit with
        /// the current unit references, all inside InvokeServices.DoInvoke, and returns that
        /// string.
        /// </summary>
        public string ComputedMasterClockRate
        {
            get
            {
                return InvokeServices
                    .DoInvoke(() => UnitServices.GetString(unitReferences.Value,
                        computedMckRateVar.Value,
                        computedMckRateVar.Unit,
                        Unit.HzFrequency));
            }
        }

        /// <summary>
        /// Forwards subscriptions to the computed variable, so handlers fire on computed-rate
        /// changes, not on edits to MasterClockRate.
        /// </summary>
        public event EventHandler ComputedMasterClockRateChanged
        {
            add { computedMckRateVar.ValueChanged += value; }
            remove { computedMckRateVar.ValueChanged -= value; }
        }
        /// <summary>
        /// Uses the StateActive rule on the computed variable, which can differ from
        /// MasterClockRateActive, taken from the user setting.
        /// </summary>
        public bool ComputedMasterClockRateActive
        {
            get { return computedMckRateVar.IsActive(ActiveRuleType.StateActive); }
        }
        public bool MasterClockRateActive
        {
            get { return masterClockRateSetting.Active; }
        }

        /// <summary>
        /// One handler is attached to two sources, the computed rate and the raw MckRate variable,
        /// so it can fire for either; remove detaches from both in the same pairing.
        /// </summary>
        public event EventHandler MasterClockRateActiveChanged
        {
            add
            {
                computedMckRateVar.ActiveChanged += value;
                _serialVars.MckRate.ActiveChanged += value;
            }
            remove
            {
                computedMckRateVar.ActiveChanged -= value;
                _serialVars.MckRate.ActiveChanged -= value;
            }
        }

        /// <summary>
        /// Same formatting as ComputedMasterClockRate, but called directly rather than through
        /// InvokeServices.DoInvoke.
        /// </summary>
        public string FrameClockRate
        {
            get
            {
                return UnitServices.GetString(unitReferences.Value,
                        frameClkRateVar.Value,
                        frameClkRateVar.Unit,
                        Unit.HzFrequency);
            }
        }

        public event EventHandler FrameClockRateChanged
        {
            add { frameClkRateVar.ValueChanged += value; }
            remove { frameClkRateVar.ValueChanged -= value; }
        }

        /// <summary>
        /// Unlike FrameClockRate, this activity check goes through InvokeServices.DoInvoke.
        /// </summary>
        public bool FrameClockReadingActive
        {
            get { return InvokeServices.DoInvoke(() => frameClkRateVar.IsActive(ActiveRuleType.StateActive)); }
        }

        public event EventHandler FrameClockRateActiveChanged
        {
            add { frameClkRateVar.ActiveChanged += value; }
            remove { frameClkRateVar.ActiveChanged -= value; }
        }

        /// <summary>
        /// Tracks the user-entered multiplier setting; changes to the computed multiplier come
        /// through ComputedMultiplierValueChanged instead.
        /// </summary>
        public event EventHandler MultiplierChanged
        {
            add { MasterClockMultiplierSetting.ValueChanged += value; }
            remove { MasterClockMultiplierSetting.ValueChanged -= value; }
        }

        /// <summary>
        /// Occurs when the ComputedMasterClockMultiplierActive property changes.
        /// </summary>
        public event EventHandler ComputedMultiplierActiveChanged
        {
            add { computedMckMultiplier.ActiveChanged += value; }
            remove { computedMckMultiplier.ActiveChanged -= value; }
        }

        /// <summary>
        /// Occurs when the ComputedMasterClockMultiplier property changes.
        /// </summary>
        public event EventHandler ComputedMultiplierValueChanged
        {
            add { computedMckMultiplier.ValueChanged += value; }
            remove { computedMckMultiplier.ValueChanged -= value; }
        }

        /// <summary>
        /// A computed value of -1 is treated as having no multiplier and is formatted as NaN with
        /// empty references instead of printing "-1"; any other value, 0 included, is printed as an
        /// integer.
        /// </summary>
        public string ComputedMultiplier
        {
            get
            {
                int comp = computedMckMultiplier.Value;
                return (comp == -1)
                    ? UnitServices.GetString(ReferencedValues.Empty, double.NaN)
                    : comp.ToString();
            }
        }

        /// <summary>
        /// Gets a value that returns true when the ComputedMasterClockMultiplier property is active.
        /// </summary>
        /// <value>
        /// <see langword="true" /> when the ComputedMasterClockMultiplier property is active; otherwise, <see langword="false" />.
        /// </value>
        public bool ComputedMultiplierActive
        {
            get { return computedMckMultiplier.IsActive(ActiveRuleType.StateActive); }
        }

        /// <summary>
        /// Gets a value that returns true when the MasterClockMultiplier property is active.
        /// </summary>
        public bool MckMultiplierActive
        {
            get { return MasterClockMultiplierSetting.Active; }
        }

        #endregion



        #region IDisposable Members

        /// <summary>
        /// Guards against disposing the settings twice; a second Dispose call skips the release
        /// block.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Standard dispose pattern: release managed settings, then tell the GC no finalizer run is
        /// needed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path does any work; with false nothing is released, and derived
        /// overrides can extend this.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!disposed)
                {
                    // Each setting is disposed and then nulled, so later property access fails
                    // with NullReferenceException.
                    BitDepthSetting.Dispose();
                    BitDepthSetting = null;
                    MasterClockOffSetting.Dispose();
                    MasterClockOffSetting = null;
                    WordWidthSetting.Dispose();
                    WordWidthSetting = null;
                    sampleRateSetting.Dispose();
                    sampleRateSetting = null;
                    MasterClockMultiplierSetting.Dispose();
                    MasterClockMultiplierSetting = null;
                    FormatSetting.Dispose();
                    FormatSetting = null;
                    ChannelsSetting.Dispose();
                    ChannelsSetting = null;
                    SingleDataLineSetting.Dispose();
                    SingleDataLineSetting = null;
                    BitClkSendEdgeSyncSetting.Dispose();
                    BitClkSendEdgeSyncSetting = null;
                    InvertMasterClockSetting.Dispose();
                    InvertMasterClockSetting = null;
                    EnableOutputsSetting.Dispose();
                    EnableOutputsSetting = null;
                    LogicLevelSetting.Dispose();
                    LogicLevelSetting = null;
                    NameSetting.Dispose();
                    NameSetting = null;
                    BitFrameClockDirectionSetting.Dispose();
                    BitFrameClockDirectionSetting = null;
                    sendEdgeSyncSetting.Dispose();
                    sendEdgeSyncSetting = null;
                    BitClkReceiveEdgeSyncSetting.Dispose();
                    BitClkReceiveEdgeSyncSetting = null;
                    MsbFirstSetting.Dispose();
                    MsbFirstSetting = null;
                    frameInvertSetting.Dispose();
                    frameInvertSetting = null;
                    framePulseWidthSetting.Dispose();
                    framePulseWidthSetting = null;
                    justificationSetting.Dispose();
                    justificationSetting = null;
                    frameAlignAdvanceOneBitSetting.Dispose();
                    frameAlignAdvanceOneBitSetting = null;
                    MasterClockSourceSetting.Dispose();
                    MasterClockSourceSetting = null;
                    masterClockRateSetting.Dispose();
                    masterClockRateSetting = null;
                    reportSerializer.Dispose();
                    reportSerializer = null;
                }
                // Set whenever disposing is true, including on repeat calls where the block above
                // was already skipped.
                disposed = true;
            }
        }

        #endregion
    }
}
