/*
 * Wraps a jitter frequency sweep generator for COM clients. Sweep members (start and stop
 * frequency, sweep parameters, jitter settings, noise shape) come from
 * API.IJitterFrequencySweepGenerator directly. The rest reach the object through casts to the
 * batch square-with-arbitrary, batch sine, generic, arbitrary, waveform, split sine and sine burst
 * interfaces, so it must implement all of them. Child settings are wrapped anew on every read.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class JitterFrequencySweepGenerator
	{
		#region Internal
		internal API.IJitterFrequencySweepGenerator Instance { get; private set; }
		internal JitterFrequencySweepGenerator(API.IJitterFrequencySweepGenerator instance)
		{
			Instance = instance;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Start and stop frequency each come back as a fresh DoubleSetting wrapper around the
		/// underlying setting.
		/// </summary>
		public DoubleSetting StartFrequency { get { return new DoubleSetting(Instance.StartFrequency); } }
		public DoubleSetting StopFrequency { get { return new DoubleSetting(Instance.StopFrequency); } }
		public SweepParameters SweepParameters { get { return new SweepParameters(Instance.SweepParameters); } }
		public JitterGeneratorSettings JitterGeneratorSettings { get { return new JitterGeneratorSettings(Instance.JitterGeneratorSettings); } }
		public NoiseShape NoiseShape { get { return (NoiseShape)Instance.NoiseShape; } set { Instance.NoiseShape = (DalleVex.API.NoiseShape)value; } }
		/// <summary>
		/// The sine members here cast to the batch sine interface, not the plain sine one. Type
		/// converts a SquarewaveGeneratorType by numeric value and is read-only.
		/// </summary>
		public SquarewaveGeneratorType Type { get { return (SquarewaveGeneratorType)((API.IBatchSquareWithArbGenerator)Instance).Type; } }
		public DoubleSetting Frequency { get { return new DoubleSetting(((API.IBatchSineGenerator)Instance).Frequency); } }
		public AnalogSineGeneratorMode AnalogSineMode { get { return (AnalogSineGeneratorMode)((API.IBatchSineGenerator)Instance).AnalogSineMode; } set { ((API.IBatchSineGenerator)Instance).AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; } }
		public bool PrecisionTune { get { return ((API.IBatchSineGenerator)Instance).PrecisionTune; } set { ((API.IBatchSineGenerator)Instance).PrecisionTune = value; } }
		public GeneratorLevels Levels { get { return new GeneratorLevels(((API.IGenerator)Instance).Levels); } }
		#endregion
		#region Methods
		/// <summary>
		/// The channel enable state takes either an OutputChannelIndex cast by value or a plain
		/// int; both overloads forward the flag unchanged.
		/// </summary>
		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
		{
			((API.IGenerator)Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
		}
		public void SetChannelEnabled(int ch, bool enabled)
		{
			((API.IGenerator)Instance).SetChannelEnabled(ch, enabled);
		}
		public bool GetChannelEnabled(OutputChannelIndex ch)
		{
			return ((API.IGenerator)Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
		}
		public bool GetChannelEnabled(int ch)
		{
			return ((API.IGenerator)Instance).GetChannelEnabled(ch);
		}
		#endregion
		#region Properties
		public WaveformFileSettings WaveformFileSettings { get { return new WaveformFileSettings(((API.IArbitraryGenerator)Instance).WaveformFileSettings); } }
		#endregion
		#region Methods
		/// <summary>
		/// The one-argument form leaves out replaceIfExists; the two-argument form passes it
		/// through as given.
		/// </summary>
		public void LoadWaveformFile(string fileName)
		{
			((API.IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
		}
		public void LoadWaveformFile(string fileName, bool replaceIfExists)
		{
			((API.IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
		}
		#endregion
		#region Properties
		public string Waveform { get { return ((API.IWaveformGenerator)Instance).Waveform; } set { ((API.IWaveformGenerator)Instance).Waveform = value; } }
		public string[] WaveformNames { get { return ((API.IWaveformGenerator)Instance).WaveformNames; } }
		public SineDualGenerator SineDual { get { return new SineDualGenerator(((API.ISplitSineGenerator)Instance).SineDual); } }
		public SineVarPhaseGenerator SineVarPhase { get { return new SineVarPhaseGenerator(((API.ISplitSineGenerator)Instance).SineVarPhase); } }
		/// <summary>
		/// SineBurst is the only child reached through API.ISineBurstGenerator, and it comes back
		/// as a new wrapper on every read.
		/// </summary>
		public SineBurstGeneratorSettings SineBurst { get { return new SineBurstGeneratorSettings(((API.ISineBurstGenerator)Instance).SineBurst); } }
		#endregion
	}
}
