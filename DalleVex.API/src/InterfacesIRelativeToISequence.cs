namespace DalleVex.API {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DalleVex.API.Attributes;
    using Microsoft.Win32;


    public interface IRelativeLevelXYGraph : IXYGraph, IXYGraphWithLimits, IBaseXYGraph {
        
        IDoubleSetting ReferenceFrequency {
            get;
        }
        
        RelativeDataMode DataMode {
            get;
            set;
        }
        
        IDoubleSetting MinLimitFrequency {
            get;
        }
        
        IDoubleSetting MaxLimitFrequency {
            get;
        }
    }
    
    public interface IReportDefinition {
        
        string Title {
            get;
            set;
        }
        
        string Notes {
            get;
            set;
        }
        
        void LoadLogoImage(string fileName);
        
        void LoadLogoImage(string fileName, bool replaceIfExists);
        
        void ClearLogoImage();
        
        int LogoImageScalePercent {
            get;
            set;
        }
        
        LogoAlignment LogoAlignment {
            get;
            set;
        }
        
        bool ShowPageNumbers {
            get;
            set;
        }
        
        bool ShowDateAndTime {
            get;
            set;
        }
        
        IReportMargins Margins {
            get;
        }
        
        bool ShowSummary {
            get;
            set;
        }
        
        bool ShowDetails {
            get;
            set;
        }
        
        double GraphWidth {
            get;
            set;
        }
        
        double GraphHeight {
            get;
            set;
        }
    }
    
    public interface IReportMargins {
        
        float Left {
            get;
            set;
        }
        
        float Right {
            get;
            set;
        }
        
        float Top {
            get;
            set;
        }
        
        float Bottom {
            get;
            set;
        }
    }
    
    public interface IResistanceDcxMeasurement : IMeasurement {
        
        IMeterGraph Ohms {
            get;
        }
        
        DcxOhmRange Range {
            get;
            set;
        }
        
        IDoubleSetting DelayTime {
            get;
        }
        
        IDoubleSetting AveragingTime {
            get;
        }
        
        DcxDmmRate Rate {
            get;
            set;
        }
    }
    
    public interface IRubAndBuzzGraph : IXYGraph, IXYGraphWithLimits, IBaseXYGraph {
        
        int HPFactor {
            get;
            set;
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete", true)]
        [ObsoleteInVersion("4.0")]
        IGraph Split();
    }
    
    public interface ISampleRateMeasurement : IMeasurement {
        
        IMeterGraph SampleRate {
            get;
        }
        
        ISampleRateSettlingParametersCollection Settling {
            get;
        }
        
        ISampleRateGenerator Generator {
            get;
        }
    }
    
    public interface ISampleRateSettlingParametersCollection {
        
        ISettlingParameters SampleRate {
            get;
        }
    }

    public interface ISaveAcquisitionToFileSettings : ISaveDataToWavFileSettings {

        bool SaveAcquisitionToFile {
            get;
            set;
        }

        RecordedAudioType SavedAcquisitionAudioType {
            get;
            set;
        }

        [Obsolete("SavedAcquisitionAnalogBitDepth is obsolete, use SavedAcquisitionBitDepth instead", false)]
        [ObsoleteInVersion("6.0")]
        MeasurementRecorderBitDepthType SavedAcquisitionAnalogBitDepth {
            get;
            set;
        }
    }
    
    public interface ISaveDataToWavFileSettings {
        
        bool ReplaceSavedFile {
            get;
            set;
        }
        
        SavedAcquisitionBitDepthType SavedAcquisitionBitDepth {
            get;
            set;
        }

        string SavedAcquisitionFolderName {
            get;
            set;
        }
        
        string SavedAcquisitionFileName {
            get;
            set;
        }
    }
    
    public interface ISaveGeneratorFileSettings {
        
        bool ReplaceSavedFile {
            get;
            set;
        }
        
        FileAudioType AudioType {
            get;
            set;
        }
        
        WavExportBitDepth BitDepth {
            get;
            set;
        }
        
        string FolderName {
            get;
            set;
        }
        
        string FileName {
            get;
            set;
        }
    }
    
    public interface ISaveGeneratorWaveformStep : ISequenceStep {
        
        bool Enabled {
            get;
            set;
        }
        
        ISaveGeneratorFileSettings WaveformSettings {
            get;
        }
    }
    
    [GeneratedCodeAttribute("APICodeGenerator", "1.0.0.0")]
    public interface ISaveGeneratorWaveformStepCollection : IEnumerable {
        
        int Count {
            get;
        }
        
        ISaveGeneratorWaveformStep this[int index] {
            get;
        }
    }
    
    public interface IScopeSignalMonitorSettings : IPerInputSignalMonitor {
        
        IBaseXYGraph Scope {
            get;
        }
        
        ResidualDisplay Residual {
            get;
            set;
        }
        
        int Cycles {
            get;
            set;
        }
        
        bool InterpolationOn {
            get;
            set;
        }
    }
    
    public interface IScopeSignalMonitorWindow : ISignalMonitorWindow, IScopeSignalMonitorSettings {
        IScopeSignalMonitorSettings Settings(TelviRixInputSelection input);
    }
    
    public interface ISelectInputEqCurveStep : ISequenceStep {
        
        bool Enabled {
            get;
            set;
        }
        
        EqStepSelection Selection {
            get;
            set;
        }
        
        string ProjectItemName {
            get;
            set;
        }
        
        void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists);
        
        void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists, bool renameIfInverted);
        
        string[] EqNames {
            get;
        }
        
        string Filename {
            get;
            set;
        }
        
        bool Invert {
            get;
            set;
        }
        
        TelviRixInputSelection Input {
            get;
            set;
        }
        
        MeasuredInputChannelIndex Channel {
            get;
            set;
        }
    }
    
    [GeneratedCodeAttribute("APICodeGenerator", "1.0.0.0")]
    public interface ISelectInputEqCurveStepCollection : IEnumerable {
        
        int Count {
            get;
        }
        
        ISelectInputEqCurveStep this[int index] {
            get;
        }
        
        ISelectInputEqCurveStep Add();
    }
    
    public interface ISendHdmiCecMessageStep : ISequenceStep {
        
        bool Enabled {
            get;
            set;
        }
        
        CecMessageSendFrom SendFrom {
            get;
            set;
        }
        
        CecDeviceType MessageFollower {
            get;
            set;
        }
        
        CecMessageSendType MessageType {
            get;
            set;
        }
        
        byte MessageOpcode {
            get;
            set;
        }
        
        byte[] MessageOperands {
            get;
            set;
        }
    }
    
    [GeneratedCodeAttribute("APICodeGenerator", "1.0.0.0")]
    public interface ISendHdmiCecMessageStepCollection : IEnumerable {
        
        int Count {
            get;
        }
        
        ISendHdmiCecMessageStep this[int index] {
            get;
        }
        
        ISendHdmiCecMessageStep Add();
    }
    
    public interface ISendPdmControlCodeIndefinitelyStep : ISequenceStep {
        
        bool Enabled {
            get;
            set;
        }
        
        bool MsbFirst {
            get;
            set;
        }
        
        byte CodeValue {
            get;
            set;
        }
        
        PdmControlCodeEdge Edge {
            get;
            set;
        }
    }
    
    [GeneratedCodeAttribute("APICodeGenerator", "1.0.0.0")]
    public interface ISendPdmControlCodeIndefinitelyStepCollection : IEnumerable {
        
        int Count {
            get;
        }
        
        ISendPdmControlCodeIndefinitelyStep this[int index] {
            get;
        }
        
        ISendPdmControlCodeIndefinitelyStep Add();
    }
    
    public interface ISendPdmControlCodesStep : ISequenceStep {
        
        bool Enabled {
            get;
            set;
        }
        
        int Count {
            get;
        }
        
        void Add(byte code, short repetitions);
        
        void Delete(int index);
        
        bool MsbFirst {
            get;
            set;
        }
        
        byte GetCode(int index);
        
        short GetRepetitions(int index);
        
        void SetCode(int index, byte code);
        
        void SetRepetitions(int index, short count);
        
        PdmControlCodeEdge Edge {
            get;
            set;
        }
    }
    
    [GeneratedCodeAttribute("APICodeGenerator", "1.0.0.0")]
    public interface ISendPdmControlCodesStepCollection : IEnumerable {
        
        int Count {
            get;
        }
        
        ISendPdmControlCodesStep this[int index] {
            get;
        }
        
        ISendPdmControlCodesStep Add();
    }
    
    public interface ISensitivityMeterDataTrace : IDerivedDataTrace {
        
        InputChannelIndex ReferenceChannel {
            get;
            set;
        }
        
        InputChannelIndex ComparisonChannel {
            get;
            set;
        }
    }
    
    public interface ISensitivityMeterDataTraceCollection : IDerivedDataTraceCollection {
        new ISensitivityMeterDataTrace this[int index] {
            get;
        }
        
        new ISensitivityMeterDataTrace Add();
    }
    
    public interface ISensitivityMeterResult : IMeterGraph, IDerivedResult {
        
        string TargetResultName {
            get;
            set;
        }
        
        string[] TargetResultNames {
            get;
        }
        
        ISensitivityMeterDataTraceCollection Traces {
            get;
        }
    }
    
    public interface ISensitivityXYResult : IXYGraphWithLimits, IBaseXYGraph, IDerivedResult {
        
        string TargetResultName {
            get;
            set;
        }
        
        string[] TargetResultNames {
            get;
        }
        
        ICompareXYDataTraceCollection Traces {
            get;
        }
    }
    
    public interface ISequence : IEnumerable {
        
        ISequenceReport Report {
            get;
        }
        
        void Run();

        void Run(string deviceId);

        void RunProductionTestSequence(string sequenceName, string password);

        void StartFromMeasurement(string signalPathName, string measurementName);
    
        SequenceCompletedStatus Status {
            get;
        }
        
        string StatusMessage {
            get;
        }
        
        bool Passed {
            get;
        }
        
        int Count {
            get;
        }
        
        ISignalPath this[int index] {
            get;
        }
        
        ISignalPath this[string index] {
            get;
        }
        
        ISignalPath GetSignalPath(int index);
        
        ISignalPath GetSignalPath(string signalPathName);
        
        ISequenceMeasurement GetMeasurement(int signalPathIndex, int measurementIndex);
        
        ISequenceMeasurement GetMeasurement(string signalPathName, string measurementName);
        
        IFailedSequenceResultCollection FailedResults {
            get;
        }
        
        ISequenceSignalPathResultCollection Results {
            get;
        }
        
        bool ShowPassFailMessage {
            get;
            set;
        }
        
        string PassMessage {
            get;
            set;
        }
        
        void LoadPassImage(string fileName, bool replaceIfExists);
        
        void ClearPassImage();
        
        void LoadFailImage(string fileName, bool replaceIfExists);
        
        void ClearFailImage();
        
        string FailMessage {
            get;
            set;
        }
        
        ISequenceAuxControlInputSettings AuxControlInForDialogButtons {
            get;
        }
        
        IDoubleSetting DigitalInterfaceSyncDelay {
            get;
        }
        
        IDoubleSetting SampleRateChangeDelay {
            get;
        }
        
        IDoubleSetting OpenScoDelay {
            get;
        }
        
        IDoubleSetting CloseScoDelay {
            get;
        }
        
        [Obsolete("This property is obsolete. Use ISequenceSettings.StartAuxControlSettings instead", true)]
        [ObsoleteInVersion("4.2")]
        ISequenceStartSettings StartSettings {
            get;
        }
        
        [Obsolete("This property is obsolete. Use ISequenceSettings.EndAuxControlSettings instead", true)]
        [ObsoleteInVersion("4.2")]
        ISequenceEndSettings EndSettings {
            get;
        }
        
        TimeSpan ExecutionTime {
            get;
        }
        
        ISequenceDataOutput DataOutput {
            get;
        }
        
        DateTime LastStartTime {
            get;
        }
        
        ISequenceCheckedState GetCheckedState();
        
        void ApplyCheckedState(ISequenceCheckedState checkedState);

        ISequenceCollection Sequences { get; }

        bool ProductionTest { get; set; }

        bool ShowApplicationWindow { get; set; }

        IProductionTestSettings ProductionTestSettings { get; }

        ISequenceStepCollectionBase PreSequenceSteps { get; }

        ISequenceStepCollectionBase PostSequenceSteps { get; }
    }
    
    public interface ISequenceAuxControlInputSettings {
        
        bool AuxControlInForOkPassEnabled {
            get;
            set;
        }
        
        IAuxControl AuxControlInForOkPassButton {
            get;
        }
        
        bool AuxControlInForCancelAbortEnabled {
            get;
            set;
        }
        
        IAuxControl AuxControlInForCancelAbortButton {
            get;
        }
        
        bool AuxControlInForRetryEnabled {
            get;
            set;
        }
        
        IAuxControl AuxControlInForRetryButton {
            get;
        }
        
        bool AuxControlInForFailIgnoreEnabled {
            get;
            set;
        }
        
        IAuxControl AuxControlInForFailIgnoreButton {
            get;
        }
    }
    
    public interface ISequenceCheckedState {
        bool GetCheckedState(string signalPathName);
        
        void SetCheckedState(string signalPathName, bool checkedState);
        
        bool GetCheckedState(int signalPathIndex);
        
        void SetCheckedState(int signalPathIndex, bool checkedState);
        
        bool GetCheckedState(string signalPathName, string measurementName);
        
        bool GetCheckedState(string signalPathName, string measurementName, string stepName);
        
        void SetCheckedState(string signalPathName, string measurementName, bool checkedState);
        
        void SetCheckedState(string signalPathName, string measurementName, string stepName, bool checkedState);
        
        bool GetCheckedState(int signalPathIndex, int measurementIndex);
        
        void SetCheckedState(int signalPathIndex, int measurementIndex, bool checkedState);
    }
    
    public interface ISequenceCollection : IEnumerable {
        
        int Count {
            get;
        }
        
        ISequenceSettings this[int index] {
            get;
        }
        
        ISequenceSettings this[string sequenceName] {
            get;
        }
        
        ISequenceSettings ActiveSequence {
            get;
        }
        
        void Activate(string sequenceName);
        
        ISequenceSettings Add(string name);
        
        void Delete(string sequenceName);
        
        void Delete(int index);
    }
    
    public interface ISequenceDataOutput {
        
        bool WriteMeterReadingsToCsvFile {
            get;
            set;
        }
        
        string MeterReadingsFileName {
            get;
            set;
        }
    }
    
    public interface ISequenceEndAuxControlSettings {
        
        IAuxControl AuxControlOutSettingsForAllMeasurementsPassed {
            get;
        }
        
        IAuxControl AuxControlOutSettingsForAnyMeasurementFailed {
            get;
        }
        
        IAuxControl AuxControlOutSettingsForSequenceCancelled {
            get;
        }
    }
    public interface ISequenceEndSettings {
        
        [Obsolete("This property is obsolete. Create a program step in the Sequence.PostSequenceSteps collection instead.", true)]
        [ObsoleteInVersion("4.2")]
        ISequenceProgram ProgramSettings {
            get;
        }
        
        [Obsolete("This property is obsolete. Use ISequenceSettings.AuxControlOutSettingsForAllMeasurementsPassed instead.", true)]
        [ObsoleteInVersion("4.2")]
        IAuxControl AuxControlOutSettingsForAllMeasurementsPassed {
            get;
        }
        
        [Obsolete("This property is obsolete. Use ISequenceSettings.AuxControlOutSettingsForAnyMeasurementFailed instead.", true)]
        [ObsoleteInVersion("4.2")]
        IAuxControl AuxControlOutSettingsForAnyMeasurementFailed {
            get;
        }
        
        [Obsolete("This property is obsolete. Use ISequenceSettings.AuxControlOutSettingsForSequenceCancelled instead.", true)]
        [ObsoleteInVersion("4.2")]
        IAuxControl AuxControlOutSettingsForSequenceCancelled {
            get;
        }
    }
    
    public interface ISequenceMeasurement {
        bool IsValid { get; }
        
        MeasurementType MeasurementType {
            get;
        }
        
        string Name {
            get;
            set;
        }
        
        int Index {
            get;
        }
        
        bool Checked {
            get;
            set;
        }
        
        ISequenceStepCollection SequenceSteps {
            get;
        }
        
        void Run();
        
        bool HasSequenceResults {
            get;
        }
        
        ISequenceResultCollection SequenceResults {
            get;
        }

        MeasurementFailureBehavior FailureBehavior { get; set; }

        AutoRetryMeasurementFailureBehavior AutoRetryFailureBehavior { get; set; }

        int AutoRetryMaxAttempts { get; set; }

        ISequenceResultGraphCollection ResultGraphs { get; }

        void Show();
    }
    
    public interface ISequenceProgram {
        
        bool Enabled {
            get;
            set;
        }
        
        string Command {
            get;
        }
        
        string Arguments {
            get;
        }
        
        string WorkingDirectory {
            get;
        }
        
        ProgramStepWaitBehavior WaitForExitBehavior {
            get;
        }
        
        string ExpectedOutput {
            get;
        }
        
        string ActualOutput {
            get;
        }
        
        bool RanToCompletion {
            get;
        }
    }
    
    public interface ISequenceReport {
        void ExportPdf(string fileName);
        
        void ExportHtml(string fileName);
        
        void ExportXls(string fileName);
        
        void ExportMat(string fileName);
        
        void ExportRtf(string fileName);
        
        void ExportText(string fileName);

        void ExportText(string fileName, bool append);

        void ExportCustom(string fileName, bool append);

        void ExportCustom(string fileName, ReportUpdateBehavior updateBehavior);

        IReportDefinition Definition { get; }

        bool Checked { get; set; }

        bool ShowFailedMeasurementResultsOnly { get; set; }

        bool IncludeTelvirixInstrumentInfo { get; set; }

        bool AutoSaveReport { get; set; }

        ReportExportFormat AutoSaveReportFileFormat { get; set; }

        string[] CustomReportLayouts { get; }

        string CustomReportLayout { get; set; }

        void LoadCustomReportLayout(string layoutFileName);

        string AutoSaveReportFileLocation { get; set; }

        ReportUpdateBehavior AutoSaveUpdateBehavior { get; set; }

        bool ShowAutoSavedReport { get; set; }

        AutoSaveReportFileNameType AutoSaveReportFileNameType { get; set; }

        string AutoSaveReportFileNamePrefix { get; set; }

        void Reset();

        ReportType ReportType { get; set; }
    }
    
    public interface ISequenceResult {
        TelviRixInputSelection Input {
            get;
        }
        
        bool HasMeterValues {
            get;
        }
        
        double[] GetMeterValues();
        
        string[] GetMeterReadingNames();
        
        double[] GetMeterValues(string readingName);
        
        string[] GetMeterText();
        
        double[] GetMeterUpperLimitValues();
        
        string[] GetMeterUpperLimitText();
        
        double[] GetMeterLowerLimitValues();
        
        string[] GetMeterLowerLimitText();
        
        string MeterUnit {
            get;
        }
        
        bool HasXYValues {
            get;
        }
        
        bool HasXYYValues {
            get;
        }
        
        bool HasData(SourceDataType dataType, int index);
        
        GraphPoint[] GetXYValues(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);
        
        GraphPoint[] GetXYValues(int ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);

        double[] GetXValues(int ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);

        double[] GetXValues(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);

        string[] GetXText(int ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);

        string[] GetXText(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);

        double[] GetYValues(int ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);

        double[] GetYValues(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);

        string[] GetYText(int ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);

        string[] GetYText(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);
        
        GraphStringPoint[] GetXYText(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);

        GraphStringPoint[] GetXYText(int ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);
        
        string XUnit {
            get;
        }
        
        string YUnit {
            get;
        }
        
        string LeftUnit {
            get;
        }
        
        string RightUnit {
            get;
        }
        
        MeasurementResultType ResultType {
            get;
        }
        
        string Name {
            get;
        }
        
        string SignalPathName {
            get;
        }
        
        string MeasurementName {
            get;
        }

        [Obsolete("This property is obsolete. Use SignalPathName instead", false)]
        [ObsoleteInVersion("6.0")]
        string SignalPath {
            get;
        }

        [Obsolete("This property is obsolete. Use MeasurementName instead", false)]
        [ObsoleteInVersion("6.0")]
        string Measurement {
            get;
        }

        MeasurementType MeasurementType {
            get;
        }
        
        bool PassedResult {
            get;
        }
        
        bool UpperLimitCheckEnabled {
            get;
        }
        
        bool LowerLimitCheckEnabled {
            get;
        }
        
        bool PassedUpperLimitCheck {
            get;
        }
        
        bool PassedLowerLimitCheck {
            get;
        }
        
        bool PassedUpperLimitCheckOnChannel(InputChannelIndex ch);
        
        bool PassedUpperLimitCheckOnChannel(int ch);
        
        bool PassedLowerLimitCheckOnChannel(InputChannelIndex ch);
        
        bool PassedLowerLimitCheckOnChannel(int ch);
        
        bool LimitCheckEnabled(LimitType limit, VerticalAxis axis);
        
        bool PassedLimitCheck(LimitType limit, VerticalAxis axis);
        
        bool PassedLimitCheckOnChannel(InputChannelIndex ch, LimitType limit, VerticalAxis axis);
        
        bool PassedLimitCheckOnChannel(int ch, LimitType limit, VerticalAxis axis);
        
        bool UserPassed {
            get;
        }
        
        bool UserActive {
            get;
        }

        int ChannelCount {
            get;
        }

        string[] ChannelNames {
            get;
        }

        string[] GetXYChannelNames(VerticalAxis axis);

        int GetXYChannelCount(VerticalAxis axis);

        ISequenceResultXyGraphLimit GetXYUpperLimit(VerticalAxis axis);

        ISequenceResultXyGraphLimit GetXYLowerLimit(VerticalAxis axis);

        void ExportData(string fileName);

        bool HasRawTextResults {
            get;
        }

        string[] GetRawTextResults();

        bool HasErrorMessage {
            get;
        }

        string ErrorMessage {
            get;
        }

        bool HasThieleSmallValues {
            get;
        }

        double GetThieleSmallValue(ThieleSmallParameter parameter);

        double GetThieleSmallValue(int driverIndex, ThieleSmallParameter parameter);

        double[] GetThieleSmallValues(ThieleSmallParameter parameter);

        string GetThieleSmallValueText(ThieleSmallParameter parameter);

        string GetThieleSmallValueText(int driverIndex, ThieleSmallParameter parameter);

        string[] GetThieleSmallValuesText(ThieleSmallParameter parameter);

        double GetThieleSmallLowerLimitValue(ThieleSmallParameter parameter);

        double GetThieleSmallUpperLimitValue(ThieleSmallParameter parameter);

        bool PassedThieleSmallLowerLimit(ThieleSmallParameter parameter);

        bool PassedThieleSmallLowerLimit(int driverIndex, ThieleSmallParameter parameter);

        bool PassedThieleSmallUpperLimit(ThieleSmallParameter parameter);

        bool PassedThieleSmallUpperLimit(int driverIndex, ThieleSmallParameter parameter);
    }
    
    public interface ISequenceResultCollection : IEnumerable {
        
        int Count {
            get;
        }
        
        ISequenceResult this[int index] {
            get;
        }
        
        string SignalPathName {
            get;
        }
        
        string MeasurementName {
            get;
        }
        
        ISequenceResult this[MeasurementResultType index] {
            get;
        }
        
        ISequenceResult this[string resultName] {
            get;
        }
        
        bool ContainsResult(MeasurementResultType resultType);
        
        bool ContainsResult(string resultName);
        
        bool PassedLimitChecks {
            get;
        }
        
        bool HasErrors {
            get;
        }
        
        string ErrorMessage {
            get;
        }
    }
    
    public interface ISequenceResultGraph {
        string Name { get; set; }

        bool IsValid {
            get;
        }

        MeasurementResultType ViewType { get; }
        bool Checked { get; set; }
        bool IsSource { get; }
        bool IsDerived { get; }
    }
    
    public interface ISequenceResultGraphCollection : IEnumerable {
        int Count {
            get;
        }

        ISequenceResultGraph this[int index] {
            get;
        }
    }
    
    public interface ISequenceResultXyGraphLimit {
        
        double[] GetXValues(InputChannelIndex ch);

        double[] GetYValues(InputChannelIndex ch);

        double[] GetXValues(int ch);

        double[] GetYValues(int ch);

        bool PassedLimitCheck {
            get;
        }

        bool PassedLimitCheckOnChannel(InputChannelIndex ch);

        bool PassedLimitCheckOnChannel(int ch);

        bool HasLimitOnChannel(InputChannelIndex ch);

        bool HasLimitOnChannel(int ch);

        int ChannelCount {
            get;
        }
    }
    
    public interface ISequenceSettings {
        
        string Name {
            get;
            set;
        }
        
        bool RequiresPassword {
            get;
            set;
        }
        
        SequencePassBehavior AllMeasurementsPassedBehavior {
            get;
            set;
        }
        
        SequenceFailBehavior AnyMeasurementFailedBehavior {
            get;
            set;
        }
        
        int MaxRetries {
            get;
            set;
        }
        
        bool ClearOperatorResponseVariablesOnRetry {
            get;
            set;
        }
        
        ISequenceStatisticsCollection Statistics {
            get;
        }
        
        ISequenceVariablesCollection Variables {
            get;
        }
        
        bool WriteSequenceLogFile {
            get;
            set;
        }
        
        string SequenceLogFileName {
            get;
            set;
        }
        
        ISequenceStartAuxControlSettings StartAuxControlSettings {
            get;
        }
        
        ISequenceEndAuxControlSettings EndAuxControlSettings {
            get;
        }

        void MoveUp();

        void MoveDown();

        void Activate();
    }
    
    public interface ISequenceSignalPathResultCollection : IEnumerable {
        
        int Count {
            get;
        }
        
        ISequenceResult this[int index] {
            get;
        }
        
        ISequenceResultCollection GetResults(int signalPathIndex, int measurementIndex);
        
        ISequenceResultCollection GetResults(int signalPathIndex, string measurementName);
        
        ISequenceResultCollection GetResults(string signalPathName, int measurementIndex);
        
        ISequenceResultCollection GetResults(string signalPathName, string measurementName);
    }
    
    public interface ISequenceStartAuxControlSettings {
        
        bool StartSequenceOnAuxControlIn {
            get;
            set;
        }
        
        IAuxControl AuxControlInSettingsForSequenceStart {
            get;
        }
        
        IAuxControl AuxControlOutSettingsForSequenceStart {
            get;
        }
    }
    
    public interface ISequenceStartSettings {
        
        [Obsolete("This property is obsolete. Use ISequenceSettings.StartAuxControlSettings.StartSequenceOnAuxControlIn instead.", true)]
        [ObsoleteInVersion("4.2")]
        bool StartSequenceOnAuxControlIn {
            get;
            set;
        }
        
        [Obsolete("This property is obsolete. Use ISequenceSettings.StartAuxControlSettings.AuxControlInSettingsForSequenceStart instead.", true)]
        [ObsoleteInVersion("4.2")]
        IAuxControl AuxControlInSettingsForSequenceStart {
            get;
        }
        
        [Obsolete("This property is obsolete. Use ISequenceSettings.StartAuxControlSettings.AuxControlOutSettingsForSequenceStart instead.", true)]
        [ObsoleteInVersion("4.2")]
        IAuxControl AuxControlOutSettingsForSequenceStart {
            get;
        }
        
        [Obsolete("This property is obsolete. Use the prompt in the Sequence.PreSequenceSteps collection instead.", true)]
        [ObsoleteInVersion("4.2")]
        bool PromptUserForDeviceId {
            get;
            set;
        }
        
        [Obsolete("This property is obsolete. Use the prompt in the Sequence.PreSequenceSteps collection instead.", true)]
        [ObsoleteInVersion("4.2")]
        string DeviceIdPromptText {
            get;
        }
        
        [Obsolete("This property is obsolete. Use the prompt in the Sequence.PreSequenceSteps collection instead.", true)]
        [ObsoleteInVersion("4.2")]
        string DeviceIdUserResponse {
            get;
        }
    }
    
    public interface ISequenceStatistic {
        SequenceStatisticType Id { get; }
        
        string Name {
            get;
        }
        
        bool Enabled {
            get;
            set;
        }
        
        string Value {
            get;
        }
    }
    
    public interface ISequenceStatisticsCollection : IEnumerable {
        
        int Count {
            get;
        }
        
        ISequenceStatistic this[int index] {
            get;
        }
        
        ISequenceStatistic this[SequenceStatisticType index] {
            get;
        }
    }
    
    public interface ISequenceStep {
        string Name {
            get;
            set;
        }
        
        SequenceStepType StepType { get; }
        
        bool CanDelete {
            get;
        }
        
        void Delete();
        
        int StepIndex { get; }
        
        bool CopyToClipboard();
        
        void MoveTo(int index);
    }

    public interface ISequenceStepCheckedState {
        bool GetCheckedState(string stepName);

        void SetCheckedState(string stepName, bool checkedState);

        bool GetCheckedState(int stepIndex);

        void SetCheckedState(int stepIndex, bool checkedState);
    }
}
