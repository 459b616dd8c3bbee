/*
 * Exposes an ISampleRateMeasurement to COM clients as a sealed wrapper that forwards every call
 * and property to the inner object. Child objects such as the meter graph, settling parameters,
 * generator, graphs and export settings are wrapped anew on each read, and enum arguments are cast
 * numerically to their DalleVex.API counterparts. An export typically starts with
 * CreateExportSettings, which returns a settings wrapper for the caller to adjust. That wrapper is
 * then passed back to ExportData, which unwraps it to its inner object.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SampleRateMeasurement
    {
        internal ISampleRateMeasurement Instance { get; }

        internal SampleRateMeasurement(ISampleRateMeasurement instance)
        {
            this.Instance = instance;
        }

        public MeterGraph SampleRate
        {
            get { return new MeterGraph(Instance.SampleRate); }
        }

        public SampleRateSettlingParametersCollection Settling
        {
            get { return new SampleRateSettlingParametersCollection(Instance.Settling); }
        }

        public SampleRateGenerator Generator
        {
            // Returns a new SampleRateGenerator on every read; changes made through any of these
            // wrappers reach the same inner generator.
            get { return new SampleRateGenerator(Instance.Generator); }
        }

        public bool PassedLimitChecks
        {
            get { return Instance.PassedLimitChecks; }
        }

        public bool IsValid
        {
            get { return Instance.IsValid; }
        }

        public MeasurementType MeasurementType
        {
            get { return (MeasurementType)Instance.MeasurementType; }
        }

        public string Name
        {
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }

        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); }
        }

        public bool SelectorVisible
        {
            get { return Instance.SelectorVisible; }
            set { Instance.SelectorVisible = value; }
        }

        public bool DataSetsGridVisible
        {
            get { return Instance.DataSetsGridVisible; }
            set { Instance.DataSetsGridVisible = value; }
        }

        public SequenceMeasurement SequenceMeasurement
        {
            // Uses SequenceMeasurement.Wrap rather than a constructor, so how the inner value
            // becomes a wrapper is decided by that method.
            get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); }
        }

        public bool AnalyzeFiles()
        {
            return Instance.AnalyzeFiles();
        }

        public GraphCollection Graphs
        {
            get { return new GraphCollection(Instance.Graphs); }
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
        /// The dataType and dataIndex pair selects one data set; the same pair is used by the
        /// visibility, notes, timestamp and two-argument ClearData members.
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
        /// This overload passes no data-set selector to the inner ClearData, unlike the
        /// two-argument overload above.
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
        /// These overloads differ only in whether pointCount is forwarded; COM has no overloading,
        /// so the exported type library gives the extra overloads decorated names.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            // Reads settings.Instance directly, so a null settings argument throws
            // NullReferenceException here, before the inner call is made.
            Instance.ExportData(fileName, settings.Instance);
        }

        public MeasurementExportSettings CreateExportSettings()
        {
            // Pairs with ExportData(string, MeasurementExportSettings): the Instance of the
            // returned wrapper is what that overload hands back to the inner object.
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }
    }
}
