namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The V-bias the analog output puts on for an ADC under test.</summary>
        public AdcTestKind VBiasSettings { get; } = new AdcTestKind();
    }
}
