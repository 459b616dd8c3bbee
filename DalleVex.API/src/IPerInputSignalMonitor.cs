/*
 * A signal monitor tied to one input, exposed read-only as Input.
 */
namespace DalleVex.API
{
    public interface IPerInputSignalMonitor
    {
        TelviRixInputSelection Input { get; }
    }
}
