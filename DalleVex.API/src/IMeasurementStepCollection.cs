using System.Collections;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("APICodeGenerator", "1.0.0.0")]
    public interface IMeasurementStepCollection : IEnumerable
    {
        int Count { get; }
        IMeasurementStep this[int index] { get; } 
    }
}
