using System.CodeDom.Compiler;

namespace DalleVex.API
{
[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IHfpHandsFreeCommandStepCollection : System.Collections.IEnumerable
	{
		int Count { get; }
		IHfpHandsFreeCommandStep this[int index] { get; }
		IHfpHandsFreeCommandStep Add();
	}
}
