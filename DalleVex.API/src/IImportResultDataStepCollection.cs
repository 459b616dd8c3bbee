using System.CodeDom.Compiler;

namespace DalleVex.API
{
[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IImportResultDataStepCollection : System.Collections.IEnumerable
	{
		int Count { get; }
		IImportResultDataStep this[int index] { get; }
		IImportResultDataStep Add();
	}
}
