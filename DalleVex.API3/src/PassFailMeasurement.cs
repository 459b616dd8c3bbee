/*
 * Presents a pass/fail measurement to COM clients, forwarding each member to a DalleVex.API
 * measurement object. Members come from three interface layers. IPassFailMeasurement covers the
 * prompt text, buttons, timeout, run mode and image. IMeasurement covers validity, naming, file
 * analysis and the sequence link. IMeasurementBase covers graphs and per-data-set visibility,
 * notes, timestamps, clearing and export. Nested settings objects are wrapped anew on each read,
 * and export settings created here are unwrapped again through their internal Instance when passed
 * to ExportData.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class PassFailMeasurement
    {
        /// <summary>
        /// The pass/fail members above use this reference directly, while the members from
        /// PassedLimitChecks on reach the same object through interface casts.
        /// </summary>
        internal DalleVex.API.IPassFailMeasurement Instance { get; }

        internal PassFailMeasurement(DalleVex.API.IPassFailMeasurement instance)
        {
            Instance = instance;
        }

        public string Text
        {
            get { return Instance.Text; }
            set { Instance.Text = value; }
        }

        public string RTF
        {
            get { return Instance.RTF; }
            set { Instance.RTF = value; }
        }

        public bool ShowCancel
        {
            get { return Instance.ShowCancel; }
            set { Instance.ShowCancel = value; }
        }

        public bool PlayAlertSound
        {
            get { return Instance.PlayAlertSound; }
            set { Instance.PlayAlertSound = value; }
        }

        public bool TimeoutEnabled
        {
            get { return Instance.TimeoutEnabled; }
            set { Instance.TimeoutEnabled = value; }
        }

        public double TimeoutInSeconds
        {
            get { return Instance.TimeoutInSeconds; }
            set { Instance.TimeoutInSeconds = value; }
        }

        public string PassButtonLabel
        {
            get { return Instance.PassButtonLabel; }
            set { Instance.PassButtonLabel = value; }
        }

        public string FailButtonLabel
        {
            get { return Instance.FailButtonLabel; }
            set { Instance.FailButtonLabel = value; }
        }

        public PassFailRunMode RunMode
        {
            get { return (PassFailRunMode)Instance.RunMode; }
            set { Instance.RunMode = (DalleVex.API.PassFailRunMode)value; }
        }

        /// <summary>
        /// Builds a new PassFailProgramSettings around the returned object on every read; the
        /// wrapper keeps nothing but that reference.
        /// </summary>
        public PassFailProgramSettings ProgramSettings
        {
            get { return new PassFailProgramSettings(Instance.ProgramSettings); }
        }

        public PassFailTextFileSettings TextFileSettings
        {
            get { return new PassFailTextFileSettings(Instance.TextFileSettings); }
        }

        public void LoadImage(string fileName, bool replaceIfExists)
        {
            Instance.LoadImage(fileName, replaceIfExists);
        }

        public void ClearImage()
        {
            Instance.ClearImage();
        }

        /// <summary>
        /// From here down, members reach the general measurement layers by casting Instance to
        /// IMeasurement or IMeasurementBase at each call. The cast fails with InvalidCastException
        /// if the wrapped object lacks that interface.
        /// </summary>
        public bool PassedLimitChecks
        {
            get { return ((DalleVex.API.IMeasurement)Instance).PassedLimitChecks; }
        }

        public bool IsValid
        {
            get { return ((DalleVex.API.IMeasurement)Instance).IsValid; }
        }

        public MeasurementType MeasurementType
        {
            get { return (MeasurementType)((DalleVex.API.IMeasurement)Instance).MeasurementType; }
        }

        public string Name
        {
            get { return ((DalleVex.API.IMeasurement)Instance).Name; }
            set { ((DalleVex.API.IMeasurement)Instance).Name = value; }
        }

        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(((DalleVex.API.IMeasurement)Instance).FileAnalysisSettings); }
        }

        public bool SelectorVisible
        {
            get { return ((DalleVex.API.IMeasurement)Instance).SelectorVisible; }
            set { ((DalleVex.API.IMeasurement)Instance).SelectorVisible = value; }
        }

        public bool DataSetsGridVisible
        {
            get { return ((DalleVex.API.IMeasurement)Instance).DataSetsGridVisible; }
            set { ((DalleVex.API.IMeasurement)Instance).DataSetsGridVisible = value; }
        }

        /// <summary>
        /// Unlike the other nested objects, this goes through SequenceMeasurement.Wrap instead of a
        /// constructor, so any handling of the returned reference is decided there.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(((DalleVex.API.IMeasurement)Instance).SequenceMeasurement); }
        }

        public bool AnalyzeFiles()
        {
            return ((DalleVex.API.IMeasurement)Instance).AnalyzeFiles();
        }

        public GraphCollection Graphs
        {
            get { return new GraphCollection(((DalleVex.API.IMeasurementBase)Instance).Graphs); }
        }

        /// <summary>
        /// Selects a graph by position, or by name in the next overload. COM has no overloading, so
        /// the exported type library gives the second overload a decorated name such as
        /// ShowGraph_2, which late-bound clients must use.
        /// </summary>
        public void ShowGraph(int index)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ShowGraph(index);
        }

        public void ShowGraph(string name)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ShowGraph(name);
        }

        /// <summary>
        /// A data set is addressed by a SourceDataType plus an index within that type. The type is
        /// cast by numeric value and the index is passed on without a check in this wrapper.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((DalleVex.API.IMeasurementBase)Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((DalleVex.API.IMeasurementBase)Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// The DateTime is returned as the wrapped object gives it, with no time-zone conversion
        /// applied in this wrapper.
        /// </summary>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ClearData()
        {
            ((DalleVex.API.IMeasurementBase)Instance).ClearData();
        }

        /// <summary>
        /// The three ExportData overloads differ in how points are chosen. The first passes only a
        /// NumberOfGraphPoints choice, the second adds an explicit pointCount, and the third takes
        /// a prepared MeasurementExportSettings.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// settings is unwrapped to its internal Instance and handed over directly, so a null
        /// settings throws NullReferenceException before the wrapped object is called.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// Wraps a newly created export settings object; configure it, then pass it to
        /// ExportData(string, MeasurementExportSettings).
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((DalleVex.API.IMeasurementBase)Instance).CreateExportSettings());
        }
    }
}
