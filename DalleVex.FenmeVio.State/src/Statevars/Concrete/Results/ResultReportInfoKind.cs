using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The layout of the report of a single result (element ReportInfo of the result): the
    /// project report's settings, and whether the result's report is made from the user's Word
    /// layout rather than the built-in one.
    /// </summary>
    public class ResultReportInfoKind : ReportInfoKind
    {
        public ResultReportInfoKind()
        {
            UseCustomLayout = Add(new BoolKind("UseCustomLayout"));
        }

        /// <summary>Whether the result's report is laid out from the user's Word layout.</summary>
        public BoolKind UseCustomLayout { get; }
    }
}
