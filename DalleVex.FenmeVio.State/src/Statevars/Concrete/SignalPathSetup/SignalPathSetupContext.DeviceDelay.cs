using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>How the device delay is measured: stimulus, its generator, acquisition length.</summary>
        public DelaySettingsKind DeviceDelaySettings { get; } = new DelaySettingsKind();

        /// <summary>The input channel (from 0) the device delay is measured on.</summary>
        public IntKind MeasuredDelayChannel { get; } = new IntKind("MeasuredDelayChannel", 0, 0, SignalPathInputConnectorSettingsKind.MaxChannels - 1, "Channel");
    }
}
