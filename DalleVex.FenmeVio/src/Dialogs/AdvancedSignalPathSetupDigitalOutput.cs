/*
 * Binds the digital output setup controls to settings taken from a SignalPathSetupMeasurement, and
 * shows or hides rows depending on whether the hardware is ADIO. Connect stores the status bits
 * callback, sets up the scale-frequency rows, picks a help context from the connector type, and
 * then follows one shared binding path for every supported connector. The consumer/professional
 * radio buttons show a computed read-only value and write user choices back to a separate
 * BoolSetting. Connect must run before the status bits button is used. Every event handler that
 * Connect or ConnectAdio subscribes is removed again in Dispose.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.Dialogs
{
	/// <summary>
	/// Derived class for implementing code specific to this user control.
	/// </summary>
	internal partial class AdvancedSignalPathSetupDigitalOutput : UserControl
	{
		/// <summary>
		/// Writable setting that the radio buttons push the user's choice into. It stays null until
		/// Connect reaches the shared connector path, so radioButtonConsumer_CheckedChanged does
		/// nothing when it fires before that.
		/// </summary>
		private BoolSetting _digitalOutputProfessionalSetting;
		/// <summary>
		/// Computed professional state that the radio buttons display, as distinct from the
		/// writable setting above. Both its changes and the setting's changes refresh the buttons.
		/// </summary>
		private IBoolKind_ReadOnly _computedProfessionalVar;
		/// <summary>
		/// Delegate passed to Connect and invoked with no null check when the status bits button is
		/// clicked.
		/// </summary>
		private MethodInvoker _showStatusBitsDialog;
		/// <summary>
		/// Kept only so Dispose can unsubscribe. It is set only on the ADIO branch of ConnectAdio,
		/// so it stays null otherwise.
		/// </summary>
		private IBoolSetting _noiseOnSetting;
		private IBoolSetting _commonModeOnSetting;

		/// <summary>
		/// Builds the designer controls with every Setting left null. Nothing is bound until
		/// Connect is called.
		/// </summary>
		public AdvancedSignalPathSetupDigitalOutput()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Connects the controls of this digital output setup to the signal path setup settings.
		/// </summary>
		/// <param name="setup">The signal path setups object</param>
		/// <param name="showDialog">The method invoker to call when the digital status bits "..." button is pressed.</param>
		public virtual void Connect(SignalPathSetupMeasurement setup, MethodInvoker showDialog)
		{
			_showStatusBitsDialog = showDialog;
			// This check reads the global hardware info, while ConnectAdio checks
			// setup.ContextRecord.IsADIO. On ADIO, the fixed-rate label and combo follow
			// FixedRateSetting's visibility. Otherwise all four scale rows are hidden for good.
			if (OmManager.Instance.HardwareInfo.IsADIO)
			{
				this.settingComboBoxScaleFreqBy.Setting = setup.SpdifOutputSettings.ScaleFreqBySetting;
				this.settingComboBoxScaleByFixed.Setting = setup.SpdifOutputSettings.FixedRateSetting;
				EventBindings.Set(this.labelScaleByFixedRate, setup.SpdifOutputSettings.FixedRateSetting,
					DalleVex.FenmeVio.Controls.EventBindings.Type.Visible);
				EventBindings.Set(this.settingComboBoxScaleByFixed, setup.SpdifOutputSettings.FixedRateSetting,
					EventBindings.Type.Visible);
			}
			else
			{
				this.labelScaleFreqBy.Visible = false;
				this.settingComboBoxScaleFreqBy.Visible = false;
				this.labelScaleByFixedRate.Visible = false;
				this.settingComboBoxScaleByFixed.Visible = false;
			}
			
			// RCA, BNC75 and XLR each set a help context and then jump to the Optical case for the
			// common bindings. Optical itself keeps the designer's help context. For example, XLR
			// on non-ADIO hardware gets SignalPathSummMeterBalancedDigitalOutputControlSpdif and
			// then runs the Optical code. Any other type throws, after the callback and scale rows
			// have already been set.
			switch (setup.OutputConnector.Type)
			{
				case OutputConnectorType.RCA:
					helpContextProvider1.SetContextId(this,
						OmManager.Instance.HardwareInfo.IsADIO
							? HelpContextId.SignalPathDigitalOutputInterfaceRCA
							: HelpContextId.SignalPathSummMeterUnbalancedDigitalOutputControlSpdif);
					goto case OutputConnectorType.Optical;
				case OutputConnectorType.BNC75:
					helpContextProvider1.SetContextId(this,
						OmManager.Instance.HardwareInfo.IsADIO
							? HelpContextId.SignalPathDigitalOutputInterfaceBNC75
							: HelpContextId.SignalPathSummMeterBncDigitalOutputControlSpdif); 
					goto case OutputConnectorType.Optical;
				case OutputConnectorType.XLR:
					helpContextProvider1.SetContextId(this,
						OmManager.Instance.HardwareInfo.IsADIO
							? HelpContextId.SignalPathDigitalOutputInterfaceXLR
							: HelpContextId.SignalPathSummMeterBalancedDigitalOutputControlSpdif); 
					goto case OutputConnectorType.Optical;
				case OutputConnectorType.Optical:
					IIntSetting digitalOutputBitDepthSetting = setup.DigitalOutputBitDepthSetting;
					IBoolSetting digitalOutputDithering = setup.DigitalOutputDitherSetting;
					BoolSetting digitalOutputProfessional = setup.DigitalOutputProfessionalSetting;
					this.settingNumericUpDownBitDepth.Setting = digitalOutputBitDepthSetting;
					EventBindings.Set(this.labelBitDepth, digitalOutputBitDepthSetting, EventBindings.Type.Visible);
					EventBindings.Set(this.settingNumericUpDownBitDepth, digitalOutputBitDepthSetting, EventBindings.Type.Visible);
					// Both radio buttons are enabled or disabled together, following the
					// professional setting.
					EventBindings.Set(this.radioButtonConsumer, digitalOutputProfessional,
						EventBindings.Type.Enabled);
					EventBindings.Set(this.radioButtonProfessional, digitalOutputProfessional,
						EventBindings.Type.Enabled);
					this._digitalOutputProfessionalSetting = digitalOutputProfessional;
					// Activation changes and value changes from both sources all end up in
					// UpdateConsumerProfessionalRadioButtons.
					this._digitalOutputProfessionalSetting.ActiveChanged +=
						this.digitalOutputProfessionalSetting_ActiveChanged;
					this._computedProfessionalVar = setup.DigitalOutputProfessionalStateVar;
					this._computedProfessionalVar.ValueChanged += this.profSetting_ValueChanged;
					this._digitalOutputProfessionalSetting.ValueChanged += this.profSetting_ValueChanged;
					// This initial sync must come after _computedProfessionalVar is assigned,
					// because the update reads it.
					this.UpdateConsumerProfessionalRadioButtons();

					this.settingCheckBoxDither.Setting = digitalOutputDithering;
					this.settingComboBoxOutputSampleRate.Setting = setup.DigitalOutputSampleRateSetting;
					this.settingComboBoxTxValidA.Setting = setup.DigitialOutputValiditySetting;
					this.settingComboBoxTxValidB.Setting = setup.DigitialOutputValiditySettingB;
					// ConnectAdio either binds the ADIO-only rows or hides them, and on ADIO it
					// subscribes the noise and common-mode handlers.
					this.ConnectAdio(setup);

					// Sets the toggle images from the just-bound check states, replacing the OFF
					// image the designer assigned.
					this.UpdateCheckBoxImage(this.settingCheckBoxCommonModeOn);
					this.UpdateCheckBoxImage(this.settingCheckBoxNoiseOn);
					return;

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Chooses the on or off image from the check box's current Checked state.
		/// </summary>
		private void UpdateCheckBoxImage(CheckBox checkBox)
		{
			checkBox.Image = checkBox.Checked ? StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
		}

		private void ConnectAdio(SignalPathSetupMeasurement setup)
		{
			// Each ADIO control gets a Setting, and its visibility is bound to a related setting.
			// Every common-mode control, including the divider and labels, follows
			// CommonModeOnSetting's visibility. The rise time label follows the mode setting
			// rather than the value setting.
			if (setup.ContextRecord.IsADIO)
			{
				AdvancedDigitalOutputSettings advancedDigitalOutputSettings = setup.AdvancedDigitalOutputSettings;
				settingComboBoxOutputLevelMode.Setting = advancedDigitalOutputSettings.OutputLevelModeSetting;
				settingComboBoxOutputLevel.Setting = advancedDigitalOutputSettings.OutputLevelSetting;
				EventBindings.Set(labelOutputLevelMode, advancedDigitalOutputSettings.OutputLevelModeSetting,
					EventBindings.Type.Visible);
				EventBindings.Set(labelOutputLevel, advancedDigitalOutputSettings.OutputLevelSetting,
					EventBindings.Type.Visible);
				EventBindings.Set(settingComboBoxOutputLevelMode,
					advancedDigitalOutputSettings.OutputLevelModeSetting, EventBindings.Type.Visible);
				EventBindings.Set(settingComboBoxOutputLevel, advancedDigitalOutputSettings.OutputLevelSetting,
					EventBindings.Type.Visible);
				settingCheckBoxCommonModeOn.Setting = advancedDigitalOutputSettings.CommonModeOnSetting;
				settingComboBoxCommonModeLevel.Setting = advancedDigitalOutputSettings.CommonModeLevelSetting;
				settingComboBoxCommonModeFreq.Setting = advancedDigitalOutputSettings.CommonModeFreqSetting;
				EventBindings.Set(horizontalDividerCommonMode, advancedDigitalOutputSettings.CommonModeOnSetting,
					EventBindings.Type.Visible);
				EventBindings.Set(labelCommonMode, advancedDigitalOutputSettings.CommonModeOnSetting,
					EventBindings.Type.Visible);
				EventBindings.Set(labelCmLevel, advancedDigitalOutputSettings.CommonModeOnSetting,
					EventBindings.Type.Visible);
				EventBindings.Set(labelCmFreq, advancedDigitalOutputSettings.CommonModeOnSetting,
					EventBindings.Type.Visible);
				EventBindings.Set(settingCheckBoxCommonModeOn, advancedDigitalOutputSettings.CommonModeOnSetting,
					EventBindings.Type.Visible);
				EventBindings.Set(settingComboBoxCommonModeLevel,
					advancedDigitalOutputSettings.CommonModeOnSetting, EventBindings.Type.Visible);
				EventBindings.Set(settingComboBoxCommonModeFreq,
					advancedDigitalOutputSettings.CommonModeOnSetting, EventBindings.Type.Visible);
				settingComboBoxRiseTimeMode.Setting = advancedDigitalOutputSettings.RiseTimeModeSetting;
				settingTextBoxRiseTime.Setting = advancedDigitalOutputSettings.RiseTimeSetting;
				EventBindings.Set(labelRiseTime, advancedDigitalOutputSettings.RiseTimeModeSetting,
					EventBindings.Type.Visible);
				EventBindings.Set(settingComboBoxRiseTimeMode,
					advancedDigitalOutputSettings.RiseTimeModeSetting, EventBindings.Type.Visible);
				EventBindings.Set(settingTextBoxRiseTime, advancedDigitalOutputSettings.RiseTimeSetting,
					EventBindings.Type.Visible);
				settingCheckBoxNoiseOn.Setting = advancedDigitalOutputSettings.NoiseOnSetting;
				settingComboBoxNoiseLevel.Setting = advancedDigitalOutputSettings.NoiseLevelSetting;
				EventBindings.Set(settingCheckBoxNoiseOn, advancedDigitalOutputSettings.NoiseOnSetting,
					EventBindings.Type.Visible);
				EventBindings.Set(labelNoiseLevel, advancedDigitalOutputSettings.NoiseLevelSetting,
					EventBindings.Type.Visible);
				EventBindings.Set(settingComboBoxNoiseLevel, advancedDigitalOutputSettings.NoiseLevelSetting,
					EventBindings.Type.Visible);

				settingCheckBoxInvert.Setting = advancedDigitalOutputSettings.InvertSetting;
				settingCheckBoxParityError.Setting = advancedDigitalOutputSettings.ParityErrorSetting;
				settingCheckBoxEnableIsisTestLoop.Setting = advancedDigitalOutputSettings.EnableIsisTestLoopSetting;
				// Visibility is read from Active once here instead of being bound, so later
				// activation changes are not reflected.
				settingCheckBoxEnableIsisTestLoop.Visible = advancedDigitalOutputSettings.EnableIsisTestLoopSetting.Active;
				// Value changes refresh the toggle image. The reference is kept so Dispose can
				// detach the handler.
				_noiseOnSetting = advancedDigitalOutputSettings.NoiseOnSetting;
				_noiseOnSetting.ValueChanged += this.NoiseOnSettingOnValueChanged;

				_commonModeOnSetting = advancedDigitalOutputSettings.CommonModeOnSetting;
				_commonModeOnSetting.ValueChanged += CommonModeOnSettingOnValueChanged;
			}
			else
			{
				// Non-ADIO uses a single TxValid row with a different label, and hides the B row
				// and every advanced impairment row.
				labelTxValid.Text = Properties.Resources.SingleTxValidLabel;
				labelTxValidB.Visible = false;
				settingComboBoxTxValidB.Visible = false;

				labelOutputLevelMode.Visible = false;
				settingComboBoxOutputLevelMode.Visible = false;
				labelOutputLevel.Visible = false;
				settingComboBoxOutputLevel.Visible = false;

				labelCommonMode.Visible = false;
				horizontalDividerCommonMode.Visible = false;
				settingCheckBoxCommonModeOn.Visible = false;

				labelCmLevel.Visible = false;
				settingComboBoxCommonModeLevel.Visible = false;
				labelCmFreq.Visible = false;
				settingComboBoxCommonModeFreq.Visible = false;

				labelRiseTime.Visible = false;
				settingComboBoxRiseTimeMode.Visible = false;
				settingTextBoxRiseTime.Visible = false;

				settingCheckBoxNoiseOn.Visible = false;
				labelNoiseLevel.Visible = false;
				settingComboBoxNoiseLevel.Visible = false;
				settingCheckBoxInvert.Visible = false;
				settingCheckBoxParityError.Visible = false;
				settingCheckBoxEnableIsisTestLoop.Visible = false;
			}
		}

		private void CommonModeOnSettingOnValueChanged(object sender, EventArgs eventArgs)
		{
			this.UpdateCheckBoxImage(this.settingCheckBoxCommonModeOn);
		}

		private void NoiseOnSettingOnValueChanged(object sender, EventArgs eventArgs)
		{
			this.UpdateCheckBoxImage(this.settingCheckBoxNoiseOn);
		}

		private void digitalOutputProfessionalSetting_ActiveChanged(object sender, EventArgs e)
		{
			this.UpdateConsumerProfessionalRadioButtons();
		}

		/// <summary>
		/// Sets Consumer to the inverse of the computed value and Professional to the value itself,
		/// each only when it differs. For example, if computed is true and Consumer is checked,
		/// Consumer becomes false and Professional becomes true. The resulting CheckedChanged finds
		/// the buttons already agreeing with the computed value, so nothing is written back.
		/// </summary>
		private void UpdateConsumerProfessionalRadioButtons()
		{
			if (this.radioButtonConsumer.Checked == this._computedProfessionalVar.Value)
			{
				this.radioButtonConsumer.Checked = !this._computedProfessionalVar.Value;
			}

			if (this.radioButtonProfessional.Checked != this._computedProfessionalVar.Value)
			{
				this.radioButtonProfessional.Checked = this._computedProfessionalVar.Value;
			}
		}

		private void profSetting_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateConsumerProfessionalRadioButtons();
		}

		/// <summary>
		/// Only Consumer's CheckedChanged is wired. Both buttons sit in panelConVsPro, so clicking
		/// Professional also unchecks Consumer and reaches this handler. A write happens only when
		/// the buttons disagree with the computed value. For example, clicking Professional while
		/// the computed value is false sets the setting to true.
		/// </summary>
		private void radioButtonConsumer_CheckedChanged(object sender, EventArgs e)
		{
			if (this._digitalOutputProfessionalSetting != null)
			{
				if (this.radioButtonProfessional.Checked && !this._computedProfessionalVar.Value)
				{
					this._digitalOutputProfessionalSetting.Value = true;
				}
				if (this.radioButtonConsumer.Checked && this._computedProfessionalVar.Value)
				{
					this._digitalOutputProfessionalSetting.Value = false;
				}
			}
		}

		/// <summary>
		/// Hands off to the delegate passed to Connect.
		/// </summary>
		private void buttonStatusBits_Click(object sender, EventArgs e)
		{
			this._showStatusBitsDialog();
		}

		/// <summary>
		/// Gets the control.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <returns>The control.</returns>
		[SuppressMessage("StyleCopPlus.StyleCopPlusRules", "SP0100:AdvancedNamingRules", Justification = "DNA")]
		public Control GetControl(RegulationSource source)
		{
			// DigitalOutSampleRate maps to the sample rate combo. Every other source returns null.
			switch (source)
			{
				default:
					return null;
				case RegulationSource.DigitalOutSampleRate:
					return this.settingComboBoxOutputSampleRate;
			}
		}

		/// <summary>
		/// Release all resources used by this object.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes components and then detaches each handler and clears its field. The null
			// checks cover Connect never being called, and the non-ADIO path that leaves the noise
			// and common-mode fields unset. The base Dispose runs last.
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}

				if (this._digitalOutputProfessionalSetting != null)
				{
					this._digitalOutputProfessionalSetting.ValueChanged -= this.profSetting_ValueChanged;
					this._digitalOutputProfessionalSetting.ActiveChanged -= this.digitalOutputProfessionalSetting_ActiveChanged;
					this._digitalOutputProfessionalSetting = null;
				}

				if (this._computedProfessionalVar != null)
				{
					this._computedProfessionalVar.ValueChanged -= this.profSetting_ValueChanged;
					this._computedProfessionalVar = null;
				}

				if (this._noiseOnSetting != null)
				{
					this._noiseOnSetting.ValueChanged -= this.NoiseOnSettingOnValueChanged;
					this._noiseOnSetting = null;
				}

				if (this._commonModeOnSetting != null)
				{
					this._commonModeOnSetting.ValueChanged -= CommonModeOnSettingOnValueChanged;
					this._commonModeOnSetting = null;
				}
			}

			base.Dispose(disposing);
		}
	}
}
