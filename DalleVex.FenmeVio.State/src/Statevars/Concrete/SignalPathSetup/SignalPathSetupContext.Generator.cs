namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The generator of the signal path's setup (bench mode plays it); GeneratorActive follows its On.</summary>
        public SignalPathSetupGeneratorKind Generator { get; } = new SignalPathSetupGeneratorKind();
    }
}
