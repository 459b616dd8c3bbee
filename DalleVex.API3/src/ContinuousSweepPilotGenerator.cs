namespace DalleVex.API3
{
	/// <summary>
	/// Continuous Sweep Generator pilot tone settings.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class ContinuousSweepPilotGenerator
	{
		// ++++++++++++++++++++++++++++++++++++++++++++++++++
		// Non-Public Methods

		internal DalleVex.API.IContinuousSweepPilotGenerator Instance { get; }

		/// <summary>
		/// This is reached only through GeneratorWithPilot. The instance is stored without a null
		/// check.
		/// </summary>
		internal ContinuousSweepPilotGenerator(DalleVex.API.IContinuousSweepPilotGenerator instance)
		{
			Instance = instance;
		}
		// ++++++++++++++++++++++++++++++++++++++++++++++++++

		/// <summary>
		/// The number of times to repeat the sweep.
		/// </summary>
		public int Iterations
		{
			get { return Instance.Iterations; }
		    // The count is forwarded without checks, so zero, negative values and limits are left
		    // to the underlying generator.
		    set { Instance.Iterations = value; }
        }

		/// <summary>
		/// Settings for saving the stimulus waveform files.
		/// </summary>
		public SaveGeneratorFileSettings SaveWaveformFileSettings
		{
			get { return new SaveGeneratorFileSettings(Instance.SaveWaveformFileSettings); }
		}

		/// <summary>
		/// The generator EQ settings.
		/// </summary>
		public GenEqSettings EQSettings
		{
			get { return new GenEqSettings(Instance.EQSettings); }
		}

		/// <summary>
		/// Group of duration settings.
		/// </summary>
		public Durations Durations
		{
			get { return new Durations(Instance.Durations); }
		}

		/// <summary>
		/// Group of frequency settings.
		/// </summary>
		public Frequencies Frequencies
		{
			get { return new Frequencies(Instance.Frequencies); }
		}

		/// <summary>
		/// Group of level settings.
		/// </summary>
		public Levels Levels
		{
			get { return new Levels(Instance.Levels); }
		}

		/// <summary>
		/// Audio file settings used when a waveform is saved.
		/// </summary>
		public AudioFileSettings AudioFileSettings
		{
			get { return new AudioFileSettings(Instance.AudioFileSettings); }
		}

		/// <summary>
		/// This method saves the stimulus waveform to the file path indicated on the SaveWaveformFileSettings.
		/// </summary>
		public void SaveWaveform()
		{
			// This writes to the path held in SaveWaveformFileSettings, so configure that first.
			Instance.SaveWaveform();
		}

		/// <summary>
		/// This method saves the stimulus waveform to the file path indicated.
		/// </summary>
		public void SaveWaveform(string folder, string filename, FileAudioType audioType, WavExportBitDepth bitdepth, bool replaceexisting)
		{
			// This overload ignores SaveWaveformFileSettings and uses the arguments given.
			// replaceexisting decides whether an existing file is overwritten.
			Instance.SaveWaveform(folder, filename, (DalleVex.API.FileAudioType)audioType, (DalleVex.API.WavExportBitDepth)bitdepth, replaceexisting);
		}

		/// <summary>
		/// Enable or disable this channel.
		/// </summary>
		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
		{
			Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
		}

		/// <summary>
		/// Enable or disable this channel.
		/// </summary>
		public void SetChannelEnabled(int ch, bool enabled)
		{
			// This overload takes a plain integer channel and forwards it unchecked. The
			// OutputChannelIndex overload takes the enum instead.
			Instance.SetChannelEnabled(ch, enabled);
		}

		/// <summary>
		/// Query the enabled/disabled state of this channel.
		/// </summary>
		public bool GetChannelEnabled(OutputChannelIndex ch)
		{
			return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
		}
		/// <summary>
		/// Query the enabled/disabled state of this channel.
		/// </summary>
		public bool GetChannelEnabled(int ch)
		{
			// The channel number is forwarded as is, and invalid channels are handled by the
			// underlying generator.
			return Instance.GetChannelEnabled(ch);
		}
	}
}
