/*
 * Binds a sweep's settings objects to the widgets built in InitializeComponent and keeps their
 * visibility in step with those settings. Connect takes each optional setting and either attaches
 * it to its widget, usually with an EventBindings visibility rule, or hides the widget and its
 * label when the setting is null. When a signal selector is supplied, the start, stop and
 * step-type rows give way to a sweep-table selector, and the point count is read from the sweep
 * definition instead of being edited. The fields saved by Connect are then used by the event
 * handlers, the edit button and Disconnect, which Dispose also calls to undo the subscriptions.
 * The IColumnControl members read and set the outer table's column widths.
 */
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.GeneratorControls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.API;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Om.Common;
using DalleVex.Om.SbServices;
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Bench mode sweep source control class
    /// </summary>
    internal partial class BenchModeSweepSourceControl : UserControl, IConnectableControl, IColumnControl
    {
        /// <summary>
        /// Null after Connect means the start, stop, step-type, points and step-size rows are
        /// hidden and the edit button stays disabled; when set, its IsActiveChanged subscription is
        /// removed in Disconnect.
        /// </summary>
        private BasicSweepParameters _sweepParameters;
        private ISignalSelector _signalSelector;
        /// <summary>
        /// Called without a null check whenever _signalSelector is set, so callers that pass a
        /// signal selector must also pass this delegate.
        /// </summary>
        private Func<SteppedFrequencySweepDefinition> _getSweepDefinition;
        /// <summary>
        /// Created in Connect only when sweep parameters exist, and disposed in Disconnect.
        /// </summary>
        private SweepTypeComboWrapper _sweepTypeComboWrapper;
        /// <summary>
        /// Passed to the regulation dialog; when it is null the regulation checkbox and button are
        /// hidden, so that click cannot happen.
        /// </summary>
        private RegulationSettings _regulationSettings;

        public BenchModeSweepSourceControl()
        {
            // Controls are laid out here but carry no settings until Connect is called.
            InitializeComponent();
        }

        /// <summary>
        /// Connect objects to this control
        /// </summary>
        /// <param name="sweepParameters"></param>
        /// <param name="setup"></param>
        /// <param name="delay"></param>
        /// <param name="readingRate"></param>
        /// <param name="signalSelector"></param>
        /// <param name="signal"></param>
        /// <param name="getSweepDefinition"></param>
        /// <param name="promptUserForFileName"></param>
        /// <param name="trackInput"></param>
        /// <param name="trackCh"></param>
        /// <param name="resultCollection"></param>
        public void Connect(BasicSweepParameters sweepParameters,
            ISignalPathSetupStateVars setup,
            IDoubleSetting delay,
            IEnumSetting readingRate,
            ISignalSelector signalSelector,
            IEnumKind_ReadOnly<FrequencySweepSignalType> signal,
            Func<SteppedFrequencySweepDefinition> getSweepDefinition,
            Func<string> promptUserForFileName,
            InputSelectionIntSetting trackInput,
            InputChannelSetting trackCh,
            ResultCollection resultCollection,
            IBoolSetting regulationEnabled = null,
            RegulationSettings regulationSettings = null)
        {
            // Layout is held off while many Visible flags change, then resumed with a full layout
            // pass at the end of Connect, inner table first.
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            _sweepParameters = sweepParameters;
            if (_sweepParameters != null)
            {
                settingComboBoxStart.Setting = _sweepParameters.StartSetting;
                settingComboBoxStop.Setting = _sweepParameters.StopSetting;
                settingTextBoxStepSize.Setting = _sweepParameters.StepSize;
                // The wrapper drives the step-type combo from the step-type setting together with
                // the point count and the parameters object.
                _sweepTypeComboWrapper = new SweepTypeComboWrapper(settingComboBoxStepType, sweepParameters.SweepStepTypeSetting, sweepParameters.NumberOfPointsSetting, sweepParameters);

                // Whether the parameters are active decides whether the edit button and table
                // selector are enabled.
                _sweepParameters.IsActiveChanged += OnIsActiveChanged;
            }

            // These defaults are partly overridden below: the signal-selector branch hides start,
            // stop and step type again, and the step-size bindings may change step-size visibility
            // later.
            labelStart.Visible = _sweepParameters != null;
            settingComboBoxStart.Visible = _sweepParameters != null;
            labelStop.Visible = _sweepParameters != null;
            settingComboBoxStop.Visible = _sweepParameters != null;
            labelSweepType.Visible = _sweepParameters != null;
            settingComboBoxStepType.Visible = _sweepParameters != null;
            panelPoints.Visible = _sweepParameters != null;
            labelPoints.Visible = _sweepParameters != null;
            labelStepSize.Visible = _sweepParameters != null;
            settingTextBoxStepSize.Visible = _sweepParameters != null;

            // Stays null when either the parameters or their StepSize are missing, which skips all
            // three bindings.
            var stepSize = _sweepParameters != null ? _sweepParameters.StepSize : null;
            if (stepSize != null)
            {
                EventBindings.Set(labelStepSize, stepSize, EventBindings.Type.Visible);
                // The text box follows the setting's active rules for both Visible and Enabled,
                // while the label follows only visibility.
                EventBindings.Set(settingTextBoxStepSize, new ActiveRuleBinding(stepSize, ActiveRuleType.Visible), EventBindings.Type.Visible);
                EventBindings.Set(settingTextBoxStepSize, new ActiveRuleBinding(stepSize, ActiveRuleType.Enabled), EventBindings.Type.Enabled);
            }

            if (delay != null)
            {
                EventBindings.Set(labelDelay, delay, EventBindings.Type.Visible);
                EventBindings.Set(settingComboBoxDelay, delay, EventBindings.Type.Visible);
                settingComboBoxDelay.Setting = delay;
            }
            else
            {
                labelDelay.Visible = false;
                settingComboBoxDelay.Visible = false;
            }

            // Reading rate gets no visibility binding, so once connected its row shows whatever
            // the designer set.
            if (readingRate != null)
            {
                settingComboBoxReadingRate.Setting = readingRate;
            }
            else
            {
                labelReadingRate.Visible = false;
                settingComboBoxReadingRate.Visible = false;
            }

            // Support external sweep table
            _signalSelector = signalSelector;
            _getSweepDefinition = getSweepDefinition;

            // Table mode: the sweep points come from an external definition, so the manual range
            // rows are hidden while the points and step-size rows keep the visibility set above.
            if (_signalSelector != null)
            {
                _signalSelector.SignalDefinitionChanged += SignalSelectorOnSignalDefinitionChanged;
                signalSelectorComboBox1.Connect(_signalSelector, promptUserForFileName, null, null);

                labelSweepTable.Visible = true;
                signalSelectorComboBox1.Visible = true;
                labelStart.Visible = false;
                settingComboBoxStart.Visible = false;
                labelStop.Visible = false;
                settingComboBoxStop.Visible = false;
                labelSweepType.Visible = false;
                settingComboBoxStepType.Visible = false;

                // The count is copied once here and again on each SignalDefinitionChanged; the box
                // is disabled because the table, not the user, fixes it.
                settingNumericUpDownPoints.Value = _getSweepDefinition().NumberOfPoints;
                settingNumericUpDownPoints.Enabled = false;
            }
            else
            {
                labelSweepTable.Visible = false;
                signalSelectorComboBox1.Visible = false;

                // only set if non-null, otherwise leave in preconstructed state
                if (_sweepParameters != null)
                {
                    // Without parameters the points box keeps its designer state, which allows
                    // values up to 100000.
                    settingNumericUpDownPoints.Setting = _sweepParameters.NumberOfPointsSetting;
                }
            }

            if (trackInput != null)    // can be null
            {
                settingComboBoxTrackInput.Setting = trackInput;
                EventBindings.Set(labelTrackInput, trackInput, EventBindings.Type.Visible);
                EventBindings.Set(settingComboBoxTrackInput, trackInput, EventBindings.Type.Visible);
            }
            else
            {
                labelTrackInput.Visible = false;
                settingComboBoxTrackInput.Visible = false;
            }

            if (trackCh != null)    // can be null
            {
                EventBindings.Set(labelExternalTrackChannel, trackCh, EventBindings.Type.Visible);
                EventBindings.Set(inputChannelSelectorComboExternalTrackChannel, trackCh, EventBindings.Type.Visible);
                // The channel combo needs the signal-path setup to list channels, so setup must be
                // valid whenever trackCh is given.
                inputChannelSelectorComboExternalTrackChannel.Initialize(setup, trackCh);
            }
            else
            {
                labelExternalTrackChannel.Visible = false;
                inputChannelSelectorComboExternalTrackChannel.Visible = false;
            }

            // Only the delay and external-track-channel rows count here; reading rate and track
            // input do not affect the divider.
            horizontalDivider1.Visible = delay != null || trackCh != null;

            _regulationSettings = regulationSettings;
            if (regulationSettings != null)
            {
                settingCheckBoxRegulate.Setting = regulationEnabled;
                // The regulation button is enabled by the method setting, while the checkbox is
                // bound to the separate regulationEnabled argument.
                EventBindings.Set(buttonRegulationSettings, regulationSettings.MethodSetting, EventBindings.Type.Enabled);
            }
            else
            {
                settingCheckBoxRegulate.Visible = false;
                buttonRegulationSettings.Visible = false;
            }

            tableLayoutPanel2.ResumeLayout(true);
            tableLayoutPanel1.ResumeLayout(true);

            // Run last so button text and enabled state reflect the fields just stored.
            UpdateEditPointsButton();
        }

        /// <summary>
        /// Keeps the disabled points box and the Edit/View label in step with the newly chosen
        /// table.
        /// </summary>
        private void SignalSelectorOnSignalDefinitionChanged(object sender, EventArgs eventArgs)
        {
            settingNumericUpDownPoints.Value = _getSweepDefinition().NumberOfPoints;
            UpdateEditPointsButton();
        }

        private void OnIsActiveChanged(object sender, EventArgs e)
        {
            UpdateEditPointsButton();
        }

        /// <summary>
        /// UpdateEditPointsButton
        /// </summary>
        private void UpdateEditPointsButton()
        {
            // In table mode the label reads as edit only when the definition allows editing,
            // otherwise as view; without a table it always reads as edit.
            if (_signalSelector != null && _getSweepDefinition != null)
            {
                var definition = _getSweepDefinition();
                buttonEditPoints.Text = definition.CanEdit ? Resources.EditButtonLabel : Resources.ButtonView_Text;
            }
            else
            {
                buttonEditPoints.Text = Resources.EditButtonLabel;
            }

            // With no parameters both stay disabled, even in table mode, so the click handler
            // below never runs with null parameters.
            buttonEditPoints.Enabled = _sweepParameters != null && _sweepParameters.IsActive;
            signalSelectorComboBox1.Enabled = _sweepParameters != null && _sweepParameters.IsActive;
        }

        /// <summary>
        /// Disconnect all objects from this control
        /// </summary>
        public void Disconnect()
        {
            // Every step tolerates a control that was never connected, because Dispose calls this
            // method regardless, and running it twice is harmless since fields are nulled after
            // unsubscribing.
            settingComboBoxStart.Setting = null;
            settingComboBoxStop.Setting = null;
            settingNumericUpDownPoints.Setting = null;
            settingComboBoxDelay.Setting = null;
            settingComboBoxReadingRate.Setting = null;
            settingTextBoxStepSize.Setting = null;

            // Disposed and cleared so a later Connect starts with a fresh wrapper.
            if (_sweepTypeComboWrapper != null)
            {
                _sweepTypeComboWrapper.Dispose();
                _sweepTypeComboWrapper = null;
            }

            signalSelectorComboBox1.Disconnect();
            inputChannelSelectorComboExternalTrackChannel.DisconnectSetting();

            if (_sweepParameters != null)
            {
                _sweepParameters.IsActiveChanged -= OnIsActiveChanged;
                _sweepParameters = null;
            }

            if (_signalSelector != null)
            {
                _signalSelector.SignalDefinitionChanged -= SignalSelectorOnSignalDefinitionChanged;
                _signalSelector = null;
            }

            _getSweepDefinition = null;

            // Removes the visibility and enabled rules added in Connect so old settings no longer
            // drive these controls.
            EventBindings.Clear(settingComboBoxDelay);
            EventBindings.Clear(labelDelay);
            EventBindings.Clear(labelSweepTable);
            EventBindings.Clear(signalSelectorComboBox1);
            EventBindings.Clear(labelStart);
            EventBindings.Clear(settingComboBoxStart);
            EventBindings.Clear(labelStop);
            EventBindings.Clear(settingComboBoxStop);
            EventBindings.Clear(labelSweepType);
            EventBindings.Clear(labelStepSize);
            EventBindings.Clear(settingTextBoxStepSize);
            EventBindings.Clear(labelTrackInput);
            EventBindings.Clear(settingComboBoxTrackInput);
            EventBindings.Clear(labelExternalTrackChannel);
            EventBindings.Clear(inputChannelSelectorComboExternalTrackChannel);
        }

        /// <summary>
        /// Hands the control itself to code that works through the interface.
        /// </summary>
        public Control UserControl
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Handle 'Edit' button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEditPoints_Click(object sender, EventArgs e)
        {
            // Table mode opens the definition read-only unless it allows editing; otherwise the
            // dialog edits the parameters directly, editable only while they are active.
            if (_signalSelector != null)
            {
                var definition = _getSweepDefinition();
                using (var dlg = new EditSweepTableDialog(definition, false, definition.CanEdit))
                {
                    dlg.ShowDialog(this);
                }
            }
            else
            {
                using (EditSweepTableDialog dialog = new EditSweepTableDialog(_sweepParameters, _sweepParameters.IsActive, null))
                {
                    dialog.ShowDialog(this);
                }
            }
        }

        #region IColumnControl Implementation

        /// <summary>
        /// Reading returns the rendered width; writing switches the first column to a fixed
        /// absolute size.
        /// </summary>
        internal int FirstColumnWidth
        {
            get { return tableLayoutPanel1.GetColumnWidths()[0]; }
            set
            {
                tableLayoutPanel1.ColumnStyles[0].SizeType = SizeType.Absolute;
                tableLayoutPanel1.ColumnStyles[0].Width = value;
            }
        }

        public int ColumnCount
        {
            get
            {
                return tableLayoutPanel1.ColumnCount;
            }
        }

        /// <summary>
        /// Indexes at or beyond the column count return -1; only the upper bound is checked, so a
        /// negative index fails at the array access.
        /// </summary>
        public int GetColumnWidth(int col)
        {
            if (col >= ColumnCount)
            {
                return -1;
            }
            return tableLayoutPanel1.GetColumnWidths()[col];
        }

        /// <summary>
        /// An index at or beyond the column count is ignored; a valid one gets a fixed absolute
        /// width.
        /// </summary>
        public void SetColumnWidth(int col, int width)
        {
            if (col < ColumnCount)
            {
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }

        #endregion

        private void buttonRegulationSettings_Click(object sender, EventArgs e)
        {
            // Shows the shared regulation dialog for the settings saved in Connect.
            DialogService.Instance.ShowRegulationDialog(_regulationSettings, null, false);
        }
    }
}
