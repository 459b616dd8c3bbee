namespace DalleVex.FenmeVio.Reports
{
    /// <summary>
    /// The report viewer process (008's ReportViewerForm) as the program reaches it over remoting:
    /// it runs the report held in the report package, shows, prints and exports it, and lends its
    /// viewer window to a dialog of the program.
    /// </summary>
    public interface IReportProcess
    {
        void ConnectCallbacks(IReportCallbacks callbacks);
        void DisconnectCallbacks();

        /// <summary>Runs the report of the package's data and options.</summary>
        void RunReport(bool projectLockedState);
        void Reset();
        bool ReportEnabled { get; }
        void OnLockedChanged(bool projectLocked);

        void SetWaitingCursor();
        void RestoreCursor();
        void ShowPrintDialog();
        void Print();
        void ShowFindDialog();

        void ExportPdf(string fileName);
        void ExportRtf(string fileName);
        void ExportHtml(string fileName);

        /// <summary>Hands the viewer window back to the viewer process.</summary>
        void HostInProcess();
        /// <summary>Detaches the viewer window and returns its handle as a decimal string.</summary>
        string PrepareForHostingInTelviRixAndReturnWindowHandle();
        void MoveWindow(int x, int y, int width, int height);
        bool IsHosted { get; }
    }
}
