/*
 * Exposes a time-domain XY graph from DalleVex.API to COM clients by holding one
 * ITimeDomainXYGraph and forwarding every public member to it. Most members first cast the held
 * object to a narrower DalleVex.API interface: IXYGraph, IXYGraphWithLimits, IBaseXYGraph,
 * IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport or
 * IXYGraphDataImport. The object given to the constructor must implement each of these for the
 * matching members to work. Local argument types such as VerticalAxis are cast to their
 * DalleVex.API counterparts on the way in, and results are cast back on the way out. Returned
 * inner objects are wrapped in new local wrapper classes, and the held reference is the only state
 * kept here.
 */
using System;
using System.Linq;
using TelviRix = DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual makes COM generate a class interface from these public members, so early-bound
    /// clients depend on their order and signatures. Adding, removing or reordering members can
    /// break such clients. COM has no overloading, so the same-named overloads below reach COM
    /// under decorated names that follow declaration order.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TimeDomainXYGraph
    {
        /// <summary>
        /// The wrapped graph. It is set once by the constructor and never replaced. It is internal,
        /// so only this assembly can reach the raw DalleVex.API object, and COM clients see only
        /// the forwarding members.
        /// </summary>
        internal TelviRix.ITimeDomainXYGraph Instance { get; }

        /// <summary>
        /// Only code in this assembly can create these wrappers. A null instance is accepted here;
        /// it fails with a NullReferenceException on the first member call, since casting null
        /// succeeds and the member access that follows does not.
        /// </summary>
        internal TimeDomainXYGraph(TelviRix.ITimeDomainXYGraph instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// These are the only members that call Instance without a cast, because InterpolationOn
        /// belongs to ITimeDomainXYGraph or an interface it extends.
        /// </summary>
        public bool InterpolationOn
        {
            get => this.Instance.InterpolationOn;
            set => this.Instance.InterpolationOn = value;
        }

        /// <summary>
        /// The overloads that take acquisitionNumber go through IXYGraph. If Instance does not
        /// implement it, the cast throws InvalidCastException before anything is read. Each comes
        /// in two forms: an InputChannelIndex form, whose ch is cast to the DalleVex.API type, and
        /// an int form, whose ch is passed as is. The point arrays come back from the inner call
        /// without wrapping.
        /// </summary>
        public TelviRix.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// The plain channel number is not range-checked here; any check on ch is left to the inner
        /// graph.
        /// </summary>
        public TelviRix.GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        public TelviRix.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public TelviRix.GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// These are the text counterparts of GetValues. They use the same casts and arguments, but
        /// the inner graph returns GraphStringPoint arrays.
        /// </summary>
        public TelviRix.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        public TelviRix.GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        public TelviRix.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public TelviRix.GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// These read a single axis: X or Y values as doubles, or as strings through GetXText and
        /// GetYText. The overloads without a unit string pass no unit to the inner graph.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// The unit string is passed through unchanged, with no null or empty check here.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Returns a fresh XYValues wrapper around what the inner GetData returns. Two calls never
        /// yield the same wrapper object, even for the same dataType and dataIndex.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex)
            => new XYValues(((TelviRix.IXYGraph)this.Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex));

        /// <summary>
        /// numberOfGraphPoints and pointCount are passed through, and pointCount is not checked
        /// against numberOfGraphPoints here.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
            => new XYValues(((TelviRix.IXYGraph)this.Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));

        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
            => ((TelviRix.IXYGraph)this.Instance).HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// The limit members go through IXYGraphWithLimits. If Instance lacks that interface, every
        /// access to them throws InvalidCastException, getters included.
        /// </summary>
        public bool TrackFirstLimitChannel
        {
            get => ((TelviRix.IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel;
            set => ((TelviRix.IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel = value;
        }

        /// <summary>
        /// Each read builds a new GraphLimit wrapper. When comparing by reference, keep the
        /// returned object rather than reading the property again.
        /// </summary>
        public GraphLimit LowerLimit => new GraphLimit(((TelviRix.IXYGraphWithLimits)this.Instance).LowerLimit);

        public GraphLimit UpperLimit => new GraphLimit(((TelviRix.IXYGraphWithLimits)this.Instance).UpperLimit);

        public GraphLimit LowerLimitRight => new GraphLimit(((TelviRix.IXYGraphWithLimits)this.Instance).LowerLimitRight);

        public GraphLimit UpperLimitRight => new GraphLimit(((TelviRix.IXYGraphWithLimits)this.Instance).UpperLimitRight);

        /// <summary>
        /// This is cast both ways between the local FailureConditionType and the DalleVex.API one.
        /// A value must mean the same thing on both sides for a set followed by a get to return it
        /// unchanged.
        /// </summary>
        public FailureConditionType FailureCondition
        {
            get => (FailureConditionType)((TelviRix.IXYGraphWithLimits)this.Instance).FailureCondition;
            set => ((TelviRix.IXYGraphWithLimits)this.Instance).FailureCondition = (DalleVex.API.FailureConditionType)value;
        }

        public void ClearLimits()
            => ((TelviRix.IXYGraphWithLimits)this.Instance).ClearLimits();

        /// <summary>
        /// The cursor, axis and right-axis members go through IBaseXYGraph.
        /// </summary>
        public bool ShowCursors
        {
            get => ((TelviRix.IBaseXYGraph)this.Instance).ShowCursors;
            set => ((TelviRix.IBaseXYGraph)this.Instance).ShowCursors = value;
        }

        /// <summary>
        /// Each read creates a new DeltaCursor wrapper, as do the cursor and axis properties that
        /// follow.
        /// </summary>
        public DeltaCursor DeltaCursor => new DeltaCursor(((TelviRix.IBaseXYGraph)this.Instance).DeltaCursor);

        public XYCursor PrimaryCursor => new XYCursor(((TelviRix.IBaseXYGraph)this.Instance).PrimaryCursor);

        public XYCursor SecondaryCursor => new XYCursor(((TelviRix.IBaseXYGraph)this.Instance).SecondaryCursor);

        public GraphAxis LeftAxis => new GraphAxis(((TelviRix.IBaseXYGraph)this.Instance).LeftAxis);

        public GraphAxis RightAxis => new GraphAxis(((TelviRix.IBaseXYGraph)this.Instance).RightAxis);

        public bool IsRightAxisResultDefined => ((TelviRix.IBaseXYGraph)this.Instance).IsRightAxisResultDefined;

        public DynamicResultGraph RightAxisResult => new DynamicResultGraph(((TelviRix.IBaseXYGraph)this.Instance).RightAxisResult);

        public bool IsRightAxisResult => ((TelviRix.IBaseXYGraph)this.Instance).IsRightAxisResult;

        public VerticalAxis VerticalAxisType => (VerticalAxis)((TelviRix.IBaseXYGraph)this.Instance).VerticalAxisType;

        /// <summary>
        /// These overloads lack acquisitionNumber and use IBaseXYGraph instead of IXYGraph.
        /// Otherwise they convert ch and axis the same way. Both families share method names, so
        /// the argument count alone decides which interface is called.
        /// </summary>
        public TelviRix.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        public TelviRix.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        public TelviRix.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        public TelviRix.GraphPoint[] GetValues(int ch, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);

        public TelviRix.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        public TelviRix.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        public TelviRix.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        public TelviRix.GraphStringPoint[] GetText(int ch, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);

        public double[] GetXValues(int ch, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);

        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(int ch, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(int ch, string unit, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(int ch, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(int ch, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(int ch, string unit, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// GetAllXValues and GetAllYValues mirror GetXValues and GetYValues, with the same handling
        /// of ch, unit and axis. Which points count as all is decided by the inner graph.
        /// </summary>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);

        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetAllYValues(int ch, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);

        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// selectedChannels is declared [In] ref for the COM signature but is handed on by value,
        /// so this wrapper never replaces the caller's array variable. This family takes an export
        /// specification string and goes through IBaseXYGraph. The unit-based ExportData overloads
        /// further down use IXYGraphExport instead.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
            => ((TelviRix.IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);

        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
            => ((TelviRix.IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);

        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
            => ((TelviRix.IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);

        /// <summary>
        /// Visibility can be set and read either by InputChannelIndex or by plain channel number.
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
            => ((TelviRix.IBaseXYGraph)this.Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);

        public void SetChannelVisible(int ch, bool visible)
            => ((TelviRix.IBaseXYGraph)this.Instance).SetChannelVisible(ch, visible);

        public bool GetChannelVisible(InputChannelIndex ch)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);

        public bool GetChannelVisible(int ch)
            => ((TelviRix.IBaseXYGraph)this.Instance).GetChannelVisible(ch);

        /// <summary>
        /// resultType is converted with the ToMeasurementResultType extension rather than a plain
        /// cast, so the mapping to the DalleVex.API result type is whatever that method does.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
            => ((TelviRix.IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());

        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
            => ((TelviRix.IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);

        public void ClearRightAxisResult()
            => ((TelviRix.IBaseXYGraph)this.Instance).ClearRightAxisResult();

        /// <summary>
        /// Both result types go through the same ToMeasurementResultType conversion before the
        /// inner call.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
            => ((TelviRix.IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());

        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
            => ((TelviRix.IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());

        /// <summary>
        /// XAxis and YAxis come from IXYGraphSettings, while LeftAxis and RightAxis come from
        /// IBaseXYGraph. Each read wraps a new GraphAxis.
        /// </summary>
        public GraphAxis XAxis => new GraphAxis(((TelviRix.IXYGraphSettings)this.Instance).XAxis);

        public GraphAxis YAxis => new GraphAxis(((TelviRix.IXYGraphSettings)this.Instance).YAxis);

        public bool LegendVisible
        {
            get => ((TelviRix.IXYGraphSettings)this.Instance).LegendVisible;
            set => ((TelviRix.IXYGraphSettings)this.Instance).LegendVisible = value;
        }

        public bool ShowMarkers
        {
            get => ((TelviRix.IXYGraphSettings)this.Instance).ShowMarkers;
            set => ((TelviRix.IXYGraphSettings)this.Instance).ShowMarkers = value;
        }

        public bool ShowXLabels
        {
            get => ((TelviRix.IXYGraphSettings)this.Instance).ShowXLabels;
            set => ((TelviRix.IXYGraphSettings)this.Instance).ShowXLabels = value;
        }

        public bool ShowYLabels
        {
            get => ((TelviRix.IXYGraphSettings)this.Instance).ShowYLabels;
            set => ((TelviRix.IXYGraphSettings)this.Instance).ShowYLabels = value;
        }

        /// <summary>
        /// This is cast both ways between the local and DalleVex.API ShowIndicatorsType, as with
        /// FailureCondition.
        /// </summary>
        public ShowIndicatorsType ShowIndicators
        {
            get => (ShowIndicatorsType)((TelviRix.IXYGraphSettings)this.Instance).ShowIndicators;
            set => ((TelviRix.IXYGraphSettings)this.Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value;
        }

        public int AcquisitionCount => ((TelviRix.IXYGraphSettings)this.Instance).AcquisitionCount;

        /// <summary>
        /// NumberOfDataPoints and NumberOfDataPointsCount are forwarded separately. This wrapper
        /// does nothing to keep them in step.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get => (NumberOfGraphPoints)((TelviRix.IXYGraphSettings)this.Instance).NumberOfDataPoints;
            set => ((TelviRix.IXYGraphSettings)this.Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value;
        }

        public int NumberOfDataPointsCount
        {
            get => ((TelviRix.IXYGraphSettings)this.Instance).NumberOfDataPointsCount;
            set => ((TelviRix.IXYGraphSettings)this.Instance).NumberOfDataPointsCount = value;
        }

        /// <summary>
        /// ChannelCount and ChannelNames are read from the inner settings on each access, and the
        /// names array is returned as the inner graph gives it.
        /// </summary>
        public int ChannelCount => ((TelviRix.IXYGraphSettings)this.Instance).ChannelCount;

        public string[] ChannelNames => ((TelviRix.IXYGraphSettings)this.Instance).ChannelNames;

        public void FitDataToView()
            => ((TelviRix.IXYGraphSettings)this.Instance).FitDataToView();

        /// <summary>
        /// Returns a new XYTraceStyleCollection wrapper around the inner styles for the given data
        /// source and axis.
        /// </summary>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
            => new XYTraceStyleCollection(((TelviRix.IXYGraphSettings)this.Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));

        /// <summary>
        /// ClearData(int) passes only an index, while the two-argument form also passes the data
        /// type.
        /// </summary>
        public void ClearData(int index)
            => ((TelviRix.IXYGraphSettings)this.Instance).ClearData(index);

        public void ClearData(SourceDataType dataType, int index)
            => ((TelviRix.IXYGraphSettings)this.Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);

        /// <summary>
        /// GetDataType and GetDataIndex read back per index; the type is cast to the local
        /// SourceDataType.
        /// </summary>
        public SourceDataType GetDataType(int index)
            => (SourceDataType)((TelviRix.IXYGraphSettings)this.Instance).GetDataType(index);

        public int GetDataIndex(int index)
            => ((TelviRix.IXYGraphSettings)this.Instance).GetDataIndex(index);

        /// <summary>
        /// The general graph members from here on go through IGraph.
        /// </summary>
        public bool IsVisible => ((TelviRix.IGraph)this.Instance).IsVisible;

        public GraphTitle Title => new GraphTitle(((TelviRix.IGraph)this.Instance).Title);

        public DynamicResultGraph Result => new DynamicResultGraph(((TelviRix.IGraph)this.Instance).Result);

        public TelviRixInputSelection Input => (TelviRixInputSelection)((TelviRix.IGraph)this.Instance).Input;

        /// <summary>
        /// Builds a new array on each read by converting every inner result type with ToEnum. A
        /// null from the inner property makes Select throw ArgumentNullException.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes => ((TelviRix.IGraph)this.Instance).DerivedResultTypes.Select(t => t.ToEnum()).ToArray();

        public string[] DerivedResultTypeNames => ((TelviRix.IGraph)this.Instance).DerivedResultTypeNames;

        public DateTime TimeStamp => ((TelviRix.IGraph)this.Instance).TimeStamp;

        public string Message => ((TelviRix.IGraph)this.Instance).Message;

        public void Show()
            => ((TelviRix.IGraph)this.Instance).Show();

        public void Save(string filename, GraphImageType type)
            => ((TelviRix.IGraph)this.Instance).Save(filename, (DalleVex.API.GraphImageType)type);

        public void Save(string filename, GraphImageType type, int width, int height)
            => ((TelviRix.IGraph)this.Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);

        public void SaveReport(string fileName, ReportExportFormat format)
            => ((TelviRix.IGraph)this.Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);

        public void CopyToClipboard()
            => ((TelviRix.IGraph)this.Instance).CopyToClipboard();

        /// <summary>
        /// The inner result is passed to the Graph constructor, so the derived result comes back as
        /// a Graph wrapper, not as a TimeDomainXYGraph. The string overload passes the type name
        /// through unchanged.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
            => new Graph(((TelviRix.IGraph)this.Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));

        public Graph AddDerivedResult(string derivedResultTypeName)
            => new Graph(((TelviRix.IGraph)this.Instance).AddDerivedResult(derivedResultTypeName));

        public void SetZoomPanToOriginal()
            => ((TelviRix.IGraph)this.Instance).SetZoomPanToOriginal();

        /// <summary>
        /// The naming, validity, checked-state and source or derived flags come from
        /// ISequenceResultGraph.
        /// </summary>
        public string Name
        {
            get => ((TelviRix.ISequenceResultGraph)this.Instance).Name;
            set => ((TelviRix.ISequenceResultGraph)this.Instance).Name = value;
        }

        public bool IsValid => ((TelviRix.ISequenceResultGraph)this.Instance).IsValid;

        /// <summary>
        /// Converted with ToEnum rather than a cast.
        /// </summary>
        public MeasurementResultTypeEnum ViewType => ((TelviRix.ISequenceResultGraph)this.Instance).ViewType.ToEnum();

        public bool Checked
        {
            get => ((TelviRix.ISequenceResultGraph)this.Instance).Checked;
            set => ((TelviRix.ISequenceResultGraph)this.Instance).Checked = value;
        }

        public bool IsSource => ((TelviRix.ISequenceResultGraph)this.Instance).IsSource;

        public bool IsDerived => ((TelviRix.ISequenceResultGraph)this.Instance).IsDerived;

        /// <summary>
        /// The docking members go through IDockableWindowBase.
        /// </summary>
        public bool IsDocked => ((TelviRix.IDockableWindowBase)this.Instance).IsDocked;

        public void Dock()
            => ((TelviRix.IDockableWindowBase)this.Instance).Dock();

        public void Undock()
            => ((TelviRix.IDockableWindowBase)this.Instance).Undock();

        /// <summary>
        /// Export settings and the unit-based exports go through IXYGraphExport.
        /// </summary>
        public string[] ExportDataSpecifications => ((TelviRix.IXYGraphExport)this.Instance).ExportDataSpecifications;

        public string ExportSpecification
        {
            get => ((TelviRix.IXYGraphExport)this.Instance).ExportSpecification;
            set => ((TelviRix.IXYGraphExport)this.Instance).ExportSpecification = value;
        }

        /// <summary>
        /// Each call wraps the inner specification in a new XyDataExportSpecification, as
        /// LoadExportSpecification does below.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification()
            => new XyDataExportSpecification(((TelviRix.IXYGraphExport)this.Instance).CreateExportSpecification());

        /// <summary>
        /// Unlike the IBaseXYGraph ExportData family, these overloads take x and y units and no
        /// channel selection.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit)
            => ((TelviRix.IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit);

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
            => ((TelviRix.IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
            => ((TelviRix.IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
            => ((TelviRix.IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);

        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
            => new XyDataExportSpecification(((TelviRix.IXYGraphExport)this.Instance).LoadExportSpecification(fileName, replaceIfExists));

        /// <summary>
        /// Two strings select this overload and three select the unit form above, so a change in
        /// argument count silently changes which export runs.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification)
            => ((TelviRix.IXYGraphExport)this.Instance).ExportData(fileName, exportSpecification);

        /// <summary>
        /// Wraps the inner import object created for these units in a new XYImportData.
        /// </summary>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
            => new XYImportData(((TelviRix.IXYGraphDataImport)this.Instance).CreateImportDataObject(xUnit, yUnit));

        /// <summary>
        /// Passes on the inner object held by importData, so a null importData throws
        /// NullReferenceException before the inner call.
        /// </summary>
        public void ImportData(XYImportData importData)
            => ((TelviRix.IXYGraphDataImport)this.Instance).ImportData(importData.Instance);

        /// <summary>
        /// fileName and axis go straight to the inner graph, with no file checks here.
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis)
            => ((TelviRix.IXYGraphDataImport)this.Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
    }
}
