namespace DalleVex.Om.Common
{
    /// <summary>A scalar kind whose value is stored in a unit and may be shown in another.</summary>
    public interface IScalarKindWithUnit : IScalarKind
    {
        /// <summary>The unit the value is stored in.</summary>
        DalleVex.Core.Unit Unit { get; }

        /// <summary>The unit the value is shown in, or null when it is always shown in <see cref="Unit"/>.</summary>
        IEnumKind_ReadWrite<DalleVex.Core.Unit> DisplayUnit { get; }
    }

    public interface IDoubleKind_ReadOnly : IScalarKindWithUnit
    {
        double Value { get; }
    }

    public interface IDoubleKind_ReadWrite : IDoubleKind_ReadOnly
    {
        new double Value { get; set; }
    }
}
