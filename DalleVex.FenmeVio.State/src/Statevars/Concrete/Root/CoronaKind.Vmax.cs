namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class CoronaKind
    {
        /// <summary>The project's output voltage limits per connector.</summary>
        public GlobalVmaxKind GlobalVmax { get; } = new GlobalVmaxKind();
    }
}
