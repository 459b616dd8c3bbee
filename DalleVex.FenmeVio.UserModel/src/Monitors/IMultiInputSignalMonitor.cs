/*
 * Exposes one monitor's input, whether that input is active, and its result.
 */
namespace DalleVex.FenmeVio.UserModel.Monitors
{
    using DalleVex.API;
    using Om.Common;

    public interface IMultiInputSignalMonitor
    {
        IBoolKind_ReadOnly IsInputActive { get; }
        TelviRixInputSelection Input { get; }
        Results.ResultBase MonitorResult { get; }
    }
}
