/*
 * Exposes a signal-to-noise generator to .NET and COM callers by forwarding every member to the
 * wrapped ISignalToNoiseRatioGenerator held in Instance. Enum values cross between the API3 and
 * API enum types by numeric cast. Nested settings objects are wrapped anew on each read, so the
 * class keeps no state beyond that single reference.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// Represents a SignalToNoiseRatio Generator used in a SignalToNoiseRatio measurement.
	///
	/// To get an instance of this class, use DalleVex.API3.Sequence.Measurements[index].Generator
	/// where 'index' represents the Measurement index number, or call DalleVex.API3.Measurement.Generator
	/// if a measurement is already being run.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class SignalToNoiseRatioGenerator
	{
		/// <summary>
		/// Read-only here, so the generator type can be inspected but not changed through this
		/// wrapper. The cast keeps only the numeric value, so both enum types must share their
		/// numbering.
		/// </summary>
		public SplitSineWithFileGeneratorType Type { get { return (SplitSineWithFileGeneratorType)Instance.Type; } }
		
		/// <summary>
		/// Each read builds a fresh DoubleSetting around the underlying setting, so two reads
		/// return different wrapper objects over the same value.
		/// </summary>
		public DoubleSetting Frequency { get { return new DoubleSetting(Instance.Frequency); } }
		
		public AnalogSineGeneratorMode AnalogSineMode { get { return (AnalogSineGeneratorMode)Instance.AnalogSineMode; } set { Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; } }
		
		public bool PrecisionTune { get { return Instance.PrecisionTune; } set { Instance.PrecisionTune = value; } }
		
		public GeneratorLevels Levels { get { return new GeneratorLevels(Instance.Levels); } }

		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled); }

		/// <summary>
		/// Passes the raw channel number through without the enum cast, so any range check is left
		/// to the underlying generator.
		/// </summary>
		public void SetChannelEnabled(int ch, bool enabled) { Instance.SetChannelEnabled(ch, enabled); }

		public bool GetChannelEnabled(OutputChannelIndex ch) { return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch); }

		public bool GetChannelEnabled(int ch) { return Instance.GetChannelEnabled(ch); }
		
		public WaveformFileSettings WaveformFileSettings { get { return new WaveformFileSettings(Instance.WaveformFileSettings); } }

		public void LoadWaveformFile(string fileName) { Instance.LoadWaveformFile(fileName); }

		/// <summary>
		/// replaceIfExists is forwarded unchanged; the one-argument overload leaves that choice to
		/// the underlying generator.
		/// </summary>
		public void LoadWaveformFile(string fileName, bool replaceIfExists) { Instance.LoadWaveformFile(fileName, replaceIfExists); }
		
		public string Waveform { get { return Instance.Waveform; } set { Instance.Waveform = value; } }
		
		public string[] WaveformNames { get { return Instance.WaveformNames; } }
		
		/// <summary>
		/// The sine-dual and variable-phase settings are reached through this generator, each
		/// wrapped on demand like the other child objects.
		/// </summary>
		public SineDualGenerator SineDual { get { return new SineDualGenerator(Instance.SineDual); } }
		
		public SineVarPhaseGenerator SineVarPhase { get { return new SineVarPhaseGenerator(Instance.SineVarPhase); } }

		internal DalleVex.API.ISignalToNoiseRatioGenerator Instance { get; }
		/// <summary>
		/// Internal, so only code in this assembly can create the wrapper; Instance is set once
		/// here and never reassigned.
		/// </summary>
		internal SignalToNoiseRatioGenerator(DalleVex.API.ISignalToNoiseRatioGenerator instance) { Instance = instance; }
	}
}
