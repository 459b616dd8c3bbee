using System;
using System.CodeDom.Compiler;

using DalleVex.API;

namespace DalleVex.API
{
	///<summary>CSV Recorder Measurement Class.</summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class MetadataRecorderMeasurement
	{
		internal readonly IMetadataRecorderMeasurement Instance;

		internal MetadataRecorderMeasurement( IMetadataRecorderMeasurement instance )
		{
			Instance = instance;
		}

		///<summary>Gets the generator settings for the CSV recorder.</summary>
		public MetadataRecorderGenerator Generator
		{
			get { return new MetadataRecorderGenerator( Instance.Generator ); }
		}

		///<summary>Measure time of sweep</summary>
		public DoubleSetting SweepTime
		{
			get { return new DoubleSetting( Instance.SweepTime ); }
		}

		public MetadataGraph MetadataGraph
		{
			get { return new MetadataGraph( Instance.MetadataGraph ); }
		}

		///<summary>
		///Executes the measurement and waits for completion before returning.
		///</summary>
		///<returns>Returns true if the measurement succeeds.</returns>
		public bool Start()
		{
			return ((IBatchMeasurement)Instance).Start();
		}

		///<summary>Determines whether all assigned limit checks succeeded.</summary>
		public bool PassedLimitChecks
		{
			get { return ((IMeasurement)Instance).PassedLimitChecks; }
		}

		///<summary>Determines whether this measurement is valid.</summary>
		public bool IsValid
		{
			get { return ((IMeasurement)Instance).IsValid; }
		}

		///<summary>Measurement Type of this object.</summary>
		public MeasurementType MeasurementType
		{
			get { return ((IMeasurement)Instance).MeasurementType; }
		}

		///<summary>The measurement name assigned in FenmeVio.</summary>
		public string Name
		{
			get { return ((IMeasurement)Instance).Name; }
			set { ((IMeasurement)Instance).Name = value; }
		}

		///<summary>Gets the SourceSettings file for this Measurement.</summary>
		public FileAnalysisSettings FileAnalysisSettings
		{
			get { return new FileAnalysisSettings( ((IMeasurement)Instance).FileAnalysisSettings ); }
		}

		///<summary>Controls the selector panel graphical user interface visibility.</summary>
		public bool SelectorVisible
		{
			get { return ((IMeasurement)Instance).SelectorVisible; }
			set { ((IMeasurement)Instance).SelectorVisible = value; }
		}

		///<summary>Controls the data sets view panel graphical user interface visibility.</summary>
		public bool DataSetsGridVisible
		{
			get { return ((IMeasurement)Instance).DataSetsGridVisible; }
			set { ((IMeasurement)Instance).DataSetsGridVisible = value; }
		}

		///<summary>Gets the measurement that includes this sequence measurement.</summary>
		public SequenceMeasurement SequenceMeasurement
		{
			get { return new SequenceMeasurement( ((IMeasurement)Instance).SequenceMeasurement ); }
		}

		///<summary>Opens and analyzes the measurements setup.</summary>
		public bool AnalyzeFiles()
		{
			return ((IMeasurement)Instance).AnalyzeFiles();
		}

		///<summary>Gets the graph collection for the measurement.</summary>
		public GraphCollection Graphs
		{
			get { return new GraphCollection( ((IMeasurementBase)Instance).Graphs ); }
		}

		///<summary>Shows the graph by index.</summary>
		public void ShowGraph( int index )
		{
			((IMeasurementBase)Instance).ShowGraph( index );
		}

		///<summary>Shows the graph by name.</summary>
		public void ShowGraph( string name )
		{
			((IMeasurementBase)Instance).ShowGraph( name );
		}

		public void SetDataVisible( SourceDataType dataType, int dataIndex, bool show )
		{
			((IMeasurementBase)Instance).SetDataVisible( dataType, dataIndex, show );
		}

		public bool GetDataVisible( SourceDataType dataType, int dataIndex )
		{
			return ((IMeasurementBase)Instance).GetDataVisible( dataType, dataIndex );
		}

		public void SetDataNotes( SourceDataType dataType, int dataIndex, string notes )
		{
			((IMeasurementBase)Instance).SetDataNotes( dataType, dataIndex, notes );
		}

		public string GetDataNotes( SourceDataType dataType, int dataIndex )
		{
			return ((IMeasurementBase)Instance).GetDataNotes( dataType, dataIndex );
		}

		public DateTime GetDataTimestamp( SourceDataType dataType, int dataIndex )
		{
			return ((IMeasurementBase)Instance).GetDataTimestamp( dataType, dataIndex );
		}

		///<param name="dataType">The SourceDataType type.</param>
		///<param name="dataIndex">The zero based data index.</param>
		public void ClearData( SourceDataType dataType, int dataIndex )
		{
			((IMeasurementBase)Instance).ClearData( dataType, dataIndex );
		}

		///<summary>Clears all saved data from a measurement data view.</summary>
		public void ClearData()
		{
			((IMeasurementBase)Instance).ClearData();
		}

		///<summary>Exports the measurement data to a file.</summary>
		///<param name="fileName">The output file path string.</param>
		///<param name="numberOfGraphPoints">Get the number of graph points to export.</param>
		///<param name="appendIfExists">Append to the file if it already exists.</param>
		public void ExportData( string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists )
		{
			((IMeasurementBase)Instance).ExportData( fileName, numberOfGraphPoints, appendIfExists );
		}

		///<param name="fileName">The output file path string.</param>
		///<param name="pointCount">The count of points to export.</param>
		///<param name="appendIfExists">Append to the file if it already exists.</param>
		public void ExportData( string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists )
		{
			((IMeasurementBase)Instance).ExportData( fileName, numberOfGraphPoints, pointCount, appendIfExists );
		}

		///<param name="fileName">The output file path string.</param>
		///<param name="settings">The export settings.</param>
		public void ExportData( string fileName, MeasurementExportSettings settings )
		{
			((IMeasurementBase)Instance).ExportData( fileName, settings.Instance );
		}

		public MeasurementExportSettings CreateExportSettings()
		{
			return new MeasurementExportSettings( ((IMeasurementBase)Instance).CreateExportSettings() );
		}
	}
}
