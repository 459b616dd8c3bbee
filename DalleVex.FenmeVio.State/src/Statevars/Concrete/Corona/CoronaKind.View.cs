using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>How the program shows the project (operating mode, navigator, filmstrip, monitors) and what follows the active signal path.</summary>
    public partial class CoronaKind
    {
        private readonly Dictionary<Action, PropertyWatch> _propertyActions = new Dictionary<Action, PropertyWatch>();

        public EnumKind<TelviRixOperatingMode> OperatingMode { get; } = new EnumKind<TelviRixOperatingMode>("OperatingMode", TelviRixOperatingMode.SequenceMode);

        public BoolKind NavigatorVisible { get; } = new BoolKind("NavigatorVisible", true);

        /// <summary>Whether new measurements show their filmstrip (result selector).</summary>
        public BoolKind FilmstripVisible { get; } = new BoolKind("ShowFilmstrip", true);

        public BoolKind SignalMonitorsEnabled { get; } = new BoolKind("SignalMonitorsEnabled", true);

        /// <summary>Whether graphs show when their data was measured.</summary>
        public BoolKind ShowMeasuredTime { get; } = new BoolKind("ShowMeasuredTime");

        /// <summary>Whether measured data is saved with the project.</summary>
        public BoolKind SaveData { get; } = new BoolKind("SaveData", true);

        /// <summary>What the program does when a transducer interface reports a fault.</summary>
        public EnumKind<TransducerFault> TransducerFault { get; } = new EnumKind<TransducerFault>("TransducerFault");

        /// <summary>Whether results are processed while data comes in; off while many settings change at once.</summary>
        [RunningState]
        public BoolKind ProcessingEnabled { get; } = new BoolKind("ProcessingEnabled", true);

        /// <summary>What the program is doing: idle, or running a measurement or the sequence.</summary>
        [RunningState]
        public EnumKind<ApplicationRunState> RunState { get; } = new EnumKind<ApplicationRunState>("RunState", ApplicationRunState.Idle);

        [RunningState]
        public BoolKind AudioInfoFramesMonitorActive { get; } = new BoolKind("AudioInfoFramesMonitorActive");

        [RunningState]
        public BoolKind BluetoothMonitorActive { get; } = new BoolKind("BluetoothMonitorActive");

        /// <summary>The output connector of the active signal path.</summary>
        [RunningState]
        public EnumKind<OutputConnectorType> OutputConnector { get; } = new EnumKind<OutputConnectorType>("OutputConnector", OutputConnectorType.AnalogBalanced);

        /// <summary>The output domain of the active signal path.</summary>
        [RunningState]
        public EnumKind<OutputDomain> OutputDomain { get; } = new EnumKind<OutputDomain>("OutputDomain", Om.Common.OutputDomain.Analog);

        /// <summary>The setup of the active signal path (of the first signal path before one is shown).</summary>
        public SignalPathSetupContext ActiveSetup
        {
            get { return (SignalPaths.ActiveSignalPath.Value ?? (SignalPaths.Length > 0 ? SignalPaths[0] : null))?.SignalPathSetup; }
        }

        /// <summary>The channel names of the active signal path's first input.</summary>
        public string[] ChannelNames
        {
            get { return ActiveSetup?.InputSettings[0].ChannelNames ?? new string[0]; }
        }

        /// <summary>An input of the active signal path.</summary>
        public ISignalPathSetupInputVars Inputs(int inputIndex)
        {
            return ActiveSetup?.Inputs(inputIndex);
        }

        /// <summary>Whether an input of the active signal path measures on <paramref name="connector"/>.</summary>
        public bool IsInputActive(InputConnectorType connector)
        {
            return ActiveSetup?.IsInputActive(connector) ?? false;
        }

        /// <summary>The domain of the signal on an input connector (see SignalPathInputConnectorSettingsKind.DomainOf).</summary>
        public static InputDomain GetInputDomain(InputConnectorType connector, MeasurandType measurand, MeasureJitterInputSignal measureJitter, AsioScalingMode asioScaling)
        {
            return SignalPathInputConnectorSettingsKind.DomainOf(connector, measurand, measureJitter, asioScaling);
        }

        /// <summary>Drives the aux control output lines (GpoData) as an aux control setting says; a disabled setting leaves them.</summary>
        public void SetGpoFromAuxControl(AuxControlKind auxControl)
        {
            if (auxControl == null || !auxControl.Enabled.Value)
                return;
            ChangeBatch.Commit(new ScalarChange(GpoData, auxControl.ApplyTo(GpoData.Value)));
        }

        public void SetNavigatorVisible(bool visible)
        {
            ChangeBatch.Commit(new ScalarChange(NavigatorVisible, visible));
        }

        public void SetOperatingMode(TelviRixOperatingMode mode)
        {
            ChangeBatch.Commit(new ScalarChange(OperatingMode, mode));
        }

        /// <summary>
        /// Adds the changes that show or hide the filmstrip of every measurement, or of the one
        /// that is shown.
        /// </summary>
        public void GetFilmstripVisibleChanges(bool visible, bool allMeasurements, List<StatebaseChange> changes)
        {
            IEnumerable<MeasurementContextKind> contexts = allMeasurements
                ? SignalPaths.Items.SelectMany(sp => sp.Contexts.Items)
                : new[] { CurrentContextRecord.Value }.Where(c => c != null);
            foreach (MeasurementContextKind context in contexts)
                changes.Add(new ScalarChange(context.SelectorVisible, visible));
        }

        /// <summary>
        /// Adds the changes that show or hide the filmstrip of every measurement, or (inactiveOnly)
        /// of every measurement but the one that is shown; the project's default takes them in one
        /// batch with its own flag.
        /// </summary>
        public void GetFilmstripVisibleChanges(bool visible, List<StatebaseChange> collector, bool inactiveOnly)
        {
            MeasurementContextKind current = CurrentContextRecord.Value;
            foreach (MeasurementContextKind context in SignalPaths.Items.SelectMany(sp => sp.Contexts.Items))
                if (!inactiveOnly || context != current)
                    collector.Add(new ScalarChange(context.SelectorVisible, visible));
        }

        /// <summary>
        /// Calls <paramref name="action"/> (once, on the UI thread, after the changes that caused
        /// them) when one of <paramref name="properties"/> tells of a changed property.
        /// </summary>
        public void AddPropertiesAction(Action action, IEnumerable<INotifyPropertyChanged> properties)
        {
            RemovePropertiesAction(action);
            _propertyActions[action] = new PropertyWatch(action, properties);
        }

        public void RemovePropertiesAction(Action action)
        {
            if (_propertyActions.TryGetValue(action, out PropertyWatch watch))
            {
                watch.Dispose();
                _propertyActions.Remove(action);
            }
        }

        /// <summary>The root's kinds that follow the active signal path.</summary>
        private void InitializeActiveSetupMirror()
        {
            SignalPathSetupContext followed = null;
            EventHandler update = (s, e) =>
            {
                SignalPathSetupContext setup = ActiveSetup;
                if (setup == null)
                    return;
                ChangeBatch.Commit(
                    new ScalarChange(OutputConnector, setup.OutputConnector.Value),
                    new ScalarChange(OutputDomain, setup.OutputDomain.Value));
            };
            EventHandler follow = (s, e) =>
            {
                if (followed != null)
                {
                    followed.OutputConnector.ValueChanged -= update;
                    followed.OutputDomain.ValueChanged -= update;
                }
                followed = ActiveSetup;
                if (followed != null)
                {
                    followed.OutputConnector.ValueChanged += update;
                    followed.OutputDomain.ValueChanged += update;
                }
                update(s, e);
            };
            SignalPaths.ActiveSignalPath.ValueChanged += follow;
            SignalPaths.ListChanged += follow;
            follow(this, EventArgs.Empty);
        }

        /// <summary>Watches objects for changed properties and calls an action once for each burst of changes.</summary>
        private sealed class PropertyWatch : IDisposable
        {
            private readonly Action _action;
            private readonly List<INotifyPropertyChanged> _properties;
            private bool _queued;

            public PropertyWatch(Action action, IEnumerable<INotifyPropertyChanged> properties)
            {
                _action = action;
                _properties = properties.Where(p => p != null).ToList();
                foreach (INotifyPropertyChanged property in _properties)
                    property.PropertyChanged += OnPropertyChanged;
            }

            private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (_queued)
                    return;
                _queued = true;
                InvokeServices.BeginInvoke(new InvokeServices.NoArgumentDelegate(() =>
                {
                    _queued = false;
                    _action();
                }));
            }

            public void Dispose()
            {
                foreach (INotifyPropertyChanged property in _properties)
                    property.PropertyChanged -= OnPropertyChanged;
                _properties.Clear();
            }
        }
    }
}
