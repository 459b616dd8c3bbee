/*
 * Exposes a PESQ average measurement to COM clients by forwarding every member to a single
 * underlying DalleVex.API measurement object held in Instance. Reads that return sub-objects build
 * a fresh API3 wrapper around the matching API object. Enum arguments and results are converted
 * between the API3 and API enum types by casting. Members that belong to other API interfaces
 * reach them by casting Instance to IMeasurement, IMeasurementBase, IBatchMeasurement or
 * IBatchMeasurementWithAppend first.
 */
namespace DalleVex.API3
{
    #region API Class

    /// <summary>
    /// AutoDual gives COM clients a dual class interface laid out from this class's public members,
    /// so reordering or inserting members changes that layout for early-bound callers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class PesqAverageMeasurement
    {
        /// <summary>
        /// Set only by the constructor and never replaced, so every member of this object works on
        /// the same underlying measurement.
        /// </summary>
        internal DalleVex.API.IPesqAverageMeasurement Instance { get; }
        /// <summary>
        /// Internal, so only code in this assembly can create the wrapper; a null instance is not
        /// rejected here and would surface as a NullReferenceException on the first member call.
        /// </summary>
        internal PesqAverageMeasurement(DalleVex.API.IPesqAverageMeasurement instance)
        {
            this.Instance = instance;
        }

        public AnalogInputRanges AnalogInputRanges
        {
            // Each read allocates a new wrapper, so two reads are not reference-equal even though
            // both forward to the API object.
            get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
        }

        public PesqAverageGenerator Generator
        {
            get { return new PesqAverageGenerator(Instance.Generator); }
        }

        public DoubleSetting ExtendAcquisition
        {
            get { return new DoubleSetting(Instance.ExtendAcquisition); }
        }

        public string[] ReferenceFileNames
        {
            // The array reference is handed through unchanged in both directions; no copy is made
            // here.
            get { return this.Instance.ReferenceFileNames; }
            set { this.Instance.ReferenceFileNames = value; }
        }
        public DalleVex.API3.PesqAnalysisMode Mode
        {
            // Converted by numeric value in both directions, so the API3 and API PesqAnalysisMode
            // enums must keep matching underlying values.
            get { return (PesqAnalysisMode)this.Instance.Mode; }
            set { this.Instance.Mode = (DalleVex.API.PesqAnalysisMode)value; }
        }

        public bool ConformanceAdjustment
        {
            get { return this.Instance.ConformanceAdjustment; }
            set { this.Instance.ConformanceAdjustment = value; }
        }
        public PesqMeterGraph MosAverage
        {
            get { return new PesqMeterGraph(this.Instance.MosAverage); }
        }

        public PesqAverageXYGraph FileMos
        {
            get { return new PesqAverageXYGraph(this.Instance.FileMos); }
        }

        public void LoadReferenceFile(string fileName, bool replaceIfExists)
        {
            this.Instance.LoadReferenceFile(fileName, replaceIfExists);
        }

        public bool Append
        {
            // Throws InvalidCastException if the underlying object does not also implement
            // IBatchMeasurementWithAppend; the same applies to each interface cast below.
            get { return ((DalleVex.API.IBatchMeasurementWithAppend)this.Instance).Append; }
            set { ((DalleVex.API.IBatchMeasurementWithAppend)this.Instance).Append = value; }
        }

        public bool Start()
        {
            // The boolean result comes straight from the underlying Start call and is not
            // interpreted here.
            return ((DalleVex.API.IBatchMeasurement)this.Instance).Start();
        }

        public bool PassedLimitChecks { get { return ((DalleVex.API.IMeasurement)this.Instance).PassedLimitChecks; } }

        public bool IsValid { get { return ((DalleVex.API.IMeasurement)this.Instance).IsValid; } }


        /// <summary>
        /// Cast by numeric value, like Mode, so the two MeasurementType enums must stay aligned.
        /// </summary>
        public DalleVex.API3.MeasurementType MeasurementType { get { return (MeasurementType)((DalleVex.API.IMeasurement)this.Instance).MeasurementType; } }

        public string Name { get { return ((DalleVex.API.IMeasurement)this.Instance).Name; } set { ((DalleVex.API.IMeasurement)this.Instance).Name = value; } }

        public DalleVex.API3.FileAnalysisSettings FileAnalysisSettings { get {
                return new DalleVex.API3.FileAnalysisSettings(((DalleVex.API.IMeasurement)this.Instance).FileAnalysisSettings); } }


        public bool SelectorVisible { get { return ((DalleVex.API.IMeasurement)this.Instance).SelectorVisible; } set { ((DalleVex.API.IMeasurement)this.Instance).SelectorVisible = value; } }

        public bool DataSetsGridVisible { get { return ((DalleVex.API.IMeasurement)this.Instance).DataSetsGridVisible; } set { ((DalleVex.API.IMeasurement)this.Instance).DataSetsGridVisible = value; } }

        public DalleVex.API3.SequenceMeasurement SequenceMeasurement
        {
            get
            {
                // Goes through SequenceMeasurement.Wrap rather than a constructor, unlike the
                // other sub-object getters.
                return SequenceMeasurement.Wrap(((DalleVex.API.IMeasurement)this.Instance).SequenceMeasurement);
            }
        }

        public bool AnalyzeFiles()
        {
            return ((DalleVex.API.IMeasurement)this.Instance).AnalyzeFiles();
        }

        // Members of DalleVex.API.IMeasurementBase:

        public DalleVex.API3.GraphCollection Graphs
        {
            get
            {
                return new DalleVex.API3.GraphCollection(((DalleVex.API.IMeasurementBase)this.Instance).Graphs);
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
        /// dataType is cast by value and dataIndex is passed through unchecked; range handling is
        /// left to the underlying call, as in the Get/Set/Clear methods that follow.
        /// </summary>
        public void SetDataVisible(DalleVex.API3.SourceDataType dataType, int dataIndex, bool show)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        public bool GetDataVisible(DalleVex.API3.SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)this.Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void SetDataNotes(DalleVex.API3.SourceDataType dataType, int dataIndex, string notes)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        public string GetDataNotes(DalleVex.API3.SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)this.Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public System.DateTime GetDataTimestamp(DalleVex.API3.SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)this.Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ClearData(DalleVex.API3.SourceDataType dataType, int dataIndex)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// The parameterless overload forwards to the API's parameterless ClearData instead of
        /// looping over data indexes.
        /// </summary>
        public void ClearData()
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ClearData();
        }

        public void ExportData(string fileName, DalleVex.API3.NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// Same as the previous overload, with an explicit pointCount forwarded alongside the
        /// NumberOfGraphPoints choice.
        /// </summary>
        public void ExportData(string fileName, DalleVex.API3.NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        public void ExportData(string fileName, DalleVex.API3.MeasurementExportSettings settings)
        {
            ((DalleVex.API.IMeasurementBase)this.Instance).ExportData(fileName, settings!=null ? settings.Instance : null);
        }

        public DalleVex.API3.MeasurementExportSettings CreateExportSettings()
        {
            // The returned wrapper holds the API settings object, so passing it back to
            // ExportData(string, MeasurementExportSettings) hands that same object to the API.
            return new DalleVex.API3.MeasurementExportSettings(((DalleVex.API.IMeasurementBase)this.Instance).CreateExportSettings());
        }
    }

    #endregion
}
