/*
 * Lets COM clients control a scope signal monitor window through an IScopeSignalMonitorWindow:
 * visibility, docking, undocked size and position, and minimize, maximize or restore. The window
 * also carries scope settings of its own (Scope, Residual, Cycles, InterpolationOn, Input).
 * Settings returns a separate ScopeSignalMonitorSettings for a chosen input. Every member forwards
 * straight to the inner window, and the wrapper keeps no state beyond that reference.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ScopeSignalMonitorWindow
    {
        internal IScopeSignalMonitorWindow Instance { get; }

        internal ScopeSignalMonitorWindow(IScopeSignalMonitorWindow instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Casts the API3 input selection to the DalleVex.API enum by number and wraps the result
        /// in a new ScopeSignalMonitorSettings on every call.
        /// </summary>
        public ScopeSignalMonitorSettings Settings(TelviRixInputSelection input)
        {
            return new ScopeSignalMonitorSettings(Instance.Settings((DalleVex.API.TelviRixInputSelection)input));
        }

        public bool IsVisible
        {
            get { return Instance.IsVisible; }
        }

        public string Name
        {
            get { return Instance.Name; }
        }

        public void Show()
        {
            Instance.Show();
        }

        /// <summary>
        /// The undocked size and position values are forwarded as plain ints, with no range or sign
        /// check here.
        /// </summary>
        public int UndockedWidth
        {
            get { return Instance.UndockedWidth; }
            set { Instance.UndockedWidth = value; }
        }

        public int UndockedHeight
        {
            get { return Instance.UndockedHeight; }
            set { Instance.UndockedHeight = value; }
        }

        public int UndockedLeft
        {
            get { return Instance.UndockedLeft; }
            set { Instance.UndockedLeft = value; }
        }

        public int UndockedTop
        {
            get { return Instance.UndockedTop; }
            set { Instance.UndockedTop = value; }
        }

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

        public bool IsDocked
        {
            get { return Instance.IsDocked; }
        }

        public void Dock()
        {
            Instance.Dock();
        }

        public void Undock()
        {
            Instance.Undock();
        }

        /// <summary>
        /// These members match those on ScopeSignalMonitorSettings but read the window's own inner
        /// members, not the settings for an input chosen through Settings.
        /// </summary>
        public BaseXYGraph Scope
        {
            get { return new BaseXYGraph(Instance.Scope); }
        }

        public ResidualDisplay Residual
        {
            get { return (ResidualDisplay)Instance.Residual; }
            set { Instance.Residual = (DalleVex.API.ResidualDisplay)value; }
        }

        public int Cycles
        {
            get { return Instance.Cycles; }
            set { Instance.Cycles = value; }
        }

        public bool InterpolationOn
        {
            get { return Instance.InterpolationOn; }
            set { Instance.InterpolationOn = value; }
        }

        public TelviRixInputSelection Input
        {
            get { return (TelviRixInputSelection)Instance.Input; }
        }
    }
}
