using System;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM-visible wrapper for the dynamic intermodulation measurement. Child objects such as the
    /// generator, graphs and settling are returned as new wrappers on each read.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DimImdMeasurement
    {
        internal IDimImdMeasurement Instance { get; private set; }
        internal DimImdMeasurement(IDimImdMeasurement instance)
        {
            Instance = instance;
        }
        public AnalogInputRanges AnalogInputRanges
        {
            get
            {
                return new AnalogInputRanges(Instance.AnalogInputRanges);
            }
        }
        public DimImdGenerator Generator
        {
            get
            {
                return new DimImdGenerator(Instance.Generator);
            }
        }
        public MeterGraph DimRatio
        {
            get
            {
                return new MeterGraph(Instance.DimRatio);
            }
        }
        public VerticalBarGraph DistortionProductRatio
        {
            get
            {
                return new VerticalBarGraph(Instance.DistortionProductRatio);
            }
        }
        public DimSettlingParametersCollection Settling
        {
            get
            {
                return new DimSettlingParametersCollection(Instance.Settling);
            }
        }
        public DimMode MeasurementMode
        {
            get
            {
                return (DimMode)Instance.MeasurementMode;
            }
            set
            {
                Instance.MeasurementMode = (DalleVex.API.DimMode)((DimMode)value);
            }
        }
        /// <summary>
        /// Reports the underlying instance's result as is. Read IsValid alongside it to know
        /// whether the result applies.
        /// </summary>
        public bool PassedLimitChecks
        {
            get
            {
                return (bool)Instance.PassedLimitChecks;
            }
        }
        public bool IsValid
        {
            get
            {
                return (bool)Instance.IsValid;
            }
        }
        public MeasurementType MeasurementType
        {
            get
            {
                return (MeasurementType)Instance.MeasurementType;
            }
        }
        public string Name
        {
            get
            {
                return (string)Instance.Name;
            }
            set
            {
                Instance.Name = (string)value;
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
                return (bool)Instance.SelectorVisible;
            }
            set
            {
                Instance.SelectorVisible = (bool)value;
            }
        }
        public bool DataSetsGridVisible
        {
            get
            {
                return (bool)Instance.DataSetsGridVisible;
            }
            set
            {
                Instance.DataSetsGridVisible = (bool)value;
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
            return (bool)Instance.AnalyzeFiles();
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
            Instance.ShowGraph((int)index);
        }
        public void ShowGraph(string name)
        {
            Instance.ShowGraph((string)name);
        }
        /// <summary>
        /// Each data call names its target by the data type together with a dataIndex. Index
        /// checking is left to the underlying instance.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            Instance.SetDataVisible((DalleVex.API.SourceDataType)((SourceDataType)dataType), (int)dataIndex, (bool)show);
        }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return (bool)Instance.GetDataVisible((DalleVex.API.SourceDataType)((SourceDataType)dataType), (int)dataIndex);
        }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            Instance.SetDataNotes((DalleVex.API.SourceDataType)((SourceDataType)dataType), (int)dataIndex, (string)notes);
        }
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return (string)Instance.GetDataNotes((DalleVex.API.SourceDataType)((SourceDataType)dataType), (int)dataIndex);
        }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return (DateTime)Instance.GetDataTimestamp((DalleVex.API.SourceDataType)((SourceDataType)dataType), (int)dataIndex);
        }
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            Instance.ClearData((DalleVex.API.SourceDataType)((SourceDataType)dataType), (int)dataIndex);
        }
        /// <summary>
        /// With no arguments, this forwards to the underlying overload that takes no data type or
        /// index.
        /// </summary>
        public void ClearData()
        {
            Instance.ClearData();
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            Instance.ExportData((string)fileName, (DalleVex.API.NumberOfGraphPoints)((NumberOfGraphPoints)numberOfGraphPoints), (bool)appendIfExists);
        }
        /// <summary>
        /// This overload also passes an explicit point count alongside the graph point option.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            Instance.ExportData((string)fileName, (DalleVex.API.NumberOfGraphPoints)((NumberOfGraphPoints)numberOfGraphPoints), (int)pointCount, (bool)appendIfExists);
        }
        /// <summary>
        /// Dereferences settings directly, so a null argument throws NullReferenceException here
        /// before any call is made.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            Instance.ExportData((string)fileName, settings.Instance);
        }
        /// <summary>
        /// Creates a settings object meant to be filled in and then passed to the ExportData
        /// overload above.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }
    }
}
