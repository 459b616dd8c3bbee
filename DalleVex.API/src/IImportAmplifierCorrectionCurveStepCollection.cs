using System.CodeDom.Compiler;

namespace DalleVex.API
{
[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IImportAmplifierCorrectionCurveStepCollection : System.Collections.IEnumerable
	{
		int Count { get; }
		IImportAmplifierCorrectionCurveStep this[int index] { get; }
		IImportAmplifierCorrectionCurveStep Add();
	}
}
