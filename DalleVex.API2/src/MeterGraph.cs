namespace DalleVex.API
{
	using System;
	using System.Drawing;
	using System.CodeDom.Compiler;

	using DalleVex.API;


	///<summary>Represents the Numeric Meter object in an FenmeVio measurement.</summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class MeterGraph
	{		
		internal readonly IMeterGraph Instance;

		internal MeterGraph( IMeterGraph instance )
		{
			Instance = instance;
		}

		///<summary>Gets the check boundaries and y-axis extents of the meter.</summary>
		public GraphAxis Axis
		{
			get { return new GraphAxis( Instance.Axis ); }
		}

		///<summary>Gets the check boundaries of the meter.</summary>
		public MeterLimits Limits
		{
			get { return new MeterLimits( Instance.Limits ); }
		}

		///<summary>Count of meter channels.</summary>
		public Int32 ChannelCount
		{
			get { return Instance.ChannelCount; }
		}

		///<summary>Gets a list of the names of the meter displays.</summary>
		public string[] ChannelNames
		{
			get { return Instance.ChannelNames; }
		}

		///<summary>Gets the current meter values.</summary>
		///<returns>Array of current meter values.</returns>
		public double[] GetValues()
		{
			return Instance.GetValues();
		}

		///<summary>Gets the current meter values.</summary>
		///<param name="Unit">The string identifying the return value unit type.</param>
		///<returns>Array of current meter values.</returns>
		public double[] GetValues( string Unit )
		{
			return Instance.GetValues( Unit );
		}

		///<summary>Gets the text formatted value currently displayed by the meter.</summary>
		public string[] GetText()
		{
			return Instance.GetText();
		}

		///<summary>Gets the text formatted value currently displayed by the meter.</summary>
		///<param name="Unit">The string identifying the text unit value.</param>
		public string[] GetText( string Unit )
		{
			return Instance.GetText( Unit );
		}

		///<summary>Export all meter data to a CSV file.</summary>
		///<param name="fileName">The output file path.</param>
		///<param name="unit">The string identifying the export value unit type.</param>
		public void ExportData( string fileName, string unit )
		{
			Instance.ExportData( fileName, unit );
		}

		///<summary>Export the selected meter data to a CSV file.</summary>
		///<param name="fileName">The output file path.</param>
		///<param name="selectedChannels">A boolean array to control which channels to export.</param>
		///<param name="unit">The string identifying the export value unit type.</param>
		public void ExportData( string fileName, string unit, bool[] selectedChannels )
		{
			Instance.ExportData( fileName, unit, selectedChannels );
		}

		///<summary>Export all meter data to a CSV file.</summary>
		///<param name="fileName">The output file path.</param>
		///<param name="selectedChannels">A boolean array to control which channels to export.</param>
		///<param name="append">Append to the file if it already exists.</param>
		///<param name="unit">The string identifying the export value unit type.</param>
		public void ExportData( string fileName, string unit, bool[] selectedChannels, bool append )
		{
			Instance.ExportData( fileName, unit, selectedChannels, append );
		}

		public string GetTraceName( int traceIndex )
		{
			return Instance.GetTraceName( traceIndex );
		}

		public void SetTraceName( int traceIndex, string name )
		{
			Instance.SetTraceName( traceIndex, name );
		}

		public Color GetTraceColor( int traceIndex )
		{
			return Instance.GetTraceColor( traceIndex );
		}

		public void SetTraceColor( int traceIndex, Color color )
		{
			Instance.SetTraceColor( traceIndex, color );
		}

		///<summary>Restores default trace color for a specific trace index.</summary>
		public void ResetTraceStyle( int traceIndex )
		{
			Instance.ResetTraceStyle( traceIndex );
		}

		///<summary>This method zooms to the data bounding box.</summary>
		public void FitDataToView()
		{
			Instance.FitDataToView();
		}

		///<summary>The visibility of this graph window.</summary>
		public bool IsVisible
		{
			get { return ((IGraph)Instance).IsVisible; }
		}

		///<summary>Access the title object for this graph.</summary>
		public GraphTitle Title
		{
			get { return new GraphTitle( ((IGraph)Instance).Title ); }
		}

		///<summary>Access the result generator for this graph.</summary>
		public DynamicResultGraph Result
		{
			get { return new DynamicResultGraph( ((IGraph)Instance).Result ); }
		}

		///<summary>Gets the input selection for this graph.</summary>
		public TelviRixInputSelection Input
		{
			get { return ((IGraph)Instance).Input; }
		}

		///<summary>Gets the list of graph derived result types that can be added.</summary>
		public MeasurementResultType[] DerivedResultTypes
		{
			get { return ((IGraph)Instance).DerivedResultTypes; }
		}

		///<summary>Gets the list of graph derived result type names that can be added.</summary>
		public string[] DerivedResultTypeNames
		{
			get { return ((IGraph)Instance).DerivedResultTypeNames; }
		}

		///<summary>Time stamp of the original result for the graph.</summary>
		public DateTime TimeStamp
		{
			get { return ((IGraph)Instance).TimeStamp; }
		}

		///<summary>Original result message for the graph.</summary>
		public string Message
		{
			get { return ((IGraph)Instance).Message; }
		}

		///<summary>Shows the graph.</summary>
		public void Show()
		{
			((IGraph)Instance).Show();
		}

		///<summary>Saves the graph to a graphics file format.</summary>
		///<param name="filename">Path to the file.</param>
		///<param name="type">Determines the graphics file format.</param>
		public void Save( string filename, GraphImageType type )
		{
			((IGraph)Instance).Save( filename, type );
		}

		///<param name="filename">Path to the file.</param>
		///<param name="type">Determines the graphics file format.</param>
		public void Save( string filename, GraphImageType type, int width, int height )
		{
			((IGraph)Instance).Save( filename, type, width, height );
		}

		///<summary>Saves the graph to a report format (RTF, PDF).</summary>
		public void SaveReport( string fileName, ReportExportFormat format )
		{
			((IGraph)Instance).SaveReport( fileName, format );
		}

		///<summary>Copies the graph bitmap to the Windows' clipboard.</summary>
		public void CopyToClipboard()
		{
			((IGraph)Instance).CopyToClipboard();
		}

		///<summary>Adds a derived result to the graph.</summary>
		public Graph AddDerivedResult( MeasurementResultType derivedResultType )
		{
			return new Graph( ((IGraph)Instance).AddDerivedResult( derivedResultType ) );
		}

		///<summary>Adds a derived result to the graph by name.</summary>
		public Graph AddDerivedResult( string derivedResultTypeName )
		{
			return new Graph( ((IGraph)Instance).AddDerivedResult( derivedResultTypeName ) );
		}

		///<summary>Sets the zoom/pan back to the original as defined by the axis Start/End.</summary>
		public void SetZoomPanToOriginal()
		{
			((IGraph)Instance).SetZoomPanToOriginal();
		}

		///<summary>Get or set the result name.</summary>
		public string Name
		{
			get { return ((ISequenceResultGraph)Instance).Name; }
			set { ((ISequenceResultGraph)Instance).Name = value; }
		}

		///<summary>Determines whether this result is valid.</summary>
		public bool IsValid
		{
			get { return ((ISequenceResultGraph)Instance).IsValid; }
		}

		///<summary>The View type.</summary>
		public MeasurementResultType ViewType
		{
			get { return ((ISequenceResultGraph)Instance).ViewType; }
		}

		///<summary>Is this result window checked for saving reports.</summary>
		public bool Checked
		{
			get { return ((ISequenceResultGraph)Instance).Checked; }
			set { ((ISequenceResultGraph)Instance).Checked = value; }
		}

		///<summary>Is this result a source.</summary>
		public bool IsSource
		{
			get { return ((ISequenceResultGraph)Instance).IsSource; }
		}

		///<summary>Is this result derived.</summary>
		public bool IsDerived
		{
			get { return ((ISequenceResultGraph)Instance).IsDerived; }
		}

		public bool IsDocked
		{
			get { return ((IDockableWindowBase)Instance).IsDocked; }
		}

		public void Dock()
		{
			((IDockableWindowBase)Instance).Dock();
		}

		public void Undock()
		{
			((IDockableWindowBase)Instance).Undock();
		}
	}
}
