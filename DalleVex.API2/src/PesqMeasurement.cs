using System;

namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class PesqMeasurement
	{
		internal readonly IPesqMeasurement Instance;
		
		internal PesqMeasurement(IPesqMeasurement instance)
		{
			Instance = instance;
		}

        public AnalogInputRanges AnalogInputRanges => new AnalogInputRanges(Instance.AnalogInputRanges);
		

        public PesqGenerator Generator => new PesqGenerator(Instance.Generator);
		

        public DoubleSetting ExtendAcquisition => new DoubleSetting(Instance.ExtendAcquisition);
		

		public string ReferenceFile
		{
			get => Instance.ReferenceFile;
			set
			{
				Instance.ReferenceFile = value;
			}
		}
		
        public string[] ReferenceFileNames => Instance.ReferenceFileNames;
		

		public bool ConformanceAdjustment
		{
			get => Instance.ConformanceAdjustment;
			set
			{
				Instance.ConformanceAdjustment = value;
			}
		}
		
		public PesqAnalysisMode Mode
		{
			get => Instance.Mode;
			set
			{
				Instance.Mode = value;
			}
		}
		
        public PesqMeterGraph Pesq => new PesqMeterGraph(Instance.Pesq);
		

        public PesqMeterGraph Mos => new PesqMeterGraph(Instance.Mos);
		

        public XYGraph MosVsTime => new XYGraph(Instance.MosVsTime);
		

        public MeterGraph AverageDelay => new MeterGraph(Instance.AverageDelay);
		

        public XYGraph DelayVsTime => new XYGraph(Instance.DelayVsTime);
		

        public XYGraph ReferenceWaveform => new XYGraph(Instance.ReferenceWaveform);
		

        public PesqAcquiredWaveformGraph AcquiredWaveform => new PesqAcquiredWaveformGraph(Instance.AcquiredWaveform);
		
        public void LoadReferenceFile(String fileName, bool replaceIfExists)
		{
			Instance.LoadReferenceFile(fileName, replaceIfExists);
		}
		
        public bool Append
        { 
            get => ((IBatchMeasurementWithAppend)Instance).Append;
            set 
            {
                ((IBatchMeasurementWithAppend)Instance).Append= value;
            }
        } 
        public bool Start()
        {
            return ((IBatchMeasurement)Instance).Start();
        }
		
        public bool PassedLimitChecks => ((IMeasurement)Instance).PassedLimitChecks;
		

        public bool IsValid => ((IMeasurement)Instance).IsValid;
		

        public MeasurementType MeasurementType => ((IMeasurement)Instance).MeasurementType;
		

        public String Name
        {
            get => ((IMeasurement)Instance).Name;
            set
            {
                ((IMeasurement)Instance).Name = value;
            }
        }
        public FileAnalysisSettings FileAnalysisSettings => new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings);
		

        public bool SelectorVisible
        {
            get => ((IMeasurement)Instance).SelectorVisible;
            set
            {
                ((IMeasurement)Instance).SelectorVisible = value;
            }
        }
        public bool DataSetsGridVisible
        {
            get => ((IMeasurement)Instance).DataSetsGridVisible;
            set
            {
                ((IMeasurement)Instance).DataSetsGridVisible = value;
            }
        }
        public SequenceMeasurement SequenceMeasurement => SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement);
		
        public Boolean AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
        }
        public GraphCollection Graphs => new GraphCollection(((IMeasurementBase)Instance).Graphs);
		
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
		
        public void SetDataNotes(SourceDataType dataType, int dataIndex, String notes)
		{
            ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
		}
		
        public String GetDataNotes(SourceDataType dataType, int dataIndex)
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
		
        public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
		}
		
        public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
		}
		
        public void ExportData(String fileName, MeasurementExportSettings settings)
		{
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
		}
		
        public MeasurementExportSettings CreateExportSettings()
		{
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
		}
		
        public bool SaveAcquisitionToFile
        {
            get => ((ISaveAcquisitionToFileSettings)Instance).SaveAcquisitionToFile;
            set
            {
                ((ISaveAcquisitionToFileSettings)Instance).SaveAcquisitionToFile = value;
            }
        }
        public RecordedAudioType SavedAcquisitionAudioType
        {
            get => ((ISaveAcquisitionToFileSettings)Instance).SavedAcquisitionAudioType;
            set
            {
                ((ISaveAcquisitionToFileSettings)Instance).SavedAcquisitionAudioType = value;
            }
        }
        public bool ReplaceSavedFile
        {
            get => ((ISaveDataToWavFileSettings)Instance).ReplaceSavedFile;
            set
            {
                ((ISaveDataToWavFileSettings)Instance).ReplaceSavedFile = value;
            }
        }
        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
        {
            get => ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionBitDepth;
            set
            {
                ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionBitDepth = value;
            }
        }
        public String SavedAcquisitionFolderName
        {
            get => ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFolderName;
            set
            {
                ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFolderName = value;
            }
        }
        public String SavedAcquisitionFileName
        {
            get => ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFileName;
            set
            {
                ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFileName = value;
            }
        }
	}
}
