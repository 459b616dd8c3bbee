using System.CodeDom.Compiler;

namespace DalleVex.API
{
[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IInputStepCollection : System.Collections.IEnumerable
	{
		int Count { get; }
		IInputStep this[int index] { get; }
		IInputStep Add();
	}
}
