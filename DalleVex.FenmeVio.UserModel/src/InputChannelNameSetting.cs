using System;
using System.Collections.ObjectModel;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common;
using DalleVex.Om.Common;
using OM=DalleVex.Om;
using M00 = DalleVex.Om;
using DalleVex.Om.SbServices;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel {
    /// <summary>
    /// A setting that contains a list of all currently available input channels and their display names
    /// </summary>
    public class InputChannelNameSetting : IntSetting, IInputChannelNameSetting{
        private SignalPathSetupContext _setup;
        private IIntKind_ReadOnly _count;
        ObservableCollection<string> _channels;
        readonly int _input;

        /// <summary>
        /// Constructor for <see cref="InputChannelNameSetting"/>
        /// </summary>
        /// <param name="setup">The signal path setup context containing the channel data</param>
        /// <param name="input">The input corresponding to the setting</param>
		public InputChannelNameSetting(SignalPathSetupContext setup, int input, IIntKind_ReadWrite sv ):base(sv) {
			_input = input;
			_setup = setup;
            // The channel list is rebuilt when channel names change and when the trace count
            // changes.
            _setup.Inputs(_input).ChannelNamesChanged += OnChannelNameChanged;
            _count = _setup.InputSettings[input].NumTraces;
            _count.ValueChanged += OnCountChanged;
            UpdateChannels();
        }
        /// <summary>
        /// The list of available channels
        /// </summary>
        public ObservableCollection<string> Channels {
            get {
                return _channels;
            }
            set {
                _channels = value;
                OnPropertyChanged("Channels");
            }
        }
        /// <summary>
        /// The channel name currently selected by the setting
        /// </summary>
        public string Selected {
            get {
                // Value is used as an index into the channel list, so it must stay within the
                // current list.
                return _channels[Value];
            }
            set {
                int idx = _channels.IndexOf(value);
                // Unknown names select the first channel instead of failing.
                if (idx == -1) idx = 0; ;
                this.Value = idx;
            }
        }
        private void OnCountChanged(object sender, EventArgs e) {
            //Count for the selected input has changed, update channel name list
            UpdateChannels();
        }
        private void OnChannelNameChanged(object sender, EventArgs e) {
            //Channel name changed, update channel name list
            UpdateChannels();
        }
        private void UpdateChannels() {
            //Build channel name list
            ObservableCollection<string> s = new ObservableCollection<string>();
            for( int i = 0; i < _count.Value; i++ ) {
                s.Add(_setup.Inputs(_input).ChannelNames[i]);
            }
            // The selection is put back to 0 before the list is swapped, so Selected never indexes
            // past the end of a list that has shrunk.
            if( Value >= _count.Value) {
                //selected index is greater than the new list of channels; reset the selection
                Value = 0;
            }
            //Set the list and the selected to be safe
            Channels = s;
            // This line needs at least one channel; an empty list makes s[0] throw.
            Selected = s[Value];
        }
		protected override void Dispose(bool disposing) {
			// The base is disposed first, then the handlers added in the constructor are removed.
			base.Dispose(disposing);
			if (_setup != null)
				_setup.Inputs(_input).ChannelNamesChanged -= OnChannelNameChanged;

			_setup = null;
			if (_count != null)
				_count.ValueChanged -= OnCountChanged;

			_count = null;
		}
	}
}
