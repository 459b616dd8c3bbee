using System.CodeDom.Compiler;

namespace DalleVex.API
{
[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IHfpHandsFreeStepCollection : System.Collections.IEnumerable
	{
		int Count { get; }
		IHfpHandsFreeStep this[int index] { get; }
		IHfpHandsFreeStep Add();
	}
}
