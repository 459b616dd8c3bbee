using System.Linq;
using DalleVex.Om.Common;
using DalleVex.Om.PpcLib;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>
        /// Whether a transducer's TEDS can be read for this setup: an input measures an analog
        /// signal, and the instrument has a TEDS interface (the internal microphone inputs of its
        /// model, the transducer interface, or a microphone power supply on its bus).
        /// </summary>
        public bool HasTedsCapableInput()
        {
            bool analogInput = InputSettings.Any(i => i.InputConnector.Value != API.InputConnectorType.None
                && (i.InputDomain.Value == InputDomain.Analog || i.InputDomain.Value == InputDomain.AnalogAcoustic));
            if (!analogInput)
                return false;
            HwInfo hardware = HardwareInfo;
            if (hardware.Model == API.HwModel.TelviRix517 || hardware.TelviRix1701Supported)
                return true;
            InstrumentConnection instrument = InstrumentConnection.Current;
            return instrument != null && instrument.ScanMicPowerSupplies().Any();
        }
    }
}
