using System;
using System.Windows.Forms;

using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel.Properties;


namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <inheritdoc />
    /// <summary>
    /// UI control for jitter frequency sweep analysis filters.
    /// </summary>
    internal partial class JitterFreqSweepAnalysisControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the class
        /// </summary>
        public JitterFreqSweepAnalysisControl()
        {
            // The tooltips go on after InitializeComponent because toolTip1 and the labels are
            // created there. They sit on the labels, not on the input controls.
            this.InitializeComponent();

            this.toolTip1.SetToolTip(this.labelHighpass, UserModelResources.TooltipHpAllResults);
            this.toolTip1.SetToolTip(this.labelWeighting, UserModelResources.TooltipWeighting);
            this.toolTip1.SetToolTip(this.labelLowpass, UserModelResources.TooltipLpAllResults);
        }

        /// <summary>
        /// Connects controls to their associated properties.
        /// </summary>
        /// <param name="settings">The filter settings container.</param>
        /// <param name="phaseRefCh">The phase reference channel setting.</param>
        /// <param name="setup">The measurement object.</param>
        /// <remarks>Controls will use EventBindings to track any changes to the associated setting, and will update if
        /// another section of code changes the setting. Use Disconnect() to remove the EventBinding.</remarks>
        public void Connect(InputFiltersSettingsContainer settings, InputChannelSetting phaseRefCh, DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SignalPathSetupContext setup)
        {
            this.settingComboBoxWeighting.Setting = (ISetting)settings.WeightingFilterSetting;
            this.settingTextBoxLowpass.Setting = (ISetting)settings.LowpassFilterFrequency;
            this.settingComboBoxLowpass.Setting = (ISetting)settings.LowpassFilterTypeSetting;
            this.settingComboBoxHighpass.Setting = (ISetting)settings.HighpassFilterTypeSetting;
            this.settingTextBoxHighpass.Setting = (ISetting)settings.HighpassFilterFrequency;
            // The frequency boxes show or hide with their settings' Visible state, so a filter
            // type without a frequency hides its box. The type and weighting combos get no such
            // binding.
            EventBindings.Set(this.settingTextBoxLowpass, (ISetting)settings.LowpassFilterFrequency, EventBindings.Type.Visible);
            EventBindings.Set(this.settingTextBoxHighpass, (ISetting)settings.HighpassFilterFrequency, EventBindings.Type.Visible);
            // The channel selector is bound through the setup context, not a plain Setting, so
            // Disconnect releases it with DisconnectSetting.
            this.inputChannelSelectorComboRefCh.Initialize(setup, phaseRefCh);
        }

        /// <summary>
        /// Disconnect setting from controls.
        /// </summary>
        public void Disconnect()
        {
            // Setting each control's Setting to null undoes its binding from Connect. Dispose
            // calls this too, so it must also work on a control that was never connected.
            this.settingComboBoxWeighting.Setting = null;
            this.settingTextBoxLowpass.Setting = null;
            this.settingComboBoxLowpass.Setting = null;
            this.settingComboBoxHighpass.Setting = null;
            this.settingTextBoxHighpass.Setting = null;
            // Only the two frequency text boxes received a Visible EventBinding in Connect, so
            // only those two are cleared here. A new binding added in Connect needs a matching
            // Clear.
            EventBindings.Clear(this.settingTextBoxHighpass);
            EventBindings.Clear(this.settingTextBoxLowpass);
            this.inputChannelSelectorComboRefCh.DisconnectSetting();
        }
    }
}
