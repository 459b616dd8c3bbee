using System.Windows.Forms;
using DalleVex.API;

namespace DalleVex.Components
{
    // Interface that should be implemented by controls that interact with TelviRix.
    public interface IConnectableControl
    {
        /// <summary>
        /// Releases the control's binding to the instrument.
        /// </summary>
        void Disconnect();
        /// <summary>
        /// Gives the Windows Forms control that hosts this connection.
        /// </summary>
        Control UserControl { get; }
    }
}
