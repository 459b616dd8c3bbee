/*
 * Lists the export file formats, with values 0, 1 and 2 in order.
 */
namespace DalleVex.FenmeVio.UserModel.Data
{
    public enum ExportDataType
    {
        Csv,
        Matlab,
        OpenXmlExcel
    }
}
