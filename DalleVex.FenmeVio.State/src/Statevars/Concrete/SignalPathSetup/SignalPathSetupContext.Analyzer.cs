namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>What the bench mode analyzer's bandpass filter is tuned to, and its bandwidth.</summary>
        public BandpassFilterTuningKind BandpassFilterTuning { get; } = new BandpassFilterTuningKind("BandpassFilterTuning");

        /// <summary>What the bench mode analyzer's notch filter is tuned to.</summary>
        public FilterTuningKind NotchFilterTuning { get; } = new FilterTuningKind("NotchFilterTuning");

        /// <summary>How the generator level is regulated to set the references (reference levels regulation).</summary>
        public RegulationSettingsKind AutoGeneratorLevelSettings { get; } = new RegulationSettingsKind("AutoGeneratorLevelSettings");

        /// <summary>The bench mode's stepped sweep.</summary>
        public SteppedSweepSettingsKind SteppedSweepSettings { get; } = new SteppedSweepSettingsKind();
    }
}
