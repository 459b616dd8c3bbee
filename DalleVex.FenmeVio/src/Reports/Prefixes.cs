/*
 * XML namespace prefixes for report documents. The conventional Office Open XML prefixes cover
 * WordprocessingML, DrawingML and relationships, with one more for reports and one for a data
 * store.
 */
using Om = DalleVex.Om;
using static DalleVex.FenmeVio.Reports.Prefixes;

namespace DalleVex.FenmeVio.Reports
{
    public static class Prefixes
    {
        public const string WordprocessingML = "w";
        public const string TelvirixReport = "ns0";
        public const string DrawingML = "a";
        public const string OfficeDocument = "r";
        public const string DataStore = "ds";
    }
}
