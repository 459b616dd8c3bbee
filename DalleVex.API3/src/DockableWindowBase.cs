/*
 * Gives COM clients only a window's dock state and the two calls that change it, each forwarded to
 * the IDockableWindowBase held in Instance. IsDocked has no setter, so through this wrapper the
 * state changes only via Dock and Undock.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM-visible wrapper holding only the dock state and the dock and undock calls.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DockableWindowBase
    {
        internal IDockableWindowBase Instance { get; private set; }
        internal DockableWindowBase(IDockableWindowBase instance)
        {
            Instance = instance;
        }
        public bool IsDocked
        {
            get
            {
                return Instance.IsDocked;
            }
        }
        public void Dock()
        {
            Instance.Dock();
        }
        public void Undock()
        {
            Instance.Undock();
        }
    }
}
