/*
 * Exposes a relative-level XY graph to COM and .NET callers as a thin facade over an
 * IRelativeLevelXYGraph held in Instance. Every member forwards to that object. Enum arguments are
 * cast to the matching DalleVex.API enum on the way in, and results are cast back on the way out.
 * Returned API objects are wrapped in this layer's classes, and measurement result types go
 * through ToMeasurementResultType and ToEnum. The class keeps no state of its own, so each read
 * reflects the wrapped graph's current values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual makes the generated COM interface follow the declared member order, so adding,
    /// removing or reordering members changes the layout that early-bound COM clients compiled
    /// against. COM has no overloading, so the overloaded methods below are exported under suffixed
    /// names (such as GetValues_2) in declaration order. Moving an overload therefore renames it
    /// for COM callers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class RelativeLevelXYGraph
    {
        /// <summary>
        /// This is the only link to the real graph, and every member reads or writes through it. It
        /// is internal so that other wrappers in this assembly can unwrap it, as ImportData does
        /// with XYImportData.Instance, while outside callers cannot reach it.
        /// </summary>
        internal IRelativeLevelXYGraph Instance { get; }

        /// <summary>
        /// Only code in this assembly can build the wrapper. The constructor stores the interface
        /// as given, with no null check, so a null instance fails on the first member access rather
        /// than here.
        /// </summary>
        internal RelativeLevelXYGraph(IRelativeLevelXYGraph instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Each read builds a new DoubleSetting around the current API object, so two reads never
        /// return the same wrapper reference even though both act on the same underlying setting.
        /// </summary>
        public DoubleSetting ReferenceFrequency => new DoubleSetting(Instance.ReferenceFrequency);
        /// <summary>
        /// Both directions are plain enum casts, which map by underlying integer value. This only
        /// stays correct while the two RelativeDataMode enums keep identical numeric values, and an
        /// undefined value passes through unchecked.
        /// </summary>
        public RelativeDataMode DataMode
        {
            get => (RelativeDataMode)Instance.DataMode;
            set => Instance.DataMode = (DalleVex.API.RelativeDataMode)value;
        }

        public DoubleSetting MinLimitFrequency => new DoubleSetting(Instance.MinLimitFrequency);

        public DoubleSetting MaxLimitFrequency => new DoubleSetting(Instance.MaxLimitFrequency);

        /// <summary>
        /// Each query comes in pairs. The InputChannelIndex form casts the channel to the API enum,
        /// while the int form passes the raw channel number straight through. Both pairs call the
        /// same-shaped API overload with the acquisition number, the unit strings and the axis.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
            => Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
            => Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Without xUnit and yUnit, the choice of units is left entirely to the wrapped graph's
        /// overload.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
            => Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
            => Instance.GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// These mirror GetValues but return GraphStringPoint entries, so the points arrive as text
        /// from the API rather than as numbers.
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
        /// X-only counterparts of GetValues, returning a bare double array. The overloads differ in
        /// channel type and in whether an xUnit is supplied.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis) =>
            Instance.GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) =>
            Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) =>
            Instance.GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) =>
            Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis) =>
            Instance.GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) =>
            Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) =>
            Instance.GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) =>
            Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Y-only counterparts. yUnit, where present, goes straight to the API without being
        /// validated here.
        /// </summary>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis) => Instance.GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => Instance.GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis) => Instance.GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => Instance.GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// The API result is wrapped in a new XYValues on every call. dataType is cast by numeric
        /// value to the API's SourceDataType.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex) => new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex));

        /// <summary>
        /// This overload also passes the point-count mode and count, letting the caller control
        /// resolution for this call instead of using NumberOfDataPoints.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount) => new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));

        /// <summary>
        /// This lets a caller check for data on the axis before calling GetData or GetValues for
        /// it.
        /// </summary>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis) => Instance.HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);

        public bool TrackFirstLimitChannel { get => Instance.TrackFirstLimitChannel; set => Instance.TrackFirstLimitChannel = value; }

        /// <summary>
        /// Four separate limit wrappers: the lower and upper limits, plus the ones named Right.
        /// Each read wraps the API limit object afresh.
        /// </summary>
        public GraphLimit LowerLimit => new GraphLimit(Instance.LowerLimit);

        public GraphLimit UpperLimit => new GraphLimit(Instance.UpperLimit);

        public GraphLimit LowerLimitRight => new GraphLimit(Instance.LowerLimitRight);

        public GraphLimit UpperLimitRight => new GraphLimit(Instance.UpperLimitRight);

        /// <summary>
        /// This is a two-way enum cast, so it depends on FailureConditionType having matching
        /// numeric values in both namespaces.
        /// </summary>
        public FailureConditionType FailureCondition { get => (FailureConditionType)Instance.FailureCondition; set => Instance.FailureCondition = (DalleVex.API.FailureConditionType)value; }

        public void ClearLimits() => Instance.ClearLimits();

        public bool ShowCursors { get => Instance.ShowCursors; set => Instance.ShowCursors = value; }

        /// <summary>
        /// The cursor properties each return a new wrapper per read. Settings changed through any
        /// of them go to the same underlying cursor.
        /// </summary>
        public DeltaCursor DeltaCursor => new DeltaCursor(Instance.DeltaCursor);

        public XYCursor PrimaryCursor => new XYCursor(Instance.PrimaryCursor);

        public XYCursor SecondaryCursor => new XYCursor(Instance.SecondaryCursor);

        public GraphAxis LeftAxis => new GraphAxis(Instance.LeftAxis);

        public GraphAxis RightAxis => new GraphAxis(Instance.RightAxis);

        public bool IsRightAxisResultDefined => Instance.IsRightAxisResultDefined;

        /// <summary>
        /// The wrapper is built whether or not IsRightAxisResultDefined is true. Anything beyond
        /// that is decided by the wrapped graph's RightAxisResult.
        /// </summary>
        public DynamicResultGraph RightAxisResult => new DynamicResultGraph(Instance.RightAxisResult);

        public bool IsRightAxisResult => Instance.IsRightAxisResult;

        public VerticalAxis VerticalAxisType => (VerticalAxis)Instance.VerticalAxisType;

        /// <summary>
        /// These overloads drop the acquisition number and otherwise forward exactly like the
        /// acquisition-specific ones above.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) => Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) => Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) => Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        public GraphPoint[] GetValues(int ch, VerticalAxis axis) => Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);

        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) => Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) => Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        public GraphStringPoint[] GetText(InputChannelIndex ch,  VerticalAxis axis) => Instance.GetText((DalleVex.API.InputChannelIndex)ch,  (DalleVex.API.VerticalAxis)axis);

        public GraphStringPoint[] GetText(int ch,  VerticalAxis axis) => Instance.GetText(ch,  (DalleVex.API.VerticalAxis)axis);

        public double[] GetXValues(int ch, VerticalAxis axis) => Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);

        public double[] GetXValues(int ch, string unit, VerticalAxis axis) => Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetXValues(InputChannelIndex ch,  VerticalAxis axis) => Instance.GetXValues((DalleVex.API.InputChannelIndex)ch,  (DalleVex.API.VerticalAxis)axis);

        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) => Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(int ch,  VerticalAxis axis) => Instance.GetXText(ch,  (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(int ch, string unit, VerticalAxis axis) => Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(InputChannelIndex ch,  VerticalAxis axis) => Instance.GetXText((DalleVex.API.InputChannelIndex)ch,  (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) => Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(int ch,  VerticalAxis axis) => Instance.GetYValues(ch,  (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(int ch, string unit, VerticalAxis axis) => Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) => Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) => Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(int ch, VerticalAxis axis) => Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(int ch, string unit, VerticalAxis axis) => Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) => Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) => Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// GetAllXValues and GetAllYValues come in the same four shapes as GetXValues: channel as
        /// int or enum, and with or without a unit.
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
        /// selectedChannels is declared [In] ref for the COM signature, but the wrapper never
        /// reassigns it. The same array reference is handed to the API call as an ordinary
        /// argument.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex) => Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);

        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) => Instance.ExportData(fileName,  exportSpecification, selectedChannels,  (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// The append flag is forwarded unchanged. Whether an existing file is extended or replaced
        /// is decided by the wrapped graph.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);

        /// <summary>
        /// Visibility can be set and read per channel, by enum index or by raw number, and the two
        /// forms reach the same API methods.
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, bool visible) => Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);

        public void SetChannelVisible(int ch, bool visible) => Instance.SetChannelVisible(ch, visible);

        public bool GetChannelVisible(InputChannelIndex ch) => Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);

        public bool GetChannelVisible(int ch) => Instance.GetChannelVisible(ch);
        
        /// <summary>
        /// MeasurementResultTypeEnum is converted with ToMeasurementResultType rather than a cast,
        /// so this layer's result-type values need not share numbers with the API type.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType) => Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());

        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input) => Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);

        public void ClearRightAxisResult() => Instance.ClearRightAxisResult();

        /// <summary>
        /// Both the source and the derived result types go through the same conversion. The input
        /// selection, where given, is a plain enum cast.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType) => Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());

        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType) => Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());

        public GraphAxis XAxis => new GraphAxis(Instance.XAxis);

        public GraphAxis YAxis => new GraphAxis(Instance.YAxis);

        public bool LegendVisible { get => Instance.LegendVisible; set => Instance.LegendVisible = value; }

        public bool ShowMarkers { get => Instance.ShowMarkers; set => Instance.ShowMarkers = value; }

        public bool ShowXLabels { get => Instance.ShowXLabels; set => Instance.ShowXLabels = value; }

        public bool ShowYLabels { get => Instance.ShowYLabels; set => Instance.ShowYLabels = value; }

        /// <summary>
        /// ShowIndicators uses the same two-way numeric enum cast as DataMode.
        /// </summary>
        public ShowIndicatorsType ShowIndicators { get => (ShowIndicatorsType)Instance.ShowIndicators; set => Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }

        public int AcquisitionCount => Instance.AcquisitionCount;

        /// <summary>
        /// NumberOfDataPoints picks the point-count mode, and NumberOfDataPointsCount holds the
        /// count. Both are forwarded independently, with no cross-check here.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints { get => (NumberOfGraphPoints)Instance.NumberOfDataPoints; set => Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }

        public int NumberOfDataPointsCount { get => Instance.NumberOfDataPointsCount; set => Instance.NumberOfDataPointsCount = value; }

        public int ChannelCount => Instance.ChannelCount;

        public string[] ChannelNames => Instance.ChannelNames;

        public void FitDataToView() => Instance.FitDataToView();

        /// <summary>
        /// The returned collection is wrapped in XYTraceStyleCollection, and dataType, dataIndex
        /// and axis select the trace just as in GetData.
        /// </summary>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) => new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));

        public void ClearData(int index) => Instance.ClearData(index);

        public void ClearData(SourceDataType dataType, int index) => Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);

        /// <summary>
        /// GetDataType and GetDataIndex take the same index. Together they let a caller turn a
        /// plain position into the (dataType, dataIndex) pair that GetData, ClearData and
        /// ExportData expect.
        /// </summary>
        public SourceDataType GetDataType(int index) => (SourceDataType)Instance.GetDataType(index);

        public int GetDataIndex(int index) => Instance.GetDataIndex(index);

        public bool IsVisible => Instance.IsVisible;

        public GraphTitle Title => new GraphTitle(Instance.Title);

        public DynamicResultGraph Result => new DynamicResultGraph(Instance.Result);

        public TelviRixInputSelection Input => (TelviRixInputSelection)Instance.Input;

        /// <summary>
        /// The result is rebuilt on each read by converting every API result type with ToEnum.
        /// Changing the returned array has no effect on the graph.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes 
        {
            get
            {
                List<MeasurementResultTypeEnum> l = new List<MeasurementResultTypeEnum>();
                // Order is preserved, so entry i here corresponds to entry i of the API list. An
                // empty API list gives an empty array.
                foreach(var v in Instance.DerivedResultTypes)
                {
                    l.Add(v.ToEnum());
                }
                return l.ToArray();
            } 
        }

        public string[] DerivedResultTypeNames => Instance.DerivedResultTypeNames;

        public DateTime TimeStamp => Instance.TimeStamp;

        public string Message => Instance.Message;

        public void Show() => Instance.Show();

        public void Save(string filename, GraphImageType type) => Instance.Save(filename, (DalleVex.API.GraphImageType)type);

        public void Save(string filename, GraphImageType type, int width, int height) => Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);

        public void SaveReport(string fileName, ReportExportFormat format) => Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);

        public void CopyToClipboard() => Instance.CopyToClipboard();

        /// <summary>
        /// Adding a derived result returns a general Graph wrapper rather than another
        /// RelativeLevelXYGraph. The string overload passes the name through untranslated,
        /// presumably matching an entry in DerivedResultTypeNames.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) => new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));

        public Graph AddDerivedResult(string derivedResultTypeName) => new Graph(Instance.AddDerivedResult(derivedResultTypeName));

        public void SetZoomPanToOriginal() => Instance.SetZoomPanToOriginal();

        public string Name { get => Instance.Name; set => Instance.Name = value; }

        public bool IsValid => Instance.IsValid;

        /// <summary>
        /// ViewType is converted with ToEnum, the same helper used for DerivedResultTypes.
        /// </summary>
        public MeasurementResultTypeEnum ViewType => Instance.ViewType.ToEnum();

        public bool Checked { get => Instance.Checked; set => Instance.Checked = value; }

        public bool IsSource => Instance.IsSource;

        public bool IsDerived => Instance.IsDerived;

        public bool IsDocked => Instance.IsDocked;

        public void Dock() => Instance.Dock();

        public void Undock() => Instance.Undock();

        public string[] ExportDataSpecifications => Instance.ExportDataSpecifications;

        public string ExportSpecification { get => Instance.ExportSpecification; set => Instance.ExportSpecification = value; }

        /// <summary>
        /// A new specification wrapper is returned on each call, around whatever the API creates.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification() => new XyDataExportSpecification(Instance.CreateExportSpecification());

        /// <summary>
        /// In these overloads the second and third strings are units, not a specification name.
        /// Overload resolution picks the right call by argument count, with the five- and longer
        /// forms adding data source, axis and append.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit) => Instance.ExportData(fileName, xUnit, yUnit);

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) => Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) => Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);

        /// <summary>
        /// replaceIfExists is forwarded as is. The loaded specification comes back wrapped in
        /// XyDataExportSpecification.
        /// </summary>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) => new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));

        /// <summary>
        /// With two strings, the second is an export specification, not a unit. This differs from
        /// the three-string overloads above, which take xUnit and yUnit.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification) => Instance.ExportData(fileName, exportSpecification);

        /// <summary>
        /// The import object is created with the given units. Fill it, then pass it to ImportData.
        /// </summary>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit) => new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit));

        /// <summary>
        /// The wrapper is unwrapped to its inner API object before forwarding. A null importData
        /// throws NullReferenceException here, before the API is called.
        /// </summary>
        public void ImportData(XYImportData importData) => Instance.ImportData(importData.Instance);

        /// <summary>
        /// The file name goes straight to the API, and the axis chooses which vertical axis
        /// receives the imported data.
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis) => Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
    }
}
