using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
	/// <summary>
	/// Contains high and low voltage timedomain flat samples
	/// </summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class DcLevelDcxMeasurement
	{
		internal readonly IDcLevelDcxMeasurement Instance;

		internal DcLevelDcxMeasurement(IDcLevelDcxMeasurement instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// Gets the Volts value
		/// </summary>
		public MeterGraph Volts
		{
			get
			{
				return new MeterGraph(Instance.Volts);
			}
		}

		/// <summary>
		/// Gets or sets the measurement range
		/// </summary>
		public DcxVoltRange Range
		{
			get
			{
				return Instance.Range;
			}
			set
			{
				Instance.Range = value;
			}
		}

		/// <summary>
		/// Gets the Delay time
		/// </summary>
		public DoubleSetting DelayTime
		{
			get
			{
				return new DoubleSetting(Instance.DelayTime);
			}
		}

		/// <summary>
		/// Gets the Averaging time
		/// </summary>
		public DoubleSetting AveragingTime
		{
			get
			{
				return new DoubleSetting(Instance.AveragingTime);
			}
		}

		/// <summary>
		/// Gets or sets the measurment sample rate
		/// </summary>
		public DcxDmmRate Rate
		{
			get
			{
				return Instance.Rate;
			}
			set
			{
				Instance.Rate = value;
			}
		}

		/// <summary>
		/// Gets the Generator tab for the current measurement
		/// </summary>
		public DcxGenerator Generator
		{
			get
			{
				return new DcxGenerator(Instance.Generator);
			}
		}

		/// <summary>
		/// Indicates whether the measurement has passed the limit tests
		/// </summary>
		public bool PassedLimitChecks
		{
			get
			{
				return ((IMeasurement)Instance).PassedLimitChecks;
			}
		}

		/// <summary>
		/// Determines if the measurement result is valid.
		/// </summary>
		public bool IsValid
		{
			get
			{
				return ((IMeasurement)Instance).IsValid;
			}
		}

		/// <summary>
		/// Returns the type of this measurement
		/// </summary>
		public MeasurementType MeasurementType
		{
			get
			{
				return ((IMeasurement)Instance).MeasurementType;
			}
		}

		/// <summary>
		/// Gets or sets the measurment name
		/// </summary>
		public string Name
		{
			get
			{
				return ((IMeasurement)Instance).Name;
			}
			set
			{
				((IMeasurement)Instance).Name = value;
			}
		}

		/// <summary>
		/// Returns the settings that control FRA (file read analysis)
		/// </summary>
		/// <value>FileAnalysisSettings</value>
		public FileAnalysisSettings FileAnalysisSettings
		{
			get
			{
				return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings);
			}
		}

		/// <summary>
		/// Gets or sets a value that determines if the input/output/analyzer selector is visible.
		/// </summary>
		public bool SelectorVisible
		{
			get
			{
				return ((IMeasurement)Instance).SelectorVisible;
			}
			set
			{
				((IMeasurement)Instance).SelectorVisible = value;
			}
		}

		/// <summary>
		/// Gets or sets a value that determines if the DataSets grid is visible.
		/// </summary>
		public bool DataSetsGridVisible
		{
			get
			{
				return ((IMeasurement)Instance).DataSetsGridVisible;
			}
			set
			{
				((IMeasurement)Instance).DataSetsGridVisible = value;
			}
		}

		/// <summary>
		/// [RESTRICTED] This property gets the SequenceMeasurement object that corresponds to this measurement run.
		/// This is only supported to facilitate internal testing of FenmeVio and is not supported for general use.
		/// Use of this property is not supported and may be removed or changed in the future.  
		/// Note that methods invoked on the SequenceMeasurement while the measurement is running may produced undefined results.
		/// </summary>
		/// <returns>Returns a SequenceMeasurement object wrapping the SequenceMeasurement object running in FenmeVio.</returns>
		public SequenceMeasurement SequenceMeasurement
		{
			get
			{
				return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement);
			}
		}

		/// <summary>
		/// Forces analysis of files associated with the measurement. This is only required
		/// if the user has changed the file analysis settings.
		/// </summary>
		public bool AnalyzeFiles()
		{
			return ((IMeasurement)Instance).AnalyzeFiles();
		}

		/// <summary>
		/// Returns the collection of graphs that make up this measurement
		/// </summary>
		public GraphCollection Graphs
		{
			get
			{
				return new GraphCollection(((IMeasurementBase)Instance).Graphs);
			}
		}

		/// <summary>
		/// Shows the requested graph in the client area of FenmeVio.
		/// </summary>
		/// <param name="index"> The absolute index of the graph to show. This order is the same as the graphs are listed in the Results tab of this measurement object.</param>
		public void ShowGraph(int index)
		{
			((IMeasurementBase)Instance).ShowGraph(index);
		}

		/// <summary>
		/// Shows the requested graph in the client area of FenmeVio.
		/// </summary>
		/// <param name="name"> The name of the graph to show.</param>
		public void ShowGraph(string name)
		{
			((IMeasurementBase)Instance).ShowGraph(name);
		}

		/// <summary>
		/// This method sets the visibility of the measurement data.
		/// </summary>
		/// <param name="dataType"> The type of the requested data.</param>
		/// <param name="dataIndex"> The index of the requested data.</param>
		/// <param name="show">True to show the data, false to hide it.</param>
		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
		{
			((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
		}

		/// <summary>
		/// This method gets the visibility of the measurement data.
		/// </summary>
		/// <param name="dataType"> The type of the requested data.</param>
		/// <param name="dataIndex"> The index of the requested data.</param>
		/// <returns>
		/// A boolean that indicates the visibility of the data (true=visible, false=hidden).
		/// </returns>
		public bool GetDataVisible(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
		}

		/// <summary>
		/// Sets the notes for the measurement data at the given index.
		/// </summary>
		/// <param name="dataType"> The type of the requested data.</param>
		/// <param name="dataIndex"> The index of the requested data.</param>
		/// <param name="notes">The notes to be associated with the data set.</param>
		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
		{
			((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
		}

		/// <summary>
		/// Gets the notes for the measurement data at the given index.
		/// </summary>
		/// <param name="dataType"> The type of the requested data.</param>
		/// <param name="dataIndex"> The index of the requested data.</param>
		/// <returns>A string value of the notes associated with the data set at the specified index.</returns>
		public string GetDataNotes(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
		}

		/// <summary>
		/// This method gets the timestamp of the measurement data.
		/// </summary>
		/// <param name="dataType"> The type of the requested data.</param>
		/// <param name="dataIndex"> The index of the requested data.</param>
		/// <returns>
		/// The timestamp of the data.
		/// </returns>
		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
		}

		/// <summary>
		/// This method clears the data at the specified index.
		/// </summary>
		/// <param name="dataType"> The type of the requested data.</param>
		/// <param name="dataIndex"> The index of the requested data.</param>
		public void ClearData(SourceDataType dataType, int dataIndex)
		{
			((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
		}

		/// <summary>
		/// This method clears all measurement data.
		/// </summary>
		public void ClearData()
		{
			((IMeasurementBase)Instance).ClearData();
		}

		/// <summary>
		/// This method exports all data sets generated by this measurement to the specified file.
		/// </summary>
		/// <param name="fileName">The name of the model points file to be exported. 
		/// This value can be obtained from the ModelPointsFile property.</param>
		/// <param name="numberOfGraphPoints">An enumeration indicating the amount of points to be exported.</param>
		/// <param name="appendIfExists">Indicates to append to the existing file or to replace the existing file.</param>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
		}

		/// <summary>
		/// This method exports all data sets generated by this measurement to the specified file.
		/// </summary>
		/// <param name="fileName">The name of the model points file to be exported. 
		/// This value can be obtained from the ModelPointsFile property.</param>
		/// <param name="numberOfGraphPoints">An enumeration indicating the amount of points to be exported.</param>
		/// <param name="pointCount">The number of points to use in the exported sample.</param>
		/// <param name="appendIfExists">Indicates to append to the existing file or to replace the existing file.</param>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
		}

		/// <summary>
		/// This method exports all data sets generated by this measurement to the specified file.
		/// </summary>
		/// <param name="fileName">The name of the model points file to be exported. 
		/// This value can be obtained from the ModelPointsFile property.</param>
		/// <param name="settings">Instance of the MeasurementExportSettings Object that provides the settings used for export.</param>
		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
		}

		/// <summary>
		/// Returns the configuration that will be used to export measured data from this measurement to a .apmx file.
		/// </summary>
		/// <returns>A MeasurementExportSettings Object corresponding to the export settings.</returns>
		public MeasurementExportSettings CreateExportSettings()
		{
			return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
		}
	}
}
