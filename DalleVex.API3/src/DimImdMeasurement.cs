/*
 * Wraps an IDimImdMeasurement for COM and serves as the entry point to one measurement's settings,
 * results and stored data. Sub-objects such as input ranges, generator, result meter, bar graph,
 * settling, graphs and file analysis settings come back as new wrappers on every read.
 * SequenceMeasurement instead goes through a static Wrap factory. Data sets are addressed by a
 * SourceDataType plus an index, and the enum is cast by numeric value to the inner type before
 * each call. Export either takes a point-count choice directly or takes a
 * MeasurementExportSettings object, which can be obtained from CreateExportSettings.
 */
using System;
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DimImdMeasurement
    {
        /// <summary>
        /// The inner measurement that every member reads, writes or calls through.
        /// </summary>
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
                // Builds a new MeterGraph wrapper on each read, so two reads never return the same
                // reference.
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
                Instance.MeasurementMode = (DalleVex.API.DimMode)value;
            }
        }
        /// <summary>
        /// PassedLimitChecks and IsValid are read live from the inner object on each access.
        /// Nothing is stored here.
        /// </summary>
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
                return (MeasurementType)Instance.MeasurementType;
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
                // Uses the static Wrap helper on SequenceMeasurement instead of new. What it
                // returns for a given inner value is decided inside Wrap.
                return SequenceMeasurement.Wrap(Instance.SequenceMeasurement);
            }
        }
        /// <summary>
        /// Returns the inner object's result unchanged.
        /// </summary>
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
            Instance.ShowGraph(index);
        }
        public void ShowGraph(string name)
        {
            Instance.ShowGraph(name);
        }
        /// <summary>
        /// dataType is cast by numeric value to the inner SourceDataType. dataIndex is passed
        /// without a range check, as in the other per-data-set methods below.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// This parameterless overload calls the inner ClearData with no arguments, unlike the
        /// overload above, which names one data set.
        /// </summary>
        public void ClearData()
        {
            Instance.ClearData();
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }
        /// <summary>
        /// Works like the overload above but adds an explicit pointCount, passed through unchanged
        /// alongside the converted NumberOfGraphPoints value.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            // Unwraps settings to its inner object. A null settings argument throws
            // NullReferenceException here, before the inner call is made.
            Instance.ExportData(fileName, settings.Instance);
        }
        public MeasurementExportSettings CreateExportSettings()
        {
            // The result wraps whatever the inner CreateExportSettings returns, and it can be
            // passed to ExportData(string, MeasurementExportSettings).
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }
    }
}
