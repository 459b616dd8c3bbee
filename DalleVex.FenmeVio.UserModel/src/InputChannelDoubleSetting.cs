/*
 * Binds a double setting to one input channel of a signal-path setup. The channel index comes from
 * a delegate that is called each time ChannelName, ChannelColor or Visible is read. The setting
 * listens to the selected analog-input index and to the trace count of the currently selected
 * input. When the index changes, it moves the trace-count subscription to the new input and
 * announces a new ChannelName. Dispose detaches both handlers.
 */
using System;
using DalleVex.Om.Common;
using DalleVex.Core;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.FenmeVio.State.Facade;
using ListKind = DalleVex.Om.StatebaseServices.ConcreteKinds.ListKind<DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.TraceStyleList>;


namespace DalleVex.FenmeVio.UserModel
{
    public class InputChannelDoubleSetting : DoubleSetting
    {
        private SignalPathSetupContext _setupContext;
        private IIntKind_ReadOnly _numTraces;
        private readonly Func<int> _getChannel;
        private readonly string _channelName;

        /// <summary>
        /// An explicit name passed to the constructor wins; otherwise the name is looked up in the
        /// selected input's channel names at the current channel index.
        /// </summary>
        public string ChannelName => _channelName ?? _setupContext.Inputs(_setupContext.AnalogInputIndex.Value).ChannelNames[_getChannel()];

        /// <summary>
        /// Takes the color from the first entry of the trace-style collection, indexed by the
        /// current channel.
        /// </summary>
        public System.Drawing.Color ChannelColor =>
            ((ListKind)(OmManager.Instance.Statebase.TraceStyleCollection))[0].GetColor(_getChannel.Invoke());

        public InputChannelDoubleSetting(SignalPathSetupContext setupContext, Func<int> getCh, IDoubleKind_ReadWrite sv, string channelName = null)
            : base(sv, setupContext.UnitReferences)
        {
            _setupContext = setupContext;
            _getChannel = getCh;
            _channelName = channelName;
            _setupContext.AnalogInputIndex.ValueChanged += AnalogInputIndexOnValueChanged;
            // The variable is kept in a field so that the handler can later be removed from the
            // same object it was added to.
            _numTraces = _setupContext.InputSettings[_setupContext.AnalogInputIndex.Value].NumTraces;
            _numTraces.ValueChanged += OnInputChannelsChanged;
        }

        private void AnalogInputIndexOnValueChanged(object sender, EventArgs e)
        {
            // The old subscription is removed first; otherwise the previously selected input would
            // go on raising Visible.
            _numTraces.ValueChanged -= OnInputChannelsChanged;
            _numTraces = _setupContext.InputSettings[_setupContext.AnalogInputIndex.Value].NumTraces;
            _numTraces.ValueChanged += OnInputChannelsChanged;
            OnPropertyChanged(nameof(ChannelName));
        }

        private void OnInputChannelsChanged(object sender, EventArgs e)
        {
            // A change in the trace count makes bound views read Visible again.
            OnPropertyChanged(nameof(Visible));
        }

        /// <summary>
        /// With three analog input channels, channels 0 to 2 are visible and channel 3 is not.
        /// </summary>
        public bool Visible => _getChannel() < _setupContext.NumAnalogInputChannels.Value;

        protected override void Dispose(bool disposing)
        {
            _setupContext.AnalogInputIndex.ValueChanged -= AnalogInputIndexOnValueChanged;
            _numTraces.ValueChanged -= OnInputChannelsChanged;
            _setupContext = null;
            base.Dispose(disposing);
        }
    }
}
