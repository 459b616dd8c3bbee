namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The project's report (element ReportKind, named Report): whether the sequence makes it, and its layout.</summary>
    [KindTag("ReportKind")]
    public class ReportKind : ContainerKind
    {
        public ReportKind()
            : base("Report")
        {
            CheckedState = Add(new CheckedStateKind());
            ReportInfo = Add(new ReportInfoKind());
        }

        /// <summary>Whether the report is made when the sequence runs.</summary>
        public CheckedStateKind CheckedState { get; }

        public ReportInfoKind ReportInfo { get; }
    }
}
