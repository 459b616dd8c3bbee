using System.CodeDom.Compiler;

namespace DalleVex.API
{
[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IHfpAudioGatewayStepCollection : System.Collections.IEnumerable
	{
		int Count { get; }
		IHfpAudioGatewayStep this[int index] { get; }
		IHfpAudioGatewayStep Add();
	}
}
