/*
 * Exposes an underlying maximum-output measurement to COM clients by forwarding every member to
 * the wrapped Instance, either directly or after casting it to a base interface such as
 * IMeasurement or ILowpassFilterMeasurement. Enum values cross between this namespace's enums and
 * the underlying API's enums by cast, which maps by numeric value, not by name. Object-valued
 * members return a new wrapper around the underlying object on every read. The class keeps no
 * state besides Instance, and nothing here requires members to be called in any order.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Wrapper for a maximum-output measurement; unlike the loudspeaker wrapper it has no Append
    /// and no continuous sweep generator, only Start.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MaxOutputBase
    {
        /// <summary>
        /// Set once by the constructor and read-only afterwards; internal, so code in this assembly
        /// can reach the underlying object the way ExportData reads settings.Instance below.
        /// </summary>
        internal DalleVex.API.IMaxOutputBase Instance { get; }
        /// <summary>
        /// The argument is stored without a null check, so a null instance only fails later, as a
        /// NullReferenceException on the first member used.
        /// </summary>
        internal MaxOutputBase(DalleVex.API.IMaxOutputBase instance) 
        {
            Instance = instance;
        }

        /// <summary>
        /// Meter readings are exposed as MeterGraph wrappers, created again on each read.
        /// </summary>
        public MeterGraph Level
        {
            get => new MeterGraph(Instance.Level);
        }
        public MeterGraph RmsLevelAcPlusDc
        {
            get => new MeterGraph(Instance.RmsLevelAcPlusDc);
        }
        public MeterGraph ThdNLevel
        {
            get => new MeterGraph(Instance.ThdNLevel);
        }
        public MeterGraph ThdNRatio
        {
            get => new MeterGraph(Instance.ThdNRatio);
        }
        public MeterGraph GeneratorLevel
        {
            get => new MeterGraph(Instance.GeneratorLevel);
        }
        /// <summary>
        /// Like the meter readings, each read builds a separate AnalogInputRanges wrapper, so two
        /// reads give two distinct wrapper objects.
        /// </summary>
        public AnalogInputRanges AnalogInputRanges
        {
            get => new AnalogInputRanges(Instance.AnalogInputRanges);
        }
        /// <summary>
        /// The regulation settings object is wrapped, so edits to it act on the underlying
        /// measurement.
        /// </summary>
        public TargetChannelRegulationSettings RegulationSettings
        {
            get => new TargetChannelRegulationSettings(Instance.RegulationSettings);
        }

        #region IBatchMeasurement
        /// <summary>
        /// Reached through a cast to IBatchMeasurement; the underlying bool result is returned
        /// unchanged.
        /// </summary>
        public bool Start()
        {
            return ((IBatchMeasurement)Instance).Start();
        }
        #endregion
        #region IMeasurement
        public bool PassedLimitChecks
        {
            get { return ((IMeasurement)Instance).PassedLimitChecks; }
        }
        public bool IsValid
        {
            get { return ((IMeasurement)Instance).IsValid; }
        }
        public MeasurementType MeasurementType
        {
            // The numeric value is converted by cast, so an underlying value with no matching name
            // here still comes back as an unnamed number rather than an error.
            get { return (MeasurementType)((IMeasurement)Instance).MeasurementType; }
        }
        public string Name
        {
            get { return ((IMeasurement)Instance).Name; }
            // The assigned string is forwarded as is, with no validation in this wrapper.
            set { ((IMeasurement)Instance).Name = value; }
        }
        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
        }
        public bool SelectorVisible
        {
            get { return ((IMeasurement)Instance).SelectorVisible; }
            set { ((IMeasurement)Instance).SelectorVisible = value; }
        }
        public bool DataSetsGridVisible
        {
            get { return ((IMeasurement)Instance).DataSetsGridVisible; }
            set { ((IMeasurement)Instance).DataSetsGridVisible = value; }
        }
        public SequenceMeasurement SequenceMeasurement
        {
            // Goes through the static SequenceMeasurement.Wrap instead of a constructor, unlike
            // the other wrapper-returning members.
            get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
        }
        public bool AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
        }
        #endregion
        #region IMeasurementBase
        /// <summary>
        /// The members below reach base interfaces by casting Instance, which throws
        /// InvalidCastException if the wrapped object lacks one.
        /// </summary>
        public GraphCollection Graphs
        {
            get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
        }
        public void ShowGraph(int index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }
        public void ShowGraph(string name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }
        /// <summary>
        /// Only dataType is converted; dataIndex and show pass through unchanged, so the underlying
        /// measurement decides which indexes are valid.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase)Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase)Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// Returns the DateTime from the underlying measurement without conversion.
        /// </summary>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// The parameterless overload is a separate underlying call, distinct from clearing a
        /// single data type and index.
        /// </summary>
        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }
        /// <summary>
        /// Adds an explicit pointCount to the three-argument overload; the value is passed through
        /// without a range check here.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }
        /// <summary>
        /// The settings argument must not be null, because its Instance is read before the call is
        /// forwarded.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }
        /// <summary>
        /// The returned wrapper can be edited and then handed to ExportData(fileName, settings),
        /// which unwraps it through its Instance property.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }
        #endregion
        #region INoiseWeightingMeasurement
        public WeightingFilterType NoiseWeighting
        {
            // Reached through a cast to INoiseWeightingMeasurement; the enum converts by value in
            // both directions.
            get => (WeightingFilterType)((INoiseWeightingMeasurement)Instance).NoiseWeighting;
            set => ((INoiseWeightingMeasurement)Instance).NoiseWeighting = (DalleVex.API.WeightingFilterType)value;
        }
        #endregion
        #region ILowpassFilterMeasurement
        public DoubleSetting LowpassFilterFrequency
        {
            // Matches the standalone LowpassFilterMeasurement wrapper, except that the underlying
            // interface is reached by a cast instead of being stored directly.
            get { return new DoubleSetting(((ILowpassFilterMeasurement)Instance).LowpassFilterFrequency); }
        }
        public MeasurementLowpassFilterType LowpassFilterType
        {
            // For example, if the underlying getter returns the enum member whose value is 2, this
            // getter yields the MeasurementLowpassFilterType member with value 2; the setter
            // applies the same value mapping in reverse.
            get => (MeasurementLowpassFilterType)((ILowpassFilterMeasurement)Instance).LowpassFilterType;
            set => ((ILowpassFilterMeasurement)Instance).LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value;
        }
        #endregion
    }
}
