using System.CodeDom.Compiler;
using DalleVex.API;

#pragma warning disable CA1720
#pragma warning disable CA1716
#pragma warning disable CA2002

#pragma warning disable 1591

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SteppedLevelSweepSettlingParametersCollection
	{
		internal readonly ISteppedLevelSweepSettlingParametersCollection Instance;
		internal SteppedLevelSweepSettlingParametersCollection(ISteppedLevelSweepSettlingParametersCollection instance)
		{
			Instance = instance;
		}
		public SettlingParameters Level
		{
			get { return new SettlingParameters(Instance.Level); }
		}
		public SettlingParameters RmsLevelAcPlusDc
		{
			get { return new SettlingParameters(Instance.RmsLevelAcPlusDc); }
		}
		public SettlingParameters ThdN
		{
			get { return new SettlingParameters(Instance.ThdN); }
		}
	}
}
