/*
 * Exposes the ADC test settings of a signal path setup to the public interface by wrapping the
 * state variables of an AdcTestKind in setting objects. The constructor builds the settings and
 * routes the exception events of five of them into the single OnSettingException event. Properties
 * read through those settings inside InvokeServices.DoInvoke. Some setters also write through the
 * settings, while four instead commit a batch to OmManager that turns V-bias clipping on alongside
 * the new value. SerializeReportSettings writes the bias and protection state into a report
 * section, and Dispose detaches the handlers and releases every setting.
 */
using System;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
	/// <summary>
	/// Output interface to ADC settings
	/// </summary>
	public class AdcTestSettings : UserModelSettingsContainer, IAdcTestSettings
	{
		/// <summary>
		/// Kept as the state variable rather than a copied bool, so AdcTestActive reads the current
		/// value on each call and the changed event can be forwarded.
		/// </summary>
		private readonly IBoolKind_ReadOnly _adcActive;
		/// <summary>
		/// Held so the batched setters can target the underlying state variables directly instead
		/// of going through the setting wrappers.
		/// </summary>
		private readonly AdcTestKind _settings;

		internal AdcTestSettings(AdcTestKind setup, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
		{
			_settings = setup;
			_adcActive = setup.AdcTestActive;
			// Read only once here, so later changes to setup.AdcTestAllowed are not reflected by
			// the AdcTestAllowed property.
			AdcTestAllowed = setup.AdcTestAllowed.Value;

			// Every setting whose OnException is subscribed in this constructor has to be
			// unsubscribed in Dispose; DisplayUnit and AutoOnSetting get no handler.
			Enable1Setting = new BoolSetting(setup.Enable1);
			Enable1Setting.OnException += SettingOnOnException;

			Ch1Setting = new DoubleSetting(setup.VBias1, setup.VBias1Clip, unitReferences);
			Ch1Setting.OnException += SettingOnOnException;

			DisplayUnit = new EnumSetting<Unit>(setup.DisplayUnit);

			AutoOnSetting = new BoolSetting(setup.AutoOn);

			ProtectionSetting = new BoolSetting(setup.EnableProtection);
			ProtectionSetting.OnException += SettingOnOnException;

			PositivePMax1Setting = new DoubleSetting(setup.PositivePMax1, setup.PositivePMax1Clip, unitReferences);
			PositivePMax1Setting.OnException += SettingOnOnException;

			NegativePMax1Setting = new DoubleSetting(setup.NegativePMax1, setup.NegativePMax1Clip, unitReferences);
			NegativePMax1Setting.OnException += SettingOnOnException;
		}

		/// <summary>
		/// Callers see exceptions raised by any of the five subscribed settings here, with the
		/// original sender passed through unchanged.
		/// </summary>
		public event EventHandler<ExceptionRetryEventArgs> OnSettingException;

		private void SettingOnOnException(object sender, ExceptionRetryEventArgs args)
		{
			OnSettingException?.Invoke(sender, args);
		}

		public bool AdcTestAllowed { get; }

		public bool AdcTestActive => _adcActive.Value;

		/// <summary>
		/// The accessors attach handlers straight to the state variable, so this class keeps no
		/// handler list of its own and handlers receive the state variable's sender.
		/// </summary>
		public event EventHandler AdcTestActiveChanged
		{
			add => _adcActive.ValueChanged += value;
			remove => _adcActive.ValueChanged -= value;
		}

		public BoolSetting Enable1Setting { get; private set; }
		public DoubleSetting Ch1Setting { get; private set; }
		public BoolSetting AutoOnSetting { get; private set; }
		public BoolSetting ProtectionSetting { get; private set; }
		public DoubleSetting PositivePMax1Setting { get; private set; }
		public DoubleSetting NegativePMax1Setting { get; private set; }
		internal EnumSetting<Unit> DisplayUnit { get; private set; }

		public bool VBiasEnabled
		{
			get => InvokeServices.DoInvoke(() => Enable1Setting.Value);
			set => InvokeServices.DoInvoke(() => Enable1Setting.Value = value);
		}

		public double VBias
		{
			get => InvokeServices.DoInvoke(() => Ch1Setting.Value);
			// Both changes go into one CommitMultipleChanges call, so clipping is forced on
			// together with the new bias value rather than as a separate write; the protection
			// setters below use the same pattern.
			set => InvokeServices.DoInvoke(() => OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
				{
					new ScalarChange(OmManager.Instance.ActiveSignalPath.SignalPathSetup.VBiasSettings.ForceVbiasClipping, true), 
					new ScalarChange(_settings.VBias1, value)
				}, false));
		}

		public bool VBiasAutoOn
		{
			get => InvokeServices.DoInvoke(() => AutoOnSetting.Value);
			set => InvokeServices.DoInvoke(() => AutoOnSetting.Value = value);
		}

		public bool PinVoltageProtection
		{
			get => InvokeServices.DoInvoke(() => ProtectionSetting.Value);
			set => InvokeServices.DoInvoke(() =>
			{
				OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
				{
					new ScalarChange(OmManager.Instance.ActiveSignalPath.SignalPathSetup.VBiasSettings.ForceVbiasClipping, true),
					new ScalarChange(_settings.EnableProtection, value)
				}, false);
			});
		}

		public double PinVoltageMaximum
		{
			get => InvokeServices.DoInvoke(() => PositivePMax1Setting.Value);
			set => InvokeServices.DoInvoke(() =>
			{
				OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
				{
					new ScalarChange(OmManager.Instance.ActiveSignalPath.SignalPathSetup.VBiasSettings.ForceVbiasClipping, true),
					new ScalarChange(_settings.PositivePMax1, value)
				}, false);
			});
		}

		public double PinVoltageMinimum
		{
			get => InvokeServices.DoInvoke(() => NegativePMax1Setting.Value);
			set => InvokeServices.DoInvoke(() =>
			{
				OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
				{
					new ScalarChange(OmManager.Instance.ActiveSignalPath.SignalPathSetup.VBiasSettings.ForceVbiasClipping, true),
					new ScalarChange(_settings.NegativePMax1, value)
				}, false);
			});
		}

		public string Unit => InvokeServices.DoInvoke(() => UnitServices.GetUnitString(DisplayUnit.Value));

		internal override void SerializeReportSettings(ReportSection section)
		{
			base.SerializeReportSettings(section);
			section.AddSetting(ReportLabel.ChannelOneVBias, Ch1Setting);
			// The null-coalescing fallback keeps the reported value a non-null string if the
			// resource lookup returns null.
			section.AddSetting(ReportLabel.PinSchmittProtactionEnabled,
				(ProtectionSetting.Value ? ResourceString.Enabled.ToResourceString() : ResourceString.Disabled.ToResourceString()) ?? "");
			// The range line is added only while ProtectionSetting is on; otherwise the report shows
			// just the enabled or disabled text.
			if (ProtectionSetting.Value)
			{
				var minText = NegativePMax1Setting.Text;
				var maxText = PositivePMax1Setting.Text;
				// Uses the settings' display text, so a minimum shown as "-2" and a maximum shown
				// as "3" produce "-2 to 3".
				section.AddSetting(ReportLabel.PinSchmittProtactionRange, minText + " to " + maxText);
			}
		}

		/// <summary>
		/// Handlers are removed before each setting is disposed, and each property is set to null
		/// so that a repeated Dispose call skips it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (Enable1Setting != null) {
				Enable1Setting.OnException -= SettingOnOnException;
				Enable1Setting.Dispose();
				Enable1Setting = null;
			}
			if (Ch1Setting != null) {
				Ch1Setting.OnException -= SettingOnOnException;
				Ch1Setting.Dispose();
				Ch1Setting = null;
			}
			
			// These two settings had no exception handler attached, so they are only disposed.
			DisplayUnit?.Dispose();
			DisplayUnit = null;
			AutoOnSetting?.Dispose();
			AutoOnSetting = null;

			if (ProtectionSetting != null) {
				ProtectionSetting.OnException -= SettingOnOnException;
				ProtectionSetting.Dispose();
				ProtectionSetting = null;
			}
			if (PositivePMax1Setting != null) {
				PositivePMax1Setting.OnException -= SettingOnOnException;
				PositivePMax1Setting.Dispose();
				PositivePMax1Setting = null;
			}
			if (NegativePMax1Setting != null) {
				NegativePMax1Setting.OnException -= SettingOnOnException;
				NegativePMax1Setting.Dispose();
				NegativePMax1Setting = null;
			}

			base.Dispose(disposing);
		}
	}
}
