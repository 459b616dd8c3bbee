namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The ranges of the analog output channels (the ATA output's too); its element is AnalogOutputRanges.</summary>
        public AnalogRangesKind AnalogRangesSetting { get; } = new AnalogRangesKind("AnalogOutputRanges", 31.82);
    }
}
