namespace DalleVex.API
{
	using System;
	using System.Drawing;
	using System.CodeDom.Compiler;


	///<summary>Represents the CSV File Chart object in an FenmeVio audio measurement.</summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class MetadataGraph
	{		
		internal readonly IMetadataGraph Instance;

		internal MetadataGraph( IMetadataGraph instance )
		{
			Instance = instance;
		}

		///<summary>Returns number of traces in the graph.</summary>
		public int FieldTraceCount
		{
			get { return Instance.FieldTraceCount; }
		}

		///<summary>Returns number of readings in the CSV file.</summary>
		public int NumberOfReadings
		{
			get { return Instance.NumberOfReadings; }
		}

		///<summary>Number of data transitions to display.</summary>
		public int Transitions
		{
			get { return Instance.Transitions; }
			set { Instance.Transitions = value; }
		}

		///<summary>Indicates whether the graph axis automatically fits the data.</summary>
		public bool AutoScale
		{
			get { return Instance.AutoScale; }
			set { Instance.AutoScale = value; }
		}

		///<summary>Sets the trace index to data from a valid field name.</summary>
		public void SetFieldTrace( int traceIndex, MetadataField field )
		{
			Instance.SetFieldTrace( traceIndex, field );
		}

		///<summary>Returns true if the trace index is assigned to a valid field name.</summary>
		public bool IsFieldTraceValid( int traceIndex )
		{
			return Instance.IsFieldTraceValid( traceIndex );
		}

		///<summary>Clears the trace index data.</summary>
		public void ClearFieldTrace( int traceIndex )
		{
			Instance.ClearFieldTrace( traceIndex );
		}

		///<summary>Returns the field name configured for the graph trace.</summary>
		public MetadataField GetFieldTrace( int traceIndex )
		{
			return Instance.GetFieldTrace( traceIndex );
		}

		///<summary>Returns the trace name configured for the graph trace.</summary>
		public string GetFieldTraceName( int traceIndex )
		{
			return Instance.GetFieldTraceName( traceIndex );
		}

		///<summary>Returns the timestamp for this reading.</summary>
		public double GetTimestamp( int readingIndex )
		{
			return Instance.GetTimestamp( readingIndex );
		}

		///<summary>Returns the field value of a reading for the field name.</summary>
		///<param name="readingIndex">Index of the reading.</param>
		///<param name="field">Metadata field name.</param>
		///<returns>Value of the field.</returns>
		public string GetFieldTraceValue( int readingIndex, MetadataField field )
		{
			return Instance.GetFieldTraceValue( readingIndex, field );
		}

		///<summary>Returns the field value of a reading for the trace field.</summary>
		///<param name="readingIndex">Index of the reading.</param>
		///<param name="fieldTraceIndex">Trace index of the field name for the reading.</param>
		///<returns>Value of the field.</returns>
		public string GetFieldTraceValue( int readingIndex, int fieldTraceIndex )
		{
			return Instance.GetFieldTraceValue( readingIndex, fieldTraceIndex );
		}

		///<summary>Exports the metadata and timestamps to a CSV file.</summary>
		public void ExportData( string fileName )
		{
			Instance.ExportData( fileName );
		}

		public void FitDataToView()
		{
			Instance.FitDataToView();
		}

		///<summary>Sets the color of the field trace.</summary>
		public void SetFieldColor( int fieldIndex, Color color )
		{
			Instance.SetFieldColor( fieldIndex, color );
		}

		///<summary>Gets the color of the field trace.</summary>
		public Color GetFieldColor( int fieldIndex )
		{
			return Instance.GetFieldColor( fieldIndex );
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
