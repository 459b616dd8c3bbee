/*
 * Exposes one COM-visible object that forwards every public member to the wrapped
 * DalleVex.API.ISpecifyDataPointsResult held in Instance. Enums from this namespace are converted
 * to the API's enums by numeric cast. Returned API objects are wrapped in freshly created wrapper
 * instances. Data-point settings use the wrapped interface directly, while graph, limit, cursor,
 * export, import, docking and derived-result members first cast Instance to another API interface
 * on each call. No state besides Instance is kept, so reads and writes reach the wrapped object at
 * once and nothing is cached. The wrapped object must implement each interface a caller touches,
 * or that member throws InvalidCastException when invoked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// With AutoDual, the exported class interface is built from the public members in declaration
    /// order. Adding, removing or reordering members here therefore changes the layout that
    /// early-bound COM clients compiled against.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SpecifyDataPointsResult
    {
        /// <summary>
        /// This is the only state in the class, set once in the constructor and never replaced. It
        /// is internal, so other wrappers in this assembly, such as ImportData's use of
        /// XYImportData.Instance, can unwrap objects to hand them back to the API layer.
        /// </summary>
        internal DalleVex.API.ISpecifyDataPointsResult Instance { get; }
        /// <summary>
        /// The constructor is internal, so COM and outside .NET callers cannot create this wrapper
        /// directly; only code in this assembly builds one around an API result. A null argument is
        /// not rejected here and surfaces as a NullReferenceException on the first member access
        /// instead.
        /// </summary>
        internal SpecifyDataPointsResult(DalleVex.API.ISpecifyDataPointsResult instance)
        {
            // The reference is stored as given, with no copy, so changes made through other
            // holders of the same API object show up through this wrapper too.
            Instance = instance;
        }

        /// <summary>
        /// Both accessors pass the value straight through. Any range checking on the point count,
        /// including zero or negative counts, is left to the wrapped object.
        /// </summary>
        public Int32 NumberOfPoints { get => Instance.NumberOfPoints; set => Instance.NumberOfPoints = value; }
        /// <summary>
        /// The cast maps by underlying number, not by name. For example, a local SweepStepType
        /// whose value is 1 becomes whatever API SweepStepType member has value 1, so the two enums
        /// must keep matching numbers.
        /// </summary>
        public SweepStepType StepType { get => (SweepStepType)Instance.StepType; set => Instance.StepType = (DalleVex.API.SweepStepType)value; }
        public IsoRSpacingType IsoSpacing { get => (IsoRSpacingType)Instance.IsoSpacing; set => Instance.IsoSpacing = (DalleVex.API.IsoRSpacingType)value; }
        /// <summary>
        /// Each read builds a new DoubleSetting around the API's StepSize. Two reads therefore
        /// return distinct wrapper objects that compare unequal by reference even though they wrap
        /// the same setting.
        /// </summary>
        public DoubleSetting StepSize => new DoubleSetting(Instance.StepSize);
        /// <summary>
        /// The array reference is handed across unchanged in both directions. Whether the API
        /// copies it or keeps it is decided by the wrapped object.
        /// </summary>
        public Double[] DataPoints { get => Instance.DataPoints; set => Instance.DataPoints = value; }
        /// <summary>
        /// Export and Import pass the file name through untouched. Path handling and any I/O
        /// exceptions come from the wrapped object.
        /// </summary>
        public void Export(String fileName) => Instance.Export(fileName);
        public void Import(String fileName) => Instance.Import(fileName);
        /// <summary>
        /// All four arguments go through as given. The wrapper does not check that min is below max
        /// or that numPoints is positive.
        /// </summary>
        public void ConfigureDataPoints(Double min, Double max, Int32 numPoints, Boolean isLog) => Instance.ConfigureDataPoints(min, max, numPoints, isLog);
        /// <summary>
        /// Only the spacing enum is converted here, by numeric cast; min and max go through
        /// unchanged.
        /// </summary>
        public void ConfigureIsoDataPoints(Double min, Double max, IsoRSpacingType isoSpacing) => Instance.ConfigureIsoDataPoints(min, max, (DalleVex.API.IsoRSpacingType)isoSpacing);
        /// <summary>
        /// This and the overloads up to HasDataOnAxis reach Instance through IXYGraph and take an
        /// acquisitionNumber. The same-named overloads further down, without that argument, go
        /// through IBaseXYGraph instead, so the two sets can return data from different interface
        /// implementations.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, Int32 acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// The Int32 overloads pass the channel number raw, while the InputChannelIndex overloads
        /// cast the enum to the API's InputChannelIndex. For a COM client, both forms reach the
        /// same API method name with different parameter types.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(Int32 ch, Int32 acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphPoint[] GetValues(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, Int32 acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphStringPoint[] GetText(Int32 ch, Int32 acquisitionNumber, String xUnit, String yUnit, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphStringPoint[] GetText(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// For COM export, overloaded methods receive suffixed names such as GetXValues_2 based on
        /// declaration order. Moving overloads around changes which suffixed name a late-bound
        /// script must call.
        /// </summary>
        public Double[] GetXValues(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetXValues(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetXValues(Int32 ch, Int32 acquisitionNumber, String xUnit, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetXValues(InputChannelIndex ch, Int32 acquisitionNumber, String xUnit, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public String[] GetXText(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public String[] GetXText(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public String[] GetXText(Int32 ch, Int32 acquisitionNumber, String xUnit, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public String[] GetXText(InputChannelIndex ch, Int32 acquisitionNumber, String xUnit, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetYValues(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetYValues(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetYValues(Int32 ch, Int32 acquisitionNumber, String yUnit, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetYValues(InputChannelIndex ch, Int32 acquisitionNumber, String yUnit, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public String[] GetYText(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public String[] GetYText(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public String[] GetYText(Int32 ch, Int32 acquisitionNumber, String yUnit, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public String[] GetYText(InputChannelIndex ch, Int32 acquisitionNumber, String yUnit, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// The returned XYValues is a new wrapper around whatever the API's GetData produced for
        /// this data type and index.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, Int32 dataIndex) => new XYValues(((DalleVex.API.IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        /// <summary>
        /// This overload also forwards the point-count mode and the explicit pointCount. How the
        /// two interact is left to the API.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, Int32 dataIndex, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount) => new XYValues(((DalleVex.API.IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        /// <summary>
        /// Returns the API's answer unchanged; no data is fetched or inspected on this side.
        /// </summary>
        public Boolean HasDataOnAxis(SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) => ((DalleVex.API.IXYGraph)Instance).HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// This and the limit members below cast to IXYGraphWithLimits on each access, so an object
        /// without limit support throws InvalidCastException only when one of them is used.
        /// </summary>
        public Boolean TrackFirstLimitChannel { get => ((DalleVex.API.IXYGraphWithLimits)Instance).TrackFirstLimitChannel; set => ((DalleVex.API.IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value; }
        /// <summary>
        /// Each limit getter returns a new GraphLimit wrapper per read. Keep a reference to one
        /// wrapper rather than re-reading the property when comparing identities.
        /// </summary>
        public GraphLimit LowerLimit => new GraphLimit(((DalleVex.API.IXYGraphWithLimits)Instance).LowerLimit);
        public GraphLimit UpperLimit => new GraphLimit(((DalleVex.API.IXYGraphWithLimits)Instance).UpperLimit);
        public GraphLimit LowerLimitRight => new GraphLimit(((DalleVex.API.IXYGraphWithLimits)Instance).LowerLimitRight);
        public GraphLimit UpperLimitRight => new GraphLimit(((DalleVex.API.IXYGraphWithLimits)Instance).UpperLimitRight);
        /// <summary>
        /// The enum converts by underlying number in both directions, so getter and setter stay
        /// symmetric only while both enums define the same values.
        /// </summary>
        public FailureConditionType FailureCondition { get => (FailureConditionType)((DalleVex.API.IXYGraphWithLimits)Instance).FailureCondition; set => ((DalleVex.API.IXYGraphWithLimits)Instance).FailureCondition = (DalleVex.API.FailureConditionType)value; }
        /// <summary>
        /// Delegates entirely to the API; no local limit state exists that would need clearing as
        /// well.
        /// </summary>
        public void ClearLimits() => ((DalleVex.API.IXYGraphWithLimits)Instance).ClearLimits();
        /// <summary>
        /// From here to DefineDerivedRightAxisResult, members reach Instance through IBaseXYGraph.
        /// This covers cursors, axes, the right-axis result, unsuffixed data reads, export, channel
        /// visibility and right-axis definitions.
        /// </summary>
        public Boolean ShowCursors { get => ((DalleVex.API.IBaseXYGraph)Instance).ShowCursors; set => ((DalleVex.API.IBaseXYGraph)Instance).ShowCursors = value; }
        /// <summary>
        /// Cursor and axis getters each create a fresh wrapper per read, around the API object
        /// returned at that moment.
        /// </summary>
        public DeltaCursor DeltaCursor => new DeltaCursor(((DalleVex.API.IBaseXYGraph)Instance).DeltaCursor);
        public XYCursor PrimaryCursor => new XYCursor(((DalleVex.API.IBaseXYGraph)Instance).PrimaryCursor);
        public XYCursor SecondaryCursor => new XYCursor(((DalleVex.API.IBaseXYGraph)Instance).SecondaryCursor);
        public GraphAxis LeftAxis => new GraphAxis(((DalleVex.API.IBaseXYGraph)Instance).LeftAxis);
        public GraphAxis RightAxis => new GraphAxis(((DalleVex.API.IBaseXYGraph)Instance).RightAxis);
        /// <summary>
        /// IsRightAxisResultDefined and IsRightAxisResult are separate API properties, each
        /// forwarded as is. No relation between them is enforced here.
        /// </summary>
        public Boolean IsRightAxisResultDefined => ((DalleVex.API.IBaseXYGraph)Instance).IsRightAxisResultDefined;
        /// <summary>
        /// This getter wraps whatever the API returns even when no right-axis result has been
        /// defined. Check IsRightAxisResultDefined first if the wrapped value may be absent.
        /// </summary>
        public DynamicResultGraph RightAxisResult => new DynamicResultGraph(((DalleVex.API.IBaseXYGraph)Instance).RightAxisResult);
        public Boolean IsRightAxisResult => ((DalleVex.API.IBaseXYGraph)Instance).IsRightAxisResult;
        public VerticalAxis VerticalAxisType => (VerticalAxis)((DalleVex.API.IBaseXYGraph)Instance).VerticalAxisType;
        /// <summary>
        /// These overloads drop acquisitionNumber and call IBaseXYGraph rather than IXYGraph.
        /// Otherwise they forward channel, units and axis the same way.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, String xUnit, String yUnit, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphPoint[] GetValues(Int32 ch, String xUnit, String yUnit, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphPoint[] GetValues(Int32 ch, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, String xUnit, String yUnit, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphStringPoint[] GetText(Int32 ch, String xUnit, String yUnit, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphStringPoint[] GetText(Int32 ch, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetXValues(Int32 ch, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetXValues(Int32 ch, String unit, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetXValues(InputChannelIndex ch, String unit, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public String[] GetXText(Int32 ch, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        public String[] GetXText(Int32 ch, String unit, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public String[] GetXText(InputChannelIndex ch, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public String[] GetXText(InputChannelIndex ch, String unit, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetYValues(Int32 ch, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetYValues(Int32 ch, String unit, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetYValues(InputChannelIndex ch, String unit, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public String[] GetYText(Int32 ch, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        public String[] GetYText(Int32 ch, String unit, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public String[] GetYText(InputChannelIndex ch, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public String[] GetYText(InputChannelIndex ch, String unit, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// GetAllXValues and GetAllYValues are distinct API calls from GetXValues and GetYValues.
        /// The wrapper forwards each without combining or filtering results.
        /// </summary>
        public Double[] GetAllXValues(Int32 ch, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetAllXValues(Int32 ch, String unit, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetAllXValues(InputChannelIndex ch, String unit, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetAllYValues(Int32 ch, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetAllYValues(Int32 ch, String unit, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public Double[] GetAllYValues(InputChannelIndex ch, String unit, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Inside the call the array is passed on by value, not by ref, so the callee can never
        /// reassign the caller's variable. The [In] ref form only shapes the exposed signature.
        /// </summary>
        public void ExportData(String fileName, String exportSpecification, [In] ref Boolean[] selectedChannels, SourceDataType dataType, Int32 dataIndex) => ((DalleVex.API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        public void ExportData(String fileName, String exportSpecification, [In] ref Boolean[] selectedChannels, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) => ((DalleVex.API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// The append flag is forwarded as given, and the shorter overloads simply call API
        /// overloads that lack it.
        /// </summary>
        public void ExportData(String fileName, String exportSpecification, [In] ref Boolean[] selectedChannels, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis, Boolean append) => ((DalleVex.API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        /// <summary>
        /// Channel visibility is stored only in the wrapped graph, and GetChannelVisible reads it
        /// back from there.
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, Boolean visible) => ((DalleVex.API.IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        public void SetChannelVisible(Int32 ch, Boolean visible) => ((DalleVex.API.IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        public Boolean GetChannelVisible(InputChannelIndex ch) => ((DalleVex.API.IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        public Boolean GetChannelVisible(Int32 ch) => ((DalleVex.API.IBaseXYGraph)Instance).GetChannelVisible(ch);
        /// <summary>
        /// The result type is converted with the ToMeasurementResultType extension before the call,
        /// so any value that extension cannot map fails at this point, before the API is reached.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType) => ((DalleVex.API.IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input) => ((DalleVex.API.IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        public void ClearRightAxisResult() => ((DalleVex.API.IBaseXYGraph)Instance).ClearRightAxisResult();
        /// <summary>
        /// Both result types go through ToMeasurementResultType separately, so either one can be
        /// the source of a conversion error.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType) => ((DalleVex.API.IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType) => ((DalleVex.API.IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        /// <summary>
        /// From here to GetDataIndex, members go through IXYGraphSettings, and XAxis and YAxis are
        /// wrapped anew on each read.
        /// </summary>
        public GraphAxis XAxis => new GraphAxis(((DalleVex.API.IXYGraphSettings)Instance).XAxis);
        public GraphAxis YAxis => new GraphAxis(((DalleVex.API.IXYGraphSettings)Instance).YAxis);
        public Boolean LegendVisible { get => ((DalleVex.API.IXYGraphSettings)Instance).LegendVisible; set => ((DalleVex.API.IXYGraphSettings)Instance).LegendVisible = value; }
        public Boolean ShowMarkers { get => ((DalleVex.API.IXYGraphSettings)Instance).ShowMarkers; set => ((DalleVex.API.IXYGraphSettings)Instance).ShowMarkers = value; }
        public Boolean ShowXLabels { get => ((DalleVex.API.IXYGraphSettings)Instance).ShowXLabels; set => ((DalleVex.API.IXYGraphSettings)Instance).ShowXLabels = value; }
        public Boolean ShowYLabels { get => ((DalleVex.API.IXYGraphSettings)Instance).ShowYLabels; set => ((DalleVex.API.IXYGraphSettings)Instance).ShowYLabels = value; }
        public ShowIndicatorsType ShowIndicators { get => (ShowIndicatorsType)((DalleVex.API.IXYGraphSettings)Instance).ShowIndicators; set => ((DalleVex.API.IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
        /// <summary>
        /// Read-only counts and names come straight from the API on each access, so they can change
        /// between reads as data changes.
        /// </summary>
        public Int32 AcquisitionCount => ((DalleVex.API.IXYGraphSettings)Instance).AcquisitionCount;
        /// <summary>
        /// NumberOfDataPoints is a mode enum, while NumberOfDataPointsCount is a separate integer.
        /// Both are forwarded independently, with no cross-check on this side.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints { get => (NumberOfGraphPoints)((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPoints; set => ((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
        public Int32 NumberOfDataPointsCount { get => ((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPointsCount; set => ((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPointsCount = value; }
        public Int32 ChannelCount => ((DalleVex.API.IXYGraphSettings)Instance).ChannelCount;
        public String[] ChannelNames => ((DalleVex.API.IXYGraphSettings)Instance).ChannelNames;
        public void FitDataToView() => ((DalleVex.API.IXYGraphSettings)Instance).FitDataToView();
        /// <summary>
        /// Wraps the API's trace-style collection for the given data type, index and axis in a new
        /// XYTraceStyleCollection.
        /// </summary>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) => new XYTraceStyleCollection(((DalleVex.API.IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        /// <summary>
        /// The single-argument overload clears by index alone, while the other also passes a data
        /// type. Each calls its own API overload.
        /// </summary>
        public void ClearData(Int32 index) => ((DalleVex.API.IXYGraphSettings)Instance).ClearData(index);
        public void ClearData(SourceDataType dataType, Int32 index) => ((DalleVex.API.IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
        /// <summary>
        /// GetDataType and GetDataIndex forward an index and convert only the data type enum back
        /// by numeric cast.
        /// </summary>
        public SourceDataType GetDataType(Int32 index) => (SourceDataType)((DalleVex.API.IXYGraphSettings)Instance).GetDataType(index);
        public Int32 GetDataIndex(Int32 index) => ((DalleVex.API.IXYGraphSettings)Instance).GetDataIndex(index);
        /// <summary>
        /// From here to SetZoomPanToOriginal, members go through IGraph. Title and Result are
        /// wrapped anew per read, and Input is cast by number.
        /// </summary>
        public Boolean IsVisible => ((DalleVex.API.IGraph)Instance).IsVisible;
        public GraphTitle Title => new GraphTitle(((DalleVex.API.IGraph)Instance).Title);
        public DynamicResultGraph Result => new DynamicResultGraph(((DalleVex.API.IGraph)Instance).Result);
        public TelviRixInputSelection Input => (TelviRixInputSelection)((DalleVex.API.IGraph)Instance).Input;
        /// <summary>
        /// This is the one member that does work beyond forwarding: it converts each API result
        /// type to the local enum.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // A new list, and hence a new array, is built on every read. Changing the returned
                // array never alters the wrapped object.
                List<MeasurementResultTypeEnum> lst = new List<MeasurementResultTypeEnum>();
                // The items are converted in the order the API enumerates them. If that property
                // returns null, the foreach throws NullReferenceException rather than yielding an
                // empty array.
                foreach (DalleVex.API.MeasurementResultType item in ((DalleVex.API.IGraph)Instance).DerivedResultTypes)
                    lst.Add(item.ToEnum());
                // An empty API collection gives a zero-length array, not null.
                return lst.ToArray();
            }
        }
        /// <summary>
        /// The names come from a separate API property and are not built from DerivedResultTypes,
        /// so the two are not aligned or checked against each other here.
        /// </summary>
        public String[] DerivedResultTypeNames => ((DalleVex.API.IGraph)Instance).DerivedResultTypeNames;
        /// <summary>
        /// TimeStamp and Message are read from the API on each access, not captured at wrap time.
        /// </summary>
        public DateTime TimeStamp => ((DalleVex.API.IGraph)Instance).TimeStamp;
        public String Message => ((DalleVex.API.IGraph)Instance).Message;
        /// <summary>
        /// Show, Save, SaveReport and CopyToClipboard pass their arguments through, with only enum
        /// casts applied.
        /// </summary>
        public void Show() => ((DalleVex.API.IGraph)Instance).Show();
        public void Save(String filename, GraphImageType type) => ((DalleVex.API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        /// <summary>
        /// The width and height go through unchecked.
        /// </summary>
        public void Save(String filename, GraphImageType type, Int32 width, Int32 height) => ((DalleVex.API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        public void SaveReport(String fileName, ReportExportFormat format) => ((DalleVex.API.IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        public void CopyToClipboard() => ((DalleVex.API.IGraph)Instance).CopyToClipboard();
        /// <summary>
        /// Each call wraps the API's new derived result in a new Graph, not in this class. The two
        /// AddDerivedResult overloads differ only in whether the type is named by enum or by
        /// string.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) => new Graph(((DalleVex.API.IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        public Graph AddDerivedResult(String derivedResultTypeName) => new Graph(((DalleVex.API.IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        public void SetZoomPanToOriginal() => ((DalleVex.API.IGraph)Instance).SetZoomPanToOriginal();
        /// <summary>
        /// From here to IsDerived, members go through ISequenceResultGraph, and Name and Checked
        /// are both readable and writable.
        /// </summary>
        public String Name { get => ((DalleVex.API.ISequenceResultGraph)Instance).Name; set => ((DalleVex.API.ISequenceResultGraph)Instance).Name = value; }
        public Boolean IsValid => ((DalleVex.API.ISequenceResultGraph)Instance).IsValid;
        /// <summary>
        /// ViewType is converted with the ToEnum extension on each read, not cached.
        /// </summary>
        public MeasurementResultTypeEnum ViewType => ((DalleVex.API.ISequenceResultGraph)Instance).ViewType.ToEnum();
        public Boolean Checked { get => ((DalleVex.API.ISequenceResultGraph)Instance).Checked; set => ((DalleVex.API.ISequenceResultGraph)Instance).Checked = value; }
        public Boolean IsSource => ((DalleVex.API.ISequenceResultGraph)Instance).IsSource;
        public Boolean IsDerived => ((DalleVex.API.ISequenceResultGraph)Instance).IsDerived;
        /// <summary>
        /// Dock state comes from IDockableWindowBase, and Dock and Undock simply delegate to it.
        /// </summary>
        public Boolean IsDocked => ((DalleVex.API.IDockableWindowBase)Instance).IsDocked;
        public void Dock() => ((DalleVex.API.IDockableWindowBase)Instance).Dock();
        public void Undock() => ((DalleVex.API.IDockableWindowBase)Instance).Undock();
        /// <summary>
        /// From here to the two-argument ExportData, members go through IXYGraphExport. These
        /// ExportData overloads take units or a specification name, unlike the selected-channel
        /// overloads on IBaseXYGraph.
        /// </summary>
        public String[] ExportDataSpecifications => ((DalleVex.API.IXYGraphExport)Instance).ExportDataSpecifications;
        public String ExportSpecification { get => ((DalleVex.API.IXYGraphExport)Instance).ExportSpecification; set => ((DalleVex.API.IXYGraphExport)Instance).ExportSpecification = value; }
        /// <summary>
        /// Each created or loaded specification is wrapped in a new XyDataExportSpecification.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification() => new XyDataExportSpecification(((DalleVex.API.IXYGraphExport)Instance).CreateExportSpecification());
        public void ExportData(String fileName, String xUnit, String yUnit) => ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
        public void ExportData(String fileName, String xUnit, String yUnit, SourceDataType dataType, Int32 dataIndex) => ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        public void ExportData(String fileName, String xUnit, String yUnit, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) => ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        public void ExportData(String fileName, String xUnit, String yUnit, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis, Boolean append) => ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        /// <summary>
        /// The replaceIfExists flag is forwarded without interpretation here.
        /// </summary>
        public XyDataExportSpecification LoadExportSpecification(String fileName, Boolean replaceIfExists) => new XyDataExportSpecification(((DalleVex.API.IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
        /// <summary>
        /// This overload names a specification by string and calls IXYGraphExport. The similarly
        /// named overloads above with a Boolean array go through IBaseXYGraph instead.
        /// </summary>
        public void ExportData(String fileName, String exportSpecification) => ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
        /// <summary>
        /// The import object is created by the API through IXYGraphDataImport and wrapped here. It
        /// is meant to be passed back to ImportData.
        /// </summary>
        public XYImportData CreateImportDataObject(String xUnit, String yUnit) => new XYImportData(((DalleVex.API.IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
        /// <summary>
        /// Unwraps the argument's Instance before forwarding, so a null importData throws
        /// NullReferenceException on this side before the API is reached.
        /// </summary>
        public void ImportData(XYImportData importData) => ((DalleVex.API.IXYGraphDataImport)Instance).ImportData(importData.Instance);
        public void ImportData(String fileName, VerticalAxis axis) => ((DalleVex.API.IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Source is reached through IDerivedResult and wrapped in a new Graph per read, so objects
        /// without derived-result support throw InvalidCastException here.
        /// </summary>
        public Graph Source => new Graph(((DalleVex.API.IDerivedResult)Instance).Source);
    }
}
