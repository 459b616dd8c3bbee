/*
 * Exposes a harmonic XY graph to COM and .NET callers by passing every public member through to
 * the wrapped IHarmonicXYGraph held in Instance. Most enum arguments and results move between this
 * namespace's enums and the DalleVex.API ones by plain numeric casts. Measurement result types
 * instead go through the ToMeasurementResultType and ToEnum extension methods. Members that return
 * graph parts (axes, limits, cursors, title, results, export specifications) wrap the inner object
 * in a fresh wrapper on each call, and ImportData unwraps an XYImportData back to its Instance.
 * The only state kept here is the wrapped reference, so any call order or validation rules belong
 * to the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DalleVex.API;

// This class is a Wrapper/Adapter pattern around the API2 COM object IHarmonicXYGraph.
namespace DalleVex.API3 {
	/// <summary>
	/// AutoDual has COM generate a dual class interface from the public members in declaration
	/// order. Adding, removing or reordering members here therefore changes the interface layout
	/// that early-bound COM clients were built against.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class HarmonicXYGraph {
		/// <summary>
		/// Set once by the constructor and never reassigned, and every member reads through it.
		/// Nothing checks it for null, so a null instance only fails with NullReferenceException
		/// when a member is first used.
		/// </summary>
		internal IHarmonicXYGraph Instance {
			get;
		}
		/// <summary>
		/// Internal, so only code in this assembly can wrap an existing IHarmonicXYGraph. The
		/// reference is stored as given, without copying or validation.
		/// </summary>
		internal HarmonicXYGraph(IHarmonicXYGraph instance) {
			Instance = instance;
		}
		/// <summary>
		/// The value passes straight through in both directions. Nothing here clamps it to
		/// MinHarmonicNumber or MaxHarmonicNumber, so a value outside that range reaches the
		/// wrapped object unchanged.
		/// </summary>
		public int HarmonicNumber {
			get {
				return Instance.HarmonicNumber;
			}
			set {
				Instance.HarmonicNumber = value;
			}
		}
		public int MinHarmonicNumber {
			get {
				return Instance.MinHarmonicNumber;
			}
		}
		public int MaxHarmonicNumber {
			get {
				return Instance.MaxHarmonicNumber;
			}
		}
		/// <summary>
		/// Both directions cast by numeric value, so the mapping is correct only while both
		/// DistortionProductSelection enums give each member the same number. An enum cast never
		/// throws, so a value with no matching member passes through as a bare number.
		/// </summary>
		public DistortionProductSelection HarmonicSelectionType {
			get {
				return (DistortionProductSelection)Instance.HarmonicSelectionType;
			}
			set {
				Instance.HarmonicSelectionType = (DalleVex.API.DistortionProductSelection)value;
			}
		}
		public bool AllHarmonics {
			get {
				return Instance.AllHarmonics;
			}
			set {
				Instance.AllHarmonics = value;
			}
		}
		/// <summary>
		/// The index is forwarded unchecked, and the Set counterpart below takes the same index.
		/// Whether AllHarmonics or HarmonicSelectionType override these per-harmonic flags is not
		/// decided in this wrapper.
		/// </summary>
		public bool GetHarmonicSelected(int harmonicIndex) {
			return Instance.GetHarmonicSelected(harmonicIndex);
		}
		public void SetHarmonicSelected(int harmonicIndex, bool selected) {
			Instance.SetHarmonicSelected(harmonicIndex, selected);
		}
		/// <summary>
		/// The InputChannelIndex overloads cast the channel enum by value, while the int overloads
		/// hand the raw channel number on untouched. The unit strings are forwarded exactly as
		/// given, including null.
		/// </summary>
		public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {
			return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {
			return Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// These overloads drop the unit strings and call the inner overloads that take no units.
		/// They are not the unit overloads called with default values.
		/// </summary>
		public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
			return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}
		public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis) {
			return Instance.GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// The text variants mirror GetValues overload for overload but return GraphStringPoint
		/// arrays. Channel and axis handling is the same.
		/// </summary>
		public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {
			return Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {
			return Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
			return Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}
		public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis) {
			return Instance.GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// The x coordinates come back as the inner double array itself; this layer neither copies
		/// nor converts them. The int and InputChannelIndex forms differ only in how the channel is
		/// passed.
		/// </summary>
		public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis) {
			return Instance.GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
			return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) {
			return Instance.GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) {
			return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// Same overload pattern as GetXValues, but returning the x coordinates as strings.
		/// </summary>
		public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis) {
			return Instance.GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}
		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
			return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}
		public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) {
			return Instance.GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) {
			return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// Y counterparts of the x accessors above. The optional string here is a y unit rather
		/// than an x unit.
		/// </summary>
		public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis) {
			return Instance.GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
			return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) {
			return Instance.GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) {
			return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis) {
			return Instance.GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}
		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
			return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
		}
		public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) {
			return Instance.GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) {
			return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// The inner result is wrapped in a new XYValues on every call, so repeated calls give
		/// distinct wrapper objects.
		/// </summary>
		public XYValues GetData(SourceDataType dataType, int dataIndex) {
			return new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
		}
		/// <summary>
		/// The NumberOfGraphPoints mode is cast by value and pointCount is forwarded unchecked. Any
		/// link between the two is up to the wrapped object.
		/// </summary>
		public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount) {
			return new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
		}
		/// <summary>
		/// Three separate conversions take place: the data type and axis by enum cast, and the
		/// index passed unchanged.
		/// </summary>
		public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis) {
			return Instance.HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
		}
		public bool TrackFirstLimitChannel {
			get {
				return Instance.TrackFirstLimitChannel;
			}
			set {
				Instance.TrackFirstLimitChannel = value;
			}
		}
		/// <summary>
		/// Each read builds a new GraphLimit around the current inner limit. Two reads are
		/// therefore different wrapper objects, and a reference comparison between them is false.
		/// </summary>
		public GraphLimit LowerLimit {
			get {
				return new GraphLimit(Instance.LowerLimit);
			}
		}
		public GraphLimit UpperLimit {
			get {
				return new GraphLimit(Instance.UpperLimit);
			}
		}
		/// <summary>
		/// The right-axis limits follow the same rule as the left ones: a fresh wrapper on each
		/// read.
		/// </summary>
		public GraphLimit LowerLimitRight {
			get {
				return new GraphLimit(Instance.LowerLimitRight);
			}
		}
		public GraphLimit UpperLimitRight {
			get {
				return new GraphLimit(Instance.UpperLimitRight);
			}
		}
		/// <summary>
		/// Numeric cast in both directions, so the two FailureConditionType enums must keep
		/// matching values.
		/// </summary>
		public FailureConditionType FailureCondition {
			get {
				return (FailureConditionType)Instance.FailureCondition;
			}
			set {
				Instance.FailureCondition = (DalleVex.API.FailureConditionType)value;
			}
		}
		/// <summary>
		/// Forwarded as is. Wrappers taken earlier from the limit properties keep the inner objects
		/// they were built around.
		/// </summary>
		public void ClearLimits() {
			Instance.ClearLimits();
		}
		public bool ShowCursors {
			get {
				return Instance.ShowCursors;
			}
			set {
				Instance.ShowCursors = value;
			}
		}
		/// <summary>
		/// Each cursor property wraps the inner cursor anew on every read, so cache the wrapper if
		/// reference identity matters.
		/// </summary>
		public DeltaCursor DeltaCursor {
			get {
				return new DeltaCursor(Instance.DeltaCursor);
			}
		}
		public XYCursor PrimaryCursor {
			get {
				return new XYCursor(Instance.PrimaryCursor);
			}
		}
		public XYCursor SecondaryCursor {
			get {
				return new XYCursor(Instance.SecondaryCursor);
			}
		}
		public GraphAxis LeftAxis {
			get {
				return new GraphAxis(Instance.LeftAxis);
			}
		}
		public GraphAxis RightAxis {
			get {
				return new GraphAxis(Instance.RightAxis);
			}
		}
		/// <summary>
		/// RightAxisResult below does not consult this flag. It wraps whatever the inner property
		/// returns, even when no right-axis result is defined.
		/// </summary>
		public bool IsRightAxisResultDefined {
			get {
				return Instance.IsRightAxisResultDefined;
			}
		}
		/// <summary>
		/// A new DynamicResultGraph is built on every read around the inner right-axis result.
		/// </summary>
		public DynamicResultGraph RightAxisResult {
			get {
				return new DynamicResultGraph(Instance.RightAxisResult);
			}
		}
		public bool IsRightAxisResult {
			get {
				return Instance.IsRightAxisResult;
			}
		}
		/// <summary>
		/// Read-only here. The numeric cast back to VerticalAxis relies on the same value match as
		/// the axis arguments elsewhere.
		/// </summary>
		public VerticalAxis VerticalAxisType {
			get {
				return (VerticalAxis)Instance.VerticalAxisType;
			}
		}
		/// <summary>
		/// The overloads from here on take no acquisitionNumber and forward to the inner overloads
		/// that have none.
		/// </summary>
		public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) {
			return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) {
			return Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) {
			return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public GraphPoint[] GetValues(int ch, VerticalAxis axis) {
			return Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) {
			return Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) {
			return Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) {
			return Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public GraphStringPoint[] GetText(int ch, VerticalAxis axis) {
			return Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// Here one unit string, named unit, stands for the x unit. The same name in the GetYValues
		/// forms stands for the y unit.
		/// </summary>
		public double[] GetXValues(int ch, VerticalAxis axis) {
			return Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetXValues(int ch, string unit, VerticalAxis axis) {
			return Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) {
			return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
			return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public string[] GetXText(int ch, VerticalAxis axis) {
			return Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public string[] GetXText(int ch, string unit, VerticalAxis axis) {
			return Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public string[] GetXText(InputChannelIndex ch, VerticalAxis axis) {
			return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) {
			return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetYValues(int ch, VerticalAxis axis) {
			return Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetYValues(int ch, string unit, VerticalAxis axis) {
			return Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) {
			return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
			return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public string[] GetYText(int ch, VerticalAxis axis) {
			return Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public string[] GetYText(int ch, string unit, VerticalAxis axis) {
			return Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) {
			return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) {
			return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// Forwards to the inner GetAllXValues family rather than GetXValues, with the same
		/// channel, unit and axis handling.
		/// </summary>
		public double[] GetAllXValues(int ch, VerticalAxis axis) {
			return Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetAllXValues(int ch, string unit, VerticalAxis axis) {
			return Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) {
			return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
			return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// The y counterpart of GetAllXValues, with the same four channel and unit combinations.
		/// </summary>
		public double[] GetAllYValues(int ch, VerticalAxis axis) {
			return Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetAllYValues(int ch, string unit, VerticalAxis axis) {
			return Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) {
			return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
			return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// The array is declared ref with In marshaling for COM callers but is only read here. Its
		/// reference is passed on by value, so nothing is ever written back to the caller's
		/// variable.
		/// </summary>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex) {
			Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		/// <summary>
		/// The longer overloads add the axis and then the append flag. Each forwards to the inner
		/// overload of matching arity.
		/// </summary>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) {
			Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
		}
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) {
			Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
		}
		/// <summary>
		/// The enum form casts the channel and the int form passes the number straight through.
		/// Both reach the wrapped graph unchecked.
		/// </summary>
		public void SetChannelVisible(InputChannelIndex ch, bool visible) {
			Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
		}
		public void SetChannelVisible(int ch, bool visible) {
			Instance.SetChannelVisible(ch, visible);
		}
		public bool GetChannelVisible(InputChannelIndex ch) {
			return Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
		}
		public bool GetChannelVisible(int ch) {
			return Instance.GetChannelVisible(ch);
		}
		/// <summary>
		/// Result types are converted with the ToMeasurementResultType extension rather than a
		/// cast, unlike the other enums in this class.
		/// </summary>
		public void DefineRightAxisResult(MeasurementResultTypeEnum resultType) {
			Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());
		}
		/// <summary>
		/// The input selection is cast by value alongside the converted result type.
		/// </summary>
		public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input) {
			Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
		}
		public void ClearRightAxisResult() {
			Instance.ClearRightAxisResult();
		}
		/// <summary>
		/// The source and derived types are each converted on their own with
		/// ToMeasurementResultType before the call.
		/// </summary>
		public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType) {
			Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
		}
		public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType) {
			Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
		}
		/// <summary>
		/// Built anew on every read, like LeftAxis and RightAxis.
		/// </summary>
		public GraphAxis XAxis {
			get {
				return new GraphAxis(Instance.XAxis);
			}
		}
		public GraphAxis YAxis {
			get {
				return new GraphAxis(Instance.YAxis);
			}
		}
		/// <summary>
		/// Display flags from here to ShowIndicators simply pass through in both directions.
		/// </summary>
		public bool LegendVisible {
			get {
				return Instance.LegendVisible;
			}
			set {
				Instance.LegendVisible = value;
			}
		}
		public bool ShowMarkers {
			get {
				return Instance.ShowMarkers;
			}
			set {
				Instance.ShowMarkers = value;
			}
		}
		public bool ShowXLabels {
			get {
				return Instance.ShowXLabels;
			}
			set {
				Instance.ShowXLabels = value;
			}

		}
		public bool ShowYLabels {
			get {
				return Instance.ShowYLabels;
			}
			set {
				Instance.ShowYLabels = value;
			}
		}
		public ShowIndicatorsType ShowIndicators {
			get {
				return (ShowIndicatorsType)Instance.ShowIndicators;
			}
			set {
				Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value;
			}
		}
		/// <summary>
		/// Read-only count taken from the wrapped graph. The acquisitionNumber arguments above are
		/// not checked against it here.
		/// </summary>
		public int AcquisitionCount {
			get {
				return Instance.AcquisitionCount;
			}
		}
		/// <summary>
		/// NumberOfDataPoints and NumberOfDataPointsCount are separate pass-through properties, and
		/// this layer enforces no link between the mode and the count.
		/// </summary>
		public NumberOfGraphPoints NumberOfDataPoints {
			get {
				return (NumberOfGraphPoints)Instance.NumberOfDataPoints;
			}
			set {
				Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value;
			}
		}
		public int NumberOfDataPointsCount {
			get {
				return Instance.NumberOfDataPointsCount;
			}
			set {
				Instance.NumberOfDataPointsCount = value;
			}
		}
		public int ChannelCount {
			get {
				return Instance.ChannelCount;
			}
		}
		/// <summary>
		/// The array is returned as the wrapped object hands it over, with no copy made here.
		/// </summary>
		public string[] ChannelNames {
			get {
				return Instance.ChannelNames;
			}
		}
		public void FitDataToView() {
			Instance.FitDataToView();
		}
		/// <summary>
		/// The inner collection is wrapped in a new XYTraceStyleCollection on each call.
		/// </summary>
		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) {
			return new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
		}
		/// <summary>
		/// One overload takes only an index and the other also takes a data type. GetDataType and
		/// GetDataIndex below take the same kind of bare index.
		/// </summary>
		public void ClearData(int index) {
			Instance.ClearData(index);
		}
		public void ClearData(SourceDataType dataType, int index) {
			Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);
		}
		/// <summary>
		/// The returned data type is cast back by value, so it depends on the SourceDataType enums
		/// keeping matching numbers.
		/// </summary>
		public SourceDataType GetDataType(int index) {
			return (SourceDataType)Instance.GetDataType(index);
		}
		public int GetDataIndex(int index) {
			return Instance.GetDataIndex(index);
		}
		public bool IsVisible {
			get {
				return Instance.IsVisible;
			}
		}
		public GraphTitle Title  {
			get {
				return new GraphTitle(Instance.Title);
			}
		}
		public DynamicResultGraph Result {
			get {
				return new DynamicResultGraph(Instance.Result);
			}
		}
		public TelviRixInputSelection Input {
			get {
				return (TelviRixInputSelection)Instance.Input;
			}
		}
		/// <summary>
		/// Builds a fresh array on every read by converting each inner type with ToEnum, keeping
		/// the inner order. An empty inner sequence gives an empty array, while a null one makes
		/// the foreach throw NullReferenceException.
		/// </summary>
		public MeasurementResultTypeEnum[] DerivedResultTypes {
			get {
				var types = new List<MeasurementResultTypeEnum>();
				foreach (var type in Instance.DerivedResultTypes) {
					types.Add(type.ToEnum());
				}
				return types.ToArray();
			}
		}
		/// <summary>
		/// Returned directly with no conversion, unlike DerivedResultTypes, which is converted and
		/// rebuilt on every read.
		/// </summary>
		public string[] DerivedResultTypeNames {
			get {
				return Instance.DerivedResultTypeNames;
			}
		}
		public DateTime TimeStamp { 
			get {
				return Instance.TimeStamp;
			}
		}
		public String Message {
			get {
				return Instance.Message;
			}
		}
		public void Show() {
			Instance.Show();
		}
		/// <summary>
		/// The image type is cast by value. The sized overload forwards width and height unchecked.
		/// </summary>
		public void Save(string filename, GraphImageType type) {
			Instance.Save(filename, (DalleVex.API.GraphImageType)type);
		}
		public void Save(string filename, GraphImageType type, int width, int height) {
			Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
		}
		public void SaveReport(string fileName, ReportExportFormat format) {
			Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
		}
		public void CopyToClipboard() {
			Instance.CopyToClipboard();
		}
		/// <summary>
		/// Returns a Graph wrapper rather than a HarmonicXYGraph. The enum form converts through
		/// ToMeasurementResultType, and the string form passes the name unchanged.
		/// </summary>
		public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) {
			return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
		}
		public Graph AddDerivedResult(string derivedResultTypeName) {
			return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
		}
		public void SetZoomPanToOriginal() {
			Instance.SetZoomPanToOriginal();
		}
		public string Name  {
			get {
				return Instance.Name;
			}
			set {
				Instance.Name = value;
			}
		}
		public bool IsValid {
			get {
				return Instance.IsValid;
			}
		}
		/// <summary>
		/// Converted with the ToEnum extension rather than a cast, matching how result types are
		/// handled elsewhere in this class.
		/// </summary>
		public MeasurementResultTypeEnum ViewType {
			get {
				return Instance.ViewType.ToEnum();
			}
		}
		public bool Checked {
			get {
				return Instance.Checked;
			}
			set {
				Instance.Checked = value;
			}
		}
		public bool IsSource {
			get {
				return Instance.IsSource;
			}
		}
		public bool IsDerived {
			get {
				return Instance.IsDerived;
			}
		}
		public bool IsDocked {
			get {
				return Instance.IsDocked;
			}
		}
		/// <summary>
		/// Dock and Undock forward directly. IsDocked above reads the state back from the wrapped
		/// graph.
		/// </summary>
		public void Dock() {
			Instance.Dock();
		}
		public void Undock() {
			Instance.Undock();
		}

		/// <summary>
		/// The specification names come straight from the wrapped graph, with no copy made here.
		/// </summary>
		public string[] ExportDataSpecifications {
			get {
				return Instance.ExportDataSpecifications;
			}
		}
		public string ExportSpecification {
			get {
				return Instance.ExportSpecification;
			}
			set {
				Instance.ExportSpecification = value;
			}
		}
		/// <summary>
		/// The inner specification is wrapped in a new XyDataExportSpecification on each call.
		/// </summary>
		public XyDataExportSpecification CreateExportSpecification() {
			return new XyDataExportSpecification(Instance.CreateExportSpecification());
		}
		/// <summary>
		/// These overloads take x and y unit strings, whereas the two-string overload at the end
		/// takes a specification name. Callers passing positional strings pick between them by
		/// argument count.
		/// </summary>
		public void ExportData(string fileName, string xUnit, string yUnit) {
			Instance.ExportData(fileName, xUnit, yUnit);
		}
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) {
			Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) {
			Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
		}
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) {
			Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
		}
		/// <summary>
		/// The file name and replace flag are forwarded unchanged, and the loaded specification
		/// comes back in a new wrapper.
		/// </summary>
		public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) {
			return new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));
		}
		public void ExportData(string fileName, string exportSpecification) {
			Instance.ExportData(fileName, exportSpecification);
		}

        /// <summary>
        /// Pairs with ImportData(XYImportData). The object created here wraps the inner import
        /// data, and ImportData later hands its Instance back to the wrapped graph.
        /// </summary>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit) {
			return new XYImportData (Instance.CreateImportDataObject (xUnit, yUnit));
        }

        /// <summary>
        /// The argument is dereferenced to reach its Instance before any call, so a null importData
        /// throws NullReferenceException here.
        /// </summary>
        public void ImportData(XYImportData importData) {
            Instance.ImportData(importData.Instance);
        }
        /// <summary>
        /// The file-based import skips the XYImportData wrapper and casts only the axis.
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis) {
            Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }
    }
}
