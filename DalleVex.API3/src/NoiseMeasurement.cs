/*
 * Exposes a noise measurement to COM clients by casting the wrapped API object to whichever API
 * interface owns each member. Those interfaces are INoiseMeasurement itself, IMeasurement,
 * IMeasurementBase, INoiseWeightingMeasurement, ILowpassFilterMeasurement and
 * IHighpassFilterMeasurement. Properties that return API objects wrap them in new API3 wrapper
 * objects on each read. Enum values cross between the API3 and API enum types by numeric cast in
 * both directions. Wrapper-typed arguments are unwrapped through their internal Instance before
 * being passed on.
 */
using System;
using System.Drawing.Design ;

namespace DalleVex.API3
{
    /// <summary>
    /// COM-visible wrapper around an DalleVex.API.INoiseMeasurement. AutoDual gives script clients
    /// both early- and late-bound access. Every member forwards to Instance and keeps no state of
    /// its own.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class NoiseMeasurement
    {
        /// <summary>
        /// Set only by the constructor, so a wrapper stays bound to one API object for its whole
        /// life. It is internal so code in this assembly can unwrap it, the same way ExportData
        /// unwraps MeasurementExportSettings.Instance.
        /// </summary>
        internal DalleVex.API.INoiseMeasurement Instance { get; private set; }

        /// <summary>
        /// Internal, so COM clients cannot create this class and only get it from other wrappers.
        /// The argument is stored unchecked; a null would only surface as a NullReferenceException
        /// on first member use.
        /// </summary>
        internal NoiseMeasurement(DalleVex.API.INoiseMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Each read constructs a fresh AnalogInputRanges around the current API object, so two
        /// reads give two distinct wrapper references even when they wrap the same underlying
        /// object. The same holds for the other wrapper-returning getters below.
        /// </summary>
        public AnalogInputRanges AnalogInputRanges
        {
            get 
            { 
                return new AnalogInputRanges(Instance.AnalogInputRanges);;
            }
        }

        public MeterGraph Level
        {
            get 
            { 
                return new MeterGraph(Instance.Level);;
            }
        }

        public MeterGraph RmsLevelAcPlusDc
        {
            get 
            { 
                return new MeterGraph(Instance.RmsLevelAcPlusDc);;
            }
        }

        public DoubleSetting AcquisitionTime
        {
            get 
            { 
                return new DoubleSetting(Instance.AcquisitionTime);;
            }
        }

        public DoubleSetting DelayTime
        {
            get 
            { 
                return new DoubleSetting(Instance.DelayTime);;
            }
        }

        public NoiseGenerator Generator
        {
            get 
            { 
                return new NoiseGenerator(Instance.Generator);;
            }
        }

          /// <summary>
          /// The explicit cast to IMeasurement throws InvalidCastException at call time if the
          /// wrapped object does not implement that interface. All members from here on depend on
          /// such casts rather than on INoiseMeasurement's own members.
          /// </summary>
          public bool PassedLimitChecks
        {
            get
            {
                return ((DalleVex.API.IMeasurement)this.Instance).PassedLimitChecks;
            }
        }

        public bool IsValid
        {
            get
            {
                return ((DalleVex.API.IMeasurement)this.Instance).IsValid;
            }
        }

        /// <summary>
        /// The enum conversion is purely numeric: the API value with underlying number 3 becomes
        /// whichever API3 MeasurementType member has number 3, and an unmatched number passes
        /// through unnamed. Both enums must therefore keep the same member values.
        /// </summary>
        public MeasurementType MeasurementType
        {
            get
            {
                return (MeasurementType)((DalleVex.API.IMeasurement)this.Instance).MeasurementType;
            }
        }

        public string Name
        {
            get
            {
                return ((DalleVex.API.IMeasurement)this.Instance).Name;
            }
            set
            {
                ((DalleVex.API.IMeasurement)this.Instance).Name = value;
            }
        }

        public FileAnalysisSettings FileAnalysisSettings
        {
            get
            {
                return new FileAnalysisSettings(((DalleVex.API.IMeasurement)this.Instance).FileAnalysisSettings);
            }
        }

        public bool SelectorVisible
        {
            get
            {
                return ((DalleVex.API.IMeasurement)this.Instance).SelectorVisible;
            }
            set
            {
                ((DalleVex.API.IMeasurement)this.Instance).SelectorVisible = value;
            }
        }

        public bool DataSetsGridVisible
        {
            get
            {
                return ((DalleVex.API.IMeasurement)this.Instance).DataSetsGridVisible;
            }
            set
            {
                ((DalleVex.API.IMeasurement)this.Instance).DataSetsGridVisible = value;
            }
        }

        public SequenceMeasurement SequenceMeasurement
        {
            get
            {
                return SequenceMeasurement.Wrap(((DalleVex.API.IMeasurement)this.Instance).SequenceMeasurement);
            }
        }
        
        /// <summary>
        /// The bool comes straight from the API call; this wrapper adds no checking or retry of its
        /// own.
        /// </summary>
        public bool AnalyzeFiles()
        {
            bool ret;
            ret = ((DalleVex.API.IMeasurement)this.Instance).AnalyzeFiles();
            return ret;
        }

        public GraphCollection Graphs
        {
            get
            {
                return new GraphCollection(((DalleVex.API.IMeasurementBase)this.Instance).Graphs);;
            }
        }

        public void ShowGraph(int index)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ShowGraph(index);
        }

        public void ShowGraph(string name)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ShowGraph(name);
        }

