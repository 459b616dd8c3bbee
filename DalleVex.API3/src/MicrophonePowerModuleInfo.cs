/*
 * Wraps an IMicrophonePowerModuleInfo for COM, passing reads of the serial number, channel count
 * and per-channel id, and the Identify call, straight to the inner object.
 */
using DalleVex.API;
using System.Runtime.InteropServices;
namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MicrophonePowerModuleInfo
    {
        internal IMicrophonePowerModuleInfo Instance { get; }
        internal MicrophonePowerModuleInfo(IMicrophonePowerModuleInfo instance)
        {
            Instance = instance;
        }

        public string SerialNumber { get { return Instance.SerialNumber; } }

        public int ChannelCount { get { return Instance.ChannelCount; } }

        public int GetId(int channel) { return Instance.GetId(channel); }

        public void Identify() { Instance.Identify(); }
    }
}
