using DalleVex.API;

namespace DalleVex.API
{
	/// <summary>
	/// Measurement settling parameters. In API, use Sys.Generator.ImdSteppedLevelMeasurement.SettlingParameters.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class ImdSteppedLevelSettlingParametersCollection
	{
		internal readonly IImdSteppedLevelSettlingParametersCollection Instance;

		internal ImdSteppedLevelSettlingParametersCollection(IImdSteppedLevelSettlingParametersCollection instance)
		{
			this.Instance = instance;
		}

		/// <summary> Gets IMD ratio settling settings. </summary>
		public SettlingParameters ImdRatioSettlingParams
		{
			get
			{
				return new SettlingParameters(Instance.ImdRatioSettlingParams);
			}
		}

		/// <summary> Gets measured level settling settings. </summary>
		public SettlingParameters MeasuredLevelSettlingParams
		{
			get
			{
				return new SettlingParameters(Instance.MeasuredLevelSettlingParams);
			}
		}
	}
}
