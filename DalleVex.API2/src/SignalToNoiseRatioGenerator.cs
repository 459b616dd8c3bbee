namespace DalleVex.API
{
	using System;
	using System.CodeDom.Compiler;

	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SignalToNoiseRatioGenerator
	{
		internal readonly ISignalToNoiseRatioGenerator Instance;

		internal SignalToNoiseRatioGenerator(ISignalToNoiseRatioGenerator instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// The type of analog or digital tone generator.
		/// </summary>
		public SplitSineWithFileGeneratorType Type
		{
			get
			{
				return ((IBatchSplitSineWithArbGenerator)Instance).Type;
			}
		}

		/// <summary>
		/// The frequency of the Sine[Dual] generator in hz.
		/// </summary>
		public DoubleSetting Frequency
		{
			get
			{
				return new DoubleSetting(((IBatchSineGenerator)Instance).Frequency);
			}
		}

		/// <summary>
		/// Configures the analog sine generator to use oscillator or compound mode.
		/// </summary>
		public AnalogSineGeneratorMode AnalogSineMode
		{
			get
			{
				return ((IBatchSineGenerator)Instance).AnalogSineMode;
			}
			set
			{
				((IBatchSineGenerator)Instance).AnalogSineMode = value;
			}
		}

		/// <summary>
		/// Configures the precision tuning mode being used by the sine generator.
		/// </summary>
		public bool PrecisionTune
		{
			get
			{
				return ((IBatchSineGenerator)Instance).PrecisionTune;
			}
			set
			{
				((IBatchSineGenerator)Instance).PrecisionTune = value;
			}
		}

		public GeneratorLevels Levels
		{
			get
			{
				return new GeneratorLevels(((IGenerator)Instance).Levels);
			}
		}

		/// <summary>
		/// Enables or disables the specified output signal channel.
		/// </summary>
		/// <param name="ch">An output signal channel index.</param>
		/// <param name="enabled">The new enabled state for the channel.</param>
		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
		{
			((IGenerator)Instance).SetChannelEnabled(ch, enabled);
		}

		/// <summary>
		/// Enables or disables the specified output signal channel.
		/// </summary>
		/// <param name="ch">An output signal channel index.</param>
		/// <param name="enabled">The new enabled state for the channel.</param>
		public void SetChannelEnabled(int ch, bool enabled)
		{
			((IGenerator)Instance).SetChannelEnabled(ch, enabled);
		}

		/// <summary>
		/// Gets whether the specified output signal channel is enabled.
		/// </summary>
		/// <param name="ch">An output signal channel index.</param>
		/// <returns>Whether the channel is enabled.</returns>
		public bool GetChannelEnabled(OutputChannelIndex ch)
		{
			return ((IGenerator)Instance).GetChannelEnabled(ch);
		}

		/// <summary>
		/// Gets whether the specified output signal channel is enabled.
		/// </summary>
		/// <param name="ch">An output signal channel index.</param>
		/// <returns>Whether the channel is enabled.</returns>
		public bool GetChannelEnabled(int ch)
		{
			return ((IGenerator)Instance).GetChannelEnabled(ch);
		}

		public WaveformFileSettings WaveformFileSettings
		{
			get
			{
				return new WaveformFileSettings(((IArbitraryGenerator)Instance).WaveformFileSettings);
			}
		}

		public void LoadWaveformFile(string fileName)
		{
			((IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
		}

		public void LoadWaveformFile(string fileName, bool replaceIfExists)
		{
			((IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
		}

		/// <summary>
		/// Selects the waveform and output generator mode.
		/// </summary>
		public string Waveform
		{
			get
			{
				return ((IWaveformGenerator)Instance).Waveform;
			}
			set
			{
				((IWaveformGenerator)Instance).Waveform = value;
			}
		}

		public string[] WaveformNames
		{
			get
			{
				return ((IWaveformGenerator)Instance).WaveformNames;
			}
		}

		public SineDualGenerator SineDual
		{
			get
			{
				return new SineDualGenerator(((ISplitSineGenerator)Instance).SineDual);
			}
		}

		public SineVarPhaseGenerator SineVarPhase
		{
			get
			{
				return new SineVarPhaseGenerator(((ISplitSineGenerator)Instance).SineVarPhase);
			}
		}
	}
}
