namespace DalleVex.FenmeVio.Reports
{
    /// <summary>
    /// What the report viewer process asks of the program that hosts it: the requests of the
    /// viewer's toolbar and context menu, called across the process boundary.
    /// </summary>
    public interface IReportCallbacks
    {
        void ShowExportRequested();
        void ShowPropertiesRequested();
        void PrintDialogRequested();
        void PrintDialogClosed();
        void ShowHelpRequested();
    }
}
