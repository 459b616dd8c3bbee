/*
 * Presents a crosstalk custom measurement to COM clients as a single class by forwarding to one
 * ICrosstalkCustomMeasurement object. Members specific to the measurement call the wrapped object
 * directly. General measurement members first cast it to IMeasurement, and graph and data members
 * cast it to IMeasurementBase. Returned objects such as the generator, graphs and export settings
 * are wrapped fresh on each call, and enums cross over by numeric cast. The second class wraps the
 * measurement's settling parameters in the same way.
 */
using DalleVex.API;
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class CrosstalkCustomMeasurement
    {
        internal ICrosstalkCustomMeasurement Instance { get; }
        internal CrosstalkCustomMeasurement(ICrosstalkCustomMeasurement instance)
        {
            this.Instance = instance;
        }
        public AnalogInputRanges AnalogInputRanges
        {
            get
            {
                return new AnalogInputRanges(this.Instance.AnalogInputRanges);
            }
        }
        public CrosstalkCustomGenerator Generator
        {
            get
            {
                // Each read makes a new CrosstalkCustomGenerator around the wrapped generator, so
                // settings changed through one wrapper are visible through any other.
                return new CrosstalkCustomGenerator(this.Instance.Generator);
            }
        }
        public MeterGraph Crosstalk
        {
            get
            {
                return new MeterGraph(this.Instance.Crosstalk);
            }
        }
        public CrosstalkCustomSettlingParametersCollection Settling
        {
            get
            {
                // Settling is read from the wrapped measurement on every access and wrapped in the
                // collection class declared below.
                return new CrosstalkCustomSettlingParametersCollection(Instance.Settling);
            }
        }
        //IMeasurement:
        public bool PassedLimitChecks
        {
            get
            {
                // The cast to IMeasurement selects the member declared on that interface; if the
                // wrapped object did not implement it, the cast would throw InvalidCastException.
                return ((IMeasurement)this.Instance).PassedLimitChecks;
            }
        }
        public bool IsValid
        {
            get
            {
                return ((IMeasurement)this.Instance).IsValid;
            }
        }
        public MeasurementType MeasurementType
        {
            get
            {
                // The measurement type is converted by its underlying number, so the API3 and
                // DalleVex.API MeasurementType enums must keep matching values.
                return (MeasurementType)((IMeasurement)this.Instance).MeasurementType; ;
            }
        }
        public string Name
        {
            get
            {
                return ((IMeasurement)this.Instance).Name;
            }
            set
            {
                ((IMeasurement)this.Instance).Name = value;
            }
        }
        public FileAnalysisSettings FileAnalysisSettings
        {
            get
            {
                return new FileAnalysisSettings(((IMeasurement)this.Instance).FileAnalysisSettings);
            }
        }
        public bool SelectorVisible
        {
            get
            {
                return ((IMeasurement)this.Instance).SelectorVisible;
            }
            set
            {
                ((IMeasurement)this.Instance).SelectorVisible = value;
            }
        }
        public bool DataSetsGridVisible
        {
            get
            {
                return ((IMeasurement)this.Instance).DataSetsGridVisible;
            }
            set
            {
                ((IMeasurement)this.Instance).DataSetsGridVisible = value;
            }
        }
        public SequenceMeasurement SequenceMeasurement
        {
            get
            {
                // Here the result goes through SequenceMeasurement.Wrap instead of a constructor,
                // so however that method treats its input decides what this property returns.
                return SequenceMeasurement.Wrap(((IMeasurement)this.Instance).SequenceMeasurement);
            }
        }

        public bool AnalyzeFiles()
        {
            return ((IMeasurement)this.Instance).AnalyzeFiles();
        }

        public GraphCollection Graphs
        {
            get
            {
                // Graph and data members use the IMeasurementBase side of the wrapped object, and
                // a new GraphCollection is built on each read.
                return new GraphCollection(((IMeasurementBase)this.Instance).Graphs);
            }
        }
        public void ShowGraph(int index)
        {
            ((IMeasurementBase)this.Instance).ShowGraph(index);
        }
        public void ShowGraph(string name)
        {
            ((IMeasurementBase)this.Instance).ShowGraph(name);
        }
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase)this.Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)this.Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase)this.Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)this.Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)this.Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// This overload takes no data set, unlike the two-argument ClearData, and leaves it to the
        /// wrapped measurement to decide what is cleared.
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
        /// pointCount is forwarded with the mode; how it is used with numberOfGraphPoints is left
        /// to the wrapped measurement.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }
        /// <summary>
        /// Only the inner object of the settings wrapper is passed on, so a null settings argument
        /// throws a NullReferenceException here before the wrapped measurement is called.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }
        /// <summary>
        /// The result wraps settings created by the wrapped measurement, so it can be changed and
        /// then passed to the ExportData overload above.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }
    }
    /// <summary>
    /// Wraps the settling parameters of a crosstalk custom measurement; its one property returns a
    /// new SettlingParameters around the wrapped Crosstalk entry on every read.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class CrosstalkCustomSettlingParametersCollection
    {
        internal ICrosstalkCustomSettlingParametersCollection Instance { get; }
        internal CrosstalkCustomSettlingParametersCollection(ICrosstalkCustomSettlingParametersCollection instance)
        {
            Instance = instance;
        }
        public SettlingParameters Crosstalk
        {
            get
            {
                return new SettlingParameters(Instance.Crosstalk);
            }
        }
    }
}
