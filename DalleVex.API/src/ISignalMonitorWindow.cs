using System.Windows.Forms;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Interface that represents a signal monitor window.
    /// </summary>
    public interface ISignalMonitorWindow : IDockableWindow
	{
        /// <summary>Gets whether the signal monitor is visible</summary>
        bool IsVisible { get; }

        /// <summary>Show the signal monitor</summary>
        void Show();

        /// <summary>Name of the dockable window.</summary>
        string Name { get; }
	}
}
