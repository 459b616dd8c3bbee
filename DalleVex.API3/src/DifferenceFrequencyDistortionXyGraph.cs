/*
 * Exposes an X-Y graph of difference-frequency distortion results to COM clients by forwarding
 * each member to a wrapped DalleVex.API object. Data is addressed by trace index or trace name,
 * together with a SourceDataType and data index pair; that same pair also keys trace styles,
 * clearing and the per-axis export overloads. Export is driven either by explicit units and data
 * selection or by a named export specification, which can be created, loaded from a file or chosen
 * through ExportSpecification. Enum values are translated by numeric cast, and object-valued
 * members return a new API3 wrapper on every access.
 */
using DalleVex.API;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)] // Lets methods called be viewable in COM object's property and method list
    public sealed class DifferenceFrequencyDistortionXyGraph
    {
        /// <summary>
        /// Set once by the internal constructor and read by every forwarding member, so a null here
        /// only fails when a member is first used.
        /// </summary>
        internal IDifferenceFrequencyDistortionXyGraph Instance { get; private set; }
        internal DifferenceFrequencyDistortionXyGraph(IDifferenceFrequencyDistortionXyGraph instance) { Instance = instance; }
        /// <summary>
        /// The channel enum is cast by number in both directions, which depends on the two
        /// InputChannelIndex enums sharing values.
        /// </summary>
        public InputChannelIndex DisplayChannel { get { return (InputChannelIndex)Instance.DisplayChannel; } set { Instance.DisplayChannel = (DalleVex.API.InputChannelIndex)value; } }
        /// <summary>
        /// The index and name overloads forward the same dataType and dataIndex; that pair chooses
        /// which stored result supplies the X values, and neither is range-checked here.
        /// </summary>
        public double[] GetXValues(int traceIndex, SourceDataType dataType, int dataIndex) { return Instance.GetXValues(traceIndex, (DalleVex.API.SourceDataType)dataType, dataIndex); }
        public double[] GetXValues(string traceName, SourceDataType dataType, int dataIndex) { return Instance.GetXValues(traceName, (DalleVex.API.SourceDataType)dataType, dataIndex); }
	    /// <summary>
	    /// Y values come from a separate call, so a caller pairing points must pass the same trace,
	    /// dataType and dataIndex that it gave GetXValues.
	    /// </summary>
	    public double[] GetYValues(string traceName, SourceDataType dataType, int dataIndex) { return Instance.GetYValues(traceName, (DalleVex.API.SourceDataType)dataType, dataIndex); }
	    public double[] GetYValues(int traceIndex, SourceDataType dataType, int dataIndex) { return Instance.GetYValues(traceIndex, (DalleVex.API.SourceDataType)dataType, dataIndex); }
        public GraphAxis XAxis { get { return new GraphAxis(Instance.XAxis); } }
        public GraphAxis YAxis { get { return new GraphAxis(Instance.YAxis); } }
	    public bool LegendVisible { get { return Instance.LegendVisible; } set { Instance.LegendVisible = value; } }
	    public bool ShowMarkers { get { return Instance.ShowMarkers; } set { Instance.ShowMarkers = value; } }
	    public bool ShowXLabels { get { return Instance.ShowXLabels; } set { Instance.ShowXLabels = value; } }
	    public bool ShowYLabels { get { return Instance.ShowYLabels; } set { Instance.ShowYLabels = value; } }
	    public ShowIndicatorsType ShowIndicators { get { return (ShowIndicatorsType)Instance.ShowIndicators; } set { Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; } }
        public int AcquisitionCount { get { return Instance.AcquisitionCount; } }
        /// <summary>
        /// The point-count mode and the explicit count in the next property are independent
        /// forwards; the wrapper does not tie one to the other.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints { get { return (NumberOfGraphPoints)Instance.NumberOfDataPoints; } set { Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; } }
        public int NumberOfDataPointsCount { get { return Instance.NumberOfDataPointsCount; } set { Instance.NumberOfDataPointsCount = value; } }
	    public int ChannelCount { get { return Instance.ChannelCount; } }
	    public string[] ChannelNames { get { return Instance.ChannelNames; } }
	    public void FitDataToView() { Instance.FitDataToView(); }
	    /// <summary>
	    /// The style collection is wrapped fresh on each call and is scoped to one data source and
	    /// one vertical axis.
	    /// </summary>
	    public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) { return new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis)); }
	    /// <summary>
	    /// This overload forwards only the index, with no data type, whereas the next one names the
	    /// type explicitly.
	    /// </summary>
	    public void ClearData(int index) { Instance.ClearData(index); }
	    public void ClearData(SourceDataType dataType, int index) { Instance.ClearData((DalleVex.API.SourceDataType)dataType, index); }
	    /// <summary>
	    /// Returns a SourceDataType of the kind the dataType parameters above take, cast back by
	    /// number; the index is forwarded unchecked.
	    /// </summary>
	    public SourceDataType GetDataType(int index) { return (SourceDataType)Instance.GetDataType(index); }
	    public int GetDataIndex(int index) { return Instance.GetDataIndex(index); }
        public bool IsVisible { get { return Instance.IsVisible; } }
        public GraphTitle Title { get { return new GraphTitle(Instance.Title); } }
        public DynamicResultGraph Result { get { return new DynamicResultGraph(Instance.Result); } }
        public TelviRixInputSelection Input { get { return (TelviRixInputSelection)Instance.Input; } }
        /// <summary>
        /// Converts each API result type with ToEnum in order; an empty sequence yields an empty
        /// array.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes { get { var ret = new List<MeasurementResultTypeEnum>(); foreach (var result in Instance.DerivedResultTypes) { ret.Add(result.ToEnum()); }; return ret.ToArray(); } }
        public string[] DerivedResultTypeNames { get { return Instance.DerivedResultTypeNames; } }
        public DateTime TimeStamp { get { return Instance.TimeStamp; } }
        public string Message { get { return Instance.Message; } }
        public void Show() { Instance.Show(); }
        public void Save(string filename, GraphImageType type) { Instance.Save(filename, (DalleVex.API.GraphImageType)type); }
        public void Save(string filename, GraphImageType type, int width, int height) { Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height); }
        public void SaveReport(string fileName, ReportExportFormat format) { Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format); }
        public void CopyToClipboard() { Instance.CopyToClipboard(); }
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) { return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType())); }
        public Graph AddDerivedResult(string derivedResultTypeName) { return new Graph(Instance.AddDerivedResult(derivedResultTypeName)); }
        public void SetZoomPanToOriginal() { Instance.SetZoomPanToOriginal(); }
        public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
        public bool IsValid { get { return Instance.IsValid; } }
        public MeasurementResultTypeEnum ViewType { get { return Instance.ViewType.ToEnum(); } }
        public bool Checked { get { return Instance.Checked; } set { Instance.Checked = value; } }
        public bool IsSource { get { return Instance.IsSource; } }
        public bool IsDerived { get { return Instance.IsDerived; } }
        public bool IsDocked { get { return Instance.IsDocked; } }
        public void Dock() { Instance.Dock(); }
        public void Undock() { Instance.Undock(); }
        public string[] ExportDataSpecifications { get { return Instance.ExportDataSpecifications; } }
        /// <summary>
        /// Set as a plain string; the wrapper does not check it against ExportDataSpecifications.
        /// </summary>
        public string ExportSpecification { get { return Instance.ExportSpecification; } set { Instance.ExportSpecification = value; } }
        /// <summary>
        /// Wraps the specification object that the API creates; the wrapper keeps no reference to
        /// it.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification() { return new XyDataExportSpecification(Instance.CreateExportSpecification()); }
        /// <summary>
        /// This is the shortest export form, with no data selection; the overloads that follow add
        /// the data type and index, then the vertical axis, then append, and each forwards the
        /// earlier arguments unchanged.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit) { Instance.ExportData(fileName, xUnit, yUnit); }
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) { Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex); }
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) { Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis); }
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) { Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append); }
        /// <summary>
        /// replaceIfExists is forwarded unchanged, and the loaded specification comes back in a new
        /// XyDataExportSpecification wrapper.
        /// </summary>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) { return new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists)); }
        /// <summary>
        /// Takes a specification string in place of units; C# tells it apart from the three-string
        /// overload by argument count, so a call with two strings always lands here.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification) { Instance.ExportData(fileName, exportSpecification); }
    }
}
