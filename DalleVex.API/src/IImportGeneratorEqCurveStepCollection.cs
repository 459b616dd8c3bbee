using System.CodeDom.Compiler;

namespace DalleVex.API
{
[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IImportGeneratorEqCurveStepCollection : System.Collections.IEnumerable
	{
		int Count { get; }
		IImportGeneratorEqCurveStep this[int index] { get; }
		IImportGeneratorEqCurveStep Add();
	}
}
