/*
 * Steps a ReportLabel enum value by an integer offset using int arithmetic and a cast back.
 */
using DalleVex.FenmeVio.Reports;

namespace DalleVex.FenmeVio.UserModel.Reports
{
    internal static class ReportLabelExtensions
    {
        public static ReportLabel Offset(this ReportLabel label, int offset) => (ReportLabel)((int)label + offset);
    }
}
