/*
 * Exposes the bench mode's scope and FFT monitors as they were handed in, and reads and writes the
 * XY visibility through the bench mode kind.
 */
using System;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Monitors;

namespace DalleVex.FenmeVio.UserModel.BenchMode
{
    /// <summary>
    /// The bench mode's monitors: the project's scope and FFT monitors, and whether the monitor
    /// panel shows them (the XY monitors).
    /// </summary>
    public class BenchModeMonitorCollection : MarshalByRefObject, IBenchModeMonitorCollection
    {
        private readonly BenchModeKind _benchMode;
        private readonly ScopeMonitorModel _scope;
        private readonly FftMonitorModel _fft;

        internal BenchModeMonitorCollection(BenchModeKind benchMode, ScopeMonitorModel scope, FftMonitorModel fft)
        {
            _benchMode = benchMode;
            _scope = scope;
            _fft = fft;
        }

        public IScopeSignalMonitorWindow Scope => _scope;

        public IFFTSpectrumSignalMonitorWindow Fft => _fft;

        public bool XyMonitorsVisible
        {
            // Both the read and the write of the kind's value are wrapped in
            // InvokeServices.DoInvoke.
            get => InvokeServices.DoInvoke(() => _benchMode.XyMonitorsVisible.Value);
            set => InvokeServices.DoInvoke(() => _benchMode.XyMonitorsVisible.Value = value);
        }

        public event EventHandler XyMonitorsVisibleChanged
        {
            // Handlers are attached straight to the kind's ValueChanged, without DoInvoke, so they
            // are raised whenever the value changes, including changes made outside this property.
            add => _benchMode.XyMonitorsVisible.ValueChanged += value;
            remove => _benchMode.XyMonitorsVisible.ValueChanged -= value;
        }
    }
}
