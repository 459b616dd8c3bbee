/*
 * Exposes a graph result object to COM clients through a thin facade that forwards every member to
 * one wrapped INormalizeInvertResult held in Instance. Enum arguments and results cross between
 * the two enum families by explicit casts, which keep the underlying numeric value, and
 * measurement result types go through the ToEnum and ToMeasurementResultType helpers. Sub-objects
 * such as settings, limits, cursors, axes, graphs and export specifications come back wrapped in
 * new wrapper instances on each call. The wrapper keeps no state besides Instance and adds no
 * checks, defaults or call ordering of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DalleVex.API;
using APInterop = DalleVex.API;
namespace DalleVex.API3
{
    /// <summary>
    /// With AutoDual, the runtime builds a class interface from the public members in declaration
    /// order, so adding, removing or reordering public members changes the interface layout that
    /// early-bound COM clients were built against.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class NormalizeInvertResult
    {
        /// <summary>
        /// Set only by the constructor and never replaced, so every member of one wrapper talks to
        /// the same underlying object for the wrapper's whole life.
        /// </summary>
        internal APInterop.INormalizeInvertResult Instance { get; private set; }
        /// <summary>
        /// Internal, so only code in this assembly can wrap an object; the instance is stored
        /// without a null check, and a null instance makes every member throw
        /// NullReferenceException on first use.
        /// </summary>
        internal NormalizeInvertResult(APInterop.INormalizeInvertResult instance)
        {
            Instance = instance;
        }
        /// <summary>
        /// Both directions cast by numeric value, so each NormalizationMode member must have the
        /// same number as its counterpart in DalleVex.API or the mode read back will not match the
        /// one set.
        /// </summary>
        public NormalizationMode Mode { get { return (NormalizationMode)Instance.Mode; } set { Instance.Mode = (DalleVex.API.NormalizationMode)value; } }
        /// <summary>
        /// Builds a new DoubleSetting around Instance.Reference on every read, so two reads give
        /// distinct wrapper objects and reference comparison between them is false.
        /// </summary>
        public DoubleSetting Reference { get { return new DoubleSetting(Instance.Reference); } }
        public APInterop.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        { return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis); }
        /// <summary>
        /// The int channel is handed on unchanged, with no range check here; an out-of-range
        /// channel is handled, or rejected, by the wrapped object.
        /// </summary>
        public APInterop.GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) { return Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis); }
        public APInterop.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public APInterop.GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis) { return Instance.GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        /// <summary>
        /// Same argument shapes as GetValues, but the result is GraphStringPoint[] from the wrapped
        /// object, returned as is without conversion.
        /// </summary>
        public APInterop.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        { return Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis); }
        public APInterop.GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) { return Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis); }
        public APInterop.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public APInterop.GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis) { return Instance.GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        /// <summary>
        /// Unlike the GetValues and GetText overloads above, the InputChannelIndex forms in this
        /// group take the DalleVex.API type directly and pass it without a cast; only the axis is
        /// cast.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis) { return Instance.GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetXValues(APInterop.InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return Instance.GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        /// <summary>
        /// The xUnit string reaches the wrapped object untouched; this wrapper neither validates it
        /// nor substitutes a default when it is null.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) { return Instance.GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetXValues(APInterop.InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) { return Instance.GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis) { return Instance.GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetXText(APInterop.InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return Instance.GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) { return Instance.GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetXText(APInterop.InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) { return Instance.GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis); }
        /// <summary>
        /// Mirrors the GetXValues overloads for the vertical component, with yUnit in place of
        /// xUnit.
        /// </summary>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis) { return Instance.GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetYValues(APInterop.InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return Instance.GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) { return Instance.GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis); }
        public double[] GetYValues(APInterop.InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) { return Instance.GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis) { return Instance.GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetYText(APInterop.InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return Instance.GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) { return Instance.GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis); }
        public string[] GetYText(APInterop.InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) { return Instance.GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis); }
        /// <summary>
        /// dataType and dataIndex select the data set; the result is wrapped in a new XYValues each
        /// call.
        /// </summary>
        public XYValues GetData(APInterop.SourceDataType dataType, int dataIndex) { return new XYValues(Instance.GetData(dataType, dataIndex)); }
        /// <summary>
        /// numberOfGraphPoints is cast by numeric value and forwarded with pointCount exactly as
        /// given, so any relation between the two is decided by the wrapped object.
        /// </summary>
        public XYValues GetData(APInterop.SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        { return new XYValues(Instance.GetData(dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount)); }
        public bool HasDataOnAxis(APInterop.SourceDataType dataType, int dataIndex, APInterop.VerticalAxis axis) { return Instance.HasDataOnAxis(dataType, dataIndex, axis); }
        public bool TrackFirstLimitChannel { get { return Instance.TrackFirstLimitChannel; } set { Instance.TrackFirstLimitChannel = value; } }
        /// <summary>
        /// Each limit property returns a fresh GraphLimit wrapper per read; the left and right
        /// pairs map one-to-one onto the wrapped object's limits of the same names.
        /// </summary>
        public GraphLimit LowerLimit { get { return new GraphLimit(Instance.LowerLimit); } }
        public GraphLimit UpperLimit { get { return new GraphLimit(Instance.UpperLimit); } }
        public GraphLimit LowerLimitRight { get { return new GraphLimit(Instance.LowerLimitRight); } }
        public GraphLimit UpperLimitRight { get { return new GraphLimit(Instance.UpperLimitRight); } }
        /// <summary>
        /// Cast by numeric value in both directions, as with Mode.
        /// </summary>
        public FailureConditionType FailureCondition { get { return (FailureConditionType)Instance.FailureCondition; } set { Instance.FailureCondition = (DalleVex.API.FailureConditionType)value; } }
        public void ClearLimits() { Instance.ClearLimits(); }
        public bool ShowCursors { get { return Instance.ShowCursors; } set { Instance.ShowCursors = value; } }
        /// <summary>
        /// The delta, primary and secondary cursors are each wrapped anew on every read.
        /// </summary>
        public DeltaCursor DeltaCursor { get { return new DeltaCursor(Instance.DeltaCursor); } }
        public XYCursor PrimaryCursor { get { return new XYCursor(Instance.PrimaryCursor); } }
        public XYCursor SecondaryCursor { get { return new XYCursor(Instance.SecondaryCursor); } }
        public GraphAxis LeftAxis { get { return new GraphAxis(Instance.LeftAxis); } }
        public GraphAxis RightAxis { get { return new GraphAxis(Instance.RightAxis); } }
        public bool IsRightAxisResultDefined { get { return Instance.IsRightAxisResultDefined; } }
        /// <summary>
        /// Wraps whatever the wrapped object returns without consulting IsRightAxisResultDefined,
        /// so that check is left to the caller.
        /// </summary>
        public DynamicResultGraph RightAxisResult { get { return new DynamicResultGraph(Instance.RightAxisResult); } }
        public bool IsRightAxisResult { get { return Instance.IsRightAxisResult; } }
        public APInterop.VerticalAxis VerticalAxisType { get { return Instance.VerticalAxisType; } }
        /// <summary>
        /// The second group of overloads has no acquisitionNumber and takes DalleVex.API enums
        /// directly, so arguments pass through with no cast at all.
        /// </summary>
        public APInterop.GraphPoint[] GetValues(APInterop.InputChannelIndex ch, string xUnit, string yUnit, APInterop.VerticalAxis axis)
        { return Instance.GetValues(ch, xUnit, yUnit, axis); }
        public APInterop.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, APInterop.VerticalAxis axis) { return Instance.GetValues(ch, xUnit, yUnit, axis); }
        public APInterop.GraphPoint[] GetValues(APInterop.InputChannelIndex ch, APInterop.VerticalAxis axis) { return Instance.GetValues(ch, axis); }
        public APInterop.GraphPoint[] GetValues(int ch, APInterop.VerticalAxis axis) { return Instance.GetValues(ch, axis); }
        public APInterop.GraphStringPoint[] GetText(APInterop.InputChannelIndex ch, string xUnit, string yUnit, APInterop.VerticalAxis axis)
        { return Instance.GetText(ch, xUnit, yUnit, axis); }
        public APInterop.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, APInterop.VerticalAxis axis) { return Instance.GetText(ch, xUnit, yUnit, axis); }
        public APInterop.GraphStringPoint[] GetText(APInterop.InputChannelIndex ch, APInterop.VerticalAxis axis) { return Instance.GetText(ch, axis); }
        public APInterop.GraphStringPoint[] GetText(int ch, APInterop.VerticalAxis axis) { return Instance.GetText(ch, axis); }
        public double[] GetXValues(int ch, APInterop.VerticalAxis axis) { return Instance.GetXValues(ch, axis); }
        public double[] GetXValues(int ch, string unit, APInterop.VerticalAxis axis) { return Instance.GetXValues(ch, unit, axis); }
        public double[] GetXValues(APInterop.InputChannelIndex ch, APInterop.VerticalAxis axis) { return Instance.GetXValues(ch, axis); }
        public double[] GetXValues(APInterop.InputChannelIndex ch, string unit, APInterop.VerticalAxis axis) { return Instance.GetXValues(ch, unit, axis); }
        public string[] GetXText(int ch, APInterop.VerticalAxis axis) { return Instance.GetXText(ch, axis); }
        public string[] GetXText(int ch, string unit, APInterop.VerticalAxis axis) { return Instance.GetXText(ch, unit, axis); }
        public string[] GetXText(APInterop.InputChannelIndex ch, APInterop.VerticalAxis axis) { return Instance.GetXText(ch, axis); }
        public string[] GetXText(APInterop.InputChannelIndex ch, string unit, APInterop.VerticalAxis axis) { return Instance.GetXText(ch, unit, axis); }
        public double[] GetYValues(int ch, APInterop.VerticalAxis axis) { return Instance.GetYValues(ch, axis); }
        public double[] GetYValues(int ch, string unit, APInterop.VerticalAxis axis) { return Instance.GetYValues(ch, unit, axis); }
        public double[] GetYValues(APInterop.InputChannelIndex ch, APInterop.VerticalAxis axis) { return Instance.GetYValues(ch, axis); }
        public double[] GetYValues(APInterop.InputChannelIndex ch, string unit, APInterop.VerticalAxis axis) { return Instance.GetYValues(ch, unit, axis); }
        public string[] GetYText(int ch, APInterop.VerticalAxis axis) { return Instance.GetYText(ch, axis); }
        public string[] GetYText(int ch, string unit, APInterop.VerticalAxis axis) { return Instance.GetYText(ch, unit, axis); }
        public string[] GetYText(APInterop.InputChannelIndex ch, APInterop.VerticalAxis axis) { return Instance.GetYText(ch, axis); }
        public string[] GetYText(APInterop.InputChannelIndex ch, string unit, APInterop.VerticalAxis axis) { return Instance.GetYText(ch, unit, axis); }
        /// <summary>
        /// GetAllXValues and GetAllYValues keep the same four argument shapes as GetXValues and
        /// GetYValues and forward in the same way.
        /// </summary>
        public double[] GetAllXValues(int ch, APInterop.VerticalAxis axis) { return Instance.GetAllXValues(ch, axis); }
        public double[] GetAllXValues(int ch, string unit, APInterop.VerticalAxis axis) { return Instance.GetAllXValues(ch, unit, axis); }
        public double[] GetAllXValues(APInterop.InputChannelIndex ch, APInterop.VerticalAxis axis) { return Instance.GetAllXValues(ch, axis); }
        public double[] GetAllXValues(APInterop.InputChannelIndex ch, string unit, APInterop.VerticalAxis axis) { return Instance.GetAllXValues(ch, unit, axis); }
        public double[] GetAllYValues(int ch, APInterop.VerticalAxis axis) { return Instance.GetAllYValues(ch, axis); }
        public double[] GetAllYValues(int ch, string unit, APInterop.VerticalAxis axis) { return Instance.GetAllYValues(ch, unit, axis); }
        public double[] GetAllYValues(APInterop.InputChannelIndex ch, APInterop.VerticalAxis axis) { return Instance.GetAllYValues(ch, axis); }
        public double[] GetAllYValues(APInterop.InputChannelIndex ch, string unit, APInterop.VerticalAxis axis) { return Instance.GetAllYValues(ch, unit, axis); }
        /// <summary>
        /// selectedChannels is ref with [In], so for COM callers the marshaler moves it toward the
        /// callee only; the wrapper never assigns the parameter, so the caller's variable still
        /// refers to the same array afterwards.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In()] ref bool[] selectedChannels, APInterop.SourceDataType dataType, int dataIndex)
        { Instance.ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex); }
        public void ExportData(string fileName, string exportSpecification, [In()] ref bool[] selectedChannels, APInterop.SourceDataType dataType, int dataIndex,
            APInterop.VerticalAxis axis)
        { Instance.ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis); }
        /// <summary>
        /// append is forwarded unchanged; the file handling it controls is done by the wrapped
        /// object.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In()] ref bool[] selectedChannels, APInterop.SourceDataType dataType, int dataIndex,
            APInterop.VerticalAxis axis, bool append)
        { Instance.ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append); }
        /// <summary>
        /// The int and InputChannelIndex forms forward to the matching overloads, so both ways of
        /// naming a channel reach the same visibility setting.
        /// </summary>
        public void SetChannelVisible(APInterop.InputChannelIndex ch, bool visible) { Instance.SetChannelVisible(ch, visible); }
        public void SetChannelVisible(int ch, bool visible) { Instance.SetChannelVisible(ch, visible); }
        public bool GetChannelVisible(APInterop.InputChannelIndex ch) { return Instance.GetChannelVisible(ch); }
        public bool GetChannelVisible(int ch) { return Instance.GetChannelVisible(ch); }
        /// <summary>
        /// resultType is turned into the DalleVex.API result type by ToMeasurementResultType before
        /// forwarding; the input overload passes its TelviRixInputSelection through uncast.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType) { Instance.DefineRightAxisResult(resultType.ToMeasurementResultType()); }
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, APInterop.TelviRixInputSelection input) { Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), input); }
        public void ClearRightAxisResult() { Instance.ClearRightAxisResult(); }
        /// <summary>
        /// Both the source and the derived type go through ToMeasurementResultType, and the source
        /// is passed ahead of the derived type, in the same order they are declared.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType) { Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType()); }
        /// <summary>
        /// Unlike the overload at 115, sourceResultInput here is a type from this namespace and is
        /// cast to DalleVex.API.TelviRixInputSelection by numeric value.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        { Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType()); }
        public GraphAxis XAxis { get { return new GraphAxis(Instance.XAxis); } }
        public GraphAxis YAxis { get { return new GraphAxis(Instance.YAxis); } }
        public bool LegendVisible { get { return Instance.LegendVisible; } set { Instance.LegendVisible = value; } }
        public bool ShowMarkers { get { return Instance.ShowMarkers; } set { Instance.ShowMarkers = value; } }
        public bool ShowXLabels { get { return Instance.ShowXLabels; } set { Instance.ShowXLabels = value; } }
        public bool ShowYLabels { get { return Instance.ShowYLabels; } set { Instance.ShowYLabels = value; } }
        public ShowIndicatorsType ShowIndicators { get { return (ShowIndicatorsType)Instance.ShowIndicators; } set { Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; } }
        public int AcquisitionCount { get { return Instance.AcquisitionCount; } }
        /// <summary>
        /// NumberOfDataPoints and NumberOfDataPointsCount are forwarded as two separate settings;
        /// the wrapper does not keep them consistent with each other.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints { get { return (NumberOfGraphPoints)Instance.NumberOfDataPoints; } set { Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; } }
        public int NumberOfDataPointsCount { get { return Instance.NumberOfDataPointsCount; } set { Instance.NumberOfDataPointsCount = value; } }
        public int ChannelCount { get { return Instance.ChannelCount; } }
        public string[] ChannelNames { get { return Instance.ChannelNames; } }
        public void FitDataToView() { Instance.FitDataToView(); }
        /// <summary>
        /// Takes the same dataType, dataIndex and axis triple as HasDataOnAxis and returns a new
        /// XYTraceStyleCollection around the result.
        /// </summary>
        public XYTraceStyleCollection GetTraceStyles(APInterop.SourceDataType dataType, int dataIndex, APInterop.VerticalAxis axis)
        { return new XYTraceStyleCollection(Instance.GetTraceStyles(dataType, dataIndex, axis)); }
        /// <summary>
        /// The one-argument form passes only an index; the two-argument form adds a SourceDataType,
        /// matching the pair used by GetData.
        /// </summary>
        public void ClearData(int index) { Instance.ClearData(index); }
        public void ClearData(APInterop.SourceDataType dataType, int index) { Instance.ClearData(dataType, index); }
        /// <summary>
        /// Their return types match the dataType and dataIndex parameters of GetData,
        /// HasDataOnAxis, GetTraceStyles and ExportData, so their results can be fed straight into
        /// those calls.
        /// </summary>
        public APInterop.SourceDataType GetDataType(int index) { return Instance.GetDataType(index); }
        public int GetDataIndex(int index) { return Instance.GetDataIndex(index); }
        public bool IsVisible { get { return Instance.IsVisible; } }
        public GraphTitle Title { get { return new GraphTitle(Instance.Title); } }
        public DynamicResultGraph Result { get { return new DynamicResultGraph(Instance.Result); } }
        public APInterop.TelviRixInputSelection Input { get { return Instance.Input; } }
        /// <summary>
        /// Converts the wrapped list of DalleVex.API result types into this namespace's enum; an
        /// empty source gives an empty array rather than null.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                List<MeasurementResultTypeEnum> r = new List<MeasurementResultTypeEnum>();
                // Each element goes through ToEnum in source order, so the index of a type here
                // matches its index in the wrapped object's list.
                foreach (APInterop.MeasurementResultType v in Instance.DerivedResultTypes)
                {
                    r.Add(v.ToEnum());
                }
                // A new array is built on every read, so changing it does not affect the wrapped
                // object or later reads.
                return r.ToArray();
            }
        }
        /// <summary>
        /// Forwarded as is; its order is not reconciled with DerivedResultTypes here.
        /// </summary>
        public string[] DerivedResultTypeNames { get { return Instance.DerivedResultTypeNames; } }
        public System.DateTime TimeStamp { get { return Instance.TimeStamp; } }
        public string Message { get { return Instance.Message; } }
        public void Show() { Instance.Show(); }
        /// <summary>
        /// The image type is cast by numeric value; the overload with width and height forwards the
        /// size unchanged.
        /// </summary>
        public void Save(string filename, GraphImageType type) { Instance.Save(filename, (DalleVex.API.GraphImageType)type); }
        public void Save(string filename, GraphImageType type, int width, int height) { Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height); }
        public void SaveReport(string fileName, ReportExportFormat format) { Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format); }
        public void CopyToClipboard() { Instance.CopyToClipboard(); }
        /// <summary>
        /// Returns a Graph wrapper rather than a NormalizeInvertResult, with a new wrapper per
        /// call; the string overload passes the type name straight through.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) { return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType())); }
        public Graph AddDerivedResult(string derivedResultTypeName) { return new Graph(Instance.AddDerivedResult(derivedResultTypeName)); }
        public void SetZoomPanToOriginal() { Instance.SetZoomPanToOriginal(); }
        public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
        public bool IsValid { get { return Instance.IsValid; } }
        /// <summary>
        /// Converted with ToEnum, the same helper used for DerivedResultTypes.
        /// </summary>
        public MeasurementResultTypeEnum ViewType { get { return Instance.ViewType.ToEnum(); } }
        public bool Checked { get { return Instance.Checked; } set { Instance.Checked = value; } }
        public bool IsSource { get { return Instance.IsSource; } }
        public bool IsDerived { get { return Instance.IsDerived; } }
        public bool IsDocked { get { return Instance.IsDocked; } }
        /// <summary>
        /// Dock and Undock forward with nothing in between; IsDocked reads the state they change.
        /// </summary>
        public void Dock() { Instance.Dock(); }
        public void Undock() { Instance.Undock(); }
        public string[] ExportDataSpecifications { get { return Instance.ExportDataSpecifications; } }
        public string ExportSpecification { get { return Instance.ExportSpecification; } set { Instance.ExportSpecification = value; } }
        /// <summary>
        /// Each call wraps the newly created specification in a new XyDataExportSpecification.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification() { return new XyDataExportSpecification(Instance.CreateExportSpecification()); }
        public void ExportData(string fileName, string xUnit, string yUnit) { Instance.ExportData(fileName, xUnit, yUnit); }
        public void ExportData(string fileName, string xUnit, string yUnit, APInterop.SourceDataType dataType, int dataIndex) { Instance.ExportData(fileName, xUnit, yUnit, dataType, dataIndex); }
        public void ExportData(string fileName, string xUnit, string yUnit, APInterop.SourceDataType dataType, int dataIndex, APInterop.VerticalAxis axis)
        { Instance.ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis); }
        public void ExportData(string fileName, string xUnit, string yUnit, APInterop.SourceDataType dataType, int dataIndex, APInterop.VerticalAxis axis, bool append)
        { Instance.ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append); }
        /// <summary>
        /// The file name and replaceIfExists flag are forwarded unchanged, and the result is
        /// wrapped like CreateExportSpecification's.
        /// </summary>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) { return new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists)); }
        /// <summary>
        /// exportSpecification is a string; the names in ExportDataSpecifications and the value of
        /// ExportSpecification are strings of the same kind.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification) { Instance.ExportData(fileName, exportSpecification); }
        /// <summary>
        /// Wraps the object the wrapped instance creates for the given units; ImportData below
        /// takes a wrapper of this same type.
        /// </summary>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit) { return new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit)); }
        /// <summary>
        /// Unwraps importData.Instance, so a null importData throws NullReferenceException here
        /// before the wrapped object is reached.
        /// </summary>
        public void ImportData(XYImportData importData) { Instance.ImportData(importData.Instance); }
        public void ImportData(string fileName, APInterop.VerticalAxis axis) { Instance.ImportData(fileName, axis); }
        /// <summary>
        /// A new Graph wrapper per read, like AddDerivedResult's result.
        /// </summary>
        public Graph Source { get { return new Graph(Instance.Source); } }
    }
}
