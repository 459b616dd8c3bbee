namespace DalleVex.API
{
	/// <summary>
	/// Settings for a generator output signal. In API, use Sys.Generator.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class IMDSteppedLevelGenerator
	{
		internal readonly DalleVex.API.IIMDSteppedLevelGenerator Instance;

		internal IMDSteppedLevelGenerator(DalleVex.API.IIMDSteppedLevelGenerator instance)
		{
			this.Instance = instance;
		}

		/// <summary> Gets the frequency of Tone 1. </summary>
		public DoubleSetting Frequency1
		{
			get
			{
				return new DoubleSetting(Instance.Frequency1);
			}
		}

		/// <summary> Gets the frequency of Tone 2. </summary>
		public DoubleSetting Frequency2
		{
			get
			{
				return new DoubleSetting(Instance.Frequency2);
			}
		}

		/// <summary> Gets or sets the ratio between SMPTE signal components at 60Hz to 7kHz. Valid values are 1:1, 4:1, and 12:1. </summary>
		public DalleVex.API.SmpteGeneratorLevelRatio SmpteAmplitudeRatio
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

		/// <summary> Gets or sets the ratio between the MOD signal components. </summary>
		public DalleVex.API.ModGeneratorLevelRatio ModAmplitudeRatio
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

		/// <summary> Gets IMD steady state output amplitude start value. </summary>
		public DoubleSetting AmplitudeStart
		{
			get
			{
				return new DoubleSetting(Instance.AmplitudeStart);
			}
		}

		/// <summary> Gets IMD steady state output amplitude stop value. </summary>
		public DoubleSetting AmplitudeStop
		{
			get
			{
				return new DoubleSetting(Instance.AmplitudeStop);
			}
		}

		/// <summary> Gets sweep parameters. </summary>
		public SweepParameters SweepParameters
		{
			get
			{
				return new SweepParameters(Instance.SweepParameters);
			}
		}

		/// <summary> Gets or sets whether the left and right channel tones are sent to separate audio interface output jacks. </summary>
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

		/// <summary> Sets whether a generator output channel is enabled. </summary>
		/// <param name="ch"> The channel to enable or disable. </param>
		/// <param name="enabled"> If true, the generator channel is enabled. </param>
		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
		{
			Instance.SetChannelEnabled(ch, enabled);
		}

		/// <summary> Sets whether a generator output channel is enabled or disabled.  </summary>
		/// <param name="ch"> The channel to enable or disable. </param>
		/// <param name="enabled"> If true, the channel is enabled. </param>
		public void SetChannelEnabled(int ch, bool enabled)
		{
			Instance.SetChannelEnabled(ch, enabled);
		}

		/// <summary> Gets whether a generator output channel is enabled. </summary>
		/// <param name="ch"> The channel to get. </param>
		/// <returns> True if generator channel is enabled. </returns>
		public bool GetChannelEnabled(OutputChannelIndex ch)
		{
			return Instance.GetChannelEnabled(ch);
		}

		/// <summary> Gets whether a generator output channel is enabled. </summary>
		/// <param name="ch"> The channel to get, in the range 1 to 2 (channels 3-4 are used for simultaneous stimulus/response with a second analyzer.) </param>
		/// <returns> True if generator channel is enabled. </returns>
		public bool GetChannelEnabled(int ch)
		{
			return Instance.GetChannelEnabled(ch);
		}
	}
}
