/*
 * Exposes the scope-monitor settings of an IScopeSignalMonitorSettings to COM. The scope graph
 * wrapper, residual display, cycle count and interpolation flag are forwarded to the inner object.
 * Input is read-only, so the input these settings belong to is fixed by whatever produced the
 * inner object, such as ScopeSignalMonitorWindow.Settings.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ScopeSignalMonitorSettings
    {
        internal IScopeSignalMonitorSettings Instance { get; }

        internal ScopeSignalMonitorSettings(IScopeSignalMonitorSettings instance)
        {
            this.Instance = instance;
        }

        public BaseXYGraph Scope
        {
            get { return new BaseXYGraph(Instance.Scope); }
        }

        public ResidualDisplay Residual
        {
            get { return (ResidualDisplay)Instance.Residual; }
            set { Instance.Residual = (DalleVex.API.ResidualDisplay)value; }
        }

        /// <summary>
        /// Forwarded unchecked; a zero or negative count is left for the inner object to accept or
        /// reject.
        /// </summary>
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
