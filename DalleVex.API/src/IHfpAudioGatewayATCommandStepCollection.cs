using System.CodeDom.Compiler;

namespace DalleVex.API
{
[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IHfpAudioGatewayATCommandStepCollection : System.Collections.IEnumerable
	{
		int Count { get; }
		IHfpAudioGatewayATCommandStep this[int index] { get; }
		IHfpAudioGatewayATCommandStep Add();
	}
}
