using System.CodeDom.Compiler;

namespace DalleVex.API
{
[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IImportOutputEqCurveStepCollection : System.Collections.IEnumerable
	{
		int Count { get; }
		IImportOutputEqCurveStep this[int index] { get; }
		IImportOutputEqCurveStep Add();
	}
}
