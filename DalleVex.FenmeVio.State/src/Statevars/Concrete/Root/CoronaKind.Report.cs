namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class CoronaKind
    {
        /// <summary>The project's report.</summary>
        public ReportKind Report { get; } = new ReportKind();
    }
}
