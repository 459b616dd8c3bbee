/*
 * Names specific entries of the main menu and the toolbar.
 */
namespace DalleVex.FenmeVio.Forms
{
    internal enum MainMenuSubItems
    {
        FileOpen,
        FileManageAttachedItems,
        ToolbarButtonAudibleMonitor
    }
}
