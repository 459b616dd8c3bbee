using System;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SteppedSweep
    {
        internal readonly ISteppedSweep Instance;

        internal SteppedSweep(ISteppedSweep instance)
        {
            Instance = instance;
        }

        public SweepSourceParameterType Source
        {
            get => Instance.Source;
            set => Instance.Source = value;
        }

        public SweepSourceParameterType[] Sources => Instance.Sources;

        public StartStopSweepParameters SourceParameters => new StartStopSweepParameters(Instance.SourceParameters);

        public NestedSweepSettings NestedSweep => new NestedSweepSettings(Instance.NestedSweep);

        public double PreSweepDelay
        {
            get => Instance.PreSweepDelay;
            set => Instance.PreSweepDelay = value;
        }

        public string FrequencySweepSignal
        {
            get => Instance.FrequencySweepSignal;
            set => Instance.FrequencySweepSignal = value;
        }

        public string[] FrequencySweepSignalNames => Instance.FrequencySweepSignalNames;

        public SteppedFrequencySweepDefinition FrequencySweepSignalDefinition => new SteppedFrequencySweepDefinition(Instance.FrequencySweepSignalDefinition);

        public TrackInputChannelIndex FrequencySweepTrackChannel
        {
            get => Instance.FrequencySweepTrackChannel;
            set => Instance.FrequencySweepTrackChannel = value;
        }

        public TelviRixInputSelection FrequencySweepInput
        {
            get => Instance.FrequencySweepInput;
            set => Instance.FrequencySweepInput = value;
        }

        public SweepReadingRate ReadingRate
        {
            get => Instance.ReadingRate;
            set => Instance.ReadingRate = value;
        }

        public bool RegulateEachStep
        {
            get => Instance.RegulateEachStep;
            set => Instance.RegulateEachStep = value;
        }

        public RegulationSettings Regulation => new RegulationSettings(Instance.Regulation);

        public void LoadFrequencySweepSignalFile(string fileName, bool replaceIfExists)
        {
            Instance.LoadFrequencySweepSignalFile(fileName, replaceIfExists);
        }

        public bool Append
        {
            get => ((IBenchModeMeasurement)Instance).Append;
            set => ((IBenchModeMeasurement)Instance).Append = value;
        }

        public bool Repeat
        {
            get => ((IBenchModeMeasurement)Instance).Repeat;
            set => ((IBenchModeMeasurement)Instance).Repeat = value;
        }

        public bool IsStarted => ((IBenchModeMeasurement)Instance).IsStarted;

        public bool HasError => ((IBenchModeMeasurement)Instance).HasError;

        public APError LastErrorCode => ((IBenchModeMeasurement)Instance).LastErrorCode;

        public string LastErrorMessage => ((IBenchModeMeasurement)Instance).LastErrorMessage;

        public BenchTestFunction Function => ((IBenchModeMeasurement)Instance).Function;

        public void Start()
        {
            ((IBenchModeMeasurement)Instance).Start();
        }

        public void Analyze()
        {
            ((IBenchModeMeasurement)Instance).Analyze();
        }

        public void Stop()
        {
            ((IBenchModeMeasurement)Instance).Stop();
        }

        public void Show()
        {
            ((IBenchModeMeasurement)Instance).Show();
        }

        public GraphCollection Graphs => new GraphCollection(((IMeasurementBase)Instance).Graphs);

        public void ShowGraph(int index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }

        public void ShowGraph(string name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }

        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
        }

        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
        }

        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
        }

        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
        }

        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
        }

        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
        }

        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }

        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }

        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }

        public XYGraph Level => new XYGraph(((ISteppedSweepResults)Instance).Level);

        public XYGraph Gain => new XYGraph(((ISteppedSweepResults)Instance).Gain);

        public XYGraph Phase => new XYGraph(((ISteppedSweepResults)Instance).Phase);

        public RelativeLevelXYGraph RelativeLevel => new RelativeLevelXYGraph(((ISteppedSweepResults)Instance).RelativeLevel);

        public XYGraph ThdNLevel => new XYGraph(((ISteppedSweepResults)Instance).ThdNLevel);

        public XYGraph ThdNRatio => new XYGraph(((ISteppedSweepResults)Instance).ThdNRatio);

        public LinearityXYGraph Linearity => new LinearityXYGraph(((ISteppedSweepResults)Instance).Linearity);

        public DeviationMeterWithSmoothingGraph Deviation => new DeviationMeterWithSmoothingGraph(((ISteppedSweepResults)Instance).Deviation);

        public XYGraph AverageJitterLevel => new XYGraph(((ISteppedSweepResults)Instance).AverageJitterLevel);

        public XYGraph Sinad => new XYGraph(((ISteppedSweepResults)Instance).Sinad);

        public XYGraph SinadVsMeasuredLevel => new XYGraph(((ISteppedSweepResults)Instance).SinadVsMeasuredLevel);

        public XYGraph ErrorRate => new XYGraph(((ISteppedSweepResults)Instance).ErrorRate);

        public XYGraph BandpassLevel => new XYGraph(((ISteppedSweepResults)Instance).BandpassLevel);

        public XYGraph CrestFactor => new XYGraph(((ISteppedSweepResults)Instance).CrestFactor);

        public XYGraph Frequency => new XYGraph(((ISteppedSweepResults)Instance).Frequency);

        public XYGraph PeakLevel => new XYGraph(((ISteppedSweepResults)Instance).PeakLevel);

        public XYGraph InputSampleRate => new XYGraph(((ISteppedSweepResults)Instance).InputSampleRate);

        public XYGraph ThdnRatioVsMeasuredLevel => new XYGraph(((ISteppedSweepResults)Instance).ThdnRatioVsMeasuredLevel);

        public XYGraph ThdnLevelVsMeasuredLevel => new XYGraph(((ISteppedSweepResults)Instance).ThdnLevelVsMeasuredLevel);

        public XYGraph ImdRatio => new XYGraph(((ISteppedSweepResults)Instance).ImdRatio);

        public XYGraph RmsLevelRatio => new XYGraph(((ISteppedSweepResults)Instance).RmsLevelRatio);

        public XYGraph DigitalInterfaceLevel => new XYGraph(((ISteppedSweepResults)Instance).DigitalInterfaceLevel);

        public XYGraph DcLevel => new XYGraph(((ISteppedSweepResults)Instance).DcLevel);

        public XYGraph ResistanceDcx => new XYGraph(((ISteppedSweepResults)Instance).ResistanceDcx);

        public XYGraph DcLevelDcx => new XYGraph(((ISteppedSweepResults)Instance).DcLevelDcx);

        public XYGraph CrestFactorVsMeasuredLevel => new XYGraph(((ISteppedSweepResults)Instance).CrestFactorVsMeasuredLevel);
    }
}
