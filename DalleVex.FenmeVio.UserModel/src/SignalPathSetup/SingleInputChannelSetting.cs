using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
	/// <summary>
	/// Exposes the single-input-channel setting of every analog input as one enum setting.
	/// 
	/// Each input keeps its own setting; reads and writes go to the setting of the
	/// analog input that is currently selected in the signal path setup.
	/// </summary>
	public class SingleInputChannelSetting : SettingBase, IEnumSetting<SingleInputChannelIndex>
	{
		/// <summary>
		/// Holds one wrapped setting per entry of InputSettings, in the same order; the analog
		/// input index is used directly as the position in this list.
		/// </summary>
		private readonly List<EnumSetting<SingleInputChannelIndex>> _settings = new List<EnumSetting<SingleInputChannelIndex>>();

		private SignalPathSetupContext _setup;

		/// <param name="includeFn">Filter passed to each wrapped enum setting</param>
		public SingleInputChannelSetting(SignalPathSetupContext setup, Func<SingleInputChannelIndex, bool> includeFn)
		{
			_setup = setup;
			// Changing the selected input changes which wrapped setting answers, so listeners must
			// hear that Active and Value may have changed.
			_setup.AnalogInputIndex.ValueChanged += AnalogInputIndexOnValueChanged;
			foreach (var settings in _setup.InputSettings)
			{
				var setting = new EnumSetting<SingleInputChannelIndex>(settings.SingleInputChannel, includeFn);
				setting.ActiveChanged += SettingOnActiveChanged;
				setting.ValueChanged += SettingOnValueChanged;
				_settings.Add(setting);
			}
		}

		/// <summary>
		/// Runs for a value change on any input, not only the selected one.
		/// </summary>
		private void SettingOnValueChanged(object sender, EventArgs e)
		{
			OnPropertyChanged(nameof(Value));
			OnPropertyChanged(nameof(Text));
		}

		private void SettingOnActiveChanged(object sender, EventArgs e)
		{
			NotifyActiveChanged();
		}

		protected override void Dispose(bool disposing)
		{
			// _setup is nulled after unsubscribing, so a repeated Dispose does not touch it again.
			if (_setup != null)
			{
				_setup.AnalogInputIndex.ValueChanged -= AnalogInputIndexOnValueChanged;
				_setup = null;
			}

			foreach (var setting in _settings)
			{
				setting.ActiveChanged -= SettingOnActiveChanged;
				setting.ValueChanged -= SettingOnValueChanged;
				setting.Dispose();
			}

			_settings.Clear();
			base.Dispose(disposing);
		}

		private void AnalogInputIndexOnValueChanged(object sender, EventArgs e)
		{
			// Both notifications are raised because Active, Value and Text all come from a
			// different wrapped setting after the switch.
			NotifyActiveChanged();
			FireOnValueChanged();
		}

		/// <summary>
		/// Returns the "currently active setting"
		/// </summary>
		private EnumSetting<SingleInputChannelIndex> ActiveSetting => InvokeServices.DoInvoke(() => _settings[_setup.AnalogInputIndex.Value]);

		/// <summary>
		/// Every member below resolves the active setting on each access; AnalogInputIndex must lie
		/// in 0..count-1 of InputSettings or the list indexer throws.
		/// </summary>
		public override string Text
		{
			get => ActiveSetting.Text;
			set => ActiveSetting.Text = value;
		}

		public string[] Values => ActiveSetting.Values;

		// delegate to the active wrapped instance
		public override bool Active => ActiveSetting.Active;

		// Forward "active changed" subscriptions to every wrapped setting
		public override event EventHandler ActiveChanged
		{
			add
			{
				// The handler is attached to every wrapped setting, so it fires when any input's
				// active state changes.
				foreach (var setting in _settings)
					setting.ActiveChanged += value;
			}
			remove
			{
				foreach (var setting in _settings)
					setting.ActiveChanged -= value;
			}
		}

		// Return the "active" value when requested
		public SingleInputChannelIndex Value
		{
			get => ActiveSetting.Value;
			set => ActiveSetting.Value = value;
		}
	}
}
