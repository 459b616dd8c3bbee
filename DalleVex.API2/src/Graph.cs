using System;

namespace DalleVex.API
{
	/// <summary>
	/// Wrapper for <c>GraphWindow</c> object to prevent changing underlying instance.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class Graph
	{
		internal readonly IGraph Instance;
		
		internal Graph(IGraph instance)
		{ Instance = instance; }
		
		
		/// <remarks><c>True</c> if window is visible</remarks>
		public bool IsVisible
		{ get { return Instance.IsVisible; } }
		
		/// <remarks><c>Title</c> object</remarks>
		public GraphTitle Title
		{ get { return new GraphTitle(Instance.Title); } }
		
		/// <remarks><c>Results</c> object</remarks>
		public DynamicResultGraph Result
		{ get { return new DynamicResultGraph(Instance.Result); } }
		
		/// <remarks><c>Input</c> object</remarks>
		public TelviRixInputSelection Input
		{ get { return Instance.Input; } }
		
		/// <remarks>Available derived results for the current result being viewed</remarks>
		public MeasurementResultType[] DerivedResultTypes
		{ get { return Instance.DerivedResultTypes; } }
		
		/// <remarks>Available derived results, by name, for the current result being viewed</remarks>
		public string[] DerivedResultTypeNames
		{ get { return Instance.DerivedResultTypeNames; } }
		
		/// <remarks>The result's Timestamp</remarks>
		public System.DateTime TimeStamp
		{ get { return Instance.TimeStamp; } }
		
		/// <remarks>The result's message</remarks>
		public string Message
		{ get { return Instance.Message; } }
		
		/// <summary>
		/// Brings window to top of screen
		/// </summary>
		public void Show()
		{ Instance.Show(); }
		
		/// <summary>
		/// Saves the currently viewed result to disk in the specified image format and default size.
		/// </summary>
		/// <param name="filename">include path and extension</param>
		/// <param name="type">bitmap format, .BMP, .PNG, or .JPEG</param>
		public void Save(string filename, GraphImageType type)
		{ Instance.Save(filename, type); }
		
		/// <summary>
		/// Saves the currently viewed result to disk in the specified image format and specified size.
		/// </summary>
		/// <param name="filename">include path and extension</param>
		/// <param name="type">bitmap format, .BMP, .PNG, or .JPEG</param>
		/// <param name="width">Cannot be negative</param>
		/// <param name="height">Cannot be negative</param>
		public void Save(string filename, GraphImageType type, int width, int height)
		{ Instance.Save(filename, type, width, height); }
		
		/// <summary>
		/// Saves the currently viewed result to disk in the specified rich format, for printing.
		/// </summary>
		/// <param name="fileName">path to file to save</param>
		/// <param name="format">export type</param>
		public void SaveReport(string fileName, ReportExportFormat format)
		{ Instance.SaveReport(fileName, format); }
		
		public void CopyToClipboard()
		{ Instance.CopyToClipboard(); }
		
		public Graph AddDerivedResult(MeasurementResultType derivedResultType)
		{ return new Graph(Instance.AddDerivedResult(derivedResultType)); }
		
		public Graph AddDerivedResult(string derivedResultTypeName)
		{ return new Graph(Instance.AddDerivedResult(derivedResultTypeName)); }
		
		/// <summary>
		/// Zooms and pans the graph to the original scale.
		/// </summary>
		public void SetZoomPanToOriginal()
		{ Instance.SetZoomPanToOriginal(); }
		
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
