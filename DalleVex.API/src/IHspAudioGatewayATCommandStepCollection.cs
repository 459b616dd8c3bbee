using System.CodeDom.Compiler;

namespace DalleVex.API
{
[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IHspAudioGatewayATCommandStepCollection : System.Collections.IEnumerable
	{
		int Count { get; }
		IHspAudioGatewayATCommandStep this[int index] { get; }
		IHspAudioGatewayATCommandStep Add();
	}
}
