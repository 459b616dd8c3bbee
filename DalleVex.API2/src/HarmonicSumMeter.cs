using System;
using System.Drawing;

namespace DalleVex.API
{
	/// <summary>
	/// Wrapper for <c>HarmonicSumMeter</c> object to prevent changing underlying instance.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HarmonicSumMeter
	{
		internal readonly IHarmonicSumMeter Instance;
		
		internal HarmonicSumMeter(IHarmonicSumMeter instance)
		{ Instance = instance; }
		
		
		/// <remarks>Setting this to true will override the other individualized harmonic
		/// settings (within <c>HarmonicSumMeter</c>), and will calculate Harmonics up to the 20th
		/// harmonic, regardless of its calculation settings within its respective other
		/// AP graphing window settings dialog.</remarks>
		public bool AllHarmonics
		{ get { return Instance.AllHarmonics; } set { Instance.AllHarmonics = value; } }
		
		/// <param name="harmonicIndex">Harmonic Index, from 1 to 20, where 1 = first harmonic</param>
		/// <returns><c>True</c> if harmonic is set to be used in calculation</returns>
		public bool GetHarmonicSelected(DiscreteHarmonicIndex harmonicIndex)
		{ return Instance.GetHarmonicSelected(harmonicIndex); }
		
		/// <remarks>Individualized harmonics settings to define your Distortion Sweep's knobs,
		/// allowing you to choose the additive results from various harmonics.</remarks>
		/// <param name="harmonicIndex">Harmonic Index, from 1 to 20, where 1 = first harmonic</param>
		/// <param name="selected">when true, harmonic is used in calculation</param>
		public void SetHarmonicSelected(DiscreteHarmonicIndex harmonicIndex, bool selected)
		{ Instance.SetHarmonicSelected(harmonicIndex, selected); }
		
		/// <remarks>Returns an object that gives access to the axis objects</remarks>
		public GraphAxis Axis
		{ get { return new GraphAxis(((IMeterGraph)Instance).Axis); } }
		
		/// <remarks>Used to access the limit functions. Limit checks on
		/// FFT spectrum graphs are only valid at discrete harmonic intervals.
		/// In some cases, data points at intermediate positions may not be
		/// found by the limit search.</remarks>
		public MeterLimits Limits
		{ get { return new MeterLimits(((IMeterGraph)Instance).Limits); } }
		
		/// <remarks>Retrieves the number of channels</remarks>
		public int ChannelCount
		{ get { return ((IMeterGraph)Instance).ChannelCount; } }
		
		/// <remarks>Retrieves the channel names</remarks>
		public string[] ChannelNames
		{ get { return ((IMeterGraph)Instance).ChannelNames; } }
		
		/// <summary>
		/// Returns the appropriate measured voltage or power value
		/// </summary>
		public double[] GetValues()
		{ return ((IMeterGraph)Instance).GetValues(); }
		
		/// <summary>
		/// Returns the value in the specified unit.
		/// The graphing engine will automatically convert
		/// between valid places. Use Graph.Axis(GraphAxisType.Y).UnitList
		/// to get a string list of the supported units.
		/// Only values that can be converted to dBr will be done so, e.g. values from dBu cannot be converted to dBr.
		/// Attempting to convert a value in this fashion will return a default value of 0 when attempting to convert to dBr from dBu.
		/// </summary>
		public double[] GetValues(string Unit)
		{ return ((IMeterGraph)Instance).GetValues(Unit); }
		
		public string[] GetText()
		{ return ((IMeterGraph)Instance).GetText(); }
		
		public string[] GetText(string Unit)
		{ return ((IMeterGraph)Instance).GetText(Unit); }
		
		public void ExportData(string fileName, string unit)
		{ ((IMeterGraph)Instance).ExportData(fileName, unit); }
		
		public void ExportData(string fileName, string unit, bool[] selectedChannels)
		{ ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels); }
		
