using DalleVex.API;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>What a connector type is, as the connector lists and settings of the user model ask it.</summary>
    public static class ConnectorTypeExtensions
    {
        /// <summary>Whether an input connector takes an analog signal (an ASIO input as its scaling says).</summary>
        public static bool IsAnalog(this InputConnectorType connector, AsioScalingMode asioScaling = AsioScalingMode.Digital)
        {
            return SignalPathInputConnectorSettingsKind.DomainOf(connector, MeasurandType.Analog, MeasureJitterInputSignal.Audio, asioScaling) == InputDomain.Analog;
        }

        /// <summary>Whether an input connector takes its samples as data (a digital signal, an ASIO input as its scaling says), so the bit depth it reads is its own.</summary>
        public static bool IsBitExact(this InputConnectorType connector, AsioScalingMode asioScaling = AsioScalingMode.Digital)
        {
            return SignalPathInputConnectorSettingsKind.DomainOf(connector, MeasurandType.Analog, MeasureJitterInputSignal.Audio, asioScaling) == InputDomain.Digital;
        }

        /// <summary>Whether an input connector reads its signal from files (a wave file or raw PCM data) instead of the instrument.</summary>
        public static bool IsFile(this InputConnectorType connector)
        {
            return connector == InputConnectorType.AnalogFile || connector == InputConnectorType.DigitalFile
                || connector == InputConnectorType.WavFile || connector == InputConnectorType.RawPcmFile;
        }

        /// <summary>Whether an output connector is the balanced analog output.</summary>
        public static bool IsAnalogBal(this OutputConnectorType connector)
        {
            return connector == OutputConnectorType.Analog_Bal;
        }

        /// <summary>Whether an output connector puts out an analog signal.</summary>
        public static bool IsAnalog(this OutputConnectorType connector)
        {
            return SignalPathSetupContext.OutputDomainOf(connector) == OutputDomain.Analog;
        }

        /// <summary>Where a connector stands in a connector list: the order the connector types are declared in.</summary>
        public static int GetDisplayOrder(this InputConnectorType connector)
        {
            return (int)connector;
        }

        public static int GetDisplayOrder(this OutputConnectorType connector)
        {
            return (int)connector;
        }
    }
}
