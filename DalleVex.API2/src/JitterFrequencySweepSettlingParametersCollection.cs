using System.CodeDom.Compiler;
namespace DalleVex.API
{
	[GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class JitterFrequencySweepSettlingParametersCollection
	{
		internal readonly IJitterFrequencySweepSettlingParametersCollection Instance;
		internal JitterFrequencySweepSettlingParametersCollection(IJitterFrequencySweepSettlingParametersCollection instance)
		{
			Instance = instance;
		}
		public SettlingParameters Level
		{
			get { return new SettlingParameters(Instance.Level); }
		}
		public SettlingParameters ThdN
		{
			get { return new SettlingParameters(Instance.ThdN); }
		}
		public SettlingParameters Phase
		{
			get { return new SettlingParameters(Instance.Phase); }
		}
	}
}
