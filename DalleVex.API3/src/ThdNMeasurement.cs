/*
 * Presents one ThdN measurement to COM clients as a thin layer over an API.IThdNMeasurement. Reads
 * and writes go straight to Instance, and enum arguments are cast by value to their DalleVex.API
 * counterparts. Object-valued members come back wrapped in the matching API3 types, built anew on
 * each access. Results are read through the MeterGraph and VerticalBarGraph members, while setup
 * goes through the input range, filter, notch, settling and generator members. Stored data is
 * addressed by a SourceDataType together with an index.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ThdNMeasurement
    {
        /// <summary>
        /// Inner measurement that all members delegate to; assigned once in the constructor and
        /// never replaced.
        /// </summary>
        internal API.IThdNMeasurement Instance { get; }

        /// <summary>
        /// Accepts the instance without a null check, so a null one fails only when a member is
        /// first used.
        /// </summary>
        internal ThdNMeasurement(API.IThdNMeasurement instance)
        {
            Instance = instance;
        }

        //IThdNMeasurement
        public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(Instance.AnalogInputRanges); } }
        /// <summary>
        /// Each read returns a new ThdNGenerator wrapper built through its internal constructor, so
        /// keep one reference rather than comparing two reads by identity.
        /// </summary>
        public ThdNGenerator Generator { get { return new ThdNGenerator(Instance.Generator); } }
        public MeterGraph ThdNRatio { get { return new MeterGraph(Instance.ThdNRatio); } }
        public MeterGraph ThdNLevel { get { return new MeterGraph(Instance.ThdNLevel); } }
        public MeterGraph ThdRatio { get { return new MeterGraph(Instance.ThdRatio); } }
        public MeterGraph ThdLevel { get { return new MeterGraph(Instance.ThdLevel); } }
        public MeterGraph NoiseRatio { get { return new MeterGraph(Instance.NoiseRatio); } }
        public MeterGraph NoiseLevel { get { return new MeterGraph(Instance.NoiseLevel); } }
        public VerticalBarGraph DistortionProductLevel { get { return new VerticalBarGraph(Instance.DistortionProductLevel); } }
        public VerticalBarGraph DistortionProductRatio { get { return new VerticalBarGraph(Instance.DistortionProductRatio); } }
        public ThdNSettlingParametersCollection Settling { get { return new ThdNSettlingParametersCollection(Instance.Settling); } }
        /// <summary>
        /// The cast carries the numeric value both ways without validation, so an unnamed value is
        /// passed on unchanged.
        /// </summary>
        public FilterTuningType NotchTuningMode { get { return (FilterTuningType)Instance.NotchTuningMode; } set { Instance.NotchTuningMode = (DalleVex.API.FilterTuningType)value; } }
        public DoubleSetting NotchFilterFrequency { get { return new DoubleSetting(Instance.NotchFilterFrequency); } }

        //IMeasurement
        public bool PassedLimitChecks { get { return Instance.PassedLimitChecks; } }
        public bool IsValid { get { return Instance.IsValid; } }
        public MeasurementType MeasurementType { get { return (MeasurementType)Instance.MeasurementType; } }
        public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
        //no Selected
        public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); } }
        public bool SelectorVisible { get { return Instance.SelectorVisible; } set { Instance.SelectorVisible = value; } }
        public bool DataSetsGridVisible { get { return Instance.DataSetsGridVisible; } set { Instance.DataSetsGridVisible = value; } }
        /// <summary>
        /// Unlike the other object members, this one goes through SequenceMeasurement.Wrap instead
        /// of a constructor, so that method decides what is returned.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); } }
        /// <summary>
        /// Returns the inner AnalyzeFiles result unchanged.
        /// </summary>
        public bool AnalyzeFiles() { return Instance.AnalyzeFiles(); }

        //IMeasurementBase
        public GraphCollection Graphs { get { return new GraphCollection(Instance.Graphs); } }
        public void ShowGraph(int index) { Instance.ShowGraph(index); }
        public void ShowGraph(string name) { Instance.ShowGraph(name); }
        /// <summary>
        /// dataType and dataIndex together select one stored data item; the same pair addresses it
        /// in the Get, Set and Clear calls below.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) { Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show); }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) { return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) { Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes); }
        public string GetDataNotes(SourceDataType dataType, int dataIndex) { return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) { return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ClearData(SourceDataType dataType, int dataIndex) { Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex); }
        /// <summary>
        /// Takes no data selector, unlike the overload above that names a single item by type and
        /// index.
        /// </summary>
        public void ClearData() { Instance.ClearData(); }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) { Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists); }
        /// <summary>
        /// Adds an explicit pointCount next to the NumberOfGraphPoints choice; both are forwarded
        /// unchanged.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) { Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists); }
        /// <summary>
        /// Unwraps settings to its inner object; a null settings throws NullReferenceException
        /// here, before anything is exported.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings) { Instance.ExportData(fileName, settings.Instance); }
        /// <summary>
        /// Wraps whatever the inner CreateExportSettings returns; that is the form the ExportData
        /// overload above unwraps through Instance.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings() { return new MeasurementExportSettings(Instance.CreateExportSettings()); }

        //INoiseWeightingMeasurement
        public WeightingFilterType NoiseWeighting { get { return (WeightingFilterType)Instance.NoiseWeighting; } set { Instance.NoiseWeighting = (DalleVex.API.WeightingFilterType)value; } }

        //ILowpassFilterMeasurement
        public DoubleSetting LowpassFilterFrequency { get { return new DoubleSetting(Instance.LowpassFilterFrequency); } }
        /// <summary>
        /// Converted by numeric cast in both directions, with no check that the value names a
        /// defined member.
        /// </summary>
        public MeasurementLowpassFilterType LowpassFilterType { get { return (MeasurementLowpassFilterType)Instance.LowpassFilterType; } set { Instance.LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value; } }

        //IHighpassFilterMeasurement
        public DoubleSetting HighpassFilterFrequency { get { return new DoubleSetting(Instance.HighpassFilterFrequency); } }
        /// <summary>
        /// Same value cast as the lowpass type above, so both filter settings behave alike on
        /// unnamed values.
        /// </summary>
        public MeasurementHighpassFilterType HighpassFilterType { get { return (MeasurementHighpassFilterType)Instance.HighpassFilterType; } set { Instance.HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value; } }
    }
}
