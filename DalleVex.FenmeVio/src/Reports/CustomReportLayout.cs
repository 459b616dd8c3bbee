using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.Reports
{
    /// <summary>
    /// The fixed entries of the Word layout list of the report settings: the built-in layout first,
    /// the browse entry last (the layouts of the project stand between them). The report's state
    /// keeps the choice as its ReportLayout.
    /// </summary>
    internal enum CustomReportLayout
    {
        BuiltIn = ReportLayout.Default,
        ModelName = ReportLayout.UserDefined,
    }
}
