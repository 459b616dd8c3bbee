namespace DalleVex.API
{
	/// <summary>
	/// IMD generator settings. In API, use Sys.Generator.ImdMeasurement.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class ImdMeasurementGenerator
	{
		internal readonly IImdMeasurementGenerator Instance;

		internal ImdMeasurementGenerator(IImdMeasurementGenerator instance)
		{
			this.Instance = instance;
		}

		/// <summary>
		/// Gets the frequency of Tone 1.
		/// </summary>
		/// <py>If measuring intermodulation distortion, the frequency of the first tone.</py>
		public DoubleSetting Frequency1
		{
			get
			{
				return new DoubleSetting(Instance.Frequency1);
			}
		}

		/// <summary>
		/// Gets the frequency of Tone 2 if the type is Dual Tone.
		/// </summary>
		/// <py>If measuring intermodulation distortion, the frequency of the second tone.</py>
		public DoubleSetting Frequency2
		{
			get
			{
				return new DoubleSetting(Instance.Frequency2);
			}
		}

		/// <summary>
		/// Gets or sets whether the generator is enabled.
		/// </summary>
		public bool On
		{
			get
			{
				return Instance.On;
			}
			set
			{
				Instance.On = value;
			}
		}

		/// <summary>
		/// Gets the generator type parameters.
		/// </summary>
		public ImdGeneratorType Type
		{
			get
			{
				return Instance.Type;
			}
		}

		/// <summary>
		/// Gets or sets the ratio between the SMPTE signal components at 60Hz and 7kHz. Valid values are 1:1, 4:1, and 12:1.
		/// </summary>
		public SmpteGeneratorLevelRatio SmpteAmplitudeRatio
		{
			get
			{
				return Instance.SmpteAmplitudeRatio;
			}
			set
			{
				Instance.SmpteAmplitudeRatio = value;
			}
		}

		/// <summary>
		/// Gets or sets the ratio between the MOD signal components.
		/// </summary>
		public ModGeneratorLevelRatio ModAmplitudeRatio
		{
			get
			{
				return Instance.ModAmplitudeRatio;
			}
			set
			{
				Instance.ModAmplitudeRatio = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the left and right channel tones are sent to separate audio interface output jacks.
		/// </summary>
		public bool Split
		{
			get
			{
				return Instance.Split;
			}
			set
			{
				Instance.Split = value;
			}
		}

		/// <summary> Gets the settings related to the file the signal is loaded from or saved to. </summary>
		public WaveformFileSettings WaveformFileSettings
		{
			get
			{
				return new WaveformFileSettings(((IArbitraryGenerator)Instance).WaveformFileSettings);
			}
		}

		/// <summary> Loads a waveform file that can be used by the generator. </summary>
		/// <param name="fileName"> The waveform file to load. </param>
		public void LoadWaveformFile(string fileName)
		{
			((IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
		}

		/// <summary> Loads a waveform file that can be used by the generator. </summary>
		/// <param name="fileName"> The waveform file to load. </param>
		/// <param name="replaceIfExists"> If true and Waveform Name Automatic is false, overwrites any existing waveform with the selected name. </param>
		public void LoadWaveformFile(string fileName, bool replaceIfExists)
		{
			((IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
		}

		/// <summary> Gets generator output levels. </summary>
		public GeneratorLevels Levels
		{
			get
			{
				return new GeneratorLevels(((IGenerator)Instance).Levels);
			}
		}

		/// <summary> Sets whether a generator output channel is enabled. </summary>
		/// <param name="ch"> The channel to enable or disable. </param>
		/// <param name="enabled"> If true, the generator channel is enabled. </param>
		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
		{
			((IGenerator)Instance).SetChannelEnabled(ch, enabled);
		}

		/// <summary> Sets whether a generator output channel is enabled or disabled.  </summary>
		/// <param name="ch"> The channel to enable or disable. </param>
		/// <param name="enabled"> If true, the channel is enabled. </param>
		public void SetChannelEnabled(int ch, bool enabled)
		{
			((IGenerator)Instance).SetChannelEnabled(ch, enabled);
		}

		/// <summary> Gets whether a generator output channel is enabled. </summary>
		/// <param name="ch"> The channel to get. </param>
		/// <returns> True if generator channel is enabled. </returns>
		public bool GetChannelEnabled(OutputChannelIndex ch)
		{
			return ((IGenerator)Instance).GetChannelEnabled(ch);
		}

		/// <summary> Gets whether a generator output channel is enabled. </summary>
		/// <param name="ch"> The channel to get, in the range 1 to 2 (channels 3-4 are used for simultaneous stimulus/response with a second analyzer.) </param>
		/// <returns> True if generator channel is enabled. </returns>
		public bool GetChannelEnabled(int ch)
		{
			return ((IGenerator)Instance).GetChannelEnabled(ch);
		}

		/// <summary> Gets or sets the waveform selection. </summary>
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

		/// <summary> Gets the names of the available generator waveforms. </summary>
		public string[] WaveformNames
		{
			get
			{
				return ((IWaveformGenerator)Instance).WaveformNames;
			}
		}
	}
}
