using System.CodeDom.Compiler;

namespace DalleVex.API
{
[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IHspHeadsetStepCollection : System.Collections.IEnumerable
	{
		int Count { get; }
		IHspHeadsetStep this[int index] { get; }
		IHspHeadsetStep Add();
	}
}
