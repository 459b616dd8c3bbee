using DalleVex.API;

namespace DalleVex.API
{
	/// <summary>
	/// Measurement settling parameters. In API, use Sys.Generator.ImdMeasurement.SettlingParameters.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class ImdSettlingParametersCollection
	{
		internal readonly IImdSettlingParametersCollection Instance;

		internal ImdSettlingParametersCollection(IImdSettlingParametersCollection instance)
		{
			this.Instance = instance;
		}

		/// <summary> Gets IMD settling settings. </summary>
		public SettlingParameters Imd
		{
			get
			{
				return new SettlingParameters(Instance.Imd);
			}
		}
	}
}
