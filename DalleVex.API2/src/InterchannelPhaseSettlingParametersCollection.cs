using System.CodeDom.Compiler;
namespace DalleVex.API
{
	[GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class InterchannelPhaseSettlingParametersCollection
	{
		internal readonly IInterchannelPhaseSettlingParametersCollection Instance;
		internal InterchannelPhaseSettlingParametersCollection(IInterchannelPhaseSettlingParametersCollection instance)
		{
			Instance = instance;
		}
		public SettlingParameters Phase
		{
			get { return new SettlingParameters(Instance.Phase); }
		}
	}
}
