/*
 * Two export signatures: a file name only, or a file name with an append flag.
 */
namespace DalleVex.FenmeVio.UserModel.Reports
{
    public delegate void ExportReportEventHandler(string fileName);
    public delegate void ExportReportWithAppendEventHandler(string fileName, bool append);
}
