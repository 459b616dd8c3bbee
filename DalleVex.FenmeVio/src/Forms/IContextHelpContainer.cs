/*
 * A contract for a container that can show its context help.
 */
namespace DalleVex.FenmeVio.Forms
{
    internal interface IContextHelpContainer
    {
        void ShowContextHelp();
    }
}
