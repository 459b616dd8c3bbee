/*
 * Exposes an analog output monitor's on/off state, connector, frequency, per-channel levels, units
 * and source impedances, mostly by forwarding to an AnalogOutputMonitorSettings built from the
 * monitor state and unit references. Level, unit, impedance and On calls go through
 * InvokeServices.DoInvoke, while connector, frequency, tracking, precision tune and channel-enable
 * calls reach Settings directly. Two GeneratorChannelOnOff entries, one per output channel, are
 * created at construction and disposed together with the settings.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.Common;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.UserModel.Properties;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    public class AnalogOutputMonitorModel : SignalMonitorModelBase, IAnalogOutputMonitor
    {
        readonly AnalogOutputMonitorKind _monitor;
        const string MonitorGuid = "{41ED9DF7-99C5-445F-AE32-20C231C63DA7}";
        /// <summary>
        /// Holds the channel 1 entry, then the channel 2 entry, in construction order; Dispose
        /// disposes and removes them.
        /// </summary>
        readonly List<GeneratorChannelOnOff> _generatorOnOff;

        public AnalogOutputMonitorSettings Settings { get; private set; }

        internal AnalogOutputMonitorModel(AnalogOutputMonitorKind monitor, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
            : base(UserModelResources.SignalMonitor_Analog, PreferencesType.TELVIRIX1)
        {
            _monitor = monitor;
            Settings = new AnalogOutputMonitorSettings(monitor, unitRefs);
            _generatorOnOff = new List<GeneratorChannelOnOff>();
            // Each entry pairs an output channel index with the monitor's own enable value for
            // that channel.
            _generatorOnOff.Add(new GeneratorChannelOnOff(OutputChannelIndex.Channel1, monitor.Ch1Enabled));
            _generatorOnOff.Add(new GeneratorChannelOnOff(OutputChannelIndex.Channel2, monitor.Ch2Enabled));
        }

        protected override IEnumerable<string> Guids
        {
            get
            {
                yield return MonitorGuid;
            }
        }

        /// <summary>
        /// Returns the list itself rather than a copy, so after Dispose callers enumerating it see
        /// no entries.
        /// </summary>
        public IEnumerable<GeneratorChannelOnOff> GeneratorChannelOn => _generatorOnOff;

        /// <summary>
        /// Fixed at 2, matching the two generator entries built in the constructor.
        /// </summary>
        public int ChannelCount => 2;

        public bool On {
            // Both the read and the write run inside DoInvoke; the setter's lambda yields the
            // assigned value, which the property setter discards.
            get => InvokeServices.DoInvoke(() => { return _monitor.On.Value; });
            set => InvokeServices.DoInvoke(() => { return _monitor.On.Value = value; });
        }
        /// <summary>
        /// Handlers attach directly to the monitor's On value without DoInvoke, so they are raised
        /// whenever that value raises ValueChanged.
        /// </summary>
        public event EventHandler OnChanged
        {
            add { _monitor.On.ValueChanged += value; }
            remove { _monitor.On.ValueChanged -= value; }
        }

        public OutputConnectorType Connector { get => Settings.Connector; set => Settings.Connector = value; }

        public IDoubleSetting Frequency { get => Settings.Frequency; }

        public bool TrackFirstChannel { get => Settings.TrackFirstChannel; set => Settings.TrackFirstChannel = value; }

        public void SetLevel(OutputChannelIndex ch, double level) => InvokeServices.DoInvoke(() =>
        {
            Settings.SetLevel(ch, level);
        });

        public void SetLevel(OutputChannelIndex ch, string level) => InvokeServices.DoInvoke(() =>
        {
            Settings.SetLevel(ch, level);
        });

        public double GetLevel(OutputChannelIndex ch, string unit) => InvokeServices.DoInvoke(() => { return Settings.GetLevel(ch, unit); });

        public double GetLevel(OutputChannelIndex ch) => InvokeServices.DoInvoke(() => { return Settings.GetLevel(ch); });

        public string GetText(OutputChannelIndex ch, string unit) => InvokeServices.DoInvoke(() => { return Settings.GetText(ch, unit); });

        public string GetText(OutputChannelIndex ch) => InvokeServices.DoInvoke(() => { return Settings.GetText(ch); });

        /// <summary>
        /// Reads and writes only the first LevelSettings entry, so the unit of any other level
        /// entry is not changed here.
        /// </summary>
        public string Unit { get => InvokeServices.DoInvoke(() => { return Settings.LevelSettings[0].Unit; }); set => InvokeServices.DoInvoke(() => { return Settings.LevelSettings[0].Unit = value; }); }

        /// <summary>
        /// Lists the units offered by the first LevelSettings entry only.
        /// </summary>
        public string[] UnitList => InvokeServices.DoInvoke(() => { return Settings.LevelSettings[0].UnitList; });

        public AnalogBalancedSourceImpedance BalancedSourceImpedance { get => InvokeServices.DoInvoke(() => { return Settings.BalancedSourceImpedance; }); set => InvokeServices.DoInvoke(() => { return Settings.BalancedSourceImpedance = value; }); }
        public AnalogUnbalancedSourceImpedance UnbalancedSourceImpedance { get => InvokeServices.DoInvoke(() => { return Settings.UnbalancedSourceImpedance; }); set => InvokeServices.DoInvoke(() => { return Settings.UnbalancedSourceImpedance = value; }); }

        /// <summary>
        /// AdcTest is backed by the settings' VBiasSettings object.
        /// </summary>
        public IAdcTestSettings AdcTest => Settings.VBiasSettings;

        public IAdvancedAnalogOutputSettings AdvancedAnalogOutput => Settings.AdvancedAnalogOutput;

        public bool PrecisionTune
        {
            get => Settings.PrecisionTuneSetting.Value;
            set => Settings.PrecisionTuneSetting.Value = value;
        }

        public bool Ch1Enabled
        {
            get => Settings.Ch1Enabled;
            set => Settings.Ch1Enabled = value;
        }

        public bool Ch2Enabled
        {
            get => Settings.Ch2Enabled;
            set => Settings.Ch2Enabled = value;
        }

        protected override void Dispose(bool disposing)
        {
            // Settings is disposed and set to null before the channel entries; any later call to a
            // member that reads Settings throws a NullReferenceException.
            Settings.Dispose();
            Settings = null;
            foreach (GeneratorChannelOnOff item in _generatorOnOff)
            {
                item.Dispose();
            }
            _generatorOnOff.Clear();
            base.Dispose(disposing);
        }
    }
}
