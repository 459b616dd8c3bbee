using System.Windows.Forms;

namespace DalleVex.Components
{
    //Interface that should be implemented by forms that host Connectable Controls to prevent problems during disconnect
    internal interface IControlHost
    {
        /// <summary>
        /// Brings the control to the front. The default of true also docks the control again if it
        /// has been undocked.
        /// </summary>
        void ActivateControl(Control control, bool dockControlIfUndocked = true);
    }
}
