using System.CodeDom.Compiler;

namespace DalleVex.API
{
[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IImportLimitsDataStepCollection : System.Collections.IEnumerable
	{
		int Count { get; }
		IImportLimitsDataStep this[int index] { get; }
		IImportLimitsDataStep Add();
	}
}
