/*
 * Wraps one scope monitor result, for one input, behind the signal monitor settings interfaces.
 * The constructor creates a ScopeMonitorResult from the given result kind. Residual, cycles and
 * interpolation are forwarded to that result. IsInputActive and Input use the result's input index
 * to find the matching monitor entry and input selection.
 */
using System;
using DalleVex.Om.Common;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    public class ScopeMonitorSettings : MarshalByRefObject, IScopeSignalMonitorSettings, IDisposable, IMultiInputSignalMonitor
    {
        private readonly ScopeMonitorKind _scopeMonitor;

        public ScopeMonitorResult Result { get; private set; }

        /// <summary>
        /// Explicit implementation hands the same Result out as its ResultBase to multi-input
        /// monitor code.
        /// </summary>
        ResultBase IMultiInputSignalMonitor.MonitorResult => Result;

        internal ScopeMonitorSettings(ScopeMonitorKind scopeMonitor,
            ScopeMonitorResultKind resultKind)
        {
            _scopeMonitor = scopeMonitor;
            Result = new ScopeMonitorResult(resultKind, new ResultParameters(null, null, PreferencesType.Development));
        }

        /// <summary>
        /// Indexes the monitor's Results by this result's input index, so it reads the active flag
        /// of the same input this object wraps.
        /// </summary>
        public IBoolKind_ReadOnly IsInputActive => _scopeMonitor.Results[Result.InputIndex].IsActive;

        public IBaseXYGraph Scope => Result;

        public ResidualDisplay Residual
        {
            get => Result.Residual;
            set => Result.Residual = value;
        }

        public int Cycles
        {
            get => Result.Cycles;
            set => Result.Cycles = value;
        }

        public bool InterpolationOn
        {
            get => Result.InterplationOn;
            set => Result.InterplationOn = value;
        }

        /// <summary>
        /// The null-conditional call makes repeated disposal harmless.
        /// </summary>
        public void Dispose()
        {
            Result?.Dispose();
            Result = null;
        }

        /// <summary>
        /// Index 0 maps to Input1 and 1 to Input2; any other index throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public TelviRixInputSelection Input => InvokeServices.DoInvoke(() =>
            SignalMonitorExtensions.GetInputSelection(Result.InputIndex));
    }
}
