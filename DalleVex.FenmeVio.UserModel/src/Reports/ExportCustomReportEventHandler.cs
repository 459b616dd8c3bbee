/*
 * Signature for a custom report export with update and format-check options.
 */
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Reports
{
    public delegate void ExportCustomReportEventHandler(string fileName, ReportUpdateBehavior updateBehavior, bool checkFormat);
}
