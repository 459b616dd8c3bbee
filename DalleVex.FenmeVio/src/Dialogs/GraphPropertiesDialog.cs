/*
 * Builds a tabbed dialog that edits a graph result's settings and up to three axes, binding each
 * control to a setting object supplied by the result or an AxisModel. The constructor binds the
 * result-level settings to the General, Traces and Custom data pages and removes any page that
 * does not apply. It then creates one AxisControls wrapper per axis; each wrapper binds its page
 * to an AxisModel and clears and rebinds whenever that model's connection changes. The Log and Lin
 * radio buttons stay in two-way sync with the model's IsLog setting through guarded handlers.
 * Dispose undoes all of this: it disposes pages that were removed, disposes the axis wrappers and
 * detaches every event handler. Window placement is restored on load and saved on close under one
 * shared key.
 */
namespace DalleVex.FenmeVio.Dialogs
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using DalleVex.API;
    using DalleVex.FenmeVio.Controls;
    using DalleVex.FenmeVio.Properties;
    using DalleVex.FenmeVio.UserModel;
    using DalleVex.FenmeVio.UserModel.GraphModel;
    using DalleVex.FenmeVio.UserModelServices;
    using DalleVex.Components;
    using DalleVex.Core;
    using DalleVex.Om.Common;

    using UserModelResources = DalleVex.FenmeVio.UserModel.Properties.UserModelResources;

    internal partial class GraphPropertiesDialog : Form
    {
        /// <summary>
        /// Source of the General, Traces and Custom data settings. When it is null, only the axis
        /// pages remain. The handlers subscribed to it are removed in Dispose.
        /// </summary>
        private DalleVex.FenmeVio.UserModel.Results.ResultBase _result;
        /// <summary>
        /// One wrapper per axis page. The constructor creates all three and Dispose disposes them
        /// and sets them to null.
        /// </summary>
        private AxisControls xaxisControls;
        private AxisControls leftAxisControls;
        private AxisControls rightAxisControls;
        /// <summary>
        /// Created only for results with several traces per channel that have a display channel
        /// setting, and null otherwise. Dispose checks it for null before disconnecting.
        /// </summary>
        private Common.Controls.InputChannelSelectorCombo displayChannelSelector;

        #region AxisControls
        // This class holds the following UI elements for each axis:
        // 1. MIN combo box
        // 2. MAX combo box
        // 3. Title visible checkbox
        // 4. Auto title checkbox
        // 5. Title text box
        // 6. Lower bound label
        // 7. Upper bound label
        // 8. Range Type radio group
        // 9. Log / Lin radio buttons
        // 10. Horizontal divider for Log / Lin radio group
        // 11. Range label (for x-axis only)
        // 12. Range combo box (for x-axis only)
        // 13. "Transitions" label (for x-axis only)
        // 14. "Transitions" numeric up down (for x-axis only)
        internal class AxisControls : IDisposable
        {
            /// <summary>
            /// The range, transitions and range-label fields further down are optional constructor
            /// arguments, so they are null for the left and right axes, which pass only the first
            /// twelve.
            /// </summary>
            internal readonly SettingComboBox comboMin, comboMax;
            internal readonly SettingCheckBox checkBoxIsTitleVisible, checkBoxIsAutoTitle;
            internal readonly SettingTextBox titleTextBox;
            internal readonly Label labelLower, labelUpper;
            internal readonly SettingRadioGroup rangeType;
            internal readonly HorizontalDivider horizontalDividerLogLin;
            internal readonly RadioButton log, lin;
            internal readonly Label rangeLabel;
            internal readonly SettingComboBox comboRange;
            internal readonly Label transitionsLabel;
            internal readonly SettingNumericUpDown transitionsUpDown;

            /// <summary>
            /// Kept until Dispose, which removes the ConnectionChanged and FormatChanged handlers
            /// and then sets it to null.
            /// </summary>
            private AxisModel _model;
            /// <summary>
            /// The IsLog setting whose ValueChanged currently drives the radio buttons.
            /// ClearLogLinBindings unsubscribes from it and sets it to null, so a rebind never
            /// attaches a second handler.
            /// </summary>
            private IBoolSetting _isLogSetting;

            /// <summary>
            /// Stores the controls, ties the labels to their combos and wires the log/lin buttons.
            /// It then subscribes to the model and attempts a full bind. If the model has no
            /// properties or is disconnected, every control is cleared to a disabled state.
            /// </summary>
            public AxisControls(
                AxisModel model,
                SettingComboBox min,
                SettingComboBox max,
                SettingCheckBox titleVisible,
                SettingCheckBox autoTitle,
                SettingTextBox titleText,
                Label lowerLabal,
                Label upperLabel,
                SettingRadioGroup auto,
                HorizontalDivider hdLogLin,
                RadioButton logButton,
                RadioButton linButton,
                Label labelRanges = null,
                SettingComboBox range = null,
                Label labelTransitions = null,
                SettingNumericUpDown upDownTransitions = null)
            {
                _model = model;

                this.comboMin = min;
                this.comboMax = max;

                // WinForms data bindings make each bound label copy the Visible and Enabled values
                // of its combo, so hiding or disabling a combo does the same to its label.
                lowerLabal.DataBindings.Add("Visible", this.comboMin, "Visible");
                upperLabel.DataBindings.Add("Visible", this.comboMax, "Visible");
                lowerLabal.DataBindings.Add("Enabled", this.comboMin, "Enabled");
                upperLabel.DataBindings.Add("Enabled", this.comboMax, "Enabled");


                this.checkBoxIsTitleVisible = titleVisible;
                this.checkBoxIsAutoTitle = autoTitle;

                this.titleTextBox = titleText;

                this.labelLower = lowerLabal;
                this.labelUpper = upperLabel;

                this.rangeType = auto;

                this.horizontalDividerLogLin = hdLogLin;
                this.log = logButton;
                this.lin = linButton;
                // BindAxisControls calls this again at its end. Each call begins by clearing the
                // previous log/lin hooks, so the second call replaces the first rather than adding
                // to it.
                BindLogLinButtons();

                this.rangeLabel = labelRanges;
                this.comboRange = range;

                this.transitionsLabel = labelTransitions;
                this.transitionsUpDown = upDownTransitions;

                // A connection change triggers a clear and rebind. A format change only refreshes
                // the min/max text.
                _model.ConnectionChanged += ModelOnConnectionChanged;
                _model.FormatChanged += ModelOnFormatChanged;

                // A false result means nothing was bound, so the controls are reset to the
                // cleared, disabled state.
                if (!BindAxisControls(this, _model))
                {
                    ClearBindings();
                }
            }

            /// <summary>
            /// Returns false before touching any control when the model has no properties or is not
            /// connected, and the caller then clears. Otherwise it binds the title, range type and
            /// min/max settings, decides between the range combo and the transitions counter, and
            /// rebinds log/lin.
            /// </summary>
            internal static bool BindAxisControls(
                AxisControls controls,
                AxisModel model)
            {
                if (!model.HasProperties)
                {
                    return false;
                }

                if (model.IsConnected == false)
                {
                    return false;
                }

                if (controls.checkBoxIsTitleVisible != null)
                {
                    controls.checkBoxIsTitleVisible.Setting = model.TitleVisibleSetting;
                }
                if (controls.checkBoxIsAutoTitle != null)
                {
                    controls.checkBoxIsAutoTitle.Setting = model.AutoTitleSetting;
                }
                if (controls.titleTextBox != null)
                {
                    controls.titleTextBox.Setting = model.TitleSetting;
                    if (model.AxisConfig != null)
                    {
                        // The title text box is enabled only while the axis config's TitleAuto
                        // value is false, so automatic titles cannot be hand-edited.
                        EventBindings.Set(controls.titleTextBox, model.AxisConfig.TitleAuto, EventBindings.Type.WhenFalse | EventBindings.Type.Enabled);
                    }
                }

                controls.rangeType.Setting = model.RangeTypeSetting;
                controls.comboMin.Setting = model.MinimumSetting;
                controls.comboMax.Setting = model.MaximumSetting;

                // Stays false unless the unit-less range branch below runs, so the transitions
                // label and counter are hidden by default.
                bool showTransitionsUpDown = false;

                // This branch uses the range label, range combo and transitions counter without
                // null checks. Only a wrapper built with those optional controls, as the x axis is
                // here, can go through it.
                if (model.AxisConfig != null && model.AxisConfig.HasRange)
                {
                    // A range without a unit hides the lower/upper bounds and the range combo and
                    // shows the transitions counter bound to TransitionsSetting instead.
                    if (model.RangeSetting != null && model.RangeSetting.Unit == Unit.NoUnit)
                    {
                        controls.labelLower.Visible = false;
                        controls.comboMax.Visible = false;
                        controls.labelUpper.Visible = false;
                        controls.comboMin.Visible = false;
                        controls.rangeLabel.Visible = false;
                        controls.comboRange.Visible = false;

                        controls.transitionsUpDown.Setting = model.TransitionsSetting;
                        showTransitionsUpDown = true;
                    }
                    else
                    {
                        // With a unit, the range combo is bound and shown. The max combo is
                        // visible only while the range type is not Range, through
                        // MaxVisibleBinding. The range label and combo follow RangeSetting's
                        // active state.
                        controls.comboRange.Setting = model.RangeSetting;
                        controls.comboRange.Visible = true;
                        controls.rangeLabel.Visible = true;

                        EventBindings.Set(controls.comboMax, new MaxVisibleBinding(model.AxisConfig.RangeType), EventBindings.Type.Visible);
                        EventBindings.Set(controls.rangeLabel, model.RangeSetting, EventBindings.Type.Visible);
                        EventBindings.Set(controls.comboRange, model.RangeSetting, EventBindings.Type.Visible);
                    }
                }
                else
                {
                    // If model.AxisConfig is null or does not have range, hide the range combo box and its label.
                    if (controls.comboRange != null)
                    {
                        controls.comboRange.Visible = false;
                    }
                    if (controls.rangeLabel != null)
                    {
                        controls.rangeLabel.Visible = false;
                    }
                }

                if (controls.transitionsLabel != null)
                {
                    controls.transitionsLabel.Visible = showTransitionsUpDown;
                }

                if (controls.transitionsUpDown != null)
                {
                    controls.transitionsUpDown.Visible = showTransitionsUpDown;
                }

                // Reattaches the buttons to the model's current IsLog setting, which may be a
                // different object after a reconnection.
                controls.BindLogLinButtons();

                return true;
            }

            /// <summary>
            /// Drops the old hooks and reads IsLogSetting. When the setting exists, both buttons
            /// are shown with their checked states taken from model.IsLog, and their Enabled state,
            /// like the divider's, follows the setting's active state through an AllOf rule
            /// binding.
            /// </summary>
            public void BindLogLinButtons()
            {
                ClearLogLinBindings();
                _isLogSetting = _model.IsLogSetting;
                if (_isLogSetting != null)
                {
                    _isLogSetting.ValueChanged += IsLogSettingOnValueChanged;
                    this.log.Visible = true;
                    // Checked is set before the CheckedChanged handler is attached, so this first
                    // assignment is not written back to the setting.
                    this.log.Checked = _model.IsLog;
                    this.log.CheckedChanged += LogOnCheckedChanged;
                    EventBindings.Set(this.log, new ActiveRuleBinding(_isLogSetting, ActiveRuleType.AllOf), EventBindings.Type.Enabled);


                    this.lin.Visible = true;
                    this.lin.Checked = !_model.IsLog;
                    this.lin.CheckedChanged += LinOnCheckedChanged;
                    EventBindings.Set(this.lin, new ActiveRuleBinding(_isLogSetting, ActiveRuleType.AllOf), EventBindings.Type.Enabled);

                    EventBindings.Set(this.horizontalDividerLogLin, new ActiveRuleBinding(_isLogSetting, ActiveRuleType.AllOf), EventBindings.Type.Enabled);
                }
                else
                {
                    // Without a log setting, Log is shown selected and both buttons are disabled,
                    // so the user cannot change the scale.
                    log.Checked = true;
                    log.Enabled = false;
                    lin.Enabled = false;
                }
            }

            /// <summary>
            /// Writes the inverse of the button's state only when it differs. Example: the setting
            /// is true (log) and the user checks Lin, so newIsLogSettingValue is false, Checked is
            /// true, and the setting becomes false. When the setting then pushes back through
            /// IsLogSettingOnValueChanged, Lin is already true against an expected true, so nothing
            /// is written and the loop stops.
            /// </summary>
            private void LinOnCheckedChanged(object sender, EventArgs eventArgs)
            {
                var linButton = (RadioButton)sender;
                var newIsLogSettingValue = !this._isLogSetting.Value;
                if (linButton.Checked != newIsLogSettingValue)
                {
                    this._isLogSetting.Value = !linButton.Checked;
                }
            }

            /// <summary>
            /// Writes the button's state only when it differs from the current value, so the echo
            /// from IsLogSettingOnValueChanged produces no further write.
            /// </summary>
            private void LogOnCheckedChanged(object sender, EventArgs eventArgs)
            {
                var logButton = (RadioButton)sender;
                var oldIsLogSettingValue = this._isLogSetting.Value;
                if (logButton.Checked != oldIsLogSettingValue)
                {
                    this._isLogSetting.Value = logButton.Checked;
                }
            }

            /// <summary>
            /// Pushes the setting into both buttons. The guards in the two CheckedChanged handlers
            /// keep this from feeding back into the setting.
            /// </summary>
            private void IsLogSettingOnValueChanged(object sender, EventArgs eventArgs)
            {
                this.log.Checked = _isLogSetting.Value;
                this.lin.Checked = !_isLogSetting.Value;
            }

            /// <summary>
            /// After a format change the setting's text can differ for the same value, so the combo
            /// text is copied again. Unbound combos are skipped because ClearBindings sets their
            /// settings to null.
            /// </summary>
            private void ModelOnFormatChanged(object sender, EventArgs eventArgs)
            {
                if (this.comboMin.Setting != null)
                {
                    this.comboMin.Text = this.comboMin.Setting.Text;
                }
                if (this.comboMax.Setting != null)
                {
                    this.comboMax.Text = this.comboMax.Setting.Text;
                }
            }
            /// <summary>
            /// Always clears first and rebinds only when the argument is true, so a disconnection
            /// leaves the page disabled and empty.
            /// </summary>
            private void ModelOnConnectionChanged(object sender, EventArgs<bool> boolEventArgs)
            {
                ClearBindings();
                if (boolEventArgs.Arg)
                {
                    AxisControls.BindAxisControls(this, _model);
                }
            }
            /// <summary>
            /// Delegate binding for the max combo's visibility. It is active whenever the range
            /// type is anything other than Range. Subscribe and Unsubscribe forward to the range
            /// type's ValueChanged event, so EventBindings re-evaluates on each change.
            /// </summary>
            private class MaxVisibleBinding : IDelegateBinding
            {
                private readonly IEnumKind_ReadWrite<GraphRangeType> _rangeType;
                /// <summary>Process changes of RangeType</summary>
                /// <param name="rangeType">the axisType value holder.</param>
                public MaxVisibleBinding(IEnumKind_ReadWrite<GraphRangeType> rangeType)
                {
                    _rangeType = rangeType;
                }

                #region IDelegateBinding Members

                /// <summary>can the control be changed while bound</summary>
                public bool Active { get { return _rangeType.Value != GraphRangeType.Range; } }

                /// <summary>Attach the delegate to the control changed event</summary>
                /// <param name="changed">The event handler to be attached.</param>
                public void Subscribe(EventHandler changed)
                {
                    _rangeType.ValueChanged += changed;
                }

                /// <summary>Unsubscribes the delegate from the control changed event</summary>
                /// <param name="changed">The event handler to be subsribed.</param>
                public void Unsubscribe(EventHandler changed)
                {
                    _rangeType.ValueChanged -= changed;
                }

                #endregion
            }
            private class EmptyRangeTypeSetting : IEnumSetting<GraphRangeType>
            {
                #region IBaseSetting Members

                /// <summary>Gets/sets setting Strings</summary>
                /// <remarks>
                /// <para>Get: returns a string describing the current setting value</para>
                /// <para>Set: ignored</para>
                /// </remarks>
                public string Text
                {
                    get
                    {
                        // Returns the resource text for Full whatever value was assigned.
                        return ResourceService.GetString(GraphRangeType.Full);
                    }
                    set { }
                }
                private void OnChanged()
                {
                    if (TextChanged != null)
                    {
                        TextChanged(this, EventArgs.Empty);
                    }
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, EventArgs.Empty);
                    }
                    if (ActiveChanged != null)
                    {
                        ActiveChanged(this, EventArgs.Empty);
                    }
                }

                /// <summary>
                /// Notifies that the <see cref="Text"/> of the setting changed.
                /// </summary>
                public event EventHandler TextChanged;

                /// <summary>
                /// Notifies that the <see cref="Value"/> of the setting changed.
                /// </summary>
                public event EventHandler ValueChanged;

                #endregion
                #region IListSetting Members

                /// <summary>The possible values of the setting</summary>
                public string[] Values { get { return new[] { ResourceService.GetString(GraphRangeType.Full) }; } }

                #endregion
                #region ISetting Members

                /// <summary>Active returns false if the value cannot be changed at this time</summary>
                /// <remarks>Active, Inactive, ReadOnly, and missing are all considered inactive</remarks>
                public bool Active { get { return false; } }

                /// <summary>Alias for Active</summary>
                public bool IsEnabled { get { return Active; } }

                /// <summary>
                /// Notifies that the <see cref="Active"/> of the setting changed.
                /// </summary>
                public event EventHandler ActiveChanged;

                /// <summary>Set/get the value of the setting</summary>
                public GraphRangeType Value { get { return GraphRangeType.Full; } set { } }

                #endregion
            }

            /// <summary>
            /// Clears the control bindings before unhooking the model events and setting the model
            /// to null. After this the wrapper cannot be rebound, because BindLogLinButtons reads
            /// the model.
            /// </summary>
            public void Dispose()
            {
                ClearBindings();
                _model.ConnectionChanged -= ModelOnConnectionChanged;
                _model.FormatChanged -= ModelOnFormatChanged;
                _model = null;
            }
            /// <summary>
            /// Detaches every setting and binding and leaves the controls disabled, unchecked or
            /// empty. The optional controls and the title controls are null-checked. The combos,
            /// labels, range group and log/lin buttons are used directly.
            /// </summary>
            public void ClearBindings()
            {
                if (checkBoxIsTitleVisible != null)
                {
                    checkBoxIsTitleVisible.Setting = null;
                    checkBoxIsTitleVisible.Checked = false;
                    checkBoxIsTitleVisible.Enabled = false;
                }
                if (checkBoxIsAutoTitle != null)
                {
                    checkBoxIsAutoTitle.Setting = null;
                    checkBoxIsAutoTitle.Checked = false;
                    checkBoxIsAutoTitle.Enabled = false;
                }
                if (titleTextBox != null)
                {
                    EventBindings.Clear(titleTextBox);   //clear out the enabled setting
                    titleTextBox.Setting = null;
                    titleTextBox.Text = string.Empty;
                    titleTextBox.Enabled = false;
                }

                // The settings are set to null before the event bindings and WinForms data
                // bindings are cleared. The combos and both labels end up disabled.
                comboMin.Setting = null;
                comboMax.Setting = null;

                EventBindings.Clear(comboMin);  //clear out delegate bindings
                comboMin.DataBindings.Clear();
                comboMin.Enabled = false;
                EventBindings.Clear(comboMax);
                comboMax.DataBindings.Clear();
                comboMax.Enabled = false;

                EventBindings.Clear(comboMin);
                EventBindings.Clear(comboMax);
                labelLower.DataBindings.Clear();
                labelLower.Enabled = false;
                labelUpper.DataBindings.Clear();
                labelUpper.Enabled = false;
                EventBindings.Clear(log);
                EventBindings.Clear(labelLower);
                EventBindings.Clear(labelUpper);

                // A placeholder is used instead of null so the radio group still displays a value
                // (Full) while inactive.
                rangeType.Setting = new EmptyRangeTypeSetting();

                ClearLogLinBindings();

                if (rangeLabel != null)
                {
                    EventBindings.Clear(rangeLabel);
                    rangeLabel.Enabled = false;
                    rangeLabel.DataBindings.Clear();
                }
                if (comboRange != null)
                {
                    comboRange.Setting = null;
                    EventBindings.Clear(comboRange);
                    comboRange.DataBindings.Clear();
                    comboRange.Enabled = false;
                }

            }
            /// <summary>
            /// Removing a handler that is not attached has no effect in C#, so repeated calls leave
            /// the same state: no IsLog subscription and both buttons and the divider unbound, with
            /// both buttons disabled.
            /// </summary>
            private void ClearLogLinBindings()
            {
                if (_isLogSetting != null)
                {
                    _isLogSetting.ValueChanged -= IsLogSettingOnValueChanged;
                    _isLogSetting = null;
                }

                log.CheckedChanged -= LogOnCheckedChanged;

                EventBindings.Clear(log);
                log.Enabled = false;
                lin.CheckedChanged -= LinOnCheckedChanged;
                EventBindings.Clear(lin);
                lin.Enabled = false;
                EventBindings.Clear(horizontalDividerLogLin);
            }
        }
        #endregion

        #region Constructor and OnLoad
        /// <summary>
        /// Builds the designer controls first, because everything below binds into them. All
        /// binding then happens inside the Blocker scope, which ends when the constructor finishes.
        /// </summary>
        public GraphPropertiesDialog(DalleVex.FenmeVio.UserModel.Results.ResultBase resultbase, AxisModel xAxisModel, AxisModel leftAxisModel, AxisModel rightAxisModel)
        {
            InitializeComponent();
            using (new Blocker(this.Name))
            {
                this._result = resultbase;
                // The result-dependent pages are bound only when a result is given. Otherwise the
                // else branch removes them.
                if (this._result != null)
                {
                    this._result.SecondaryResultCreated += this.OnSecondaryResultCreated;
                    this._result.SecondaryResultDisposing += this.OnSecondaryResultDisposing;
                    this.settingTextBoxTitle.Setting = this._result.NameSetting;
                    // The custom data file selector is connected only when the result has an
                    // import file setting.
                    if (this._result.ImportFileSetting != null)
                    {
                        var strLabelDialogTitle = Resources.LabelFile;
                        var strGraphDialogTitle = Resources.BrowseFileTitleCustomData;
                        this.filePathSelectorTextBox1.Connect(strLabelDialogTitle, _result.ImportFileSetting, strGraphDialogTitle, FilePathSelectorTextBox.FileDialogType.OpenFile, false, label: null);
                    }
                    this.settingCheckBoxAutoTitle.Setting = this._result.GraphTitle.AutoTitleSetting;
                    this.settingCheckBoxTitleVisible.Setting = this._result.GraphTitle.VisibleSetting;
                    this.settingComboBoxTitleAlignment.Setting = this._result.GraphTitle.AlignmentSetting;

                    // The Misc heading is shown only if the legend group or the marker group is
                    // shown. For example, an inactive legend and no markers hide it. Indicators
                    // and interpolation do not count.
                    bool showMisc = false;
                    // The legend's active state is read once here. A later change does not show a
                    // checkbox that was hidden.
                    if (_result.LegendVisibleSetting.Active)
                    {
                        this.settingCheckBoxLegendVisible.Setting = this._result.LegendVisibleSetting;
                        showMisc = true;
                    }
                    else
                    {
                        this.settingCheckBoxLegendVisible.Visible = false;
                    }

                    if (_result.HasMarkers)
                    {
                        this.settingCheckBoxShowMarkers.Setting = this._result.ShowMarkersSetting;
                        this.settingCheckBoxXLabels.Setting = _result.ShowXLabelsSetting;
                        this.settingCheckBoxYLabels.Setting = _result.ShowYLabelsSetting;
                        showMisc = true;
                    }
                    else
                    {
                        this.settingCheckBoxShowMarkers.Visible = false;
                        this.settingCheckBoxXLabels.Visible = false;
                        this.settingCheckBoxYLabels.Visible = false;
                    }

                    // The indicators combo and its label follow the setting's active state through
                    // EventBindings, rather than being fixed now.
                    this.settingComboBoxIndicators.Setting = this._result.ShowIndicatorsSetting;
                    EventBindings.Set(this.settingComboBoxIndicators, this._result.ShowIndicatorsSetting, EventBindings.Type.Visible);
                    EventBindings.Set(this.labelIndicators, this._result.ShowIndicatorsSetting, EventBindings.Type.Visible);

                    // Interpolation setting
                    if (resultbase.InterpolatedSetting != null)
                    {
                        // The whole interpolation row is shown only when the result has that
                        // setting.
                        this.flowLayoutPanelInterpolation.Visible = true;
                        this.settingRadioGroupInterpolation.Setting = resultbase.InterpolatedSetting;
                    }
                    else
                    {
                        this.flowLayoutPanelInterpolation.Visible = false;
                    }


                    labelMiscGraph.Visible = showMisc;

                    // The Custom data page is kept only for custom-data results.
                    if (!_result.IsCustomData)
                    {
                        tabControl.TabPages.Remove(tabPageCustomData);
                    }
                    // Connecting gives the trace grid its rows. The reset button's Enabled state
                    // copies ResetEnabled now and on every ResetEnabledChanged event.
                    this.traceStylesControl1.Connect(this._result);
                    this.traceStylesControl1.ResetEnabledChanged += this.OnResetTracesEnabledChanged;
                    this.toolStripButtonReset.Enabled = this.traceStylesControl1.ResetEnabled;
                    // The channel selector is hosted in the tool strip after its label, and only
                    // when both conditions hold. Dispose disconnects it.
                    if (_result.IsMultiTracePerChannel && _result.DisplayChannelSetting != null)
                    {
                        toolStripLabelDisplayChannel.Visible = true;

                        displayChannelSelector = new Common.Controls.InputChannelSelectorCombo();

                        displayChannelSelector.Initialize(_result.SetupContext, _result.DisplayChannelSetting);

                        apToolStrip1.Items.Add(new ToolStripControlHost(displayChannelSelector));
                    }
                    else
                    {
                        toolStripLabelDisplayChannel.Visible = false;
                    }
                }
                else
                {
                    // Without a result, only the axis pages can remain.
                    tabControl.TabPages.Remove(tabPageGeneral);
                    tabControl.TabPages.Remove(tabPageCustomData);
                    tabControl.TabPages.Remove(tabPageTraces);
                }

                // Only the x axis receives the range and transitions controls. The left and right
                // wrappers leave those parameters null.
                this.xaxisControls = new AxisControls(xAxisModel
                    , this.settingComboBoxMinXaxis
                    , this.settingComboBoxMaxXAxis
                    , this.checkBottomAxisTitleVisible
                    , this.checkBoxBottomAutoTitle
                    , this.textBottomAxisTitle
                    , this.labelLowerX
                    , this.labelUpperX
                    , this.settingRadioGroupXAxisRangeType
                    , this.horizontalDividerXAxisLogLin
                    , this.radioButtonXAxisLog
                    , this.radioButtonXAxisLin
                    , this.labelRangeX
                    , this.settingComboBoxRangeX
                    , this.labelTransitions
                    , this.settingNumericUpDownTransitions);
                this.leftAxisControls = new AxisControls(leftAxisModel
                    , this.settingComboBoxMinYAxis
                    , this.settingComboBoxMaxYAxis
                    , this.checkLeftAxisTitleVisible
                    , this.checkBoxLeftAutoTitle
                    , this.textLeftAxisTitle
                    , this.labelLowerY
                    , this.labelUpperY
                    , this.settingRadioGroupYAxisRangeType
                    , this.horizontalDividerYAxisLogLin
                    , this.radioButtonYAxisLog
                    , this.radioButtonYAxisLin);
                this.rightAxisControls = new AxisControls(rightAxisModel
                    , this.settingComboBoxMinRightAxis
                    , this.settingComboBoxMaxRightAxis
                    , this.checkRightAxisTitleVisible
                    , this.checkBoxRightAutoTitle
                    , this.textRightAxisTitle
                    , this.labelLowerRight
                    , this.labelUpperRight
                    , this.settingRadioGroupRightAxisRangeType
                    , this.horizontalDividerRightAxisLogLin
                    , this.radioButtonRightAxisLog
                    , this.radioButtonRightAxisLin);

                // AutoSize is turned on after the wrappers exist, so the groups size to their
                // bound contents.
                this.settingRadioGroupXAxisRangeType.AutoSize = true;
                this.settingRadioGroupYAxisRangeType.AutoSize = true;
                this.settingRadioGroupRightAxisRangeType.AutoSize = true;


                // All three axis models are dereferenced here and must not be null. Without a
                // right axis, the left page is titled as the Y axis. With one, it is titled as the
                // left axis and the data chooser row is shown only when a result exists.
                if (rightAxisModel.HasProperties == false)
                {
                    tabControl.TabPages.Remove(tabPageRightAxis);
                    tabPageLeftAxis.Text = Resources.YAxisLabel;
                }
                else
                {
                    tabPageLeftAxis.Text = UserModelResources.LeftAxisLabel;
                    buttonChooseRightAxisData.Visible = _result != null;
                    this.textBoxRightAxisData.Visible = _result != null;
                    this.horizontalDividerRightAxisData.Visible = _result != null;
                }

                if (leftAxisModel.HasProperties == false) { tabControl.TabPages.Remove(tabPageLeftAxis); }

                if (xAxisModel.HasProperties == false)
                {
                    tabControl.TabPages.Remove(tabPageXAxis);
                }
                else
                {
                    // Center-at-zero is shown only when the x model provides that setting.
                    this.settingCheckBoxCenterAtZero.Setting = xAxisModel.CenterAtZeroSetting;
                    this.settingCheckBoxCenterAtZero.Visible = xAxisModel.CenterAtZeroSetting != null;
                }

                // Sets the initial secondary result name. Later changes arrive through the
                // SecondaryResult events.
                if (this._result != null && this._result.SecondaryResult != null)
                {
                    this.textBoxRightAxisData.Text = this._result.SecondaryResult.Name;
                }

                // Finds the tallest current page and the tallest preferred height of each page's
                // first control plus twice its vertical margin. Example: pages 300 high and a
                // table preferring 320 with a vertical margin of 6 give 332, so the form grows by
                // 32. The form never shrinks.
                int tabPageHeight = 0;
                int tabControlHeight = 0;
                foreach (TabPage tabPage in this.tabControl.TabPages)
                {
                    tabPageHeight = Math.Max(tabPageHeight, tabPage.Height);
                    if (tabPage.Controls.Count > 0)
                    {
                        var controlSize = tabPage.Controls[0].GetPreferredSize(Size.Empty);
                        tabControlHeight = Math.Max(tabControlHeight, controlSize.Height + 2 * tabPage.Margin.Vertical);
                    }
                }
                if (tabControlHeight > tabPageHeight)
                {
                    this.Height += tabControlHeight - tabPageHeight;
                }
            }
        }

        /// <summary>
        /// Reads SecondaryResult when the result reports that one was created.
        /// </summary>
        private void OnSecondaryResultCreated(object sender, EventArgs e)
        {
            this.textBoxRightAxisData.Text = this._result.SecondaryResult.Name;
        }

        /// <summary>
        /// Clears the name when the secondary result is being disposed.
        /// </summary>
        private void OnSecondaryResultDisposing(object sender, EventArgs e)
        {
            this.textBoxRightAxisData.Text = string.Empty;
        }

        /// <summary>
        /// Keeps the toolbar reset button in step with the trace grid.
        /// </summary>
        private void OnResetTracesEnabledChanged(object sender, EventArgs e)
        {
            this.toolStripButtonReset.Enabled = this.traceStylesControl1.ResetEnabled;
        }
        #endregion

        /// <summary>
        /// Edits the result's title font in place, and only when the user confirms with OK. It uses
        /// _result without a check. The button sits on the General page, which is removed when
        /// there is no result.
        /// </summary>
        private void buttonTitleFont_Click(object sender, EventArgs e)
        {
            GraphFont titleFont = _result.GraphTitle.InternalFont;
            fontDialog.Color = _result.GraphTitle.InternalFont.Color;
            fontDialog.Font = titleFont.DrawingFont;
            fontDialog.ShowColor = true;
            // The font dialog is modal to this form's owner and starts from the current font and
            // color.
            var dialogResult = fontDialog.ShowDialog(Owner);
            if (dialogResult == DialogResult.OK)
            {
                titleFont.ChangeFont(fontDialog.Font, fontDialog.Color);
            }
        }

        /// <summary>
        /// Closing runs OnFormClosed, which saves the window placement.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens help for the GraphPropertiesDialog context assigned to the form in the designer.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            this.helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// Placement is restored after the base load, using the same key that OnFormClosed saves
        /// under.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, "GraphPropertiesWindow");
        }
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Saves placement before the base close handling runs.
            WindowUtilities.SaveWindowPreferences(this, "GraphPropertiesWindow");
            base.OnFormClosed(e);            
        }

        /// <summary>
        /// Resets the trace styles and then rereads ResetEnabled, which typically changes after a
        /// reset.
        /// </summary>
        private void buttonItemReset_Activate(object sender, EventArgs e)
        {
            if (this.traceStylesControl1 != null)
            {
                this.traceStylesControl1.Reset();
                this.toolStripButtonReset.Enabled = this.traceStylesControl1.ResetEnabled;
            }
        }

        /// <summary>
        /// Selects the page whose Text equals activeTab, compared after the constructor has renamed
        /// the left page. If several match, the last one wins. If none match, the current page
        /// stays selected. It then shows the dialog as modeless with the given owner.
        /// </summary>
        public void Show(Control owner, string activeTab)
        {
            foreach (TabPage tabPage in this.tabControl.TabPages.Cast<TabPage>().Where(tabPage => tabPage.Text == activeTab))
            {
                this.tabControl.SelectedTab = tabPage;
            }
            base.Show(owner);
        }

        /// <summary>
        /// Rebuilds the menu items from the result on every click and opens the menu just below the
        /// button, at a y offset equal to the button height.
        /// </summary>
        private void buttonChooseRightAxisData_Click(object sender, EventArgs e)
        {
            Common.Controls.Utility.BuildRightAxisMenu(this.contextMenuStripRightAxisResult.Items, _result);
            if (this.contextMenuStripRightAxisResult.Items.Count == 0)
            {
                this.contextMenuStripRightAxisResult.Visible = false;
            }
            this.contextMenuStripRightAxisResult.Show(this.buttonChooseRightAxisData, 0, buttonChooseRightAxisData.Height);
        }

        /// <summary>
        /// Same tab matching as Show, without showing the form.
        /// </summary>
        public void SelectTab(string activeTab)
        {
            foreach (TabPage tabPage in this.tabControl.TabPages.Cast<TabPage>().Where(tabPage => tabPage.Text == activeTab))
            {
                this.tabControl.SelectedTab = tabPage;
            }
        }
        /// <summary>
        /// Pages removed from the tab control are no longer its children, so disposing the form
        /// does not reach them. Each one is disposed here explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose tab pages that were removed from the tab control
                if (!tabControl.TabPages.Contains(this.tabPageXAxis)) this.tabPageXAxis.Dispose();
                if (!tabControl.TabPages.Contains(this.tabPageLeftAxis)) this.tabPageLeftAxis.Dispose();
                if (!tabControl.TabPages.Contains(this.tabPageRightAxis)) this.tabPageRightAxis.Dispose();
                if (!tabControl.TabPages.Contains(this.tabPageCustomData)) this.tabPageCustomData.Dispose();
                if (!tabControl.TabPages.Contains(this.tabPageTraces)) this.tabPageTraces.Dispose();
                if (!tabControl.TabPages.Contains(this.tabPageGeneral)) this.tabPageGeneral.Dispose();

                if (components != null)
                    components.Dispose();
                // The selector exists only for multi-trace results with a display channel.
                if (displayChannelSelector != null)
                {
                    displayChannelSelector.DisconnectSetting();
                }
                // The control is disconnected, its handler removed, and the field set to null, so
                // it no longer holds the result.
                this.traceStylesControl1.Disconnect();
                this.traceStylesControl1.ResetEnabledChanged -= this.OnResetTracesEnabledChanged;
                this.traceStylesControl1 = null;

                // Disposing each wrapper clears its bindings and unhooks its model events.
                if (this.xaxisControls != null)
                {
                    this.xaxisControls.Dispose();
                }
                this.xaxisControls = null;

                if (this.leftAxisControls != null)
                {
                    this.leftAxisControls.Dispose();
                }
                this.leftAxisControls = null;

                if (this.rightAxisControls != null)
                {
                    this.rightAxisControls.Dispose();
                }
                this.rightAxisControls = null;

                // Detaches the x model's center-at-zero setting, which is not owned by any
                // wrapper.
                this.settingCheckBoxCenterAtZero.Setting = null;
                this.settingCheckBoxCenterAtZero.Visible = false;

                // Removes the two handlers added in the constructor so the result no longer refers
                // to this form.
                if (this._result != null)
                {
                    this._result.SecondaryResultCreated -= this.OnSecondaryResultCreated;
                    this._result.SecondaryResultDisposing -= this.OnSecondaryResultDisposing;
                    this._result = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
