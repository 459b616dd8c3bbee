using System;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The connection of each analog input channel. With <see cref="TrackFirst"/> every channel
    /// takes channel 1's settings, and only channel 1's can be set. A channel's settings can be
    /// set (are active for the selected application) while the analog input has that channel;
    /// <see cref="ActiveChanged"/> tells when that changes.
    /// </summary>
    public class AnalogInputChannelMappingsKind : ContainerKind, IArrayLookupKind<AnalogInputChannelSettingsKind>, ISignalPathSetupPart
    {
        public const int ChannelCount = 16;

        private readonly AnalogInputChannelSettingsKind[] _channels = new AnalogInputChannelSettingsKind[ChannelCount];

        public AnalogInputChannelMappingsKind()
            : base("AnalogInputChannelMappings")
        {
            for (int i = 0; i < ChannelCount; i++)
                _channels[i] = Add(new AnalogInputChannelSettingsKind(i));
            TrackFirst = Add(new BoolKind("TrackFirst", true));
        }

        /// <summary>Raised when whether a channel's settings can be set changes.</summary>
        public event EventHandler ActiveChanged;

        public BoolKind TrackFirst { get; }

        public int Length
        {
            get { return ChannelCount; }
        }

        public AnalogInputChannelSettingsKind this[int channel]
        {
            get { return _channels[channel]; }
        }

        public void AttachTo(SignalPathSetupContext setup)
        {
            foreach (AnalogInputChannelSettingsKind channel in _channels)
            {
                int index = channel.Channel;
                Func<bool> settable = () => index < setup.NumAnalogInputChannels.Value && (index == 0 || !TrackFirst.Value);
                foreach (ScalarKind setting in new ScalarKind[] { channel.ConnectorType, channel.Termination, channel.DCCoupled })
                {
                    setting.SetActiveRule(ActiveRuleType.UseSelectedApplication, settable, setup.NumAnalogInputChannels, TrackFirst);
                    setting.ActiveChanged += (s, e) => ActiveChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            setup.OutputDomain.ValueChanged += (s, e) => UpdateLoopback(setup);
            setup.NumOutputChannels.ValueChanged += (s, e) => UpdateLoopback(setup);
            TrackFirst.ValueChanged += (s, e) => FollowFirst();
            foreach (ScalarKind setting in new ScalarKind[] { _channels[0].ConnectorType, _channels[0].Termination, _channels[0].DCCoupled })
                setting.ValueChanged += (s, e) => FollowFirst();
            UpdateLoopback(setup);
        }

        /// <summary>With TrackFirst, gives every channel channel 1's settings.</summary>
        private void FollowFirst()
        {
            if (!TrackFirst.Value)
                return;
            var changes = new System.Collections.Generic.List<StatebaseChange>();
            for (int i = 1; i < ChannelCount; i++)
            {
                changes.Add(new ScalarChange(_channels[i].ConnectorType, _channels[0].ConnectorType.Value));
                changes.Add(new ScalarChange(_channels[i].Termination, _channels[0].Termination.Value));
                changes.Add(new ScalarChange(_channels[i].DCCoupled, _channels[0].DCCoupled.Value));
            }
            ChangeBatch.Commit(changes);
        }

        /// <summary>The generator can be looped back to the channels it drives while its output is analog.</summary>
        private void UpdateLoopback(SignalPathSetupContext setup)
        {
            bool analog = setup.OutputDomain.Value == OutputDomain.Analog;
            var changes = new System.Collections.Generic.List<StatebaseChange>();
            foreach (AnalogInputChannelSettingsKind channel in _channels)
                changes.Add(new ScalarChange(channel.IsLoopbackValid, analog && channel.Channel < setup.NumOutputChannels.Value));
            ChangeBatch.Commit(changes);
        }
    }
}
