/*
 * Wraps a sine-with-arbitrary-waveform generator, forwarding every member to the
 * ISineWithArbGenerator in Instance. It combines the sine controls (frequency, on state, analog
 * mode, precision tune, levels and channel enables) with the waveform file controls. Enums are
 * cast by number, and child objects are wrapped anew on each read.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// Represents a SineWithArb Generator used in a SineWithArb measurement.
	///
	/// To get an instance of this class, use DalleVex.API3.Sequence.Measurements[index].Generator
	/// where 'index' represents the Measurement index number, or call DalleVex.API3.Measurement.Generator
	/// if a measurement is already being run.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class SineWithArbGenerator
	{
		/// <summary>
		/// Read-only, cast by number from the API generator type.
		/// </summary>
		public GeneratorType Type { get { return (GeneratorType)Instance.Type; } }
		
		public DoubleSetting Frequency { get { return new DoubleSetting(Instance.Frequency); } }
		
		/// <summary>
		/// Each write goes directly to the underlying generator; nothing is held in this object.
		/// </summary>
		public bool On { get { return Instance.On; } set { Instance.On = value; } }
		
		public AnalogSineGeneratorMode AnalogSineMode { get { return (AnalogSineGeneratorMode)Instance.AnalogSineMode; } set { Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; } }
		
		public bool PrecisionTune { get { return Instance.PrecisionTune; } set { Instance.PrecisionTune = value; } }
		
		public GeneratorLevels Levels { get { return new GeneratorLevels(Instance.Levels); } }

		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled); }

		/// <summary>
		/// Integer overload forwards the channel number without the enum cast, leaving range checks
		/// to the underlying generator.
		/// </summary>
		public void SetChannelEnabled(int ch, bool enabled) { Instance.SetChannelEnabled(ch, enabled); }

		public bool GetChannelEnabled(OutputChannelIndex ch) { return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch); }

		public bool GetChannelEnabled(int ch) { return Instance.GetChannelEnabled(ch); }
		
		public WaveformFileSettings WaveformFileSettings { get { return new WaveformFileSettings(Instance.WaveformFileSettings); } }

		public void LoadWaveformFile(string fileName) { Instance.LoadWaveformFile(fileName); }

		/// <summary>
		/// replaceIfExists is passed through; the one-argument overload leaves that choice to the
		/// underlying generator.
		/// </summary>
		public void LoadWaveformFile(string fileName, bool replaceIfExists) { Instance.LoadWaveformFile(fileName, replaceIfExists); }
		
		public string Waveform { get { return Instance.Waveform; } set { Instance.Waveform = value; } }
		
		/// <summary>
		/// Returns the array from the underlying generator as is, with no copy made here.
		/// </summary>
		public string[] WaveformNames { get { return Instance.WaveformNames; } }

		internal DalleVex.API.ISineWithArbGenerator Instance { get; }
		/// <summary>
		/// Internal, so only this assembly can create the wrapper; Instance never changes after
		/// construction.
		/// </summary>
		internal SineWithArbGenerator(DalleVex.API.ISineWithArbGenerator instance) { Instance = instance; }
	}
}
