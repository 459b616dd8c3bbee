/*
 * Builds a scope signal monitor with one ScopeMonitorSettings per entry in the monitor's Results
 * collection. Single-input members such as Scope, Residual, Cycles, InterpolationOn and Input
 * forward to the first entry. Settings(input) picks the entry whose result input index matches the
 * requested input. Guids reports each entry's result GUID. All of these need MonitorSettings to be
 * non-empty and not yet disposed: First() throws on an empty sequence.
 */
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    public class ScopeMonitorModel : SignalMonitorModelBase, IScopeSignalMonitorWindow, IScopeSignalMonitorSettings
    {
        public IEnumerable<ScopeMonitorSettings> MonitorSettings { get; private set;}

        /// <summary>
        /// Lazily enumerated, so the GUIDs reflect MonitorSettings at the time the caller iterates.
        /// </summary>
        protected override IEnumerable<string> Guids
        {
            get
            {
                foreach (var setting in MonitorSettings)
                {
                    yield return setting.Result.ResultKind.ResultGuid.ToString();
                }
            }
        }

        internal ScopeMonitorModel(ScopeMonitorKind scopeMonitor)
            : base(UserModelResources.SignalMonitor_Scope, PreferencesType.Development)
        {
            // Materialised into a list so every access to MonitorSettings sees the same settings
            // objects instead of re-creating them.
            var list = new List<ScopeMonitorSettings>();
            foreach (var results in scopeMonitor.Results)
            {
                list.Add(new ScopeMonitorSettings(scopeMonitor, results.MonitorWaveformResultConfig));
            }

            MonitorSettings = list;
        }

        public IBaseXYGraph Scope => MonitorSettings.First().Result;

        public ResidualDisplay Residual
        {
            get => MonitorSettings.First().Residual;
            set => MonitorSettings.First().Residual = value;
        }

        public int Cycles
        {
            get => MonitorSettings.First().Cycles;
            set => MonitorSettings.First().Cycles = value;
        }

        public bool InterpolationOn
        {
            get => MonitorSettings.First().Result.InterplationOn;
            set => MonitorSettings.First().Result.InterplationOn = value;
        }

        /// <summary>
        /// Linear search by input index; for input 2 it returns the entry whose Result.InputIndex
        /// equals that input's index. No match raises the API's InvalidInput exception rather than
        /// returning null.
        /// </summary>
        public IScopeSignalMonitorSettings Settings(TelviRixInputSelection input) => InvokeServices.DoInvoke(
            () =>
            {
                var index = input.ToIndex();
                foreach (var setting in MonitorSettings)
                {
                    if (setting.Result.InputIndex == index)
                    {
                        return setting;
                    }
                }

                throw ApiExtensions.MakeException(APError.InvalidInput);
            });

        /// <summary>
        /// Every per-input settings object is disposed before MonitorSettings is cleared, then the
        /// base class is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            foreach (var setting in MonitorSettings)
            {
                setting.Dispose();
            }

            MonitorSettings = null;

            base.Dispose(disposing);
        }

        public TelviRixInputSelection Input => MonitorSettings.First().Input;
    }
}
