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
            get => Instance.Simulation;
            set => Instance.Simulation = value;
        }

        public double SoftClippingGain
        {
            get => Instance.SoftClippingGain;
            set => Instance.SoftClippingGain = value;
        }
    }
}
