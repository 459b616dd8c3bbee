/*
 * Wraps the Sinad measurement's generator, forwarding each property and method to the underlying
 * ISinadGenerator in Instance. Enums cross between API3 and API types by numeric cast, and Levels
 * and WaveformFileSettings are rebuilt as new wrappers on each read, so the class holds only that
 * one reference.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// Represents the Sinad Generator used in a Sinad measurement.
	///
	/// To get an instance of this class, use DalleVex.API3.Sequence.Measurements[index].Generator
	/// where 'index' represents the Measurement index number, or call DalleVex.API3.Measurement.Generator
	/// if a measurement is already being run.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class SinadGenerator
	{
		/// <summary>
		/// Read-only; the cast requires SinadGeneratorType to share its numbering with the API
		/// counterpart.
		/// </summary>
		public SinadGeneratorType GeneratorType { get { return (SinadGeneratorType)Instance.GeneratorType; } }
		
		public AnalogSineGeneratorMode AnalogSineMode { get { return (AnalogSineGeneratorMode)Instance.AnalogSineMode; } set { Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; } }
		
		public bool PrecisionTune { get { return Instance.PrecisionTune; } set { Instance.PrecisionTune = value; } }
		
		/// <summary>
		/// No value is cached here, so each read and write goes straight to the underlying
		/// generator.
		/// </summary>
		public bool On { get { return Instance.On; } set { Instance.On = value; } }
		
		public WaveformFileSettings WaveformFileSettings { get { return new WaveformFileSettings(Instance.WaveformFileSettings); } }

		public void LoadWaveformFile(string fileName) { Instance.LoadWaveformFile(fileName); }

		public void LoadWaveformFile(string fileName, bool replaceIfExists) { Instance.LoadWaveformFile(fileName, replaceIfExists); }
		
		public GeneratorLevels Levels { get { return new GeneratorLevels(Instance.Levels); } }

		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled); }

		/// <summary>
		/// Integer overload skips the enum cast, so an out-of-range channel number reaches the
		/// underlying generator unchanged.
		/// </summary>
		public void SetChannelEnabled(int ch, bool enabled) { Instance.SetChannelEnabled(ch, enabled); }

		public bool GetChannelEnabled(OutputChannelIndex ch) { return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch); }

		public bool GetChannelEnabled(int ch) { return Instance.GetChannelEnabled(ch); }
		
		/// <summary>
		/// The waveform is selected by name, and WaveformNames below returns the names the
		/// underlying generator reports.
		/// </summary>
		public string Waveform { get { return Instance.Waveform; } set { Instance.Waveform = value; } }
		
		public string[] WaveformNames { get { return Instance.WaveformNames; } }

		internal DalleVex.API.ISinadGenerator Instance { get; }
		internal SinadGenerator(DalleVex.API.ISinadGenerator instance) { Instance = instance; }
	}
}
