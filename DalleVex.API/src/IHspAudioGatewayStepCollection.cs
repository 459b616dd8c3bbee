using System.CodeDom.Compiler;

namespace DalleVex.API
{
[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IHspAudioGatewayStepCollection : System.Collections.IEnumerable
	{
		int Count { get; }
		IHspAudioGatewayStep this[int index] { get; }
		IHspAudioGatewayStep Add();
	}
}
