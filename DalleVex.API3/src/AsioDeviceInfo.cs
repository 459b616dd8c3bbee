/*
 * Gives COM clients a read-only view of an ASIO device's capabilities. Every property forwards to
 * the wrapped IAsioDeviceInfo, so each read reflects that object at the moment of the call rather
 * than a stored copy.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class AsioDeviceInfo
    {
        /// <summary>
        /// Set only by the internal constructor, so only this assembly can create the wrapper
        /// around a device.
        /// </summary>
        internal IAsioDeviceInfo Instance { get; }

        internal AsioDeviceInfo(IAsioDeviceInfo instance)
        {
            Instance = instance;
        }

        public IClockSourceInfo[] ClockSources => Instance.ClockSources;

        public string Name => Instance.Name;

        public string DriverName => Instance.DriverName;

        public int Version => Instance.Version;

        public int Granularity => Instance.Granularity;

        public int InputLatency => Instance.InputLatency;

        public int OutputLatency => Instance.OutputLatency;

        public int MaxBufferSize => Instance.MaxBufferSize;

        public int MinBufferSize => Instance.MinBufferSize;

        public int PreferredBufferSize => Instance.PreferredBufferSize;

        /// <summary>
        /// The channel arrays come straight from the wrapped object and are not wrapped in types of
        /// this namespace.
        /// </summary>
        public IChannelInfo[] InputChannels => Instance.InputChannels;

        public IChannelInfo[] OutputChannels => Instance.OutputChannels;
    }
}
