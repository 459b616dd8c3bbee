/*
 * A Windows Forms control that lets the user switch upper and lower limit curves on or off, pick a
 * curve for each, set invert options, and then apply those curves to channel data. Connect wraps
 * either an import step or a single result in an ImportLimitSettings subclass and keeps it in
 * _importSettings. The check boxes, the two LimitCurveSelector objects and the two combo boxes are
 * then bound to it, and their change events all feed the public Changed event. ApplyUpperCurve and
 * ApplyLowerCurve turn the selected curve name into a blob handle and pass it to
 * LimitCurve.ApplyCurve with the result's axis units and log flags. Disconnect, also run from
 * Dispose, undoes Connect, so each Connect must be paired with a Disconnect before the next one.
 */
using DalleVex.FenmeVio.GeneratorControls;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.API;
using DalleVex.Om.Common;
using System;
using System.Linq;
using System.Windows.Forms;
using Path = System.IO.Path;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Holds no settings until Connect runs; between Connect and Disconnect, _importSettings
    /// decides what every check box, combo box and edit button shows.
    /// </summary>
    internal class ApplyLimitCurvesControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Built fresh on each Connect around the settings' upper BlobHandleSelector; the upper
        /// edit button opens the curve table editor through it.
        /// </summary>
        private LimitCurveSelector _upperCurveSelector;
        private LimitCurveSelector _lowerCurveSelector;

        /// <summary>
        /// Kept from Connect so the apply and edit paths can pass its Value to the unit
        /// conversions; cleared to null by Disconnect.
        /// </summary>
        private ICustomKind_ReadOnly<ReferencedValues> _unitReferences;

        /// <summary>
        /// The two blob kinds both settings variants give their selectors; GetBlobHandle picks
        /// between the same two kinds by file extension.
        /// </summary>
        internal static readonly BlobType[] BlobTypes = { BlobType.Csv_File, BlobType.EqFile };

        /// <summary>
        /// Raised by SelectionsChanged after the enabled and visible states are refreshed, so
        /// handlers can read IsOk, IsUpperSelected or IsLowerSelected and get current values.
        /// </summary>
        public event EventHandler Changed;

        public ApplyLimitCurvesControl()
        {
            InitializeComponent();
            // The filter is set once here; the same dialog is reused for every file prompt from
            // both combo boxes.
            Utility.InitializeFileDialogFilter(openFileDialog1, ResourceService.GetString(FileFilter.LimitCurve));
        }

        /// <summary>
        /// The step variant stores every choice in the step's state variables, so the choices
        /// persist with the step.
        /// </summary>
        internal void Connect(ImportLimitsDataStepKind importStep, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
        {
            Connect(new ImportLimitStepSettings(importStep), unitReferences);
        }

        /// <summary>
        /// The result variant keeps the choices in memory only; getLoadData may be null and is
        /// handed unchanged to both curve selectors.
        /// </summary>
        internal void Connect(DataResultConfigKind result, ICustomKind_ReadOnly<ReferencedValues> unitReferences, Func<OmDataChannelCollection> getLoadData = null)
        {
            Connect(new ImportResultSettings(result), unitReferences, getLoadData);
        }

        /// <summary>
        /// The settings object is owned by this control from here until Disconnect disposes it;
        /// Connect expects Disconnect to have run first, as it subscribes again without removing
        /// earlier handlers.
        /// </summary>
        private void Connect(ImportLimitSettings settings, ICustomKind_ReadOnly<ReferencedValues> unitReferences, Func<OmDataChannelCollection> getLoadData = null)
        {
            _importSettings = settings;

            // These five subscriptions are removed one for one in Disconnect; adding a new source
            // of change means updating both places.
            _importSettings.ToUpperSetting.ValueChanged += SelectionsChanged;
            _importSettings.UpperSelector.SelectedItemChanged += SelectionsChanged;
            _importSettings.ToLowerSetting.ValueChanged += SelectionsChanged;
            _importSettings.LowerSelector.SelectedItemChanged += SelectionsChanged;
            _importSettings.IsDbChanged += SelectionsChanged;

            // Each check box is bound to the setting with the same role; Disconnect sets all six
            // back to null.
            settingCheckBoxUpperLimit.Setting = settings.ToUpperSetting;
            settingCheckBoxInvertUpper.Setting = settings.InvertUpperSetting;
            settingCheckBoxLowerLimit.Setting = settings.ToLowerSetting;
            settingCheckBoxInvertLower.Setting = settings.InvertLowerSetting;
            settingCheckBoxInvertUpperData.Setting = settings.InvertUpperDataSetting;
            settingCheckBoxInvertLowerData.Setting = settings.InvertLowerDataSetting;

            // The selectors and the combo boxes are connected after the check boxes, so the combo
            // boxes see the bound settings when they first fill.
            _upperCurveSelector = new LimitCurveSelector(settings.GetResult, settings.UpperSelector, this, unitReferences, getLoadData);
            // Both selectors get the settings' GetResult delegate rather than a result, so the
            // step variant keeps following the step's current result.
            _lowerCurveSelector = new LimitCurveSelector(settings.GetResult, settings.LowerSelector, this, unitReferences, getLoadData);

            // Stored before the combo boxes connect, so it is already set by the time either combo
            // box first fills.
            _unitReferences = unitReferences;

            // PromptUserForFileName is given to each combo box, and both share the single
            // openFileDialog1 and its remembered folder.
            signalSelectorComboBoxUpperCurve.Connect(_upperCurveSelector, PromptUserForFileName);
            signalSelectorComboBoxLowerCurve.Connect(_lowerCurveSelector, PromptUserForFileName);

            // Sets initial enabled and visible states, since no change event has fired yet.
            EnableEditButtons();
        }

        /// <summary>
        /// Handles every selection, limit toggle and IsDb change, so callers get one Changed event
        /// for any of them.
        /// </summary>
        private void SelectionsChanged(object sender, EventArgs eventArgs)
        {
            EnableEditButtons();

            // With no subscriber, the event is skipped and the button refresh above is the only
            // effect of the change.
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        private void EnableEditButtons()
        {
            // IsDb is false when there is no result, so the data-invert boxes stay hidden until a
            // result whose data axis is in a dB unit is present.
            settingCheckBoxInvertUpperData.Visible = _importSettings.IsDb;
            settingCheckBoxInvertLowerData.Visible = _importSettings.IsDb;
            // The combo box follows only the limit toggle; the edit buttons are also set by the
            // combo boxes' SelectedIndexChanged handlers, which test for the "None" entry instead
            // of a handle.
            signalSelectorComboBoxUpperCurve.Enabled = _importSettings.ToUpperSetting.Value;
            // Editing needs both the limit enabled and a curve handle; with no curve there is
            // nothing to open.
            buttonEditUpperCurve.Enabled = _importSettings.ToUpperSetting.Value && _importSettings.UpperSelector.Handle != null;
            signalSelectorComboBoxLowerCurve.Enabled = _importSettings.ToLowerSetting.Value;
            buttonEditLowerCurve.Enabled = _importSettings.ToLowerSetting.Value && _importSettings.LowerSelector.Handle != null;
        }

        /// <summary>
        /// Safe to call twice: the settings are only unhooked and disposed while still set, and
        /// Dispose calls this again.
        /// </summary>
        public void Disconnect()
        {
            // The combo boxes are disconnected first, before the settings their selectors read are
            // unbound and disposed.
            signalSelectorComboBoxUpperCurve.Disconnect();
            signalSelectorComboBoxLowerCurve.Disconnect();
   
            // Clearing the bindings before disposing the settings keeps the check boxes from
            // touching disposed settings.
            settingCheckBoxUpperLimit.Setting = null;
            settingCheckBoxInvertUpper.Setting = null;
            settingCheckBoxLowerLimit.Setting = null;
            settingCheckBoxInvertLower.Setting = null;
            settingCheckBoxInvertUpperData.Setting = null;
            settingCheckBoxInvertLowerData.Setting = null;

            // Only the two data-invert boxes have their event bindings cleared here.
            EventBindings.Clear(settingCheckBoxInvertUpperData);
            EventBindings.Clear(settingCheckBoxInvertLowerData);

            // Once _importSettings is null, a second Disconnect skips this block, and the
            // unbinding above it only assigns null again.
            if (_importSettings != null)
            {
                _importSettings.ToUpperSetting.ValueChanged -= SelectionsChanged;
                _importSettings.UpperSelector.SelectedItemChanged -= SelectionsChanged;
                _importSettings.ToLowerSetting.ValueChanged -= SelectionsChanged;
                _importSettings.LowerSelector.SelectedItemChanged -= SelectionsChanged;
                _importSettings.IsDbChanged -= SelectionsChanged;

                // Disposing the settings releases the state bindings of a step or unhooks the
                // selector handlers of a result.
                _importSettings.Dispose();

                _importSettings = null;
            }

            // After this, the apply and edit methods need a new Connect, because they read
            // _unitReferences.Value and _importSettings.
            _unitReferences = null;
        }

        /// <summary>
        /// Needs a connected control with an upper curve selected; the curve is applied to every
        /// channel, using the result's axis units and log scaling for conversion.
        /// </summary>
        public OmDataChannelCollection ApplyUpperCurve(OmDataChannelCollection data)
        {
            // The text of the selected combo box item is used as the blob name, so an item must be
            // selected.
            var curveName = signalSelectorComboBoxUpperCurve.SelectedItem.ToString();
            // Each axis value is read from GetResult, which must return a result here or the call
            // fails.
            var resultXAxisUnit = _importSettings.GetResult().Graph.XAxis.DisplayUnit.Value;
            var resultYAxisUnit = _importSettings.GetResult().Graph.DataAxis.DisplayUnit.Value;
            var resultXLogX = _importSettings.GetResult().Graph.XAxis.IsLog.Value;
            var resultYLogY = _importSettings.GetResult().Graph.DataAxis.IsLog.Value;
            // The data-invert and curve-invert flags are taken from the check boxes as they are
            // shown now.
            return LimitCurve.ApplyCurve(data, GetBlobHandle(curveName), settingCheckBoxInvertUpperData.Checked, settingCheckBoxInvertUpper.Checked, Enumerable.Repeat(true, data.ChannelCount).ToArray(), resultXAxisUnit, resultYAxisUnit, _unitReferences.Value, resultXLogX, resultYLogY);
        }

        /// <summary>
        /// Same as ApplyUpperCurve but uses the lower curve and the lower invert boxes.
        /// </summary>
        public OmDataChannelCollection ApplyLowerCurve(OmDataChannelCollection data)
        {
            var curveName = signalSelectorComboBoxLowerCurve.SelectedItem.ToString();
            var resultXAxisUnit = _importSettings.GetResult().Graph.XAxis.DisplayUnit.Value;
            var resultYAxisUnit = _importSettings.GetResult().Graph.DataAxis.DisplayUnit.Value;
            var resultXLogX = _importSettings.GetResult().Graph.XAxis.IsLog.Value;
            var resultYLogY = _importSettings.GetResult().Graph.DataAxis.IsLog.Value;
            // Like the upper path, this uses an all-true mask of data.ChannelCount entries, so the
            // lower curve also applies to every channel.
            return LimitCurve.ApplyCurve(data, GetBlobHandle(curveName), settingCheckBoxInvertLowerData.Checked, settingCheckBoxInvertLower.Checked, Enumerable.Repeat(true, data.ChannelCount).ToArray(), resultXAxisUnit, resultYAxisUnit, _unitReferences.Value, resultXLogX, resultYLogY);
        }

        /// <summary>
        /// Starts in the last folder used anywhere that shares CurrentDirectoryTracker and
        /// remembers the folder of the chosen file; returns an empty string when the user cancels.
        /// </summary>
        private string PromptUserForFileName()
        {
            // When the tracker is null or empty, InitialDirectory keeps whatever value the dialog
            // already had.
            if (!string.IsNullOrEmpty(CurrentDirectoryTracker.CurrentDirectory))
            {
                openFileDialog1.InitialDirectory = CurrentDirectoryTracker.CurrentDirectory;
            }
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // Only the folder is stored: for a chosen file curves/upper.csv, the tracker gets
                // curves, and the full path is returned to the combo box.
                CurrentDirectoryTracker.CurrentDirectory = Path.GetDirectoryName(openFileDialog1.FileName);
                return openFileDialog1.FileName;
            }
            return string.Empty;
        }

        private BlobHandle GetBlobHandle(string name)
        {
            // The blob type is chosen by the name's extension, case-insensitively; any extension
            // other than ".csv" is looked up as an EqFile.
            var type = string.Equals(Path.GetExtension(name), ".csv", StringComparison.OrdinalIgnoreCase) ? BlobType.Csv_File : BlobType.EqFile;
            // For example, "Limits.CSV" is looked up as Csv_File and "limits.txt" as EqFile, both
            // under the given name.
            return BlobStore.Instance.GetBlob(name, type, false);
        }

        /// <summary>
        /// The "None" entry has no curve to edit, so the edit button is turned off for it.
        /// </summary>
        private void signalSelectorComboBoxUpperCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The comparison is exact and case-sensitive, so only an item whose text is exactly
            // "None" turns the button off.
            buttonEditUpperCurve.Enabled = !signalSelectorComboBoxUpperCurve.SelectedItem.ToString().Equals("None");
        }

        private void signalSelectorComboBoxLowerCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonEditLowerCurve.Enabled = !signalSelectorComboBoxLowerCurve.SelectedItem.ToString().Equals("None");
        }


        /// <summary>
        /// False while disconnected.
        /// </summary>
        public bool IsUpperSelected => _importSettings != null && _importSettings.ToUpperSetting.Value;

        /// <summary>
        /// The lower counterpart of IsUpperSelected: false while disconnected, otherwise the
        /// current To Lower value.
        /// </summary>
        public bool IsLowerSelected => _importSettings != null && _importSettings.ToLowerSetting.Value;

        /// <summary>
        /// True while disconnected; once connected at least one of upper or lower must be chosen.
        /// </summary>
        public bool IsOk => _importSettings == null || _importSettings.ToUpperSetting.Value || _importSettings.ToLowerSetting.Value;

        /// <summary>
        /// The curve is loaded in the result's X-axis unit so the table editor shows values in the
        /// same unit as the graph.
        /// </summary>
        private void buttonEditUpperCurve_Click(object sender, EventArgs e)
        {
            // The handle is read before the result check; when the result is missing, the click
            // does nothing and no editor opens.
            var handle = _importSettings.UpperSelector.Handle;
            var result = _importSettings.GetResult();
            if (result == null)
            {
                return;
            }
            var resultXAxisUnit = result.Graph.XAxis.DisplayUnit.Value;
            // The curve data is converted to the result's X-axis unit using the stored unit
            // references before the editor sees it.
            var curveData = LimitCurve.GetBlobData(handle, resultXAxisUnit, _unitReferences.Value);
            // The table editor is opened through the upper selector, which holds the same handle
            // that is passed in here.
            _upperCurveSelector.EditEqTable(curveData, handle, HelpContextId.EditLimitCurve);
        }

        private void buttonEditLowerCurve_Click(object sender, EventArgs e)
        {
            // Follows the upper button: the lower handle, the same missing-result early return,
            // and the lower selector for the editor.
            var handle = _importSettings.LowerSelector.Handle;
            var result = _importSettings.GetResult();
            if (result == null)
            {
                return;
            }
            var resultXAxisUnit = result.Graph.XAxis.DisplayUnit.Value;
            var curveData = LimitCurve.GetBlobData(handle, resultXAxisUnit, _unitReferences.Value);
            _lowerCurveSelector.EditEqTable(curveData, handle, HelpContextId.EditLimitCurve);
        }

        /// <summary>
        /// Disconnect runs before the designer components are disposed so event handlers are gone
        /// before the child controls go away.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, no managed work is done here, and neither Disconnect nor
            // the component container is touched.
            if (disposing)
            {
                Disconnect();
                // components is never assigned in InitializeComponent, so it can stay null; the
                // check avoids calling Dispose on null.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 4-column, 7-row table: rows 0 to 2 hold the upper controls, row 3 the divider,
        /// and rows 4 to 6 the lower controls. This is also where the combo box
        /// SelectedIndexChanged and button Click handlers are hooked. It runs from the constructor,
        /// before any Connect.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplyLimitCurvesControl));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.apTableLayoutPanel1 = new ApTableLayoutPanel();
            this.labelLowerOffset = new System.Windows.Forms.Label();
            this.settingCheckBoxLowerLimit = new DalleVex.Components.SettingCheckBox();
            this.labelOffsetUpper = new System.Windows.Forms.Label();
            this.settingCheckBoxUpperLimit = new DalleVex.Components.SettingCheckBox();
            this.horizontalDivider1 = new HorizontalDivider();
            this.settingCheckBoxInvertUpperData = new DalleVex.Components.SettingCheckBox();
            this.signalSelectorComboBoxUpperCurve = new DalleVex.FenmeVio.GeneratorControls.SignalSelectorComboBox();
            this.buttonEditUpperCurve = new System.Windows.Forms.Button();
            this.settingCheckBoxInvertLowerData = new DalleVex.Components.SettingCheckBox();
            this.signalSelectorComboBoxLowerCurve = new DalleVex.FenmeVio.GeneratorControls.SignalSelectorComboBox();
            this.buttonEditLowerCurve = new System.Windows.Forms.Button();
            this.settingCheckBoxInvertLower = new DalleVex.Components.SettingCheckBox();
            this.settingCheckBoxInvertUpper = new DalleVex.Components.SettingCheckBox();
            this.apTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Title = "Choose Limit Offset File";
            // 
            // apTableLayoutPanel1
            // 
            this.apTableLayoutPanel1.AutoSize = true;
            this.apTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.apTableLayoutPanel1.ColumnCount = 4;
            this.apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.apTableLayoutPanel1.Controls.Add(this.labelLowerOffset, 0, 6);
            this.apTableLayoutPanel1.Controls.Add(this.settingCheckBoxLowerLimit, 0, 4);
            this.apTableLayoutPanel1.Controls.Add(this.labelOffsetUpper, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.settingCheckBoxUpperLimit, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.settingCheckBoxInvertUpperData, 1, 1);
            this.apTableLayoutPanel1.Controls.Add(this.signalSelectorComboBoxUpperCurve, 1, 2);
            this.apTableLayoutPanel1.Controls.Add(this.buttonEditUpperCurve, 2, 2);
            this.apTableLayoutPanel1.Controls.Add(this.settingCheckBoxInvertLowerData, 1, 5);
            this.apTableLayoutPanel1.Controls.Add(this.signalSelectorComboBoxLowerCurve, 1, 6);
            this.apTableLayoutPanel1.Controls.Add(this.buttonEditLowerCurve, 2, 6);
            this.apTableLayoutPanel1.Controls.Add(this.settingCheckBoxInvertLower, 3, 6);
            this.apTableLayoutPanel1.Controls.Add(this.settingCheckBoxInvertUpper, 3, 2);
            this.apTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            this.apTableLayoutPanel1.RowCount = 7;
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.Size = new System.Drawing.Size(304, 166);
            this.apTableLayoutPanel1.TabIndex = 0;
            // 
            // labelLowerOffset
            // 
            this.labelLowerOffset.AutoSize = true;
            this.labelLowerOffset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLowerOffset.Location = new System.Drawing.Point(23, 137);
            this.labelLowerOffset.Margin = new System.Windows.Forms.Padding(23, 0, 3, 0);
            this.labelLowerOffset.Name = "labelLowerOffset";
            this.labelLowerOffset.Size = new System.Drawing.Size(42, 29);
            this.labelLowerOffset.TabIndex = 9;
            this.labelLowerOffset.Text = "Offset:";
            this.labelLowerOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingCheckBoxLowerLimit
            // 
            this.settingCheckBoxLowerLimit.AutoSize = true;
            this.apTableLayoutPanel1.SetColumnSpan(this.settingCheckBoxLowerLimit, 2);
            this.settingCheckBoxLowerLimit.Location = new System.Drawing.Point(3, 90);
            this.settingCheckBoxLowerLimit.Name = "settingCheckBoxLowerLimit";
            this.settingCheckBoxLowerLimit.Setting = null;
            this.settingCheckBoxLowerLimit.Size = new System.Drawing.Size(75, 19);
            this.settingCheckBoxLowerLimit.TabIndex = 7;
            this.settingCheckBoxLowerLimit.Text = "To Lower";
            this.settingCheckBoxLowerLimit.UseVisualStyleBackColor = true;
            // 
            // labelOffsetUpper
            // 
            this.labelOffsetUpper.AutoSize = true;
            this.labelOffsetUpper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOffsetUpper.Location = new System.Drawing.Point(23, 50);
            this.labelOffsetUpper.Margin = new System.Windows.Forms.Padding(23, 0, 3, 0);
            this.labelOffsetUpper.Name = "labelOffsetUpper";
            this.labelOffsetUpper.Size = new System.Drawing.Size(42, 29);
            this.labelOffsetUpper.TabIndex = 2;
            this.labelOffsetUpper.Text = "Offset:";
            this.labelOffsetUpper.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingCheckBoxUpperLimit
            // 
            this.settingCheckBoxUpperLimit.AutoSize = true;
            this.apTableLayoutPanel1.SetColumnSpan(this.settingCheckBoxUpperLimit, 2);
            this.settingCheckBoxUpperLimit.Location = new System.Drawing.Point(3, 3);
            this.settingCheckBoxUpperLimit.Name = "settingCheckBoxUpperLimit";
            this.settingCheckBoxUpperLimit.Setting = null;
            this.settingCheckBoxUpperLimit.Size = new System.Drawing.Size(75, 19);
            this.settingCheckBoxUpperLimit.TabIndex = 0;
            this.settingCheckBoxUpperLimit.Text = "To Upper";
            this.settingCheckBoxUpperLimit.UseVisualStyleBackColor = true;
            // 
            // horizontalDivider1
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 4);
            this.horizontalDivider1.Dock = System.Windows.Forms.DockStyle.Top;
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Location = new System.Drawing.Point(3, 82);
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.Size = new System.Drawing.Size(298, 2);
            this.horizontalDivider1.TabIndex = 6;
            this.horizontalDivider1.TabStop = false;
            // 
            // settingCheckBoxInvertUpperData
            // 
            this.settingCheckBoxInvertUpperData.AutoSize = true;
            this.settingCheckBoxInvertUpperData.Location = new System.Drawing.Point(71, 28);
            this.settingCheckBoxInvertUpperData.Name = "settingCheckBoxInvertUpperData";
            this.settingCheckBoxInvertUpperData.Setting = null;
            this.settingCheckBoxInvertUpperData.Size = new System.Drawing.Size(83, 19);
            this.settingCheckBoxInvertUpperData.TabIndex = 1;
            this.settingCheckBoxInvertUpperData.Text = "Invert Data";
            this.settingCheckBoxInvertUpperData.UseVisualStyleBackColor = true;
            // 
            // signalSelectorComboBoxUpperCurve
            // 
            this.signalSelectorComboBoxUpperCurve.FormattingEnabled = true;
            this.signalSelectorComboBoxUpperCurve.Location = new System.Drawing.Point(71, 53);
            this.signalSelectorComboBoxUpperCurve.Name = "signalSelectorComboBoxUpperCurve";
            this.signalSelectorComboBoxUpperCurve.Size = new System.Drawing.Size(140, 23);
            this.signalSelectorComboBoxUpperCurve.TabIndex = 3;
            this.signalSelectorComboBoxUpperCurve.SelectedIndexChanged += new System.EventHandler(this.signalSelectorComboBoxUpperCurve_SelectedIndexChanged);
            // 
            // buttonEditUpperCurve
            // 
            this.buttonEditUpperCurve.AutoSize = true;
            this.buttonEditUpperCurve.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonEditUpperCurve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonEditUpperCurve.Image = ((System.Drawing.Image)(resources.GetObject("buttonEditUpperCurve.Image")));
            this.buttonEditUpperCurve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonEditUpperCurve.Location = new System.Drawing.Point(217, 53);
            this.buttonEditUpperCurve.Name = "buttonEditUpperCurve";
            this.buttonEditUpperCurve.Size = new System.Drawing.Size(22, 23);
            this.buttonEditUpperCurve.TabIndex = 4;
            this.buttonEditUpperCurve.UseVisualStyleBackColor = true;
            this.buttonEditUpperCurve.Click += new System.EventHandler(this.buttonEditUpperCurve_Click);
            // 
            // settingCheckBoxInvertLowerData
            // 
            this.settingCheckBoxInvertLowerData.AutoSize = true;
            this.settingCheckBoxInvertLowerData.Location = new System.Drawing.Point(71, 115);
            this.settingCheckBoxInvertLowerData.Name = "settingCheckBoxInvertLowerData";
            this.settingCheckBoxInvertLowerData.Setting = null;
            this.settingCheckBoxInvertLowerData.Size = new System.Drawing.Size(83, 19);
            this.settingCheckBoxInvertLowerData.TabIndex = 8;
            this.settingCheckBoxInvertLowerData.Text = "Invert Data";
            this.settingCheckBoxInvertLowerData.UseVisualStyleBackColor = true;
            // 
            // signalSelectorComboBoxLowerCurve
            // 
            this.signalSelectorComboBoxLowerCurve.FormattingEnabled = true;
            this.signalSelectorComboBoxLowerCurve.Location = new System.Drawing.Point(71, 140);
            this.signalSelectorComboBoxLowerCurve.Name = "signalSelectorComboBoxLowerCurve";
            this.signalSelectorComboBoxLowerCurve.Size = new System.Drawing.Size(140, 23);
            this.signalSelectorComboBoxLowerCurve.TabIndex = 10;
            this.signalSelectorComboBoxLowerCurve.SelectedIndexChanged += new System.EventHandler(this.signalSelectorComboBoxLowerCurve_SelectedIndexChanged);
            // 
            // buttonEditLowerCurve
            // 
            this.buttonEditLowerCurve.AutoSize = true;
            this.buttonEditLowerCurve.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonEditLowerCurve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonEditLowerCurve.Image = ((System.Drawing.Image)(resources.GetObject("buttonEditLowerCurve.Image")));
            this.buttonEditLowerCurve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonEditLowerCurve.Location = new System.Drawing.Point(217, 140);
            this.buttonEditLowerCurve.Name = "buttonEditLowerCurve";
            this.buttonEditLowerCurve.Size = new System.Drawing.Size(22, 23);
            this.buttonEditLowerCurve.TabIndex = 11;
            this.buttonEditLowerCurve.UseVisualStyleBackColor = true;
            this.buttonEditLowerCurve.Click += new System.EventHandler(this.buttonEditLowerCurve_Click);
            // 
            // settingCheckBoxInvertLower
            // 
            this.settingCheckBoxInvertLower.AutoSize = true;
            this.settingCheckBoxInvertLower.Dock = System.Windows.Forms.DockStyle.Left;
            this.settingCheckBoxInvertLower.Location = new System.Drawing.Point(245, 140);
            this.settingCheckBoxInvertLower.Name = "settingCheckBoxInvertLower";
            this.settingCheckBoxInvertLower.Setting = null;
            this.settingCheckBoxInvertLower.Size = new System.Drawing.Size(56, 23);
            this.settingCheckBoxInvertLower.TabIndex = 12;
            this.settingCheckBoxInvertLower.Text = "Invert";
            this.settingCheckBoxInvertLower.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxInvertUpper
            // 
            this.settingCheckBoxInvertUpper.AutoSize = true;
            this.settingCheckBoxInvertUpper.Dock = System.Windows.Forms.DockStyle.Left;
            this.settingCheckBoxInvertUpper.Location = new System.Drawing.Point(245, 53);
            this.settingCheckBoxInvertUpper.Name = "settingCheckBoxInvertUpper";
            this.settingCheckBoxInvertUpper.Setting = null;
            this.settingCheckBoxInvertUpper.Size = new System.Drawing.Size(56, 23);
            this.settingCheckBoxInvertUpper.TabIndex = 5;
            this.settingCheckBoxInvertUpper.Text = "Invert";
            this.settingCheckBoxInvertUpper.UseVisualStyleBackColor = true;
            // 
            // ApplyLimitCurvesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.apTableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ApplyLimitCurvesControl";
            this.Size = new System.Drawing.Size(307, 169);
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private ApTableLayoutPanel apTableLayoutPanel1;
        private DalleVex.Components.SettingCheckBox settingCheckBoxUpperLimit;
        private System.Windows.Forms.Label labelOffsetUpper;
        private DalleVex.Components.SettingCheckBox settingCheckBoxInvertUpper;
        private DalleVex.Components.SettingCheckBox settingCheckBoxLowerLimit;
        private System.Windows.Forms.Label labelLowerOffset;
        private DalleVex.Components.SettingCheckBox settingCheckBoxInvertLower;
        private DalleVex.FenmeVio.GeneratorControls.SignalSelectorComboBox signalSelectorComboBoxUpperCurve;
        private DalleVex.FenmeVio.GeneratorControls.SignalSelectorComboBox signalSelectorComboBoxLowerCurve;
        private System.Windows.Forms.Button buttonEditLowerCurve;
        private System.Windows.Forms.Button buttonEditUpperCurve;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private HorizontalDivider horizontalDivider1;
        private DalleVex.Components.SettingCheckBox settingCheckBoxInvertUpperData;
        private DalleVex.Components.SettingCheckBox settingCheckBoxInvertLowerData;

        /// <summary>
        /// Null while disconnected; IsOk, IsUpperSelected and IsLowerSelected test it, while the
        /// apply, edit and enable-state methods assume it is set.
        /// </summary>
        private ImportLimitSettings _importSettings;

        /// <summary>
        /// Gives the control one view over two storage models: settings bound to an import step's
        /// state, or values held in memory for a single result.
        /// </summary>
        private abstract class ImportLimitSettings : IDisposable
        {
            /// <summary>
            /// Fixed by the constructor; the step variant passes selectors over the step's handle
            /// state variables, and the result variant passes disconnected ones.
            /// </summary>
            public readonly BlobHandleSelector UpperSelector;
            public readonly BlobHandleSelector LowerSelector;

            /// <summary>
            /// Each subclass returns a setting of its own storage model; the control binds these to
            /// the matching check boxes.
            /// </summary>
            public abstract IBoolSetting ToUpperSetting { get; }
            public abstract IBoolSetting InvertUpperSetting { get; }
            public abstract IBoolSetting ToLowerSetting { get; }
            public abstract IBoolSetting InvertLowerSetting { get; }

            public abstract IBoolSetting InvertUpperDataSetting { get; }
            public abstract IBoolSetting InvertLowerDataSetting { get; }


            /// <summary>
            /// May return null in the step variant; in the result variant it returns the result
            /// given at construction.
            /// </summary>
            public abstract DataResultConfigKind GetResult();

            public bool IsDb
            {
                get
                {
                    // Calls GetResult on every read, so the step variant repeats its lookup each
                    // time IsDb is read.
                    var result = GetResult();
                    // False when the step's result cannot be found or is not a
                    // DataResultConfigKind, which hides the data-invert boxes.
                    return result != null && result.Graph.DataAxis.DisplayUnit.Value.IsDb();
                }
            }

            /// <summary>
            /// Raised only through OnIsDbChanged, which only the step subclass calls, on a
            /// result-id change.
            /// </summary>
            public event EventHandler IsDbChanged;

            protected void OnIsDbChanged()
            {
                IsDbChanged?.Invoke(this, EventArgs.Empty);
            }

            protected ImportLimitSettings(BlobHandleSelector upperSelector, BlobHandleSelector lowerSelector)
            {
                UpperSelector = upperSelector;
                LowerSelector = lowerSelector;
            }

            /// <summary>
            /// The standard dispose pattern; subclasses release their bindings in Dispose(bool).
            /// </summary>
            public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
            /// <summary>
            /// The base class holds nothing to release, so this stays empty and subclasses call it
            /// last.
            /// </summary>
            protected virtual void Dispose(bool disposing) { }
        }

        /// <summary>
        /// Binds each check box and selector to the matching state variable of the import step, so
        /// choices persist with the step.
        /// </summary>
        private class ImportLimitStepSettings : ImportLimitSettings
        {
            /// <summary>
            /// Each wrapper is disposed and set to null in Dispose, so an instance cannot be used
            /// after disposal.
            /// </summary>
            private BoolSetting _toUpperSetting;
            private BoolSetting _invertUpperSetting;
            private BoolSetting _toLowerSetting;
            private BoolSetting _invertLowerSetting;
            
            private BoolSetting _invertUpperDataSetting;
            private BoolSetting _invertLowerDataSetting;

            private ImportLimitsDataStepKind _step;

            public ImportLimitStepSettings(ImportLimitsDataStepKind step)
                : base(
                    new BlobHandleStateVarSelector(step.UpperHandle, BlobTypes), 
                    new BlobHandleStateVarSelector(step.LowerHandle, BlobTypes))
            {
                _step = step;
                // A different result may change the data axis unit, so a result change is reported
                // as an IsDb change and the data-invert boxes are shown or hidden again.
                _step.ResultGuid.ValueChanged += ResultGuidOnValueChanged;

                // Each BoolSetting wraps the step state variable with the same role, so toggling a
                // box writes to the step.
                _toUpperSetting = new BoolSetting(step.UpperLimit);
                _invertUpperSetting = new BoolSetting(step.InvertUpper);
                _toLowerSetting = new BoolSetting(step.LowerLimit);
                _invertLowerSetting = new BoolSetting(step.InvertLower);

                _invertUpperDataSetting = new BoolSetting(step.InvertUpperData);
                _invertLowerDataSetting = new BoolSetting(step.InvertLowerData);
            }

            private void ResultGuidOnValueChanged(object sender, EventArgs eventArgs)
            {
                // The new result may have a different data axis unit, so listeners re-read IsDb.
                OnIsDbChanged();
            }

            /// <summary>
            /// Looks up the step's result on every call, so it follows later changes to the step's
            /// result id.
            /// </summary>
            public override DataResultConfigKind GetResult()
            {
                // The as cast gives null for a result of another type, which IsDb and the edit
                // buttons check for.
                return _step.FindResult() as DataResultConfigKind;
            }

            public override IBoolSetting ToUpperSetting => _toUpperSetting;
            public override IBoolSetting InvertUpperSetting => _invertUpperSetting;
            public override IBoolSetting ToLowerSetting => _toLowerSetting;
            public override IBoolSetting InvertLowerSetting => _invertLowerSetting;
            public override IBoolSetting InvertUpperDataSetting => _invertUpperDataSetting;
            public override IBoolSetting InvertLowerDataSetting => _invertLowerDataSetting;

            /// <summary>
            /// Disposes every BoolSetting wrapper and unhooks the result-id handler; the step
            /// itself is not disposed since this class does not own it.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // The wrappers are released one by one and each field is cleared right after.
                _toUpperSetting.Dispose();
                _toUpperSetting = null;

                _invertUpperSetting.Dispose();
                _invertUpperSetting = null;

                _toLowerSetting.Dispose();
                _toLowerSetting = null;

                _invertLowerSetting.Dispose();
                _invertLowerSetting = null;

                _invertUpperDataSetting.Dispose();
                _invertUpperDataSetting = null;

                _invertLowerDataSetting.Dispose();
                _invertLowerDataSetting = null;

                // The handler is removed from the step's ResultGuid, which outlives this object.
                _step.ResultGuid.ValueChanged -= ResultGuidOnValueChanged;
                _step = null;

                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Keeps the upper and lower choices in local fields for a single result; nothing is saved
        /// to a step.
        /// </summary>
        private class ImportResultSettings : ImportLimitSettings
        {
            /// <summary>
            /// Each bool field is paired with a DisconnectedBoolSetting that reads and writes it
            /// through lambdas; the fields are the only storage.
            /// </summary>
            private bool _toUpper;
            private readonly DisconnectedBoolSetting _toUpperSetting;

            private bool _invertUpper;
            private readonly DisconnectedBoolSetting _invertUpperSetting;

            private bool _toLower;
            private readonly DisconnectedBoolSetting _toLowerSetting;

            private bool _invertLower;
            private readonly DisconnectedBoolSetting _invertLowerSetting;

            private bool _invertUpperData;
            private readonly DisconnectedBoolSetting _invertUpperDataSetting;

            private bool _invertLowerData;
            private readonly DisconnectedBoolSetting _invertLowerDataSetting;

            /// <summary>
            /// Fixed for the object's life, so this variant never raises IsDbChanged.
            /// </summary>
            private readonly DataResultConfigKind _result;

            public ImportResultSettings(DataResultConfigKind result)
                : base(new DisconnectedBlobHandleSelector(null, BlobTypes), new DisconnectedBlobHandleSelector(null, BlobTypes))
            {
                _result = result;

                // Both subscriptions are removed in Dispose.
                UpperSelector.SelectedItemChanged += UpperSelectorOnSelectedItemChanged;
                LowerSelector.SelectedItemChanged += LowerSelectorOnSelectedItemChanged;

                // Turning To Upper off clears the upper selection and re-evaluates whether both
                // invert boxes are active, so an unchecked limit never keeps a curve or live
                // invert options.
                _toUpperSetting = new DisconnectedBoolSetting(
                    () => _toUpper,
                    b =>
                    {
                        _toUpper = b;
                        // The invert settings read _toUpper in their active checks, so they are
                        // told to re-check only after the field is assigned.
                        _invertUpperSetting.OnActiveChanged();
                        _invertUpperDataSetting.OnActiveChanged();
                        if (!b)
                        { 
                            // Clearing the selection goes through the selector, and any
                            // SelectedItemChanged it raises reaches
                            // UpperSelectorOnSelectedItemChanged and the control's
                            // SelectionsChanged.
                            UpperSelector.SelectedItem = null;
                        }
                    },
                    CoreUtils.AlwaysTrue, InputRule);

                // Curve inversion is active only per InvertUpperActive, which the upper selector
                // handler and the To Upper setter both ask it to re-check.
                _invertUpperSetting = new DisconnectedBoolSetting(() => _invertUpper, b => _invertUpper = b, InvertUpperActive, InputRule);

                _toLowerSetting = new DisconnectedBoolSetting(
                    () => _toLower,
                    b =>
                    {
                        // Follows the upper setter: assign first, re-check both lower invert
                        // boxes, then clear the lower selection when turned off.
                        _toLower = b;
                        _invertLowerSetting.OnActiveChanged();
                        _invertLowerDataSetting.OnActiveChanged();
                        if (!b)
                        {
                            LowerSelector.SelectedItem = null;
                        }
                    },
                    CoreUtils.AlwaysTrue, InputRule);


                // Active only per InvertLowerActive; this is re-checked when the lower selection
                // changes or To Lower is set.
                _invertLowerSetting = new DisconnectedBoolSetting(() => _invertLower, b => _invertLower = b, InvertLowerActive, InputRule);

                // Data inversion depends on IsDb, which is fixed by _result here, so only the To
                // Upper or To Lower setter re-checks it.
                _invertUpperDataSetting = new DisconnectedBoolSetting(() => _invertUpperData, b => _invertUpperData = b, InvertUpperDataActive, InputRule);
                _invertLowerDataSetting = new DisconnectedBoolSetting(() => _invertLowerData, b => _invertLowerData = b, InvertLowerDataActive, InputRule);
            }

            /// <summary>
            /// A change in the lower curve selection can switch the lower invert box between active
            /// and inactive.
            /// </summary>
            private void LowerSelectorOnSelectedItemChanged(object sender, EventArgs eventArgs)
            {
                _invertLowerSetting.OnActiveChanged();
            }

            private void UpperSelectorOnSelectedItemChanged(object sender, EventArgs eventArgs)
            {
                // A change in the upper curve selection can switch the upper invert box between
                // active and inactive.
                _invertUpperSetting.OnActiveChanged();
            }

            /// <summary>
            /// Curve inversion needs the upper limit on and a curve actually selected.
            /// </summary>
            private bool InvertUpperActive()
            {
                // For example, with To Upper on and no curve chosen, Handle is null and this
                // returns false; once a curve is picked, it returns true.
                return _toUpper && UpperSelector.Handle != null;
            }

            private bool InvertLowerActive()
            {
                // The lower counterpart: both To Lower and a selected lower curve handle are
                // needed.
                return _toLower && LowerSelector.Handle != null;
            }

            /// <summary>
            /// Data inversion is offered only when the upper limit is on and the result's data axis
            /// is in a dB unit.
            /// </summary>
            private bool InvertUpperDataActive()
            {
                // For example, with To Upper on and a data axis not in a dB unit, this returns
                // false and the upper data-invert box stays inactive.
                return _toUpper && IsDb;
            }

            private bool InvertLowerDataActive()
            {
                // The lower counterpart: both To Lower and a dB data axis are needed.
                return _toLower && IsDb;
            }

            /// <summary>
            /// Identity rule: every value the user enters is accepted unchanged.
            /// </summary>
            private static bool InputRule(bool b)
            {
                return b;
            }

            public override DataResultConfigKind GetResult()
            {
                // Always the same instance given to the constructor, which may be null if the
                // caller passed null.
                return _result;
            }

            public override IBoolSetting ToUpperSetting => _toUpperSetting;
            public override IBoolSetting InvertUpperSetting => _invertUpperSetting;
            public override IBoolSetting ToLowerSetting => _toLowerSetting;
            public override IBoolSetting InvertLowerSetting => _invertLowerSetting;
            public override IBoolSetting InvertUpperDataSetting => _invertUpperDataSetting;
            public override IBoolSetting InvertLowerDataSetting => _invertLowerDataSetting;

            /// <summary>
            /// Only the selector handlers need removing; the disconnected settings hold no outside
            /// subscriptions.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // The selectors were created by this object's constructor, and the handlers added
                // there are removed here before the base call.
                UpperSelector.SelectedItemChanged -= UpperSelectorOnSelectedItemChanged;
                LowerSelector.SelectedItemChanged -= LowerSelectorOnSelectedItemChanged;

                base.Dispose(disposing);
            }
        }
    }
}
