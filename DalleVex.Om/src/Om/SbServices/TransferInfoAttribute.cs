using System;

namespace DalleVex.Om.SbServices
{
    /// <summary>Which transfers of a member (to and from the project file) are shown.</summary>
    [Flags]
    public enum TransferInfoDisplayFlags
    {
        None = 0,
        Serialize = 1,
        Deserialize = 2,
    }

    /// <summary>Marks how a member takes part in the transfer of state.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = false)]
    public sealed class TransferInfoAttribute : Attribute
    {
        public TransferInfoDisplayFlags DisplayFlags { get; set; }
    }
}
