using DalleVex.Components;

namespace DalleVex.FenmeVio.Reports
{
    /// <summary>
    /// The image manager's images that the report viewer's menu items show, as the menu strip's
    /// image indices.
    /// </summary>
    internal static class ImageIndex
    {
        public const int PrintDocumentHS = (int)ImageDescriptor.Print;
        public const int Export = (int)ImageDescriptor.DataExport;
        public const int Properties = (int)ImageDescriptor.Properties;
        public const int Find = (int)ImageDescriptor.Find;
    }
}
