/*
 * Exposes a graph object to COM clients by wrapping an IPolqaAverageXYGraph and forwarding every
 * member to it. The wrapped object is supplied once through the internal constructor and kept in
 * Instance, and no other state is held, so each read or write goes straight to the wrapped graph.
 * Enum arguments of this namespace are cast by numeric value to the same-named DalleVex.API enums.
 * API objects that come back are wrapped in new objects of this namespace on each access.
 * Measurement result types go through extension conversions instead of casts.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// ComVisible together with AutoDual makes COM generate a class interface holding all public
    /// members, usable both early-bound and through IDispatch. COM has no overloading, so the
    /// overloads below reach COM callers under decorated names. Adding, removing or reordering
    /// public members changes that interface's layout for early-bound clients.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class PolqaAverageXYGraph
    {
        /// <summary>
        /// Set only by the constructor and never replaced, so all members act on the same
        /// underlying graph for the wrapper's lifetime. It is internal so other wrappers in this
        /// assembly can unwrap it, the way ImportData unwraps XYImportData.
        /// </summary>
        internal IPolqaAverageXYGraph Instance { get; }
        /// <summary>
        /// Internal, so only code in this assembly can build the wrapper. The argument is stored
        /// without a null check, so a null is accepted here and each later member call then throws
        /// NullReferenceException.
        /// </summary>
        internal PolqaAverageXYGraph(IPolqaAverageXYGraph instance) { Instance = instance; }

        /// <summary>
        /// These overloads take acquisitionNumber to pick one acquisition, and each comes in an
        /// InputChannelIndex form and a plain int form. The enum channel is cast by its number, so
        /// a value of 2 arrives as the API member numbered 2; C# enum casts do not check that such
        /// a member exists. Unit strings and acquisitionNumber pass through unchanged, so any range
        /// checks are the wrapped graph's.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
            => Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// The int channel is handed over with no cast, so it binds to the API's int overload
        /// rather than the enum one.
        /// </summary>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
            => Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
            => Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
            => Instance.GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Same argument pattern as GetValues, but the result is GraphStringPoint entries instead
        /// of GraphPoint.
        /// </summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
            => Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
            => Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
            => Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
            => Instance.GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// The X and Y getters return one double or string array per axis instead of point objects.
        /// Their unit-taking overloads accept only the unit of that one axis.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
            => Instance.GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
            => Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
            => Instance.GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
            => Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
            => Instance.GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
            => Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
            => Instance.GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
            => Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
            => Instance.GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
            => Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
            => Instance.GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
            => Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
            => Instance.GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
            => Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
            => Instance.GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
            => Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// The API result is wrapped in a new XYValues on every call, so two calls give two
        /// distinct wrapper objects.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex) => new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        /// <summary>
        /// NumberOfGraphPoints is cast by value, while pointCount goes through unchanged. The same
        /// pair also appears as the NumberOfDataPoints and NumberOfDataPointsCount properties.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount) => new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis) => Instance.HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);

        public bool TrackFirstLimitChannel { get => Instance.TrackFirstLimitChannel; set => Instance.TrackFirstLimitChannel = value; }
        /// <summary>
        /// Each read builds a fresh GraphLimit around the API object, so two reads never return the
        /// same reference. Keep one wrapper in a local when making several changes, to avoid an
        /// allocation per access.
        /// </summary>
        public GraphLimit LowerLimit => new GraphLimit(Instance.LowerLimit);
        public GraphLimit UpperLimit => new GraphLimit(Instance.UpperLimit);
        public GraphLimit LowerLimitRight => new GraphLimit(Instance.LowerLimitRight);
        public GraphLimit UpperLimitRight => new GraphLimit(Instance.UpperLimitRight);
        /// <summary>
        /// Both the getter and the setter cast by numeric value between this namespace's
        /// FailureConditionType and the API one. The two enums therefore have to keep matching
        /// numbers.
        /// </summary>
        public FailureConditionType FailureCondition { get => (FailureConditionType)Instance.FailureCondition; set => Instance.FailureCondition = (DalleVex.API.FailureConditionType)value; }
        public void ClearLimits() => Instance.ClearLimits();
        public bool ShowCursors { get => Instance.ShowCursors; set => Instance.ShowCursors = value; }
        /// <summary>
        /// Cursor properties build a new wrapper on every read, as the limits do, while ShowCursors
        /// is a plain boolean pass-through.
        /// </summary>
        public DeltaCursor DeltaCursor => new DeltaCursor(Instance.DeltaCursor);
        public XYCursor PrimaryCursor => new XYCursor(Instance.PrimaryCursor);
        public XYCursor SecondaryCursor => new XYCursor(Instance.SecondaryCursor);
        public GraphAxis LeftAxis => new GraphAxis(Instance.LeftAxis);
        public GraphAxis RightAxis => new GraphAxis(Instance.RightAxis);
        public bool IsRightAxisResultDefined => Instance.IsRightAxisResultDefined;
        /// <summary>
        /// Wraps the API's right-axis result in a new DynamicResultGraph. IsRightAxisResultDefined
        /// and IsRightAxisResult are plain reads, and nothing here consults them before wrapping.
        /// </summary>
        public DynamicResultGraph RightAxisResult => new DynamicResultGraph(Instance.RightAxisResult);
        public bool IsRightAxisResult => Instance.IsRightAxisResult;
        public VerticalAxis VerticalAxisType => (VerticalAxis)Instance.VerticalAxisType;
        /// <summary>
        /// These overloads drop acquisitionNumber and otherwise mirror the ones above, leaving the
        /// choice of acquisition to the wrapped graph. The int and enum channel forms differ only
        /// in the cast.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) => Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) => Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) => Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public GraphPoint[] GetValues(int ch, VerticalAxis axis) => Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) => Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) => Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) => Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis) => Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(int ch, VerticalAxis axis) => Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(int ch, string unit, VerticalAxis axis) => Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) => Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) => Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(int ch, VerticalAxis axis) => Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(int ch, string unit, VerticalAxis axis) => Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis) => Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) => Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(int ch, VerticalAxis axis) => Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(int ch, string unit, VerticalAxis axis) => Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) => Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) => Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(int ch, VerticalAxis axis) => Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(int ch, string unit, VerticalAxis axis) => Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) => Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) => Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// The GetAll variants follow the same int/enum and unit/no-unit pattern as GetXValues and
        /// GetYValues, forwarding to the API's GetAll methods.
        /// </summary>
        public double[] GetAllXValues(int ch, VerticalAxis axis) => Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis) => Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) => Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) => Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(int ch, VerticalAxis axis) => Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis) => Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) => Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) => Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// [In] ref tells the interop marshaler to copy the array into the call only, not back out
        /// to a COM caller. The method passes the array on by value, so the API cannot replace the
        /// caller's array reference, though the elements are shared because arrays are references.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In]ref bool[] selectedChannels, SourceDataType dataType, int dataIndex) => Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        public void ExportData(string fileName, string exportSpecification, [In]ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) => Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// append is forwarded as given; what happens to an existing file is decided by the API.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In]ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        /// <summary>
        /// Visibility is set per channel on the wrapped graph, and GetChannelVisible reads it back
        /// through the same int or enum channel forms.
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, bool visible) => Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        public void SetChannelVisible(int ch, bool visible) => Instance.SetChannelVisible(ch, visible);
        public bool GetChannelVisible(InputChannelIndex ch) => Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        public bool GetChannelVisible(int ch) => Instance.GetChannelVisible(ch);
        /// <summary>
        /// MeasurementResultTypeEnum is not cast but converted through ToMeasurementResultType.
        /// Whatever mapping that extension applies therefore holds for every result-type argument
        /// in this class.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType) => Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input) => Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        public void ClearRightAxisResult() => Instance.ClearRightAxisResult();
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType) => Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        /// <summary>
        /// The source input selection is cast by number, while both result types go through the
        /// extension conversion.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType) => Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        /// <summary>
        /// XAxis and YAxis, like LeftAxis and RightAxis, return a new GraphAxis wrapper on each
        /// read.
        /// </summary>
        public GraphAxis XAxis => new GraphAxis(Instance.XAxis);
        public GraphAxis YAxis => new GraphAxis(Instance.YAxis);
        public bool LegendVisible { get => Instance.LegendVisible; set => Instance.LegendVisible = value; }
        public bool ShowMarkers { get => Instance.ShowMarkers; set => Instance.ShowMarkers = value; }
        public bool ShowXLabels { get => Instance.ShowXLabels; set => Instance.ShowXLabels = value; }
        public bool ShowYLabels { get => Instance.ShowYLabels; set => Instance.ShowYLabels = value; }
        /// <summary>
        /// Cast by numeric value in both directions, like the other enum properties.
        /// </summary>
        public ShowIndicatorsType ShowIndicators { get => (ShowIndicatorsType)Instance.ShowIndicators; set => Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
        /// <summary>
        /// AcquisitionCount and ChannelCount are read-only pass-throughs. Nothing in this class
        /// checks acquisitionNumber or int channel arguments against them.
        /// </summary>
        public int AcquisitionCount => Instance.AcquisitionCount;
        public NumberOfGraphPoints NumberOfDataPoints { get => (NumberOfGraphPoints)Instance.NumberOfDataPoints; set => Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
        /// <summary>
        /// A plain int forwarded both ways without checks, so any range it must lie in is enforced,
        /// if at all, by the wrapped graph.
        /// </summary>
        public int NumberOfDataPointsCount { get => Instance.NumberOfDataPointsCount; set => Instance.NumberOfDataPointsCount = value; }
        public int ChannelCount => Instance.ChannelCount;
        public string[] ChannelNames => Instance.ChannelNames;
        public void FitDataToView() => Instance.FitDataToView();
        /// <summary>
        /// Wraps the API trace style collection in a new XYTraceStyleCollection per call.
        /// </summary>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) => new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        public void ClearData(int index) => Instance.ClearData(index);
        public void ClearData(SourceDataType dataType, int index) => Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);
        /// <summary>
        /// GetDataType and GetDataIndex each take one index and return a SourceDataType and an int.
        /// Those are the argument types that GetData, ClearData and GetTraceStyles take, so the
        /// results can be passed straight on.
        /// </summary>
        public SourceDataType GetDataType(int index) => (SourceDataType)Instance.GetDataType(index);
        public int GetDataIndex(int index) => Instance.GetDataIndex(index);
        public bool IsVisible => Instance.IsVisible;
        public GraphTitle Title => new GraphTitle(Instance.Title);
        public DynamicResultGraph Result => new DynamicResultGraph(Instance.Result);
        public TelviRixInputSelection Input => (TelviRixInputSelection)Instance.Input;
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // Each API result type is converted through ToEnum into a list, then copied to a
                // new array. An empty API sequence yields an empty array, and changes to the
                // returned array do not reach the graph.
                var list = new System.Collections.Generic.List<MeasurementResultTypeEnum>();
                foreach (var t in Instance.DerivedResultTypes) list.Add(MeasurementResultTypeExtensions.ToEnum(t));
                return list.ToArray();
            }
        }
        public string[] DerivedResultTypeNames => Instance.DerivedResultTypeNames;
        /// <summary>
        /// The DateTime comes back from the API unchanged, with no time-zone conversion in this
        /// wrapper.
        /// </summary>
        public DateTime TimeStamp => Instance.TimeStamp;
        public string Message => Instance.Message;
        public void Show() => Instance.Show();
        /// <summary>
        /// The image type is cast by number. The overload with width and height forwards them
        /// without checks.
        /// </summary>
        public void Save(string filename, GraphImageType type) => Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        public void Save(string filename, GraphImageType type, int width, int height) => Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        public void SaveReport(string fileName, ReportExportFormat format) => Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        public void CopyToClipboard() => Instance.CopyToClipboard();
        /// <summary>
        /// Both forms return the new derived result as a Graph wrapper, not as this class. The enum
        /// form converts through ToMeasurementResultType, while the string form passes the name as
        /// given.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) => new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        public Graph AddDerivedResult(string derivedResultTypeName) => new Graph(Instance.AddDerivedResult(derivedResultTypeName));
        public void SetZoomPanToOriginal() => Instance.SetZoomPanToOriginal();
        public string Name { get => Instance.Name; set => Instance.Name = value; }
        public bool IsValid => Instance.IsValid;
        /// <summary>
        /// Converts the API result type back to MeasurementResultTypeEnum through ToEnum, the
        /// opposite direction to the conversions used by the Define and Add methods.
        /// </summary>
        public MeasurementResultTypeEnum ViewType => MeasurementResultTypeExtensions.ToEnum(Instance.ViewType);
        public bool Checked { get => Instance.Checked; set => Instance.Checked = value; }
        public bool IsSource => Instance.IsSource;
        public bool IsDerived => Instance.IsDerived;
        public bool IsDocked => Instance.IsDocked;
        /// <summary>
        /// Dock and Undock forward directly; IsDocked reads the state they change on the wrapped
        /// graph.
        /// </summary>
        public void Dock() => Instance.Dock();
        public void Undock() => Instance.Undock();
        public string[] ExportDataSpecifications => Instance.ExportDataSpecifications;
        public string ExportSpecification { get => Instance.ExportSpecification; set => Instance.ExportSpecification = value; }
        /// <summary>
        /// Returns the API export specification in a new XyDataExportSpecification wrapper.
        /// LoadExportSpecification does the same for a specification read from a file, passing
        /// replaceIfExists on unchanged.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification() => new XyDataExportSpecification(Instance.CreateExportSpecification());
        /// <summary>
        /// Unit-based exports. The shorter overloads call the API's own shorter overloads rather
        /// than filling in default data type, index, axis or append here.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit) => Instance.ExportData(fileName, xUnit, yUnit);
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) => Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) => Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) => new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));
        /// <summary>
        /// Takes a named export specification string instead of units; the names
        /// ExportDataSpecifications lists are of the same string type.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification) => Instance.ExportData(fileName, exportSpecification);
        public XYImportData CreateImportDataObject(string xUnit, string yUnit) => new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit));
        /// <summary>
        /// importData is unwrapped through its internal Instance, so a null argument throws
        /// NullReferenceException here, before the API is reached. CreateImportDataObject returns a
        /// wrapper of the matching type.
        /// </summary>
        public void ImportData(XYImportData importData) => Instance.ImportData(importData.Instance);
        /// <summary>
        /// File name and axis are forwarded as given, with the axis cast by numeric value.
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis) => Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
    }
}
