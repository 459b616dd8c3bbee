namespace DalleVex.API
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// A collection of settling parameters.
	/// </summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SignalPathSetupSettlingParametersCollection
	{
		internal readonly ISignalPathSetupSettlingParametersCollection Instance;

		internal SignalPathSetupSettlingParametersCollection(ISignalPathSetupSettlingParametersCollection instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// The settling parameters associated with the level measurement.
		///
		/// Check your specific product documentation to see which settling parameters are available.
		/// </summary>
		public SettlingParameters Level
		{
			get
			{
				return new SettlingParameters(Instance.Level);
			}
		}

		/// <summary>
		/// The settling parameters associated with RMS level (DC coupled) measurements (AP134-X4 only).
		///
		/// Check your specific product documentation to see which settling parameters are available.
		/// </summary>
		public SettlingParameters RmsLevelAcPlusDc
		{
			get
			{
				return new SettlingParameters(Instance.RmsLevelAcPlusDc);
			}
		}

		/// <summary>
		/// The settling parameters associated with the THD+N ratio measurement.
		///
		/// Check your specific product documentation to see which settling parameters are available.
		/// </summary>
		public SettlingParameters ThdN
		{
			get
			{
				return new SettlingParameters(Instance.ThdN);
			}
		}

		/// <summary>
		/// The settling parameters associated with the frequency measurement.
		///
		/// Check your specific product documentation to see which settling parameters are available.
		/// </summary>
		public SettlingParameters Frequency
		{
			get
			{
				return new SettlingParameters(Instance.Frequency);
			}
		}
	}
}
