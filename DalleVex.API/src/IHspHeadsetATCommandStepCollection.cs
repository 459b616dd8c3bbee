using System.CodeDom.Compiler;

namespace DalleVex.API
{
[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IHspHeadsetATCommandStepCollection : System.Collections.IEnumerable
	{
		int Count { get; }
		IHspHeadsetATCommandStep this[int index] { get; }
		IHspHeadsetATCommandStep Add();
	}
}
