/*
 * Exposes a crosstalk XY graph to COM clients by wrapping one DalleVex.API.ICrosstalkXYGraph
 * object and relaying each call to it. Each member follows the same path. It converts any API3
 * enum arguments to the DalleVex.API enum of the same name by integer cast. It casts Instance to
 * the interface that declares the member, calls it, then converts the result back. Returned
 * objects are wrapped in fresh API3 facade instances such as GraphAxis, GraphLimit or XYValues.
 * The only shared state is the wrapped object, so every setter and action changes that object
 * directly, and any ordering rules between calls belong to it rather than to this class.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// COM-visible facade over one DalleVex.API.ICrosstalkXYGraph. It keeps no state of its own:
	/// every member forwards to Instance, cast to whichever interface declares that member, so each
	/// cast assumes the wrapped object implements that interface and throws InvalidCastException if
	/// it does not.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class CrosstalkXYGraph
	{
		/// <summary>
		/// The wrapped object every member forwards to. It is assigned only in the constructor and
		/// never checked for null, so a null here surfaces as a NullReferenceException on the first
		/// member call rather than at construction.
		/// </summary>
		internal DalleVex.API.ICrosstalkXYGraph Instance { get; }

		/// <summary>
		/// Internal, so only code in this assembly can create the wrapper; with no public
		/// parameterless constructor, COM clients cannot create one directly.
		/// </summary>
		internal CrosstalkXYGraph(DalleVex.API.ICrosstalkXYGraph instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// The only member reachable on Instance without a cast. Both directions convert the enum
		/// by its underlying integer, so a value outside the named members, say 99, passes through
		/// unchanged instead of throwing.
		/// </summary>
		public OutputChannelIndex SourceChannel
		{
			get => (OutputChannelIndex)Instance.SourceChannel;
			set => Instance.SourceChannel = (DalleVex.API.OutputChannelIndex)value;
		}

		/// <summary>
		/// First of the acquisition-aware overloads, routed through IXYGraph. The overloads come in
		/// pairs that differ only in the channel argument. The InputChannelIndex form is cast to
		/// the DalleVex.API enum and the int form is passed straight through, so both reach the
		/// matching DalleVex.API overload. Unit strings are forwarded as given.
		/// </summary>
		public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Because ch is int here, a caller passing a literal such as 2 binds to this overload
		/// rather than the enum one. COM type libraries do not support overloading, so the exporter
		/// gives each later overload a distinct name for COM clients.
		/// </summary>
		public DalleVex.API.GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Same as the unit overloads minus xUnit and yUnit; which units the result then uses is
		/// decided by IXYGraph, not here.
		/// </summary>
		public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		public DalleVex.API.GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Text counterpart of GetValues: returns GraphStringPoint items from the same IXYGraph
		/// call shape, with the same channel and axis conversions.
		/// </summary>
		public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		public DalleVex.API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		public DalleVex.API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// X-only projection via IXYGraph. The argument order is channel, acquisition number,
		/// optional unit, then axis, matching the DalleVex.API signature one to one.
		/// </summary>
		public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Only an x unit is accepted since only x values are returned; GetYValues takes a y unit
		/// in the same position.
		/// </summary>
		public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
		}

		public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
		}

		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}

		public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Returns a new XYValues wrapper on every call, so two calls with the same arguments give
		/// two distinct objects; compare their contents, not references.
		/// </summary>
		public XYValues GetData(SourceDataType dataType, int dataIndex)
		{
			return new XYValues(((DalleVex.API.IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
		}

		/// <summary>
		/// Adds point-count control: numberOfGraphPoints is cast like the other enums and
		/// pointCount is passed unchanged, so any range check is left to IXYGraph.
		/// </summary>
		public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
		{
			return new XYValues(((DalleVex.API.IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
		}

		/// <summary>
		/// Answers for one dataType and dataIndex pair on one axis, using the same argument
		/// conversions as GetData.
		/// </summary>
		public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			return ((DalleVex.API.IXYGraph)Instance).HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// From here to ClearLimits every member is relayed through IXYGraphWithLimits; each access
		/// recasts Instance, so no interface reference is cached between calls.
		/// </summary>
		public bool TrackFirstLimitChannel
		{
			get => ((DalleVex.API.IXYGraphWithLimits)Instance).TrackFirstLimitChannel;
			set => ((DalleVex.API.IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value;
		}

		/// <summary>
		/// Each read builds a new GraphLimit around whatever IXYGraphWithLimits returns at that
		/// moment, and the same holds for the other three limit properties.
		/// </summary>
		public GraphLimit LowerLimit => new GraphLimit(((DalleVex.API.IXYGraphWithLimits)Instance).LowerLimit);

		public GraphLimit UpperLimit => new GraphLimit(((DalleVex.API.IXYGraphWithLimits)Instance).UpperLimit);

		public GraphLimit LowerLimitRight => new GraphLimit(((DalleVex.API.IXYGraphWithLimits)Instance).LowerLimitRight);

		public GraphLimit UpperLimitRight => new GraphLimit(((DalleVex.API.IXYGraphWithLimits)Instance).UpperLimitRight);

		/// <summary>
		/// Enum conversion in both directions is a plain integer cast, so the API3 and DalleVex.API
		/// FailureConditionType enums must keep matching underlying values for each name or the
		/// meaning shifts without any error.
		/// </summary>
		public FailureConditionType FailureCondition
		{
			get => (FailureConditionType)((DalleVex.API.IXYGraphWithLimits)Instance).FailureCondition;
			set => ((DalleVex.API.IXYGraphWithLimits)Instance).FailureCondition = (DalleVex.API.FailureConditionType)value;
		}

		/// <summary>
		/// Relayed without arguments; what the call resets is decided by IXYGraphWithLimits, not by
		/// this class.
		/// </summary>
		public void ClearLimits()
		{
			((DalleVex.API.IXYGraphWithLimits)Instance).ClearLimits();
		}

		/// <summary>
		/// Start of the IBaseXYGraph group. It covers cursors, axes and the right-axis result,
		/// along with the acquisition-free data getters, export by channel selection and channel
		/// visibility.
		/// </summary>
		public bool ShowCursors
		{
			get => ((DalleVex.API.IBaseXYGraph)Instance).ShowCursors;
			set => ((DalleVex.API.IBaseXYGraph)Instance).ShowCursors = value;
		}

		/// <summary>
		/// DeltaCursor, PrimaryCursor and SecondaryCursor each allocate a new wrapper on every
		/// read, so two reads never return the same reference.
		/// </summary>
		public DeltaCursor DeltaCursor => new DeltaCursor(((DalleVex.API.IBaseXYGraph)Instance).DeltaCursor);

		public XYCursor PrimaryCursor => new XYCursor(((DalleVex.API.IBaseXYGraph)Instance).PrimaryCursor);

		public XYCursor SecondaryCursor => new XYCursor(((DalleVex.API.IBaseXYGraph)Instance).SecondaryCursor);

		public GraphAxis LeftAxis => new GraphAxis(((DalleVex.API.IBaseXYGraph)Instance).LeftAxis);

		public GraphAxis RightAxis => new GraphAxis(((DalleVex.API.IBaseXYGraph)Instance).RightAxis);

		/// <summary>
		/// The RightAxisResult getter below wraps whatever IBaseXYGraph returns without consulting
		/// this flag.
		/// </summary>
		public bool IsRightAxisResultDefined => ((DalleVex.API.IBaseXYGraph)Instance).IsRightAxisResultDefined;

		public DynamicResultGraph RightAxisResult => new DynamicResultGraph(((DalleVex.API.IBaseXYGraph)Instance).RightAxisResult);

		/// <summary>
		/// Read separately from IsRightAxisResultDefined; both come straight from IBaseXYGraph and
		/// this class does not relate them.
		/// </summary>
		public bool IsRightAxisResult => ((DalleVex.API.IBaseXYGraph)Instance).IsRightAxisResult;

		/// <summary>
		/// Converted back to the API3 VerticalAxis by integer cast, the reverse of the casts
		/// applied to every axis argument in this class.
		/// </summary>
		public VerticalAxis VerticalAxisType => (VerticalAxis)((DalleVex.API.IBaseXYGraph)Instance).VerticalAxisType;

		/// <summary>
		/// Acquisition-free overloads, routed through IBaseXYGraph instead of IXYGraph, so the
		/// choice of acquisition is left to the wrapped object. The two families differ only by the
		/// acquisitionNumber int, so adding or dropping that int silently switches which interface
		/// is called.
		/// </summary>
		public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		public DalleVex.API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		public DalleVex.API.GraphPoint[] GetValues(int ch, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		public DalleVex.API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		public DalleVex.API.GraphStringPoint[] GetText(int ch, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// The parameter is named unit rather than xUnit, but it fills the same position as xUnit
		/// in the IXYGraph overloads above.
		/// </summary>
		public double[] GetXValues(int ch, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetXValues(int ch, string unit, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		public string[] GetXText(int ch, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
		}

		public string[] GetXText(int ch, string unit, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetYValues(int ch, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetYValues(int ch, string unit, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		public string[] GetYText(int ch, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
		}

		public string[] GetYText(int ch, string unit, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// GetAllXValues and GetAllYValues have no acquisition-aware counterpart in this class;
		/// they take the same channel, optional unit and axis arguments as GetXValues.
		/// </summary>
		public double[] GetAllXValues(int ch, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetAllYValues(int ch, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// The ref only passes the caller's variable by reference. The method never reassigns it,
		/// so after the call it still points to the same array. [In] marks the array as input-only
		/// for interop marshaling, so element changes are not copied back to a COM caller.
		/// </summary>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
		{
			((DalleVex.API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			((DalleVex.API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Widest overload; append is forwarded as given. The shorter overloads do not supply a
		/// default for it here but call IBaseXYGraph overloads of the same shape.
		/// </summary>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			((DalleVex.API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
		}

		/// <summary>
		/// Visibility is set by channel index in either form; GetChannelVisible reads it back
		/// through the same interface.
		/// </summary>
		public void SetChannelVisible(InputChannelIndex ch, bool visible)
		{
			((DalleVex.API.IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
		}

		public void SetChannelVisible(int ch, bool visible)
		{
			((DalleVex.API.IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
		}

		public bool GetChannelVisible(InputChannelIndex ch)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
		}

		public bool GetChannelVisible(int ch)
		{
			return ((DalleVex.API.IBaseXYGraph)Instance).GetChannelVisible(ch);
		}

		/// <summary>
		/// resultType goes through the ToMeasurementResultType extension before forwarding, unlike
		/// the plain enum casts used elsewhere, so adding a value to MeasurementResultTypeEnum
		/// needs that conversion to handle it.
		/// </summary>
		public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
		{
			((DalleVex.API.IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());
		}

		/// <summary>
		/// Adds a TelviRixInputSelection, converted by integer cast, alongside the
		/// extension-converted result type.
		/// </summary>
		public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
		{
			((DalleVex.API.IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
		}

		public void ClearRightAxisResult()
		{
			((DalleVex.API.IBaseXYGraph)Instance).ClearRightAxisResult();
		}

		/// <summary>
		/// Source and derived types pass through ToMeasurementResultType separately, in the same
		/// order as the DalleVex.API arguments.
		/// </summary>
		public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
		{
			((DalleVex.API.IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
		}

		public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
		{
			((DalleVex.API.IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
		}

		/// <summary>
		/// Start of the IXYGraphSettings group. XAxis and YAxis use GraphAxis, the same wrapper
		/// type as LeftAxis and RightAxis, and each read creates a new one.
		/// </summary>
		public GraphAxis XAxis => new GraphAxis(((DalleVex.API.IXYGraphSettings)Instance).XAxis);

		public GraphAxis YAxis => new GraphAxis(((DalleVex.API.IXYGraphSettings)Instance).YAxis);

		public bool LegendVisible
		{
			get => ((DalleVex.API.IXYGraphSettings)Instance).LegendVisible;
			set => ((DalleVex.API.IXYGraphSettings)Instance).LegendVisible = value;
		}

		public bool ShowMarkers
		{
			get => ((DalleVex.API.IXYGraphSettings)Instance).ShowMarkers;
			set => ((DalleVex.API.IXYGraphSettings)Instance).ShowMarkers = value;
		}

		public bool ShowXLabels
		{
			get => ((DalleVex.API.IXYGraphSettings)Instance).ShowXLabels;
			set => ((DalleVex.API.IXYGraphSettings)Instance).ShowXLabels = value;
		}

		public bool ShowYLabels
		{
			get => ((DalleVex.API.IXYGraphSettings)Instance).ShowYLabels;
			set => ((DalleVex.API.IXYGraphSettings)Instance).ShowYLabels = value;
		}

		public ShowIndicatorsType ShowIndicators
		{
			get => (ShowIndicatorsType)((DalleVex.API.IXYGraphSettings)Instance).ShowIndicators;
			set => ((DalleVex.API.IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value;
		}

		/// <summary>
		/// Read-only; no member of this class changes it.
		/// </summary>
		public int AcquisitionCount => ((DalleVex.API.IXYGraphSettings)Instance).AcquisitionCount;

		/// <summary>
		/// NumberOfDataPoints and NumberOfDataPointsCount are relayed independently, with no link
		/// between them in this class.
		/// </summary>
		public NumberOfGraphPoints NumberOfDataPoints
		{
			get => (NumberOfGraphPoints)((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPoints;
			set => ((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value;
		}

		public int NumberOfDataPointsCount
		{
			get => ((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPointsCount;
			set => ((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPointsCount = value;
		}

		public int ChannelCount => ((DalleVex.API.IXYGraphSettings)Instance).ChannelCount;

		/// <summary>
		/// Returns the array as IXYGraphSettings gives it; no copy is made here.
		/// </summary>
		public string[] ChannelNames => ((DalleVex.API.IXYGraphSettings)Instance).ChannelNames;

		public void FitDataToView()
		{
			((DalleVex.API.IXYGraphSettings)Instance).FitDataToView();
		}

		/// <summary>
		/// Wraps the result in a new XYTraceStyleCollection per call. dataType and axis are cast by
		/// integer value, and dataIndex is passed through.
		/// </summary>
		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			return new XYTraceStyleCollection(((DalleVex.API.IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
		}

		/// <summary>
		/// Index-only form; the next overload adds a SourceDataType, and each forwards to the
		/// IXYGraphSettings overload of the same shape.
		/// </summary>
		public void ClearData(int index)
		{
			((DalleVex.API.IXYGraphSettings)Instance).ClearData(index);
		}

		public void ClearData(SourceDataType dataType, int index)
		{
			((DalleVex.API.IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
		}

		/// <summary>
		/// The returned DalleVex.API value is cast back to the API3 SourceDataType by integer
		/// value.
		/// </summary>
		public SourceDataType GetDataType(int index)
		{
			return (SourceDataType)((DalleVex.API.IXYGraphSettings)Instance).GetDataType(index);
		}

		public int GetDataIndex(int index)
		{
			return ((DalleVex.API.IXYGraphSettings)Instance).GetDataIndex(index);
		}

		/// <summary>
		/// Start of the IGraph group. It covers visibility, title, result and input, plus derived
		/// results, image and report saving, and clipboard copy.
		/// </summary>
		public bool IsVisible => ((DalleVex.API.IGraph)Instance).IsVisible;

		public GraphTitle Title => new GraphTitle(((DalleVex.API.IGraph)Instance).Title);

		public DynamicResultGraph Result => new DynamicResultGraph(((DalleVex.API.IGraph)Instance).Result);

		public TelviRixInputSelection Input => (TelviRixInputSelection)((DalleVex.API.IGraph)Instance).Input;

		/// <summary>
		/// Builds a fresh array on each read, converting every DalleVex.API result type with ToEnum
		/// in the order the source enumerates them; an empty source gives an empty array.
		/// </summary>
		public MeasurementResultTypeEnum[] DerivedResultTypes
		{
			get
			{
				var resultTypes = new System.Collections.Generic.List<MeasurementResultTypeEnum>();
				// foreach needs a non-null sequence, so a null DerivedResultTypes from IGraph
				// throws NullReferenceException here.
				foreach (var resultType in ((DalleVex.API.IGraph)Instance).DerivedResultTypes)
					resultTypes.Add(resultType.ToEnum());
				return resultTypes.ToArray();
			}
		}

		/// <summary>
		/// Names come straight from IGraph, unlike DerivedResultTypes, which is converted element
		/// by element.
		/// </summary>
		public string[] DerivedResultTypeNames => ((DalleVex.API.IGraph)Instance).DerivedResultTypeNames;

		public DateTime TimeStamp => ((DalleVex.API.IGraph)Instance).TimeStamp;

		public string Message => ((DalleVex.API.IGraph)Instance).Message;

		public void Show()
		{
			((DalleVex.API.IGraph)Instance).Show();
		}

		/// <summary>
		/// Size is left to IGraph here; the next overload passes explicit width and height, for
		/// example 800 and 600, unchanged.
		/// </summary>
		public void Save(string filename, GraphImageType type)
		{
			((DalleVex.API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
		}

		public void Save(string filename, GraphImageType type, int width, int height)
		{
			((DalleVex.API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
		}

		public void SaveReport(string fileName, ReportExportFormat format)
		{
			((DalleVex.API.IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
		}

		public void CopyToClipboard()
		{
			((DalleVex.API.IGraph)Instance).CopyToClipboard();
		}

		/// <summary>
		/// The derived type goes through ToMeasurementResultType, and the result is wrapped in a
		/// Graph facade, not in another CrosstalkXYGraph.
		/// </summary>
		public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
		{
			return new Graph(((DalleVex.API.IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
		}

		/// <summary>
		/// Name form of AddDerivedResult; the string is forwarded unconverted, unlike the enum
		/// form.
		/// </summary>
		public Graph AddDerivedResult(string derivedResultTypeName)
		{
			return new Graph(((DalleVex.API.IGraph)Instance).AddDerivedResult(derivedResultTypeName));
		}

		public void SetZoomPanToOriginal()
		{
			((DalleVex.API.IGraph)Instance).SetZoomPanToOriginal();
		}

		/// <summary>
		/// Start of the ISequenceResultGraph group.
		/// </summary>
		public string Name
		{
			get => ((DalleVex.API.ISequenceResultGraph)Instance).Name;
			set => ((DalleVex.API.ISequenceResultGraph)Instance).Name = value;
		}

		public bool IsValid => ((DalleVex.API.ISequenceResultGraph)Instance).IsValid;

		/// <summary>
		/// Converted with ToEnum like DerivedResultTypes, not with an integer cast.
		/// </summary>
		public MeasurementResultTypeEnum ViewType => ((DalleVex.API.ISequenceResultGraph)Instance).ViewType.ToEnum();

		public bool Checked
		{
			get => ((DalleVex.API.ISequenceResultGraph)Instance).Checked;
			set => ((DalleVex.API.ISequenceResultGraph)Instance).Checked = value;
		}

		public bool IsSource => ((DalleVex.API.ISequenceResultGraph)Instance).IsSource;

		public bool IsDerived => ((DalleVex.API.ISequenceResultGraph)Instance).IsDerived;

		/// <summary>
		/// Docking state and actions go through IDockableWindowBase. Dock and Undock return
		/// nothing, so read IsDocked to see the outcome.
		/// </summary>
		public bool IsDocked => ((DalleVex.API.IDockableWindowBase)Instance).IsDocked;

		public void Dock()
		{
			((DalleVex.API.IDockableWindowBase)Instance).Dock();
		}

		public void Undock()
		{
			((DalleVex.API.IDockableWindowBase)Instance).Undock();
		}

		/// <summary>
		/// Start of the IXYGraphExport group; the array is returned as IXYGraphExport gives it.
		/// </summary>
		public string[] ExportDataSpecifications => ((DalleVex.API.IXYGraphExport)Instance).ExportDataSpecifications;

		public string ExportSpecification
		{
			get => ((DalleVex.API.IXYGraphExport)Instance).ExportSpecification;
			set => ((DalleVex.API.IXYGraphExport)Instance).ExportSpecification = value;
		}

		public XyDataExportSpecification CreateExportSpecification()
		{
			return new XyDataExportSpecification(((DalleVex.API.IXYGraphExport)Instance).CreateExportSpecification());
		}

		/// <summary>
		/// These overloads go through IXYGraphExport, not IBaseXYGraph, and take units instead of a
		/// channel selection. A call with three strings lands here, while one with two strings and
		/// a bool array lands in the IBaseXYGraph group.
		/// </summary>
		public void ExportData(string fileName, string xUnit, string yUnit)
		{
			((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
		}

		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
		{
			((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
		}

		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
		}

		/// <summary>
		/// replaceIfExists is forwarded unchanged, and the result is wrapped in a new
		/// XyDataExportSpecification.
		/// </summary>
		public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
		{
			return new XyDataExportSpecification(((DalleVex.API.IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
		}

		/// <summary>
		/// Set apart from the three-string unit form above by argument count alone, so removing a
		/// unit argument from a call switches to this overload.
		/// </summary>
		public void ExportData(string fileName, string exportSpecification)
		{
			((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
		}

		/// <summary>
		/// Start of the IXYGraphDataImport group. The object returned here wraps a DalleVex.API
		/// import object, and ImportData below unwraps it again, so it must be created before it
		/// can be imported.
		/// </summary>
		public XYImportData CreateImportDataObject(string xUnit, string yUnit)
		{
			return new XYImportData(((DalleVex.API.IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
		}

		/// <summary>
		/// Passes importData.Instance, so a null importData throws NullReferenceException before
		/// anything is forwarded.
		/// </summary>
		public void ImportData(XYImportData importData)
		{
			((DalleVex.API.IXYGraphDataImport)Instance).ImportData(importData.Instance);
		}

		/// <summary>
		/// File form: forwards fileName unchanged and the axis cast by integer value.
		/// </summary>
		public void ImportData(string fileName, VerticalAxis axis)
		{
			((DalleVex.API.IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
		}
	}
}
