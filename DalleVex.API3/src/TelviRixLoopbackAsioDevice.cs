/*
 * Forwards the simulation mode and soft clipping gain of an inner IAPxLoopbackAsioDevice to COM
 * clients. The simulation enum is converted by numeric value in each direction, and the gain
 * passes through unchanged.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class TelviRixLoopbackAsioDevice
    {
        internal IAPxLoopbackAsioDevice Instance { get; }

        internal TelviRixLoopbackAsioDevice(IAPxLoopbackAsioDevice instance)
        {
            Instance = instance;
        }

        public AsioLoopbackDeviceSimulation Simulation
        {
            // An undefined enum value is cast, not rejected.
            get => (AsioLoopbackDeviceSimulation)Instance.Simulation;
            set => Instance.Simulation = (DalleVex.API.AsioLoopbackDeviceSimulation)value;
        }

        public double SoftClippingGain
        {
            get => Instance.SoftClippingGain;
            set => Instance.SoftClippingGain = value;
        }
    }
}
