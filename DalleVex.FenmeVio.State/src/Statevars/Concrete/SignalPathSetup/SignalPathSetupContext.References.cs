namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The references relative units of this signal path are computed from.</summary>
        public ReferencesKind References { get; } = new ReferencesKind();
    }
}
