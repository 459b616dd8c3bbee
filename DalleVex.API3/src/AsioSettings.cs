/*
 * Wraps IAsioSettings for COM clients. Most calls are forwarded unchanged, while the selected
 * device and the loopback settings are returned inside this namespace's wrapper types.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class AsioSettings
    {
        internal IAsioSettings Instance { get; }

        internal AsioSettings(IAsioSettings instance)
        {
            Instance = instance;
        }

        public string[] Devices => Instance.Devices;

        /// <summary>
        /// Builds a new AsioDevice wrapper on every call, so two calls return distinct objects
        /// around whatever the wrapped settings supply.
        /// </summary>
        public AsioDevice GetSelectedDevice()
        {
            return new AsioDevice(Instance.GetSelectedDevice());
        }

        /// <summary>
        /// The name is passed through unchanged; Devices lists the names the wrapped settings
        /// report.
        /// </summary>
        public void SetSelectedDevice(string deviceName)
        {
            Instance.SetSelectedDevice(deviceName);
        }

        public bool IsConnected => Instance.IsConnected;

        public bool DitherOutput
        {
            get => Instance.DitherOutput;
            set => Instance.DitherOutput = value;
        }

        /// <summary>
        /// A fresh wrapper is built on each read as well.
        /// </summary>
        public TelviRixLoopbackAsioDevice LoopbackDeviceSettings => new TelviRixLoopbackAsioDevice(Instance.LoopbackDeviceSettings);

        public void Connect()
        {
            Instance.Connect();
        }

        public void Reset()
        {
            Instance.Reset();
        }
    }
}
