/*
 * Builds the PSIO monitor's model from its PsioMonitorKind. The monitor creates one
 * PsioMonitorLineSetting for each of the kind's four line variables, in order, and exposes them as
 * a list and as Line1 to Line4. Each line wraps its signal and source variables in enum settings,
 * and its API properties read and write them through InvokeServices.DoInvoke. Disposing the
 * monitor disposes the four lines, and each line disposes its two settings.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    /// <summary>
    /// The PSIO monitor (a logic-analyzer-like view of the serial interface): four lines, each
    /// showing one signal of the transmit or receive bus, over the project's PsioMonitorKind.
    /// </summary>
    public class PsioMonitorSetting : SignalMonitorModelBase, IPsioMonitor
    {
        /// <summary>
        /// The only identifier the Guids property yields for this monitor.
        /// </summary>
        private const string MonitorGuid = "{5B0C8E61-3F7A-4E52-9C1D-7A2E4F6B8D31}";

        internal PsioMonitorSetting(PsioMonitorKind monitor)
            : base(UserModelResources.SignalMonitor_Psio, PreferencesType.Signal)
        {
            // Order matters here: both the Lines list and Line1 to Line4 index this array from 0
            // to 3.
            Lines = new[]
            {
                new PsioMonitorLineSetting(monitor.Line1),
                new PsioMonitorLineSetting(monitor.Line2),
                new PsioMonitorLineSetting(monitor.Line3),
                new PsioMonitorLineSetting(monitor.Line4),
            };
        }

        /// <summary>The four lines in display order.</summary>
        public IReadOnlyList<PsioMonitorLineSetting> Lines { get; private set; }

        /// <summary>
        /// Yields exactly one identifier, the constant above.
        /// </summary>
        protected override IEnumerable<string> Guids { get { yield return MonitorGuid; } }

        public IPsioMonitorLine Line1 => Lines[0];

        public IPsioMonitorLine Line2 => Lines[1];

        public IPsioMonitorLine Line3 => Lines[2];

        public IPsioMonitorLine Line4 => Lines[3];

        protected override void Dispose(bool disposing)
        {
            // A null Lines marks the lines as already released, so a second Dispose only reaches
            // the base.
            if (disposing && Lines != null)
            {
                foreach (PsioMonitorLineSetting line in Lines)
                    line.Dispose();
                Lines = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>One line of the PSIO monitor: the signal shown and the bus it is taken from.</summary>
    public class PsioMonitorLineSetting : MarshalByRefObject, IPsioMonitorLine, IDisposable
    {
        internal PsioMonitorLineSetting(PsioMonitorLineKind line)
        {
            SignalSetting = new EnumSetting<PsioMonitorSignal>(line.Signal);
            SourceSetting = new EnumSetting<PsioMonitorSource>(line.Source);
        }

        public EnumSetting<PsioMonitorSignal> SignalSetting { get; private set; }

        public EnumSetting<PsioMonitorSource> SourceSetting { get; private set; }

        public PsioMonitorSignal Signal
        {
            get => InvokeServices.DoInvoke(() => SignalSetting.Value);
            set => InvokeServices.DoInvoke(() => SignalSetting.Value = value);
        }

        public PsioMonitorSource Source
        {
            get => InvokeServices.DoInvoke(() => SourceSetting.Value);
            set => InvokeServices.DoInvoke(() => SourceSetting.Value = value);
        }

        public void Dispose()
        {
            // Each setting is released and then nulled; with the null-conditional calls, a
            // repeated Dispose does nothing.
            SignalSetting?.Dispose();
            SignalSetting = null;
            SourceSetting?.Dispose();
            SourceSetting = null;
        }
    }
}
