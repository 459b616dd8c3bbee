namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathInputConnectorSettingsKind
    {
        /// <summary>The input's measurand channels.</summary>
        public MeasurandChannelsKind Channels { get; } = new MeasurandChannelsKind();
    }
}
