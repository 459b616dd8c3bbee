using System;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class ImdFrequencySweepMeasurement
    {
        internal readonly IImdFrequencySweepMeasurement Instance;
        internal ImdFrequencySweepMeasurement(IImdFrequencySweepMeasurement instance) : base()
        {
            Instance = instance;
        }

        public IMDType ImdType
        {
            get
            {
                return Instance.ImdType;
            }
            set
            {
                Instance.ImdType = value;
            }
        }

        public IMDMode MeasurementMode
        {
            get
            {
                return Instance.MeasurementMode;
            }
            set
            {
                Instance.MeasurementMode = value;
            }
        }

        public IMDFrequencySweepGenerator Generator
        {
            get
            {
                return new IMDFrequencySweepGenerator(Instance.Generator);
            }
        }

        public ImdFrequencySweepSettlingParametersCollection Settling
        {
            get
            {
                return new ImdFrequencySweepSettlingParametersCollection(Instance.Settling);
            }
        }

        public XYGraph ImdRatio
        {
            get
            {
                return new XYGraph(Instance.ImdRatio);
            }
        }

        public AnalogInputRanges AnalogInputRanges
        {
            get
            {
                return new AnalogInputRanges(Instance.AnalogInputRanges);
            }
        }

        public bool Append
        {
            get
            {
                return Instance.Append;
            }
            set
            {
                Instance.Append = value;
            }
        }

        public bool Start()
        {
            return Instance.Start();
        }

        public bool PassedLimitChecks
        {
            get
            {
                return Instance.PassedLimitChecks;
            }
        }

        public bool IsValid
        {
            get
            {
                return Instance.IsValid;
            }
        }
        public MeasurementType MeasurementType
        {
            get
            {
                return Instance.MeasurementType;
            }
        }

        public string Name
        {
            get
            {
                return Instance.Name;
            }
            set
            {
                Instance.Name = value;
            }
        }

        public FileAnalysisSettings FileAnalysisSettings
        {
            get
            {
                return new FileAnalysisSettings(Instance.FileAnalysisSettings);
            }
        }

        public bool SelectorVisible
        {
            get
            {
                return Instance.SelectorVisible;
            }
            set
            {
                Instance.SelectorVisible = value;
            }
        }

        public bool DataSetsGridVisible
        {
            get
            {
                return Instance.DataSetsGridVisible;
            }
            set
            {
                Instance.DataSetsGridVisible = value;
            }
        }

        public SequenceMeasurement SequenceMeasurement
        {
            get
            {
                return SequenceMeasurement.Wrap(Instance.SequenceMeasurement);
            }
        }
        
        public bool AnalyzeFiles()
        {
            return Instance.AnalyzeFiles();
        }

        public GraphCollection Graphs
        {
            get
            {
                return new GraphCollection(Instance.Graphs);
            }
        }

        public void ShowGraph(int index)
        {
            Instance.ShowGraph( index);
        }

        public void ShowGraph(string name)
        {
            Instance.ShowGraph(name);
        }

        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            Instance.SetDataVisible(dataType, dataIndex, show);
        }

        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataVisible(dataType, dataIndex);
        }

        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            Instance.SetDataNotes(dataType, dataIndex, notes);
        }

        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataNotes(dataType, dataIndex);
        }

        public System.DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataTimestamp(dataType, dataIndex);
        }

        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            Instance.ClearData(dataType, dataIndex);
        }

        public void ClearData()
        {
            Instance.ClearData();
        }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            Instance.ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            Instance.ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }

        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            Instance.ExportData(fileName, settings.Instance);
        }

        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }
    }
}
