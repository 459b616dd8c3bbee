using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel
{
	/// <summary>
	/// An enum setting that contains the available source output channels for deigns that use Channel Fans
	/// </summary>
	public class OutputChannelSetting : IntSetting {
		//reference to the count of available source output channels
		private IIntKind_ReadOnly _maxSourceCh;
		private readonly bool _includeAllChannels;
		private readonly bool _subtractOneForMaxCh;
		/// <summary>
		/// Constructs an instance of the OutputChannelSetting class.
		/// </summary>
		/// <param name="stateVar">The state variable associated with this setting</param>
		/// <param name="maxSourceCh">The count of source output channels</param>
		public OutputChannelSetting(IIntKind_ReadWrite stateVar, IIntKind_ReadOnly maxSourceCh)
			:this(stateVar, maxSourceCh, false, false) {
		}
		/// <summary>
		/// Event indicating the values of the available output channels have changed
		/// </summary>
		public event EventHandler ListChanged;
		private void maxSourceCh_ValueChanged( object sender, EventArgs e) {
			if( ListChanged != null ) {
				ListChanged(this, EventArgs.Empty);
			}
			// A change to the channel count changes the Values list, so both ListChanged and a
			// property change for Values are raised.
			OnPropertyChanged( "Values" );
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="stateVar">The state variable associated with this setting</param>
		/// <param name="allChs">True if the list of values includes an entry for "All Channels"</param>
		/// <param name="subtractOneForMaxCh">True if the count passed to maxSourceCH needs to be subtrated by one for the last output channel to be included in the values</param>
		public OutputChannelSetting( IIntKind_ReadWrite stateVar, IIntKind_ReadOnly maxSourceCh, bool allChs, bool subtractOneForMaxCh = false) 
			:base(stateVar) {

			_maxSourceCh = maxSourceCh;
			maxSourceCh.ValueChanged += maxSourceCh_ValueChanged;
			_includeAllChannels = allChs;
			_subtractOneForMaxCh = subtractOneForMaxCh;
		}
		/// <summary>
		/// The list of available output channel names
		/// </summary>
		public override string[] Values {
			get {
				//Determine the number of values, for every output channel first entry is going to be the channel display name as returned by Driver
				int numEntries = _maxSourceCh.Value;
				if (_subtractOneForMaxCh)	numEntries--;
			
				//The list of values
				List<string> v = new List<string>();
				// The "All Channels" entry goes first, which moves every channel index up by one.
				if (_includeAllChannels ) {
					//Add entry for "all channels"
					v.Add(Properties.UserModelResources.AllChannels);
				}
				for (int i = 0; i <= numEntries; i++) {
					v.Add(OmManager.Instance.GetOutputChannelName(i));
				}
				//Return the values
				return v.ToArray();
			}
		}
		/// <summary>
		/// The current value
		/// </summary>
		public override string Text {
			get {
				// With "All Channels" included, Value 0 means all channels and Value n means
				// channel n-1; the check for -1 catches that first case.
				int ch = this._includeAllChannels ? this.Value - 1 : Value;
				if( ch != -1 ) {
					return OmManager.Instance.GetOutputChannelName( ch );
				}
				return Properties.UserModelResources.AllChannels;
			}
			set {
				string[] values = this.Values;
				// The match ignores case and uses the current culture; text that matches no entry
				// is ignored and the value stays as it was.
				for( int i = 0; i < values.Length; i++) {
					if( string.Compare( value, values[i], StringComparison.CurrentCultureIgnoreCase) == 0 ) {
						// The list index becomes the value directly, so index 0 is "All Channels"
						// when that entry is present.
						this.Value = i;
						return;
					}
				}
			}
		}
		/// <summary>
		/// Disposes the instance
		/// </summary>
		/// <param name="disposing">True if the object is being over written</param>
		protected override void Dispose(bool disposing) {
			if( _maxSourceCh != null ) {
                _maxSourceCh.ValueChanged -= maxSourceCh_ValueChanged;
				_maxSourceCh = null;
			}
			base.Dispose(disposing);
		}


	}
}
