/*
 * Wraps an IDimLevelSweepMeasurement so COM clients can drive a stepped level sweep. The wrapper
 * holds nothing but the inner instance: each child object is wrapped anew on every read, enum
 * values are cast between the API and API3 types, and every method forwards straight to the inner
 * measurement. Because nothing is cached, every read reaches the inner measurement, and every
 * change made through a child wrapper lands on the shared inner object.
 */
using System;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM-visible wrapper for the stepped level sweep of the dynamic intermodulation measurement.
    /// Apart from the sweep-specific members, it mirrors DimImdMeasurement.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DimLevelSweepMeasurement
    {
        /// <summary>
        /// This is the only state the wrapper keeps. It is set once in the constructor, and nothing
        /// else in the class writes it.
        /// </summary>
        internal IDimLevelSweepMeasurement Instance { get; private set; }
        /// <summary>
        /// The constructor is internal, so COM clients cannot create this class and only code in
        /// this assembly can wrap an existing measurement. The instance is not checked for null, so
        /// a null instance fails on the first member access rather than here.
        /// </summary>
        internal DimLevelSweepMeasurement(IDimLevelSweepMeasurement instance)
        {
            Instance = instance;
        }
        public SteppedDimSweepGenerator Generator
        {
            get
            {
                // Each read builds a separate SteppedDimSweepGenerator, so two reads give two
                // wrapper objects over whatever the inner Generator returns. Reference equality
                // between them says nothing about whether they are the same generator.
                return new SteppedDimSweepGenerator(Instance.Generator);
            }
        }
        public DimSettlingParametersCollection Settling
        {
            get
            {
                // As with Generator, the collection wrapper is rebuilt on each read, so holding on
                // to one wrapper does not freeze the settling parameters it shows.
                return new DimSettlingParametersCollection(Instance.Settling);
            }
        }
        public DimMode MeasurementMode
        {
            get
            {
                // The cast only reinterprets the numeric value. C# enum casts do not validate, so
                // a value with no matching API3 member is returned unchanged.
                return (DimMode)Instance.MeasurementMode;
            }
            set
            {
                // An incoming value is cast the same way without validation, so any integer a COM
                // client sends reaches the inner measurement as is.
                Instance.MeasurementMode = (DalleVex.API.DimMode)value;
            }
        }
        /// <summary>
        /// Two graphs are exposed: one plots the ratio against the generator level, the other
        /// against the measured level.
        /// </summary>
        public XYGraph DimRatioVsLevel
        {
            get
            {
                return new XYGraph(Instance.DimRatioVsLevel);
            }
        }
        public XYGraph DimRatioVsMeasuredLevel
        {
            get
            {
                // This getter is built the same way as DimRatioVsLevel and differs only in which
                // inner graph it wraps.
                return new XYGraph(Instance.DimRatioVsMeasuredLevel);
            }
        }
        public AnalogInputRanges AnalogInputRanges
        {
            get
            {
                return new AnalogInputRanges(Instance.AnalogInputRanges);
            }
        }
        /// <summary>
        /// Append is forwarded unchanged and applies when Start runs.
        /// </summary>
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
        /// <summary>
        /// Returns the result the underlying Start reports, passed through unchanged.
        /// </summary>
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
                // This property is read-only here because no setter is exposed. The value is
                // converted by the same unchecked enum cast as MeasurementMode.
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
                // This getter goes through the static SequenceMeasurement.Wrap rather than a
                // constructor like the other children, so how the inner sequence object is wrapped
                // is decided there.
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
        /// <summary>
        /// The two ShowGraph overloads pick a graph by position or by name. Neither is checked
        /// here, so a bad index or unknown name fails, if at all, inside the inner measurement.
        /// </summary>
        public void ShowGraph(int index)
        {
            Instance.ShowGraph(index);
        }
        public void ShowGraph(string name)
        {
            Instance.ShowGraph(name);
        }
        /// <summary>
        /// Each data call names its target by the data type together with a dataIndex. Index
        /// checking is left to the underlying instance.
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
        /// With no arguments, this forwards to the underlying overload that takes no data type or
        /// index.
        /// </summary>
        public void ClearData()
        {
            Instance.ClearData();
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            // The point option is converted by an unchecked enum cast, and appendIfExists is
            // passed through to decide what happens when the file already exists.
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }
        /// <summary>
        /// Dereferences settings directly, so passing null throws NullReferenceException in this
        /// wrapper.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            Instance.ExportData(fileName, settings.Instance);
        }
        /// <summary>
        /// Creates a settings object meant to be passed to ExportData above.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }
    }
}
