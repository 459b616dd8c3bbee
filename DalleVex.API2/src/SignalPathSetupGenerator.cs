namespace DalleVex.API
{
	using System;
	using System.CodeDom.Compiler;

	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SignalPathSetupGenerator
	{
		internal readonly ISignalPathSetupGenerator Instance;

		internal SignalPathSetupGenerator(ISignalPathSetupGenerator instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// Determines which channel(s) will be used for verification.
		/// </summary>
		public SignalPathSetupOutputChannelIndex VerificationChannel
		{
			get
			{
				return Instance.VerificationChannel;
			}
			set
			{
				Instance.VerificationChannel = value;
			}
		}

		public ConstantValues ConstantValues
		{
			get
			{
				return new ConstantValues(Instance.ConstantValues);
			}
		}

		public int SamplesPerStep
		{
			get
			{
				return Instance.SamplesPerStep;
			}
			set
			{
				Instance.SamplesPerStep = value;
			}
		}

		public NoiseShape NoiseShape
		{
			get
			{
				return Instance.NoiseShape;
			}
			set
			{
				Instance.NoiseShape = value;
			}
		}

		/// <summary>
		/// The type of analog signal generator to use for multitone, multisine, and multifunction signals.
		/// </summary>
		public GeneratorType AnalogType
		{
			get
			{
				return Instance.AnalogType;
			}
		}

		/// <summary>
		/// The type of analog or digital tone generator.
		/// </summary>
		public SplitSineWithFileGeneratorType Type
		{
			get
			{
				return ((ISplitSineWithArbGenerator)Instance).Type;
			}
		}

		/// <summary>
		/// The frequency of the Sine[Dual] generator in hz.
		/// </summary>
		public DoubleSetting Frequency
		{
			get
			{
				return new DoubleSetting(((ISineGenerator)Instance).Frequency);
			}
		}

		/// <summary>
		/// Toggles the generator on and off.
		/// </summary>
		public bool On
		{
			get
			{
				return ((ISineGenerator)Instance).On;
			}
			set
			{
				((ISineGenerator)Instance).On = value;
			}
		}

		/// <summary>
		/// Configures the analog sine generator to use oscillator or compound mode.
		/// </summary>
		public AnalogSineGeneratorMode AnalogSineMode
		{
			get
			{
				return ((ISineGenerator)Instance).AnalogSineMode;
			}
			set
			{
				((ISineGenerator)Instance).AnalogSineMode = value;
			}
		}

		/// <summary>
		/// Configures the precision tuning mode being used by the sine generator.
		/// </summary>
		public bool PrecisionTune
		{
			get
			{
				return ((ISineGenerator)Instance).PrecisionTune;
			}
			set
			{
				((ISineGenerator)Instance).PrecisionTune = value;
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

		public SineBurstGeneratorSettings SineBurst
		{
			get
			{
				return new SineBurstGeneratorSettings(((ISineBurstGenerator)Instance).SineBurst);
			}
		}
	}
}
