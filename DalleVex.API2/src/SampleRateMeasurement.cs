using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SampleRateGenerator
	{
		internal readonly ISampleRateGenerator Instance;
		internal SampleRateGenerator(ISampleRateGenerator instance)
        {
			Instance = instance;
		}
		/// <summary>Type of generator.</summary>
		public GeneratorType Type { get { return Instance.Type; } }
		/// <summary>The SineWithArb generator frequency setting.</summary>
		public DoubleSetting Frequency { get { return new DoubleSetting(Instance.Frequency); } }
		/// <summary>The SineWithArb generator turn on/off setting. Setting one generator to be On automatically sets others to Off.</summary>
		public bool On { get { return Instance.On; } set { Instance.On = value; } }
		/// <summary>The mode to set the analog generator to.</summary>
		public AnalogSineGeneratorMode AnalogSineMode { get { return Instance.AnalogSineMode; } set { Instance.AnalogSineMode = value; } }
		public bool PrecisionTune { get { return Instance.PrecisionTune; } set { Instance.PrecisionTune = value; } }
		/// <summary>Levels settings.</summary>
		public GeneratorLevels Levels { get { return new GeneratorLevels(Instance.Levels); } }
		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
		{
			Instance.SetChannelEnabled(ch, enabled);
		}
		public void SetChannelEnabled(int ch, bool enabled)
		{
			Instance.SetChannelEnabled(ch, enabled);
		}
		public bool GetChannelEnabled(OutputChannelIndex ch)
		{
			return Instance.GetChannelEnabled(ch);
		}
		public bool GetChannelEnabled(int ch)
		{
			return Instance.GetChannelEnabled(ch);
		}
		/// <summary>Obtain interface for advanced wave file generator file loading and timing settings.</summary>
		public WaveformFileSettings WaveformFileSettings { get { return new WaveformFileSettings(Instance.WaveformFileSettings); } }
		public void LoadWaveformFile(string fileName)
		{
			Instance.LoadWaveformFile(fileName);
		}
		public void LoadWaveformFile(string fileName, bool replaceIfExists)
		{
			Instance.LoadWaveformFile(fileName, replaceIfExists);
		}
		/// <summary>The name of the SineWithArb generator waveform.</summary>
		public string Waveform { get { return Instance.Waveform; } set { Instance.Waveform = value; } }
		/// <summary>List of all defined waveforms that may be output by the SineWithArb generator.</summary>
		public string[] WaveformNames { get { return Instance.WaveformNames; } }
	}
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SampleRateMeasurement
	{
		internal readonly ISampleRateMeasurement Instance;
		internal SampleRateMeasurement(ISampleRateMeasurement instance)
        {
			Instance = instance;
		}
		/// <summary>The sample rate found on screen as a MeterGraph</summary>
		public MeterGraph SampleRate { get { return new MeterGraph(Instance.SampleRate); } }
		/// <summary>Settling parameters of the measurement.</summary>
		public SampleRateSettlingParametersCollection Settling { get { return new SampleRateSettlingParametersCollection(Instance.Settling); } }
		/// <summary>Generator settings.</summary>
		public SampleRateGenerator Generator { get { return new SampleRateGenerator(Instance.Generator); } }
		/// <summary>Returns true if no limits were exceeded and false if a limit failure occurred.</summary>
		public bool PassedLimitChecks { get { return Instance.PassedLimitChecks; } }
		/// <summary>Returns false if the last result could not be generated from the measurement settings.</summary>
		public bool IsValid { get { return Instance.IsValid; } }
		/// <summary>Returns the type of measurement.</summary>
		public MeasurementType MeasurementType { get { return Instance.MeasurementType; } }
		/// <summary>Title displayed on the window, may be renamed by the user.</summary>
		public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
		/// <summary>Analysis settings.</summary>
		public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); } }
		/// <summary>Shows or hides the file selector.</summary>
		public bool SelectorVisible { get { return Instance.SelectorVisible; } set { Instance.SelectorVisible = value; } }
		/// <summary>Shows or hides the all data grid view. When hidden, it shows a single grid view.</summary>
		public bool DataSetsGridVisible { get { return Instance.DataSetsGridVisible; } set { Instance.DataSetsGridVisible = value; } }
		/// <summary>Specific settings for when this measurement is part of a sequence (data logger).</summary>
		public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); } }
		/// <summary>Reanalyze Files</summary>
		public bool AnalyzeFiles()
		{
			return Instance.AnalyzeFiles();
		}
		/// <summary>Collection of all graphs of the measurement.</summary>
		public GraphCollection Graphs { get { return new GraphCollection(Instance.Graphs); } }
		/// <summary>Show the graph session by it's numeric index (0-based)</summary>
		public void ShowGraph(int index)
		{
			Instance.ShowGraph(index);
		}
		/// <summary>Show the graph session by it's title</summary>
		public void ShowGraph(string name)
		{
			Instance.ShowGraph(name);
		}
		/// <summary>Show or hide the data of all views that displays it.</summary>
		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
		{
			Instance.SetDataVisible(dataType, dataIndex, show);
		}
		/// <summary>True if the data of this index is displayed in a graph view.</summary>
		public bool GetDataVisible(SourceDataType dataType, int dataIndex)
		{
			return Instance.GetDataVisible(dataType, dataIndex);
		}
		/// <summary>Set a data set's notes.</summary>
		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
		{
			Instance.SetDataNotes(dataType, dataIndex, notes);
		}
		/// <summary>Get a data set's notes.</summary>
		public string GetDataNotes(SourceDataType dataType, int dataIndex)
		{
			return Instance.GetDataNotes(dataType, dataIndex);
		}
		/// <summary>The date that this set of data was last acquired.</summary>
		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
		{
			return Instance.GetDataTimestamp(dataType, dataIndex);
		}
		/// <summary>Clears a data set.</summary>
		public void ClearData(SourceDataType dataType, int dataIndex)
		{
			Instance.ClearData(dataType, dataIndex);
		}
		/// <summary>Clears all data.</summary>
		public void ClearData()
		{
			Instance.ClearData();
		}
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			Instance.ExportData(fileName, numberOfGraphPoints, appendIfExists);
		}
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			Instance.ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
		}
		/// <summary>Exports data to file.</summary>
		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			Instance.ExportData(fileName, settings.Instance);
		}
		/// <summary>Obtain default export settings.</summary>
		public MeasurementExportSettings CreateExportSettings()
		{
			return new MeasurementExportSettings(Instance.CreateExportSettings());
		}
	}
}