        /// <summary>
        /// dataType is converted by numeric cast, while dataIndex and show pass through untouched.
        /// Any range check on the index is left to the API object.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            bool ret;
            ret = ((DalleVex.API.IMeasurementBase)this.Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
            return ret;
        }

        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            string ret;
            ret = ((DalleVex.API.IMeasurementBase)this.Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
            return ret;
        }

        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            DateTime ret;
            ret = ((DalleVex.API.IMeasurementBase)this.Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
            return ret;
        }

        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ClearData()
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ClearData();
        }

        /// <summary>
        /// This overload and the next differ only by pointCount, which is forwarded as given
        /// alongside the numeric-cast point-count mode.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// settings.Instance is read before the call, so a null settings argument throws
        /// NullReferenceException here rather than reaching the API.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// Pairs with the ExportData overload above it. The API object creates the settings, a
        /// caller adjusts them through the returned wrapper, and that wrapper goes back to
        /// ExportData, which unwraps it again.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((DalleVex.API.IMeasurementBase)this.Instance).CreateExportSettings());
        }

        /// <summary>
        /// Both accessors cast numerically between the API3 and API WeightingFilterType enums, so
        /// the two enums' member values must stay aligned.
        /// </summary>
        public WeightingFilterType NoiseWeighting
        {
            get
            {
                return (WeightingFilterType)((DalleVex.API.INoiseWeightingMeasurement)this.Instance).NoiseWeighting;
            }
            set
            {
                ((DalleVex.API.INoiseWeightingMeasurement)this.Instance).NoiseWeighting = (DalleVex.API.WeightingFilterType)value;
            }
        }

        /// <summary>
        /// Getter only. The API's frequency setting object is handed back inside a new
        /// DoubleSetting rather than as a raw number.
        /// </summary>
        public DoubleSetting LowpassFilterFrequency
        {
            get
            {
                return new DoubleSetting(((DalleVex.API.ILowpassFilterMeasurement)this.Instance).LowpassFilterFrequency);
            }
        }

        public MeasurementLowpassFilterType LowpassFilterType
        {
            get
            {
                return (MeasurementLowpassFilterType)((DalleVex.API.ILowpassFilterMeasurement)this.Instance).LowpassFilterType;
            }
            set
            {
                ((DalleVex.API.ILowpassFilterMeasurement)this.Instance).LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value;
            }
        }

        public DoubleSetting HighpassFilterFrequency
        {
            get
            {
                return new DoubleSetting(((DalleVex.API.IHighpassFilterMeasurement)this.Instance).HighpassFilterFrequency);
            }
        }

        public MeasurementHighpassFilterType HighpassFilterType
        {
            get
            {
                return (MeasurementHighpassFilterType)((DalleVex.API.IHighpassFilterMeasurement)this.Instance).HighpassFilterType;
            }
            set
            {
                ((DalleVex.API.IHighpassFilterMeasurement)this.Instance).HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value;
            }
        }

    }
}
