/*
 * Exposes an IFrfPhaseSpectrum graph object to COM clients by forwarding every property and method
 * call to the wrapped instance. Members convert their enum arguments from this namespace's types
 * to the matching DalleVex.API types, call the wrapped object, and then convert or wrap the result
 * on the way back. Plain enums are mapped by numeric cast. Measurement result types go through the
 * ToMeasurementResultType and ToEnum helpers instead. Returned API objects are wrapped in new
 * instances of this namespace's wrapper classes. The wrapper holds no state beyond the wrapped
 * object, so every setting lives in the underlying graph.
 */
using DalleVex.API;
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// AutoDual generates a class interface that lists every public member in declaration order, so
	/// adding, removing or reordering members changes the layout that early-bound COM clients
	/// depend on. COM has no overloading, so the exported names of the many overloads below also
	/// depend on their order.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	sealed public class FrfPhaseSpectrum
	{
		/// <summary>
		/// The object every member forwards to. Only the constructor assigns it, so a wrapper stays
		/// bound to one underlying graph for its whole life.
		/// </summary>
		internal IFrfPhaseSpectrum Instance { get; private set; }
		/// <summary>
		/// Internal, so COM clients and other assemblies cannot create the wrapper; only code in
		/// this assembly that already holds an IFrfPhaseSpectrum can. The argument is stored
		/// without a null check, so a null instance fails with a NullReferenceException only at the
		/// first member call.
		/// </summary>
		internal FrfPhaseSpectrum(IFrfPhaseSpectrum instance)
		{
			this.Instance = instance;
		}

		/// <summary>
		/// Converted in both directions by numeric cast, so each FrfPhaseMode member here must
		/// share its underlying value with the DalleVex.API member of the same meaning. A value
		/// with no counterpart is passed through unchanged rather than rejected.
		/// </summary>
		public FrfPhaseMode Mode
		{
			get => (FrfPhaseMode)Instance.Mode;
			set => Instance.Mode = (DalleVex.API.FrfPhaseMode)value;
		}

		#region IXYGraph

		/// <summary>
		/// The overloads in this region pick one acquisition by acquisitionNumber and come in
		/// pairs. The InputChannelIndex form casts the channel to the API enum, while the int form
		/// hands the raw number straight through, so this wrapper performs no range check on the
		/// channel.
		/// </summary>
		public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
			=> Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

		/// <summary>
		/// xUnit and yUnit are passed through as given. The overloads without unit strings leave
		/// the choice of units to the wrapped object.
		/// </summary>
		public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
			=> Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

		public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
			=> Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

		public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
			=> Instance.GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

		public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
			=> Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

		public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
			=> Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

		public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
			=> Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

		public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
			=> Instance.GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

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
		/// Wraps the returned data in a new XYValues on every call, so two calls with the same
		/// dataType and dataIndex still give distinct wrapper objects.
		/// </summary>
		public XYValues GetData(SourceDataType dataType, int dataIndex)
			=> new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex));

		/// <summary>
		/// Casts numberOfGraphPoints to the API enum and passes pointCount untouched; this wrapper
		/// does not check that the count suits the chosen mode.
		/// </summary>
		public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
			=> new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));

		public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
			=> Instance.HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);

		#endregion

		#region IXYGraphWithLimits

		/// <summary>
		/// The limit flag and FailureCondition in this region write straight through to the wrapped
		/// object, with no copy kept here.
		/// </summary>
		public bool TrackFirstLimitChannel
		{
			get => Instance.TrackFirstLimitChannel;
			set => Instance.TrackFirstLimitChannel = value;
		}

		/// <summary>
		/// Each read builds a new GraphLimit around the wrapped object's limit, so callers should
		/// not rely on reference equality between two reads of the same property.
		/// </summary>
		public GraphLimit LowerLimit
			=> new GraphLimit(Instance.LowerLimit);

		public GraphLimit UpperLimit
			=> new GraphLimit(Instance.UpperLimit);

		public GraphLimit LowerLimitRight
			=> new GraphLimit(Instance.LowerLimitRight);

		public GraphLimit UpperLimitRight
			=> new GraphLimit(Instance.UpperLimitRight);

		/// <summary>
		/// Uses the same numeric-cast mapping as Mode, in both directions.
		/// </summary>
		public FailureConditionType FailureCondition 
		{ 
			get => (FailureConditionType)Instance.FailureCondition; 
			set => Instance.FailureCondition = (DalleVex.API.FailureConditionType)value;
		}

		public void ClearLimits()
			=> Instance.ClearLimits();

		#endregion

		#region IBaseXYGraph

		public bool ShowCursors
		{
			get => Instance.ShowCursors;
			set => Instance.ShowCursors = value;
		}

		/// <summary>
		/// The cursor and axis properties below also return a fresh wrapper on every read, like the
		/// limit properties.
		/// </summary>
		public DeltaCursor DeltaCursor 
			=> new DeltaCursor(Instance.DeltaCursor);

		public XYCursor PrimaryCursor 
			=> new XYCursor(Instance.PrimaryCursor);

		public XYCursor SecondaryCursor
			=> new XYCursor(Instance.SecondaryCursor);

		public GraphAxis LeftAxis
			=> new GraphAxis(Instance.LeftAxis);

		public GraphAxis RightAxis
			=> new GraphAxis(Instance.RightAxis);

		/// <summary>
		/// Only reports a state. RightAxisResult still builds a DynamicResultGraph wrapper on every
		/// read whatever this flag says, so what that wrapper holds when no result is defined
		/// depends on the wrapped object.
		/// </summary>
		public bool IsRightAxisResultDefined
			=> Instance.IsRightAxisResultDefined;

		public DynamicResultGraph RightAxisResult
			=> new DynamicResultGraph(Instance.RightAxisResult);

		public bool IsRightAxisResult
			=> Instance.IsRightAxisResult;

		/// <summary>
		/// Read-only here; the wrapped object's value is cast back to this namespace's
		/// VerticalAxis.
		/// </summary>
		public VerticalAxis VerticalAxisType
			=> (VerticalAxis)Instance.VerticalAxisType;

		/// <summary>
		/// Unlike the IXYGraph region, the overloads in this region take no acquisitionNumber;
		/// otherwise they follow the same channel and unit forwarding pattern.
		/// </summary>
		public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
			=> Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

		public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
			=> Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

		public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
			=> Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

		public GraphPoint[] GetValues(int ch, VerticalAxis axis)
			=> Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);

		public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
			=> Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

		public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
			=> Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

		public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
			=> Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

		public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
			=> Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);

		public double[] GetXValues(int ch, VerticalAxis axis)
			=> Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);

		public double[] GetXValues(int ch, string unit, VerticalAxis axis)
			=> Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);

		public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
			=> Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

		public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
			=> Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

		public string[] GetXText(int ch, VerticalAxis axis)
			=> Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);

		public string[] GetXText(int ch, string unit, VerticalAxis axis)
			=> Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);

		public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
			=> Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

		public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
			=> Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

		public double[] GetYValues(int ch, VerticalAxis axis)
			=> Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);

		public double[] GetYValues(int ch, string unit, VerticalAxis axis)
			=> Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);

		public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
			=> Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

		public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
			=> Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

		public string[] GetYText(int ch, VerticalAxis axis)
			=> Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);

		public string[] GetYText(int ch, string unit, VerticalAxis axis)
			=> Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);

		public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
			=> Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

		public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
			=> Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

		/// <summary>
		/// GetAllXValues and GetAllYValues keep the same four-way overload set: an int or
		/// InputChannelIndex channel, each with or without a unit string.
		/// </summary>
		public double[] GetAllXValues(int ch, VerticalAxis axis)
			=> Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);

		public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
			=> Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);

		public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
			=> Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

		public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
			=> Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

		public double[] GetAllYValues(int ch, VerticalAxis axis)
			=> Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);

		public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
			=> Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);

		public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
			=> Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);

		public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
			=> Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);

		/// <summary>
		/// The ref array is passed on by value, so this wrapper never replaces the caller's array
		/// reference; [In] limits COM marshaling of the array to the inbound direction.
		/// </summary>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
			=> Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);

		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
			=> Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);

		/// <summary>
		/// The append flag is forwarded as given; what it does to an existing file is decided by
		/// the wrapped object.
		/// </summary>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
			=> Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);

		public void SetChannelVisible(InputChannelIndex ch, bool visible)
			=> Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);

		public void SetChannelVisible(int ch, bool visible)
			=> Instance.SetChannelVisible(ch, visible);

		public bool GetChannelVisible(InputChannelIndex ch)
			=> Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);

		public bool GetChannelVisible(int ch)
			=> Instance.GetChannelVisible(ch);

		/// <summary>
		/// The result type is converted by ToMeasurementResultType rather than cast; the optional
		/// input selection in the next overload is cast like the other enums.
		/// </summary>
		public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
			=> Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());

		public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
			=> Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);

		public void ClearRightAxisResult()
			=> Instance.ClearRightAxisResult();

		/// <summary>
		/// The source and derived types each go through ToMeasurementResultType separately. The
		/// overload with an input selection applies its TelviRixInputSelection cast to the source
		/// only.
		/// </summary>
		public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
			=> Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());

		public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
			=> Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
		#endregion

		#region IXYGraphSettings

		/// <summary>
		/// XAxis and YAxis return new GraphAxis wrappers on every read, the same as LeftAxis and
		/// RightAxis.
		/// </summary>
		public GraphAxis XAxis => new GraphAxis(Instance.XAxis);

		public GraphAxis YAxis => new GraphAxis(Instance.YAxis);

		public bool LegendVisible 
		{ 
			get => Instance.LegendVisible; 
			set => Instance.LegendVisible = value;
		}

		public bool ShowMarkers
		{
			get => Instance.ShowMarkers; 
			set => Instance.ShowMarkers = value;
		}

		public bool ShowXLabels 
		{ 
			get => Instance.ShowXLabels; 
			set => Instance.ShowXLabels = value;
		}

		public bool ShowYLabels 
		{ 
			get => Instance.ShowYLabels; 
			set => Instance.ShowYLabels = value;
		}

		public ShowIndicatorsType ShowIndicators 
		{ 
			get => (ShowIndicatorsType)Instance.ShowIndicators; 
			set => Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value;
		}

		public int AcquisitionCount => Instance.AcquisitionCount;

		/// <summary>
		/// Cast both ways between the two NumberOfGraphPoints enums; NumberOfDataPointsCount beside
		/// it is a plain int passed through in both directions.
		/// </summary>
		public NumberOfGraphPoints NumberOfDataPoints 
		{ 
			get => (NumberOfGraphPoints)Instance.NumberOfDataPoints; 
			set => Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value;
		}

		public int NumberOfDataPointsCount
		{
			get => Instance.NumberOfDataPointsCount;
			set => Instance.NumberOfDataPointsCount = value;
		}

		/// <summary>
		/// ChannelCount and ChannelNames come straight from the wrapped object, and the names array
		/// is returned without conversion.
		/// </summary>
		public int ChannelCount => Instance.ChannelCount;

		public string[] ChannelNames => Instance.ChannelNames;

		public void FitDataToView()
			=> Instance.FitDataToView();

		/// <summary>
		/// Wraps the trace styles for one dataType, dataIndex and axis in a new
		/// XYTraceStyleCollection on every call.
		/// </summary>
		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
			=> new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));

		/// <summary>
		/// Of the two ClearData forms, the single-index one leaves the data type to the wrapped
		/// object; the other casts SourceDataType first.
		/// </summary>
		public void ClearData(int index)
			=> Instance.ClearData(index);

		public void ClearData(SourceDataType dataType, int index)
			=> Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);

		/// <summary>
		/// The returned API enum is cast back to this namespace's SourceDataType; GetDataIndex
		/// below returns its int unchanged.
		/// </summary>
		public SourceDataType GetDataType(int index)
			=> (SourceDataType)Instance.GetDataType(index);

		public int GetDataIndex(int index)
			=> Instance.GetDataIndex(index);

		#endregion

		#region IGraph

		public bool IsVisible => Instance.IsVisible;

		public GraphTitle Title => new GraphTitle(Instance.Title);

		public DynamicResultGraph Result => new DynamicResultGraph(Instance.Result);

		public TelviRixInputSelection Input => (TelviRixInputSelection)Instance.Input;

		/// <summary>
		/// Builds a fresh array on every read by converting each MeasurementResultType from the
		/// wrapped object with ToEnum, keeping their order. An empty source gives an empty array.
		/// The loop is needed because each element goes through ToEnum rather than a cast.
		/// </summary>
		public MeasurementResultTypeEnum[] DerivedResultTypes
		{
			get
			{
				System.Collections.Generic.List<MeasurementResultTypeEnum> list = new System.Collections.Generic.List<MeasurementResultTypeEnum>();
				foreach (MeasurementResultType type in Instance.DerivedResultTypes)
					list.Add(type.ToEnum());
				return list.ToArray();
			}
		}
		/// <summary>
		/// The names array is returned without conversion, unlike DerivedResultTypes above.
		/// </summary>
		public string[] DerivedResultTypeNames => Instance.DerivedResultTypeNames;

		public DateTime TimeStamp => Instance.TimeStamp;

		public string Message => Instance.Message;

		public void Show() => Instance.Show();

		/// <summary>
		/// Both Save overloads cast GraphImageType; the second passes width and height through
		/// unchecked.
		/// </summary>
		public void Save(string filename, GraphImageType type) => Instance.Save(filename, (DalleVex.API.GraphImageType)type);

		public void Save(string filename, GraphImageType type, int width, int height) => Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);

		public void SaveReport(string fileName, ReportExportFormat format) => Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);

		public void CopyToClipboard() => Instance.CopyToClipboard();

		/// <summary>
		/// The new result is wrapped as a Graph rather than as an FrfPhaseSpectrum.
		/// </summary>
		public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) => new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));

		/// <summary>
		/// The type name is passed through unchanged, so an unrecognized name is handled by the
		/// wrapped object.
		/// </summary>
		public Graph AddDerivedResult(string derivedResultTypeName) => new Graph(Instance.AddDerivedResult(derivedResultTypeName));

		public void SetZoomPanToOriginal() => Instance.SetZoomPanToOriginal();

		#endregion

		#region ISequenceResultGraph

		/// <summary>
		/// Name and Checked are the only writable members in this region; the rest are read-only
		/// forwards.
		/// </summary>
		public string Name 
		{ 
			get => Instance.Name; 
			set => Instance.Name = value;
		}

		public bool IsValid => Instance.IsValid;

		/// <summary>
		/// Converted with ToEnum, the same helper DerivedResultTypes uses, rather than cast.
		/// </summary>
		public MeasurementResultTypeEnum ViewType => Instance.ViewType.ToEnum();

		public bool Checked 
		{
			get => Instance.Checked; 
			set => Instance.Checked = value;
		}

		public bool IsSource => Instance.IsSource;

		public bool IsDerived => Instance.IsDerived;

		#endregion

		#region IDockableWindowBase

		/// <summary>
		/// Dock and Undock forward without checking IsDocked first, so a call made in the state it
		/// already targets is left to the wrapped object.
		/// </summary>
		public bool IsDocked => Instance.IsDocked;

		public void Dock() => Instance.Dock();

		public void Undock() => Instance.Undock();

		#endregion

		#region IXYGraphExport

		public string[] ExportDataSpecifications => Instance.ExportDataSpecifications;

		public string ExportSpecification 
		{ 
			get => Instance.ExportSpecification; 
			set => Instance.ExportSpecification = value;
		}

		/// <summary>
		/// Wraps a new export specification from the wrapped graph; LoadExportSpecification below
		/// wraps its result the same way.
		/// </summary>
		public XyDataExportSpecification CreateExportSpecification() => new XyDataExportSpecification(Instance.CreateExportSpecification());

		/// <summary>
		/// These ExportData overloads take unit strings instead of a specification name and a
		/// selected-channel array. The longer forms add data source, axis and append in the same
		/// order as the IBaseXYGraph forms.
		/// </summary>
		public void ExportData(string fileName, string xUnit, string yUnit) => Instance.ExportData(fileName, xUnit, yUnit);

		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) => Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);

		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) => Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);

		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);

		/// <summary>
		/// replaceIfExists is forwarded as given, with no existence check here.
		/// </summary>
		public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) => new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));

		/// <summary>
		/// With two strings, the second is read as an export specification. The three-string
		/// overload reads its second and third strings as x and y units, so the argument count
		/// alone picks the meaning.
		/// </summary>
		public void ExportData(string fileName, string exportSpecification) => Instance.ExportData(fileName, exportSpecification);

		#endregion

		#region IXYGraphDataImport

		/// <summary>
		/// Wraps the created import object. Its Instance is what ImportData(XYImportData) later
		/// hands back to the wrapped graph.
		/// </summary>
		public XYImportData CreateImportDataObject(string xUnit, string yUnit) => new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit));

		/// <summary>
		/// Unwraps importData to its inner object before forwarding, so a null importData throws
		/// NullReferenceException here without reaching the wrapped graph.
		/// </summary>
		public void ImportData(XYImportData importData) => Instance.ImportData(importData.Instance);

		/// <summary>
		/// The file-based form casts the axis and passes fileName through unchanged.
		/// </summary>
		public void ImportData(string fileName, VerticalAxis axis) => Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);

		#endregion
	}
}
