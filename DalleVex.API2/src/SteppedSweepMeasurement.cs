using System;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SteppedSweepMeasurement
    {
        internal readonly ISteppedSweepMeasurement Instance;

        internal SteppedSweepMeasurement(ISteppedSweepMeasurement instance)
        {
            Instance = instance;
        }

        public AnalogInputRanges AnalogInputRanges => new AnalogInputRanges(Instance.AnalogInputRanges);

        public bool Append
        {
            get => ((IBatchMeasurementWithAppend)Instance).Append;
            set => ((IBatchMeasurementWithAppend)Instance).Append = value;
        }

        public bool Start()
        {
            return ((IBatchMeasurement)Instance).Start();
        }

        public bool PassedLimitChecks => ((IMeasurement)Instance).PassedLimitChecks;

        public bool IsValid => ((IMeasurement)Instance).IsValid;

        public MeasurementType MeasurementType => ((IMeasurement)Instance).MeasurementType;

        public string Name
        {
            get => ((IMeasurement)Instance).Name;
            set => ((IMeasurement)Instance).Name = value;
        }

        public FileAnalysisSettings FileAnalysisSettings => new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings);

        public bool SelectorVisible
        {
            get => ((IMeasurement)Instance).SelectorVisible;
            set => ((IMeasurement)Instance).SelectorVisible = value;
        }

        public bool DataSetsGridVisible
        {
            get => ((IMeasurement)Instance).DataSetsGridVisible;
            set => ((IMeasurement)Instance).DataSetsGridVisible = value;
        }

        public SequenceMeasurement SequenceMeasurement => SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement);

        public bool AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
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
    }
}
