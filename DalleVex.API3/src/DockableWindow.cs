/*
 * Exposes a dockable window's undocked geometry, its window-state calls and its dock state to COM
 * clients by forwarding each member to the IDockableWindow held in Instance. The wrapper keeps no
 * values of its own, so every read reflects whatever the instance currently reports. Instances are
 * built only from inside the assembly, because the constructor is internal.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM-visible wrapper holding the window members shared by dockable windows.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DockableWindow
    {
        /// <summary>
        /// The setter is private, so only the constructor assigns it. The internal getter lets
        /// other code in the assembly reach the wrapped object.
        /// </summary>
        internal IDockableWindow Instance { get; private set; }
        internal DockableWindow(IDockableWindow instance)
        {
            Instance = instance;
        }
        /// <summary>
        /// The undocked size and position members hold the geometry used while undocked, and no
        /// values are checked here.
        /// </summary>
        public int UndockedWidth
        {
            get
            {
                return Instance.UndockedWidth;
            }
            set
            {
                Instance.UndockedWidth = value;
            }
        }
        public int UndockedHeight
        {
            get
            {
                return Instance.UndockedHeight;
            }
            set
            {
                Instance.UndockedHeight = value;
            }
        }
        public int UndockedLeft
        {
            get
            {
                return Instance.UndockedLeft;
            }
            set
            {
                Instance.UndockedLeft = value;
            }
        }
        public int UndockedTop
        {
            get
            {
                return Instance.UndockedTop;
            }
            set
            {
                Instance.UndockedTop = value;
            }
        }
        /// <summary>
        /// Minimize, Maximize and Restore return nothing and do not check IsDocked first. Any rule
        /// about which state allows them is left to the instance.
        /// </summary>
        public void Minimize()
        {
            Instance.Minimize();
        }
        public void Maximize()
        {
            Instance.Maximize();
        }
        public void Restore()
        {
            Instance.Restore();
        }
        /// <summary>
        /// IsDocked has no setter, so through this wrapper the dock state changes only via Dock and
        /// Undock.
        /// </summary>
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
