/*
 * Gives XY-graph access through the wrapped instance, cast to IBaseXYGraph: cursors, left and
 * right axes, a result on the right axis, per-channel point data and text, channel visibility and
 * file export. Each data accessor comes in overloads that take the channel as an InputChannelIndex
 * or as a plain int, with or without unit strings. The VerticalAxis argument picks which axis's
 * data is read. The acquisition-specific data overloads are declared separately and go through
 * IXYGraph instead. Overload resolution between the two sets depends on the second argument's
 * type.
 */
namespace DalleVex.API
{
	public sealed partial class SmoothResult
	{
		/// <summary>
		/// ShowCursors is the only settable member here. Cursor objects are read-only wrappers,
		/// made fresh on each get.
		/// </summary>
		public bool ShowCursors { get => ((IBaseXYGraph)this.Instance).ShowCursors; set => ((IBaseXYGraph)this.Instance).ShowCursors = value; }
		/// <summary>
		/// Each cursor and axis property builds a new wrapper around the inner object on every
		/// read, so reference comparison between two reads is always false.
		/// </summary>
		public DeltaCursor DeltaCursor => new DeltaCursor(((IBaseXYGraph)this.Instance).DeltaCursor);
		public XYCursor PrimaryCursor => new XYCursor(((IBaseXYGraph)this.Instance).PrimaryCursor);
		public XYCursor SecondaryCursor => new XYCursor(((IBaseXYGraph)this.Instance).SecondaryCursor);
		public GraphAxis LeftAxis => new GraphAxis(((IBaseXYGraph)this.Instance).LeftAxis);
		public GraphAxis RightAxis => new GraphAxis(((IBaseXYGraph)this.Instance).RightAxis);
		/// <summary>
		/// IsRightAxisResultDefined is a separate flag from RightAxisResult. The RightAxisResult
		/// getter wraps whatever the inner graph returns without checking this flag first.
		/// </summary>
		public bool IsRightAxisResultDefined => ((IBaseXYGraph)this.Instance).IsRightAxisResultDefined;
		public DynamicResultGraph RightAxisResult => new DynamicResultGraph(((IBaseXYGraph)this.Instance).RightAxisResult);
		public bool IsRightAxisResult => ((IBaseXYGraph)this.Instance).IsRightAxisResult;
		public VerticalAxis VerticalAxisType => ((IBaseXYGraph)this.Instance).VerticalAxisType;
		/// <summary>
		/// With an int second argument, these calls resolve to the acquisition-number overloads on
		/// IXYGraph, not to these. A string second argument selects the unit-taking overloads
		/// below. For example, GetValues(0, "Hz", "dB", axis) lands here, while GetValues(0, 2,
		/// axis) does not.
		/// </summary>
		public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetValues(ch, xUnit, yUnit, axis);
		public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetValues(ch, xUnit, yUnit, axis);
		public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetValues(ch, axis);
		public GraphPoint[] GetValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetValues(ch, axis);
		/// <summary>
		/// GetText mirrors GetValues with the same four channel/unit shapes, but returns
		/// GraphStringPoint arrays instead of GraphPoint arrays.
		/// </summary>
		public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetText(ch, xUnit, yUnit, axis);
		public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetText(ch, xUnit, yUnit, axis);
		public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetText(ch, axis);
		public GraphStringPoint[] GetText(int ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetText(ch, axis);
		/// <summary>
		/// The X and Y accessors come in value and text pairs. GetXValues and GetYValues return
		/// double arrays; GetXText and GetYText return string arrays. Each takes an optional single
		/// unit string, unlike GetValues, which takes both units.
		/// </summary>
		public double[] GetXValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetXValues(ch, axis);
		public double[] GetXValues(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetXValues(ch, unit, axis);
		public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetXValues(ch, axis);
		public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetXValues(ch, unit, axis);
		public string[] GetXText(int ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetXText(ch, axis);
		public string[] GetXText(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetXText(ch, unit, axis);
		public string[] GetXText(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetXText(ch, axis);
		public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetXText(ch, unit, axis);
		public double[] GetYValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetYValues(ch, axis);
		public double[] GetYValues(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetYValues(ch, unit, axis);
		public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetYValues(ch, axis);
		public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetYValues(ch, unit, axis);
		public string[] GetYText(int ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetYText(ch, axis);
		public string[] GetYText(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetYText(ch, unit, axis);
		public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetYText(ch, axis);
		public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetYText(ch, unit, axis);
		/// <summary>
		/// GetAllXValues and GetAllYValues go to separate inner methods from GetXValues and
		/// GetYValues, but keep the same four overload shapes.
		/// </summary>
		public double[] GetAllXValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetAllXValues(ch, axis);
		public double[] GetAllXValues(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetAllXValues(ch, unit, axis);
		public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetAllXValues(ch, axis);
		public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetAllXValues(ch, unit, axis);
		public double[] GetAllYValues(int ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetAllYValues(ch, axis);
		public double[] GetAllYValues(int ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetAllYValues(ch, unit, axis);
		public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetAllYValues(ch, axis);
		public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).GetAllYValues(ch, unit, axis);
		/// <summary>
		/// Three export overloads add the axis, then the append flag. The bool[] third parameter
		/// keeps them apart from the three-string ExportData overloads that go through
		/// IXYGraphExport.
		/// </summary>
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex) => ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) => ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
		/// <summary>
		/// Visibility is set and read per channel, with int and InputChannelIndex overloads for
		/// each.
		/// </summary>
		public void SetChannelVisible(InputChannelIndex ch, bool visible) => ((IBaseXYGraph)this.Instance).SetChannelVisible(ch, visible);
		public void SetChannelVisible(int ch, bool visible) => ((IBaseXYGraph)this.Instance).SetChannelVisible(ch, visible);
		public bool GetChannelVisible(InputChannelIndex ch) => ((IBaseXYGraph)this.Instance).GetChannelVisible(ch);
		public bool GetChannelVisible(int ch) => ((IBaseXYGraph)this.Instance).GetChannelVisible(ch);
		/// <summary>
		/// The second overload also names the input selection for the right-axis result.
		/// </summary>
		public void DefineRightAxisResult(MeasurementResultType resultType) => ((IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType);
		public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input) => ((IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType, input);
		/// <summary>
		/// Clears what DefineRightAxisResult or DefineDerivedRightAxisResult set.
		/// </summary>
		public void ClearRightAxisResult() => ((IBaseXYGraph)this.Instance).ClearRightAxisResult();
		/// <summary>
		/// Sets the right axis to a result derived from a source result type. The second overload
		/// adds the source's input selection between the two types.
		/// </summary>
		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType) => ((IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType) => ((IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
	}
}
