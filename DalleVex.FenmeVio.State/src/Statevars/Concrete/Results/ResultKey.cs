using System;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// Names a result of a measurement by what it shows and the input it is of (a regulation meter,
    /// the result chosen for a right axis), where there is at most one result of a type per input.
    /// </summary>
    public sealed class ResultKey : IEquatable<ResultKey>
    {
        public ResultKey(MeasurementResultType resultType, int inputIndex)
        {
            ResultType = resultType;
            InputIndex = inputIndex;
        }

        public MeasurementResultType ResultType { get; }

        public int InputIndex { get; }

        public bool Equals(ResultKey other)
        {
            return other != null && Equals(ResultType, other.ResultType) && InputIndex == other.InputIndex;
        }

        public override bool Equals(object obj) => Equals(obj as ResultKey);

        public override int GetHashCode() => (ResultType?.GetHashCode() ?? 0) ^ (InputIndex << 16);
    }
}
