/*
 * Information about a microphone power module: its serial number, channel count and an id per
 * channel, plus an Identify call.
 */
namespace DalleVex.API
{
    public interface IMicrophonePowerModuleInfo
    {
        string SerialNumber { get; }
        int ChannelCount { get; }
        int GetId(int channel);
        void Identify();
    }

}
