/*
 * Presents an engine stepped-sweep crosstalk measurement to COM clients by holding one engine
 * reference and forwarding each property and method to it. Results come back as plain values, as
 * enums converted by numeric value, or wrapped in API3 objects, most of them built with new on
 * each call. Export is a two-step path: CreateExportSettings returns a wrapper for the script to
 * edit, and the settings overload of ExportData unwraps its engine object again. Since nothing is
 * cached, each read shows the engine's current state.
 */
using DalleVex.API;
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// COM-visible stepped-sweep crosstalk measurement. Its members come from several engine
    /// interfaces, and each group is reached by casting the one stored instance.
    /// </summary>
    [ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class CrosstalkFrequencySweepCustomMeasurement
    {
        /// <summary>
        /// This is the only reference held. Each member below goes through it, either directly or
        /// after a cast, and the wrapper adds no state of its own.
        /// </summary>
        internal ICrosstalkFrequencySweepCustomMeasurement Instance { get; }

        /// <summary>
        /// The constructor does no null check, so a null instance fails later, at the first member
        /// that reads it.
        /// </summary>
        internal CrosstalkFrequencySweepCustomMeasurement(ICrosstalkFrequencySweepCustomMeasurement instance)
        {
            this.Instance = instance;
        }
        /// <summary>
        /// Returns the sweep generator wrapper. It is a different type from the generator of the
        /// custom crosstalk measurement.
        /// </summary>
        public CrosstalkFrequencySweepGenerator Generator
        {
            get
            {
                // A new generator wrapper around the engine's generator is built on each read.
                // Setting a property on it changes the engine generator, not this measurement
                // wrapper.
                return new CrosstalkFrequencySweepGenerator(this.Instance.Generator);
            }
        }
        /// <summary>
        /// Unlike the custom crosstalk measurement's MeterGraph, here Crosstalk is an XYGraph, one
        /// point per step of the sweep.
        /// </summary>
        public XYGraph Crosstalk
        {
            get
            {
                return new XYGraph(this.Instance.Crosstalk);
            }
        }
        public CrosstalkFrequencySweepSettlingParametersCollection Settling
        {
            get
            {
                // A new collection wrapper is created on each read around the engine's settling
                // object.
                return new CrosstalkFrequencySweepSettlingParametersCollection(Instance.Settling);
            }
        }
        //ISteppedSweepMeasurement
        public AnalogInputRanges AnalogInputRanges
        {
            get
            {
                // This is reached through a cast to the stepped-sweep interface rather than
                // through the stored type, so it depends on the engine object also implementing
                // that interface.
                return new AnalogInputRanges(((ISteppedSweepMeasurement)this.Instance).AnalogInputRanges);
            }
        }
        //IBatchMeasurement
        public bool Append
        {
            get
            {
                // Append casts to IBatchMeasurementWithAppend while Start casts to
                // IBatchMeasurement, so these two members work only if the engine object
                // implements both interfaces.
                return ((IBatchMeasurementWithAppend)this.Instance).Append;
            }
            set
            {
                ((IBatchMeasurementWithAppend)this.Instance).Append = value;
            }
        }
        /// <summary>
        /// Starts the batch measurement and returns the engine's result unchanged.
        /// </summary>
        public bool Start()
        {
            return ((IBatchMeasurement)this.Instance).Start();
        }
        //IMeasurement:
        public bool PassedLimitChecks
        {
            get
            {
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
                // Converts the engine's measurement type to the API3 enum by numeric value, so the
                // two enums must keep the same numbers.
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
                // Uses the static Wrap method instead of a constructor, unlike the other wrapped
                // properties here.
                return SequenceMeasurement.Wrap(((IMeasurement)this.Instance).SequenceMeasurement);
            }
        }
        //IMeasurement
        public bool AnalyzeFiles()
        {
            return ((IMeasurement)this.Instance).AnalyzeFiles();
        }

        //IMeasurementBase
        public GraphCollection Graphs
        {
            get
            {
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
            // The data type is converted by numeric value and the index goes through unchanged.
            // Neither is range-checked in this wrapper.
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
            // The engine's DateTime for the given data set is returned as is, with no conversion
            // here.
            return ((IMeasurementBase)this.Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// Clears only the data set given by type and index. The overload below clears everything.
        /// </summary>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }
        /// <summary>
        /// This overload passes no pointCount, and the one below adds it. Both convert
        /// numberOfGraphPoints by numeric value and pass the file name and append flag unchanged.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }
        /// <summary>
        /// A null settings argument throws NullReferenceException here, because settings.Instance
        /// is read before the engine is called.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }
        /// <summary>
        /// Returns a new wrapper on each call. Edit it, then pass it to ExportData.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            // The engine object wrapped here is what ExportData later reads back through
            // settings.Instance, so edits take effect only when this wrapper is passed to
            // ExportData.
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }
    }
}
