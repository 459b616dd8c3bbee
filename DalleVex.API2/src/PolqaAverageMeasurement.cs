namespace DalleVex.API
{
	using System;
	using System.CodeDom.Compiler;

	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class PolqaAverageMeasurement
	{
		internal readonly IPolqaAverageMeasurement Instance;

		internal PolqaAverageMeasurement(IPolqaAverageMeasurement instance)
		{
			Instance = instance;
		}

		public AnalogInputRanges AnalogInputRanges
		{
			get
			{
				return new AnalogInputRanges(Instance.AnalogInputRanges);
			}
		}

		public PolqaAverageGenerator Generator
		{
			get
			{
				return new PolqaAverageGenerator(Instance.Generator);
			}
		}

		public DoubleSetting ExtendAcquisition
		{
			get
			{
				return new DoubleSetting(Instance.ExtendAcquisition);
			}
		}

		public string[] ReferenceFileNames
		{
			get
			{
				return Instance.ReferenceFileNames;
			}
			set
			{
				Instance.ReferenceFileNames = value;
			}
		}

		public PolqaAnalysisMode Mode
		{
			get
			{
				return Instance.Mode;
			}
			set
			{
				Instance.Mode = value;
			}
		}

		public PolqaItuVersion ItuVersion
		{
			get
			{
				return Instance.ItuVersion;
			}
			set
			{
				Instance.ItuVersion = value;
			}
		}

		public DoubleSetting OverloadReference
		{
			get
			{
				return new DoubleSetting(Instance.OverloadReference);
			}
		}

		public bool HighAccuracyMode
		{
			get
			{
				return Instance.HighAccuracyMode;
			}
			set
			{
				Instance.HighAccuracyMode = value;
			}
		}

		public bool AutoResamplingAdjustment
		{
			get
			{
				return Instance.AutoResamplingAdjustment;
			}
			set
			{
				Instance.AutoResamplingAdjustment = value;
			}
		}

		public bool AutoLevelAlignmentAdjustment
		{
			get
			{
				return Instance.AutoLevelAlignmentAdjustment;
			}
			set
			{
				Instance.AutoLevelAlignmentAdjustment = value;
			}
		}

		public PolqaMeterGraph MosAverage
		{
			get
			{
				return new PolqaMeterGraph(Instance.MosAverage);
			}
		}

		public PolqaAverageXYGraph FileMos
		{
			get
			{
				return new PolqaAverageXYGraph(Instance.FileMos);
			}
		}

		public void LoadReferenceFile(string fileName, bool replaceIfExists)
		{
			Instance.LoadReferenceFile(fileName, replaceIfExists);
		}

		public bool Append
		{
			get
			{
				return ((IBatchMeasurementWithAppend)Instance).Append;
			}
			set
			{
				((IBatchMeasurementWithAppend)Instance).Append = value;
			}
		}

		public bool Start()
		{
			return ((IBatchMeasurement)Instance).Start();
		}

		public bool PassedLimitChecks
		{
			get
			{
				return ((IMeasurement)Instance).PassedLimitChecks;
			}
		}

		public bool IsValid
		{
			get
			{
				return ((IMeasurement)Instance).IsValid;
			}
		}

		public MeasurementType MeasurementType
		{
			get
			{
				return ((IMeasurement)Instance).MeasurementType;
			}
		}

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

		public FileAnalysisSettings FileAnalysisSettings
		{
			get
			{
				return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings);
			}
		}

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

		public SequenceMeasurement SequenceMeasurement
		{
			get
			{
				return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement);
			}
		}

		public bool AnalyzeFiles()
		{
			return ((IMeasurement)Instance).AnalyzeFiles();
		}

		public GraphCollection Graphs
		{
			get
			{
				return new GraphCollection(((IMeasurementBase)Instance).Graphs);
			}
		}

		public void ShowGraph(int index)
		{
			((IMeasurementBase)Instance).ShowGraph(index);
		}

		public void ShowGraph(string name)
		{
			((IMeasurementBase)Instance).ShowGraph(name);
		}

		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
		{
			((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
		}

		public bool GetDataVisible(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
		}

		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
		{
			((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
		}

		public string GetDataNotes(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
		}

		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
		}

		public void ClearData(SourceDataType dataType, int dataIndex)
		{
			((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
		}

		public void ClearData()
		{
			((IMeasurementBase)Instance).ClearData();
		}

		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
		}

		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
		}

		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
		}

		public MeasurementExportSettings CreateExportSettings()
		{
			return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
		}

	}
}