		public void ExportData(string fileName, string unit, bool[] selectedChannels, bool append)
		{ ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels, append); }
		
		/// <summary>
		/// Return data trace name.
		/// </summary>
		public string GetTraceName(int traceIndex)
		{ return ((IMeterGraph)Instance).GetTraceName(traceIndex); }
		
		/// <summary>
		/// Set data trace name. Set as an empty string, ("") for default name.
		/// </summary>
		public void SetTraceName(int traceIndex, string name)
		{ ((IMeterGraph)Instance).SetTraceName(traceIndex, name); }
		
		/// <summary>
		/// Return data trace color.
		/// </summary>
		public Color GetTraceColor(int traceIndex)
		{ return ((IMeterGraph)Instance).GetTraceColor(traceIndex); }
		
		/// <summary>
		/// Enabled means color index set to 0 instead of -1. Trace color index can range from 0 to 12, inclusive, for an additional 13 color options. Set index to -1, to disable this overriding.
		/// </summary>
		public void SetTraceColor(int traceIndex, Color color)
		{ ((IMeterGraph)Instance).SetTraceColor(traceIndex, color); }
		
		/// <summary>
		/// Reset all data trace styling to their defaults. Index of -1 resets all traces. Does not affect builtin settings, eg limits, channel selects, etc.
		/// </summary>
		public void ResetTraceStyle(int traceIndex)
		{ ((IMeterGraph)Instance).ResetTraceStyle(traceIndex); }
		
		/// <summary>
		/// This function scans the current data and automatically updates
		/// the view to save the user time from manually editing the range.
		/// The range is changed such that all the data is shown with a
		/// reasonably small margin around the data, feel free to manually
		/// adjust.
		/// </summary>
		public void FitDataToView()
		{ ((IMeterGraph)Instance).FitDataToView(); }
		
		/// <remarks><c>True</c> if window is visible</remarks>
		public bool IsVisible
		{ get { return ((IGraph)Instance).IsVisible; } }
		
		/// <remarks><c>Title</c> object</remarks>
		public GraphTitle Title
		{ get { return new GraphTitle(((IGraph)Instance).Title); } }
		
		/// <remarks><c>Results</c> object</remarks>
		public DynamicResultGraph Result
		{ get { return new DynamicResultGraph(((IGraph)Instance).Result); } }
		
		/// <remarks><c>Input</c> object</remarks>
		public TelviRixInputSelection Input
		{ get { return ((IGraph)Instance).Input; } }
		
		/// <remarks>Available derived results for the current result being viewed</remarks>
		public MeasurementResultType[] DerivedResultTypes
		{ get { return ((IGraph)Instance).DerivedResultTypes; } }
		
		/// <remarks>Available derived results, by name, for the current result being viewed</remarks>
		public string[] DerivedResultTypeNames
		{ get { return ((IGraph)Instance).DerivedResultTypeNames; } }
		
		/// <remarks>The result's Timestamp</remarks>
		public System.DateTime TimeStamp
		{ get { return ((IGraph)Instance).TimeStamp; } }
		
		/// <remarks>The result's message</remarks>
		public string Message
		{ get { return ((IGraph)Instance).Message; } }
		
		/// <summary>
		/// Brings window to top of screen
		/// </summary>
		public void Show()
		{ ((IGraph)Instance).Show(); }
		
		/// <summary>
		/// Saves the currently viewed result to disk in the specified image format and default size.
		/// </summary>
		/// <param name="filename">include path and extension</param>
		/// <param name="type">bitmap format, .BMP, .PNG, or .JPEG</param>
		public void Save(string filename, GraphImageType type)
		{ ((IGraph)Instance).Save(filename, type); }
		
		/// <summary>
		/// Saves the currently viewed result to disk in the specified image format and specified size.
		/// </summary>
		/// <param name="filename">include path and extension</param>
		/// <param name="type">bitmap format, .BMP, .PNG, or .JPEG</param>
		/// <param name="width">Cannot be negative</param>
		/// <param name="height">Cannot be negative</param>
		public void Save(string filename, GraphImageType type, int width, int height)
		{ ((IGraph)Instance).Save(filename, type, width, height); }
		
		/// <summary>
		/// Saves the currently viewed result to disk in the specified rich format, for printing.
		/// </summary>
		/// <param name="fileName">path to file to save</param>
		/// <param name="format">export type</param>
		public void SaveReport(string fileName, ReportExportFormat format)
		{ ((IGraph)Instance).SaveReport(fileName, format); }
		
		public void CopyToClipboard()
		{ ((IGraph)Instance).CopyToClipboard(); }
		
		public Graph AddDerivedResult(MeasurementResultType derivedResultType)
		{ return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType)); }
		
		public Graph AddDerivedResult(string derivedResultTypeName)
		{ return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName)); }
		
		/// <summary>
		/// Zooms and pans the graph to the original scale.
		/// </summary>
		public void SetZoomPanToOriginal()
		{ ((IGraph)Instance).SetZoomPanToOriginal(); }
		
		/// <remarks>The result's name</remarks>
		public string Name
		{ get { return ((ISequenceResultGraph)Instance).Name; } set { ((ISequenceResultGraph)Instance).Name = value; } }
		
		/// <remarks>Indicates that the result is valid for the given streaming row. False means that this result was not selected for the last mark-row (mark-loop),
		/// ie. the row data is invalid. For results that are not part of streaming tests, this will always be true.</remarks>
		public bool IsValid
		{ get { return ((ISequenceResultGraph)Instance).IsValid; } }
		
		/// <remarks>The <c>ResultType</c> of the associated data</remarks>
		public MeasurementResultType ViewType
		{ get { return ((ISequenceResultGraph)Instance).ViewType; } }
		
		/// <remarks>Used to gather the checked results for export.</remarks>
		public bool Checked
		{ get { return ((ISequenceResultGraph)Instance).Checked; } set { ((ISequenceResultGraph)Instance).Checked = value; } }
		
		public bool IsSource
		{ get { return ((ISequenceResultGraph)Instance).IsSource; } }
		
		public bool IsDerived
		{ get { return ((ISequenceResultGraph)Instance).IsDerived; } }
		
		public bool IsDocked
		{ get { return ((IDockableWindowBase)Instance).IsDocked; } }
		
		public void Dock()
		{ ((IDockableWindowBase)Instance).Dock(); }
		
		public void Undock()
		{ ((IDockableWindowBase)Instance).Undock(); }
	}
}
