/*
 * Wraps a Vdd ramp batch measurement for COM clients. The ramp settings pass straight through to
 * API.IVddRampMeasurement. Append, Start and the members in the IMeasurement and IMeasurementBase
 * regions reach the same wrapped object through explicit interface casts. Enum arguments and
 * results are converted between the API3 and API enum types by numeric cast, so matching members
 * must share underlying values. Child objects such as Acquisition, Graphs, FileAnalysisSettings
 * and export settings come back as new wrappers on every call.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class VddRampMeasurement
    {
        /// <summary>
        /// Every member reads or writes through this reference. The wrapper caches nothing, so a
        /// value set here is immediately what the wrapped object reports.
        /// </summary>
        internal API.IVddRampMeasurement Instance { get; }


        internal VddRampMeasurement(API.IVddRampMeasurement instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// No range or ordering check is made between StartLevel and StopLevel here. Whatever is
        /// assigned reaches the wrapped instance unchanged.
        /// </summary>
        public Double StartLevel
        {
            get { return this.Instance.StartLevel; }
            set { this.Instance.StartLevel = value; }
        }

        public Double StopLevel
        {
            get { return this.Instance.StopLevel; }
            set { this.Instance.StopLevel = value; }
        }

        /// <summary>
        /// RampTime and ExtraAcquisitionTime are plain Double pass-throughs. Units and limits are
        /// whatever the wrapped instance applies.
        /// </summary>
        public Double RampTime
        {
            get { return this.Instance.RampTime; }
            set { this.Instance.RampTime = value; }
        }

        public Double ExtraAcquisitionTime
        {
            get { return this.Instance.ExtraAcquisitionTime; }
            set { this.Instance.ExtraAcquisitionTime = value; }
        }

        /// <summary>
        /// A new TimeDomainXYGraph is built on each read, so two reads give distinct wrappers over
        /// the same acquisition.
        /// </summary>
        public TimeDomainXYGraph Acquisition { get { return new TimeDomainXYGraph(this.Instance.Acquisition); } }

        public Boolean Append
        {
            // The cast is resolved at run time. If the wrapped object does not implement
            // IBatchMeasurementWithAppend, this getter and the setter throw InvalidCastException.
            get { return ((DalleVex.API.IBatchMeasurementWithAppend)this.Instance).Append; }
            set { ((DalleVex.API.IBatchMeasurementWithAppend)this.Instance).Append = value; }
        }

        /// <summary>
        /// The Boolean is the wrapped instance's own Start result, returned as is.
        /// </summary>
        public Boolean Start()
        {
            return ((DalleVex.API.IBatchMeasurement)this.Instance).Start();
        }

        #region IMeasurement implementation

        public Boolean PassedLimitChecks => ((DalleVex.API.IMeasurement)this.Instance).PassedLimitChecks;

        public Boolean IsValid => ((DalleVex.API.IMeasurement)this.Instance).IsValid;

        /// <summary>
        /// The API value is converted by its underlying integer, not by name.
        /// </summary>
        public MeasurementType MeasurementType => (MeasurementType)((DalleVex.API.IMeasurement)this.Instance).MeasurementType;

        public String Name
        {
            get { return ((DalleVex.API.IMeasurement)this.Instance).Name; }
            set { ((DalleVex.API.IMeasurement)this.Instance).Name = value; }
        }

        public FileAnalysisSettings FileAnalysisSettings => new FileAnalysisSettings(((DalleVex.API.IMeasurement)this.Instance).FileAnalysisSettings);

        public Boolean SelectorVisible
        {
            get { return ((DalleVex.API.IMeasurement)this.Instance).SelectorVisible; }
            set { ((DalleVex.API.IMeasurement)this.Instance).SelectorVisible = value; }
        }

        public Boolean DataSetsGridVisible
        {
            get { return ((DalleVex.API.IMeasurement)this.Instance).DataSetsGridVisible; }
            set { ((DalleVex.API.IMeasurement)this.Instance).DataSetsGridVisible = value; }
        }

        /// <summary>
        /// This goes through the static SequenceMeasurement.Wrap rather than a constructor, unlike
        /// the other child wrappers in this class.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement => SequenceMeasurement.Wrap(((DalleVex.API.IMeasurement)this.Instance).SequenceMeasurement);

        public Boolean AnalyzeFiles()
        {
            return ((DalleVex.API.IMeasurement)this.Instance).AnalyzeFiles();
        }
        #endregion // IMeasurement implementation

        #region IMeasurementBase implementation

        public GraphCollection Graphs => new GraphCollection(((DalleVex.API.IMeasurementBase)this.Instance).Graphs);

        public void ShowGraph(Int32 index)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ShowGraph(index);
        }

        public void ShowGraph(String name)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ShowGraph(name);
        }

        /// <summary>
        /// dataType is cast by value to API.SourceDataType. Together with dataIndex it picks one
        /// data set, and the Get/Set/Clear members below use the same pair.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, Int32 dataIndex, Boolean show)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        public Boolean GetDataVisible(SourceDataType dataType, Int32 dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)this.Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void SetDataNotes(SourceDataType dataType, Int32 dataIndex, String notes)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        public String GetDataNotes(SourceDataType dataType, Int32 dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)this.Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public DateTime GetDataTimestamp(SourceDataType dataType, Int32 dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)this.Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ClearData(SourceDataType dataType, Int32 dataIndex)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// This no-argument overload forwards the parameterless ClearData. The choice of what it
        /// clears is made by the wrapped instance.
        /// </summary>
        public void ClearData()
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ClearData();
        }

        public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Boolean appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// This overload differs from the previous one only by the pointCount argument, which is
        /// passed through untouched alongside the cast NumberOfGraphPoints value.
        /// </summary>
        public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount, Boolean appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// The wrapped settings object is unwrapped through settings.Instance, so a null settings
        /// argument throws NullReferenceException before the call is made.
        /// </summary>
        public void ExportData(String fileName, MeasurementExportSettings settings)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// The settings are created by the wrapped instance and returned in a new wrapper. They can
        /// be adjusted and then passed to ExportData(String, MeasurementExportSettings).
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((DalleVex.API.IMeasurementBase)this.Instance).CreateExportSettings());
        }
        #endregion // IMeasurementBase implementation
    }
}
