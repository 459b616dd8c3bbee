namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A group of the signal path setup's settings that follows other settings of the setup (its
    /// connectors, domains, inputs). The setup hands itself to each such child once it has added
    /// all its children.
    /// </summary>
    public interface ISignalPathSetupPart
    {
        void AttachTo(SignalPathSetupContext setup);
    }
}
