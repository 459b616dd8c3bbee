using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    /// A generator whose signal can come from a file input: the sweep signal selected, and whether
    /// the file's signal does not match it.
    /// </summary>
    public interface ISignalFileGenerator
    {
        SteppedFrequencySweepSignalSettings SignalSettings { get; }

        IBoolKind_ReadOnly SignalMismatch { get; }
    }
}
