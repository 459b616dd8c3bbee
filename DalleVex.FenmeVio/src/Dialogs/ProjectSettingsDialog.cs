/*
 * Edits project-wide settings in a modal form. The constructor copies the stored flags, the Vmax
 * limits and their enable states into controls and into in-memory double settings, and it hides
 * rows for connectors the hardware does not report as valid. GetChanges compares the controls with
 * the stored Vmax state and builds a list of statebase changes. OK checks the levels against the
 * new limits and commits that list in one call, while Cancel and Sequence Properties ask before
 * they discard or save. Trace style edits reach the project live, and a nested view model drives
 * the WPF user-variable list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Components.WPF;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.PpcLib;
using DalleVex.Om.StatebaseServices;
using FileFilter = DalleVex.FenmeVio.State.FileFilter;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Dialog for project-wide settings. Level and offset edits stay in local settings objects
    /// until OK or the Sequence Properties "Yes" path commits them as one batch. Trace style edits
    /// go to the project directly and are rolled back on cancel from a snapshot.
    /// </summary>
    internal class ProjectSettingsDialog : Form
    {
        /// <summary>
        /// The project being edited. Stored values are read from it, and trace styles are reset on
        /// it. Vmax, flag and fault changes are committed through OmManager instead of through this
        /// reference.
        /// </summary>
        private readonly ProjectFile _project;
        /// <summary>
        /// Readonly, so the same snapshot serves for the whole life of the dialog. HasChanges
        /// compares against it, and ResetTraceStyleList restores from it on every discard path.
        /// </summary>
        private readonly List<List<TraceStyle>> _traceStyles;
        /// <summary>
        /// Each of these eight settings wraps a constructor local through its getter and setter
        /// closures. GetChanges and CheckLevelValuesInRange read their Value, and Dispose detaches
        /// their UnitChanged handlers and nulls them.
        /// </summary>
        private DisconnectedDoubleSetting _unbalSetting;
        private DisconnectedDoubleSetting _balSetting;
        private DisconnectedDoubleSetting _spkrSetting;
        private DisconnectedDoubleSetting _ataLevelSetting;
        /// <summary>
        /// The two offset settings validate against each other's current Value, so an edit to one
        /// changes the range the other accepts.
        /// </summary>
        private DisconnectedDoubleSetting _ataOffsetSettingPos;
        private DisconnectedDoubleSetting _ataOffsetSettingNeg;
        private DisconnectedDoubleSetting _powerAmpSetting;
        private DisconnectedDoubleSetting _headphoneSetting;
        /// <summary>
        /// Starts as the stored display unit. UpdateUnitChange replaces it when any level setting
        /// changes unit, and GetChanges emits a DisplayUnit change when it differs from _gVmax.
        /// </summary>
        private Unit _displayUnit;
        /// <summary>
        /// Set once in the constructor. AtaOffsetSettingOnUnitChanged pushes both offset settings
        /// back to this unit, and GetChanges never writes it.
        /// </summary>
        private Unit _offsetUnit;
        /// <summary>
        /// Built in the constructor as the path editor's data context. The timer tracker takes its
        /// VariableGroups, and Dispose releases it.
        /// </summary>
        private global::FenmeVio.UiModel.VariablesModel _variablesModel;

        /// <summary>
        /// The stored Vmax state, read once. Every check in GetChanges compares a control against
        /// one of its .Value members and targets that same member with a ScalarChange.
        /// </summary>
        private GlobalVmaxKind _gVmax;

        /// <summary>
        /// Upper clip for the ATA level in CheckValue. An entry of 50 becomes 31.82, and an entry
        /// of -1 becomes 0.
        /// </summary>
        private double ataLevelMax = 31.82;
        /// <summary>
        /// Symmetric bound for the offsets: the positive offset is capped at +40 and the negative
        /// offset at -40.
        /// </summary>
        private double ataOffsetMax = 40;
        /// <summary>
        /// Null until the first timer tick creates it.
        /// </summary>
        private TimeVariableTracker _timeVariableTracker;

        /// <summary>
        /// Owns helpContextProvider1 and timer1, which are both constructed with this container, so
        /// disposing it in Dispose also stops the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        /// <summary>
        /// Its designer DialogResult is Cancel. OnFormClosing keys its discard prompt on that
        /// value.
        /// </summary>
        protected System.Windows.Forms.Button buttonCancel;
        protected System.Windows.Forms.Button buttonOK;
        protected System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.CheckBox checkBoxShowMeasuredTime;
        private System.Windows.Forms.Label labelGraph;
        private System.Windows.Forms.CheckBox checkBoxSaveData;
        private System.Windows.Forms.TabPage tabPageColors;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private System.Windows.Forms.Label labelColors;
        private DalleVex.FenmeVio.Controls.TraceStylesView traceStylesView;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider2;
        private System.Windows.Forms.TabPage tabPageGenerator;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider4;
        private DalleVex.Components.SettingComboBox settingComboBoxSpeaker;
        private DalleVex.Components.SettingComboBox settingComboBoxAnalogBalanced;
        private System.Windows.Forms.Label labelGlobalVmax;
        private DalleVex.Components.SettingComboBox settingComboBoxAnalogUnbalanced;
        private DalleVex.Components.SettingCheckBox settingCheckBoxSpeaker;
        private DalleVex.Components.SettingCheckBox settingCheckBoxAnalogBalanced;
        private DalleVex.Components.SettingCheckBox settingCheckBoxAnalogUnbalanced;
        private System.Windows.Forms.TabPage tabPageVars;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private DalleVex.Components.WPF.UserVariablesControl userVariablesControl1;
        /// <summary>
        /// Its designer DialogResult is OK, so the form's DialogResult is already OK when its Click
        /// handler runs.
        /// </summary>
        protected System.Windows.Forms.Button buttonSequenceProperties;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Integration.ElementHost elementHost2;
        private DalleVex.Components.WPF.EditPathWithVariablesControl editPathWithVariablesControl1;
        /// <summary>
        /// Ticks every 1000 ms (set in InitializeComponent). It starts only once the Variables tab
        /// has been selected.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelVmaxExplanation;
        private DalleVex.Components.SettingCheckBox settingCheckBoxAtaOffsetPos;
        private DalleVex.Components.SettingCheckBox settingCheckBoxAtaLevel;
        private DalleVex.Components.SettingComboBox settingComboBoxAtaLevel;
        private DalleVex.Components.SettingComboBox settingComboBoxAtaOffsetPos;
        private DalleVex.Components.SettingCheckBox settingCheckBoxAtaOffsetNeg;
        private DalleVex.Components.SettingComboBox settingComboBoxAtaOffsetNeg;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerFaults;
        private System.Windows.Forms.Label labelFaultTitle;
        private System.Windows.Forms.Label labelFaultExplanation;
        private System.Windows.Forms.RadioButton radioButtonFaultAbort;
        private System.Windows.Forms.RadioButton radioButtonFaultContinue;
        private DalleVex.Components.SettingCheckBox settingCheckBoxPowerAmplifier;
        private DalleVex.Components.SettingCheckBox settingCheckBoxHeadphoneAmplifier;
        private System.Windows.Forms.Panel panelAnalogUnbalanced;
        private System.Windows.Forms.Panel panelHeadphoneAmp;
        private DalleVex.Components.SettingComboBox settingComboBoxHeadphoneAmp;
        private System.Windows.Forms.Panel panelAnalogBalanced;
        private System.Windows.Forms.Panel panelSpeaker;
        private System.Windows.Forms.Panel panelAtaLevel;
        private System.Windows.Forms.Panel panelAtaOffsetPos;
        private System.Windows.Forms.Panel panelAtaOffsetNeg;
        private System.Windows.Forms.Panel panelPowerAmp;
        private DalleVex.Components.SettingComboBox settingComboBoxPowerAmp;
        private System.Windows.Forms.CheckBox checkBoxShowSelector;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;

        /// <summary>
        /// Order matters here. Controls must exist first, and the snapshot must be taken before
        /// editing starts. Each setting must be created before its combo box is bound. Enable
        /// checkboxes are set before the final UpdateVmaxControls call.
        /// </summary>
        public ProjectSettingsDialog(ProjectFile project)
        {
            // Every control field is null until this runs, and the lines below use those fields.
            InitializeComponent();

            _project = project;
            // Captured before any edit, so GetChanges always diffs against the state as it was
            // when the dialog opened.
            _gVmax = _project.ProjectSettingsInternal.GlobalVmaxInternal.GMax;
            // This snapshot is the restore point used on cancel and the baseline for HasChanges.
            // It must be taken before the view is connected and edits begin.
            _traceStyles = _project.ProjectSettingsInternal.GetTraceStyles();

            // The same reference-unit set is handed to every setting constructor below.
            ICustomKind_ReadOnly<ReferencedValues> refUnits = _project.ProjectSettingsInternal.GlobalVmaxInternal.RefUnits;

            HwInfo hardwareInfo = OmManager.Instance.HardwareInfo;
            // The hardware ceiling used as the upper clip for the unbalanced and speaker levels.
            // Balanced uses twice this, so a ceiling of 10 lets balanced reach 20.
            double hwMax = hardwareInfo.MaxUnbalAnalogOutputAmpl(true);

            // These three checkboxes start from the stored flags. GetChanges adds a flag change
            // only when a box no longer matches.
            checkBoxSaveData.Checked = project.ProjectSettingsInternal.SaveGraphData;
            checkBoxShowMeasuredTime.Checked = project.ProjectSettingsInternal.ShowMeasuredTime;
            checkBoxShowSelector.Checked = project.ProjectSettingsInternal.ShowGraphSelector;
            // The view is bound to the live project list, so colour and style edits land in the
            // project at once rather than in a local copy.
            traceStylesView.Connect(project.TraceStyles);

            // This dialog is a workaround until we have a better strategy for controlling what is displayed in this dialog when hardware capabilities change.
            bool isSa = hardwareInfo.Model == HwModel.Sa;
            // These three checks only toggle Visible. Hidden rows keep their settings and checkbox
            // states, and those still feed GetChanges and CheckLevelValuesInRange.
            bool ataValid = hardwareInfo.IsValidOutputConnector(OutputConnectorType.Ata);
            bool outputValid = hardwareInfo.IsValidOutputConnector(OutputConnectorType.Output);
            bool outputAmpValid = hardwareInfo.IsValidOutputConnector(OutputConnectorType.OutputPA);

            panelAnalogUnbalanced.Visible = outputValid;
            settingCheckBoxAnalogUnbalanced.Visible = outputValid;
            panelAnalogBalanced.Visible = outputValid;
            settingCheckBoxAnalogBalanced.Visible = outputValid;
            panelAtaLevel.Visible = ataValid;
            settingCheckBoxAtaLevel.Visible = ataValid;
            // Runtime text built from the resource string overrides whatever text the designer
            // resources applied to these three checkboxes.
            settingCheckBoxAtaLevel.Text = $@"{ResourceService.GetString(ResourceString.Ata)} Level:";
            panelAtaOffsetPos.Visible = ataValid;
            settingCheckBoxAtaOffsetPos.Visible = ataValid;
            settingCheckBoxAtaOffsetPos.Text = $@"{ResourceService.GetString(ResourceString.Ata)} DC Offset (+):";
            panelAtaOffsetNeg.Visible = ataValid;
            settingCheckBoxAtaOffsetNeg.Visible = ataValid;
            settingCheckBoxAtaOffsetNeg.Text = $@"{ResourceService.GetString(ResourceString.Ata)} DC Offset (-):";
            settingComboBoxSpeaker.Visible = isSa;
            settingCheckBoxSpeaker.Visible = isSa;
            settingCheckBoxPowerAmplifier.Visible = outputAmpValid;
            panelPowerAmp.Visible = outputAmpValid;
            settingCheckBoxHeadphoneAmplifier.Visible = outputAmpValid;
            panelHeadphoneAmp.Visible = outputAmpValid;

            // Transducer fault options apply only when an ATA connector is valid.
            labelFaultTitle.Visible = ataValid;
            labelFaultExplanation.Visible = ataValid;
            horizontalDividerFaults.Visible = ataValid;
            radioButtonFaultAbort.Visible = ataValid;
            radioButtonFaultContinue.Visible = ataValid;

            // Level values are read in the base unit of the stored display unit, and offset values
            // in the base unit of the stored offset unit, both in string form.
            _displayUnit = _project.ProjectSettingsInternal.GlobalVmaxInternal.DisplayUnit;
            _offsetUnit = _project.ProjectSettingsInternal.GlobalVmaxInternal.OffsetUnit;
            string displayUnit =
                UnitServices.GetUnitString(UnitServices.GetBaseUnit(_displayUnit));
            string offsetUnit = UnitServices.GetUnitString(UnitServices.GetBaseUnit(_offsetUnit));

            // unbalanced level ----------------
            double unbLevel =
                _project.ProjectSettingsInternal.GlobalVmax.GetVmax(VmaxConnectorType.AnalogUnbalanced, displayUnit);
            // Getter and setter close over the local unbLevel, so the edited value lives only in
            // this closure until GetChanges reads it back. The validator receives the current
            // value so a rejected entry falls back to it.
            _unbalSetting = new DisconnectedDoubleSetting(() => unbLevel, d => unbLevel = d,
                CoreUtils.AlwaysTrue,
                d => CheckValue(d, 0, hwMax, unbLevel),
                Unit.dBV, _displayUnit, refUnits, false);
            _unbalSetting.UnitChanged += UnbalSettingOnUnitChanged;
            settingComboBoxAnalogUnbalanced.Setting = _unbalSetting;
            settingCheckBoxAnalogUnbalanced.Checked =
                project.ProjectSettingsInternal.GlobalVmax.IsVmaxEnabled(VmaxConnectorType.AnalogUnbalanced);

            // balanced level ----------------
            double balLevel =
                _project.ProjectSettingsInternal.GlobalVmax.GetVmax(VmaxConnectorType.AnalogBalanced, displayUnit);
            // Same pattern as the unbalanced setting, but with twice the hardware ceiling as its
            // bound.
            _balSetting = new DisconnectedDoubleSetting(() => balLevel, d => balLevel = d,
                CoreUtils.AlwaysTrue,
                d => CheckValue(d, 0, hwMax * 2, balLevel),
                Unit.dBV, _displayUnit, refUnits, false);
            _balSetting.UnitChanged += BalSettingOnUnitChanged;
            settingComboBoxAnalogBalanced.Setting = _balSetting;
            settingCheckBoxAnalogBalanced.Checked =
                project.ProjectSettingsInternal.GlobalVmax.IsVmaxEnabled(VmaxConnectorType.AnalogBalanced);

            // speaker level ----------------
            double spkLevel = _project.ProjectSettingsInternal.GlobalVmax.GetVmax(VmaxConnectorType.Speaker, displayUnit);
            // Uses the same bound as the unbalanced output.
            _spkrSetting = new DisconnectedDoubleSetting(() => spkLevel, d => spkLevel = d,
                CoreUtils.AlwaysTrue,
                d => CheckValue(d, 0, hwMax, spkLevel),
                Unit.dBV, _displayUnit, refUnits, false);
            _spkrSetting.UnitChanged += SpkrSettingOnUnitChanged;
            settingComboBoxSpeaker.Setting = _spkrSetting;
            settingCheckBoxSpeaker.Checked =
                project.ProjectSettingsInternal.GlobalVmax.IsVmaxEnabled(VmaxConnectorType.Speaker);

            // ATA level ----------------
            double ataLevel = _project.ProjectSettingsInternal.GlobalVmax.GetVmax(VmaxConnectorType.AtaLevel, displayUnit);
            // The validator reads ataLevelMax when it runs, not when the setting is built.
            _ataLevelSetting = new DisconnectedDoubleSetting(() => ataLevel, d => ataLevel = d,
                CoreUtils.AlwaysTrue,
                d => CheckValue(d, 0, ataLevelMax, ataLevel),
                Unit.dBV, _displayUnit, refUnits, false);
            _ataLevelSetting.UnitChanged += AtaLevelSettingOnUnitChanged;
            settingComboBoxAtaLevel.Setting = _ataLevelSetting;
            settingCheckBoxAtaLevel.Checked =
                project.ProjectSettingsInternal.GlobalVmax.IsVmaxEnabled(VmaxConnectorType.AtaLevel);

            // ATA offset pos ----------------
            double ataOffsetPos =
                _project.ProjectSettingsInternal.GlobalVmax.GetVmax(VmaxConnectorType.AtaPositiveOffset, offsetUnit);
            // The offset settings use Unit.percent and _offsetUnit instead of dBV and
            // _displayUnit. This validator reads _ataOffsetSettingNeg, which is assigned just
            // below, so both offsets exist before any entry is validated.
            _ataOffsetSettingPos = new DisconnectedDoubleSetting(() => ataOffsetPos, d => ataOffsetPos = d,
                CoreUtils.AlwaysTrue,
                d => CheckAtaPosValue(d, ataOffsetPos),
                Unit.percent, _offsetUnit, refUnits, false);
            // Both offset settings share one handler, which keeps them on a fixed unit instead of
            // joining the shared level unit.
            _ataOffsetSettingPos.UnitChanged += AtaOffsetSettingOnUnitChanged;
            settingComboBoxAtaOffsetPos.Setting = _ataOffsetSettingPos;
            settingCheckBoxAtaOffsetPos.Checked =
                project.ProjectSettingsInternal.GlobalVmax.IsVmaxEnabled(VmaxConnectorType.AtaPositiveOffset);
            // ATA offset neg ----------------
            double ataOffsetNeg =
                _project.ProjectSettingsInternal.GlobalVmax.GetVmax(VmaxConnectorType.AtaNegativeOffset, offsetUnit);
            _ataOffsetSettingNeg = new DisconnectedDoubleSetting(() => ataOffsetNeg, d => ataOffsetNeg = d,
                CoreUtils.AlwaysTrue,
                d => CheckAtaNegValue(d, ataOffsetNeg),
                Unit.percent, _offsetUnit, refUnits, false);
            _ataOffsetSettingNeg.UnitChanged += AtaOffsetSettingOnUnitChanged;
            settingComboBoxAtaOffsetNeg.Setting = _ataOffsetSettingNeg;
            settingCheckBoxAtaOffsetNeg.Checked =
                project.ProjectSettingsInternal.GlobalVmax.IsVmaxEnabled(VmaxConnectorType.AtaNegativeOffset);

            // Power Amp level ----------------
            double powerAmp = _project.ProjectSettingsInternal.GlobalVmax.GetVmax(VmaxConnectorType.PowerAmp, displayUnit);
            // The power amp and headphone bounds come from static HwInfo members instead of the
            // per-device ceiling read above.
            _powerAmpSetting = new DisconnectedDoubleSetting(() => powerAmp, d => powerAmp = d,
                CoreUtils.AlwaysTrue,
                d => CheckValue(d, 0, HwInfo.MaxPowerAmpOutLevel, powerAmp),
                Unit.dBV, _displayUnit, refUnits, false);
            _powerAmpSetting.UnitChanged += PowerAmpSettingOnUnitChanged;
            settingComboBoxPowerAmp.Setting = _powerAmpSetting;
            settingCheckBoxPowerAmplifier.Checked = project.ProjectSettingsInternal.GlobalVmax.IsVmaxEnabled(VmaxConnectorType.PowerAmp);

            // Headphone level ----------------
            double headphoneAmp = _project.ProjectSettingsInternal.GlobalVmax.GetVmax(VmaxConnectorType.HeadPhoneAmp, displayUnit);
            _headphoneSetting = new DisconnectedDoubleSetting(() => headphoneAmp, d => headphoneAmp = d,
                CoreUtils.AlwaysTrue,
                d => CheckValue(d, 0, HwInfo.MaxHeadPhoneOutLevel, headphoneAmp),
                Unit.dBV, _displayUnit, refUnits, false);
            _headphoneSetting.UnitChanged += HeadphoneSettingOnUnitChanged;
            settingComboBoxHeadphoneAmp.Setting = _headphoneSetting;
            settingCheckBoxHeadphoneAmplifier.Checked = project.ProjectSettingsInternal.GlobalVmax.IsVmaxEnabled(VmaxConnectorType.HeadPhoneAmp);

            // Checked setters raise CheckedChanged only when the value changes, so a box left at
            // its default never refreshed its combo box. This call covers that case.
            UpdateVmaxControls();

            // Sequence Properties is offered only in normal operating mode.
            buttonSequenceProperties.Visible = project.OperatingMode == TelviRixOperatingMode.Normal;

            UserVariableCollectionKind vars = project.Statebase.UserVariables;
            // The dialog itself is passed as the parent window for the view model's prompts and
            // browse dialogs.
            userVariablesControl1.DataContext = new UserVariablesModel(vars, this);

            // Built over the same variable collection with an empty starting path. It is kept in a
            // field because the timer and Dispose both need it.
            _variablesModel = EditPathWithVariablesDialog.CreateModel(vars, string.Empty, false, false);
            editPathWithVariablesControl1.DataContext = _variablesModel;

            // Runs last, after the fault radios have been made visible or hidden above.
            UpdateTransducerFault();
        }

        /// <summary>
        /// Each level handler forwards its own setting's new DisplayUnit, so whichever row the user
        /// changed decides the unit for all six.
        /// </summary>
        private void HeadphoneSettingOnUnitChanged(object sender, EventArgs e)
        {
            UpdateUnitChange(_headphoneSetting.DisplayUnit);
        }


        private void PowerAmpSettingOnUnitChanged(object sender, EventArgs e)
        {
            UpdateUnitChange(_powerAmpSetting.DisplayUnit);
        }

        /// <summary>
        /// Exactly one radio is checked: Abort when the stored fault mode is Abort, Continue for
        /// any other value.
        /// </summary>
        private void UpdateTransducerFault()
        {
            // Any stored value other than Abort, including values added later to TransducerFault,
            // shows as Continue.
            bool abort = _project.ProjectSettingsInternal.TransducerCurrentLimitFault == TransducerFault.Abort;
            radioButtonFaultAbort.Checked = abort;
            radioButtonFaultContinue.Checked = !abort;
        }

        private void AtaLevelSettingOnUnitChanged(object sender, EventArgs eventArgs)
        {
            UpdateUnitChange(_ataLevelSetting.DisplayUnit);
        }

        /// <summary>
        /// Offsets always stay in _offsetUnit. Any unit change on either offset is pushed back to
        /// that unit for both.
        /// </summary>
        private void AtaOffsetSettingOnUnitChanged(object sender, EventArgs eventArgs)
        {
            // Both are reset, not just the sender, because the handler does not check which offset
            // changed.
            _ataOffsetSettingPos.Unit = UnitServices.GetUnitString(_offsetUnit);
            _ataOffsetSettingNeg.Unit = UnitServices.GetUnitString(_offsetUnit);
        }

        private void SpkrSettingOnUnitChanged(object sender, EventArgs eventArgs)
        {
            UpdateUnitChange(_spkrSetting.DisplayUnit);
        }

        private void BalSettingOnUnitChanged(object sender, EventArgs eventArgs)
        {
            UpdateUnitChange(_balSetting.DisplayUnit);
        }

        private void UnbalSettingOnUnitChanged(object sender, EventArgs eventArgs)
        {
            UpdateUnitChange(_unbalSetting.DisplayUnit);
        }

        /// <summary>
        /// All six level settings share one display unit. Changing the unit on any one switches
        /// them all and records it in _displayUnit, which GetChanges compares against the stored
        /// unit. The two offset settings are left alone.
        /// </summary>
        private void UpdateUnitChange(Unit displayUnit)
        {
            // Only this field is compared in GetChanges. The six Unit assignments below change
            // what the combo boxes display.
            _displayUnit = displayUnit;
            string unitSymbol = UnitServices.GetUnitString(displayUnit);
            _unbalSetting.Unit = unitSymbol;
            _balSetting.Unit = unitSymbol;
            _spkrSetting.Unit = unitSymbol;
            _ataLevelSetting.Unit = unitSymbol;
            _powerAmpSetting.Unit = unitSymbol;
            _headphoneSetting.Unit = unitSymbol;
        }

        private double CheckValue(double val, double min, double max, double current)
        {
            // A non-numeric entry keeps the previous value instead of clipping NaN. Any other
            // value is forced into [min, max]. Example: min 0, max 10, entering 12 stores 10 and
            // entering -3 stores 0.
            if (double.IsNaN(val))
                return current;

            return CoreUtils.ClipDouble(val, min, max);
        }

        private double CheckAtaPosValue(double val, double current)
        {
            // The positive offset is clipped between the current negative offset and ataOffsetMax,
            // so positive can never drop below negative. Example: negative = -10, typing 50 gives
            // 40 and typing -20 gives -10.
            return CheckValue(val, _ataOffsetSettingNeg.Value, ataOffsetMax, current);
        }

        private double CheckAtaNegValue(double val, double current)
        {
            // The mirror rule: the negative offset is clipped between -ataOffsetMax and the
            // current positive offset. Example: positive = 5, typing -60 gives -40 and typing 12
            // gives 5.
            return CheckValue(val, -ataOffsetMax, _ataOffsetSettingPos.Value, current);
        }

        /// <summary>
        /// Help opens for the selected page. InitializeComponent gives the Generator, General,
        /// Colors and Variables pages their own help context ids.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(tabControl1.SelectedTab);
        }
        
        /// <summary>
        /// Assigning a page that does not belong to this tab control is ignored rather than thrown.
        /// </summary>
        internal TabPage SelectedTab
        {
            get { return tabControl1.SelectedTab; }
            set
            {
                // Contains on a null value returns false, so null is ignored too.
                if (tabControl1.TabPages.Contains(value))
                    tabControl1.SelectedTab = value;
            }
        }

        /// <summary>
        /// Together with the SelectedTab setter, this lets code outside the dialog open it on the
        /// Colors page.
        /// </summary>
        internal TabPage ColorsTab => tabPageColors;

        protected override void OnLoad(EventArgs e)
        {
            // Base runs first so Load handlers finish before the size is recalculated.
            base.OnLoad(e);

            // Saved window preferences are restored first. The height set below then overrides
            // whatever height they restored.
            WindowUtilities.RestoreWindowPreferences(this, Name);

            // Can't use AutoSize.  The TabPages are DockStyle.Fill, and the AutoSize algorithm
            // is messed up with TabPages
            int dlgToClientDiff = Height - ClientSize.Height;

            // The tallest preferred page height wins. With pages of 300, 420, 250 and 380 pixels,
            // the result is 420.
            int maxTabPageHeight = 0;

            foreach (TabPage tabPage in tabControl1.TabPages)
            {
                Size preferredSize = tabPage.GetPreferredSize(new Size(0, 0));
                maxTabPageHeight = Math.Max(maxTabPageHeight, preferredSize.Height);
            }

            // Measured from the designer layout, so the gap between the tab control and the
            // buttons follows the resources.
            int dlgBottomMargin = buttonCancel.Top - tabControl1.Bottom;

            // Room for two button rows is reserved below the tab control, with margins. The width
            // is kept as restored.
            Size = new Size(Size.Width, maxTabPageHeight + tabControl1.Top + dlgBottomMargin + buttonCancel.Height * 2 + buttonCancel.Margin.Vertical * 2 + dlgToClientDiff);
        }

        /// <summary>
        /// Preferences are saved under the form's Name, the same key OnLoad restores from, and
        /// before base.OnFormClosed runs.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.FormWithoutValues);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Builds only the differences between the dialog controls and the stored Vmax state. An
        /// unchanged field adds nothing, so an empty list together with unchanged trace styles
        /// means nothing was edited.
        /// </summary>
        private List<StatebaseChange> GetChanges()
        {
            List<StatebaseChange> changes = new List<StatebaseChange>();

            // The three general flags go through ProjectSettingsInternal helpers, which receive
            // the list to append to.
            _project.ProjectSettingsInternal.GetSaveDataChange(checkBoxSaveData.Checked, changes);
            _project.ProjectSettingsInternal.GetShowMeasuredTimeChange(checkBoxShowMeasuredTime.Checked, changes);
            _project.ProjectSettingsInternal.GetFilmstripVisibleChange(checkBoxShowSelector.Checked, changes);

            // Enable states and values are compared separately, so unchecking a box without
            // touching its value yields just one change.
            if (settingCheckBoxAnalogUnbalanced.Checked != _gVmax.AnalogUnbalancedVmaxEnabled.Value)
                changes.Add(new ScalarChange(_gVmax.AnalogUnbalancedVmaxEnabled, settingCheckBoxAnalogUnbalanced.Checked));

            // Values are compared as exact doubles. With 5.0 stored and 5 typed back in, nothing
            // is added.
            if (_unbalSetting.Value != _gVmax.AnalogUnbalancedVmax.Value)
                changes.Add(new ScalarChange(_gVmax.AnalogUnbalancedVmax, _unbalSetting.Value));

            // A single DisplayUnit change covers all six level settings. No change is built for
            // the offset unit.
            if (_displayUnit != _gVmax.DisplayUnit.Value)
                changes.Add(new ScalarChange(_gVmax.DisplayUnit, _displayUnit));

            if (settingCheckBoxAnalogBalanced.Checked != _gVmax.AnalogBalancedVmaxEnabled.Value)
                changes.Add(new ScalarChange(_gVmax.AnalogBalancedVmaxEnabled, settingCheckBoxAnalogBalanced.Checked));

            if (_balSetting.Value != _gVmax.AnalogBalancedVmax.Value)
                changes.Add(new ScalarChange(_gVmax.AnalogBalancedVmax, _balSetting.Value));

            if (settingCheckBoxSpeaker.Checked != _gVmax.SpeakerVmaxEnabled.Value)
                changes.Add(new ScalarChange(_gVmax.SpeakerVmaxEnabled, settingCheckBoxSpeaker.Checked));

            if (_spkrSetting.Value != _gVmax.SpeakerVmax.Value)
                changes.Add(new ScalarChange(_gVmax.SpeakerVmax, _spkrSetting.Value));

            if (settingCheckBoxAtaLevel.Checked != _gVmax.AtaLevelEnable.Value)
                changes.Add(new ScalarChange(_gVmax.AtaLevelEnable, settingCheckBoxAtaLevel.Checked));

            if (_ataLevelSetting.Value != _gVmax.AtaLevelVmax.Value)
                changes.Add(new ScalarChange(_gVmax.AtaLevelVmax, _ataLevelSetting.Value));

            if (settingCheckBoxAtaOffsetPos.Checked != _gVmax.AtaPositiveOffsetEnable.Value)
                changes.Add(new ScalarChange(_gVmax.AtaPositiveOffsetEnable, settingCheckBoxAtaOffsetPos.Checked));

            if (_ataOffsetSettingPos.Value != _gVmax.AtaPositiveOffsetVmax.Value)
                changes.Add(new ScalarChange(_gVmax.AtaPositiveOffsetVmax, _ataOffsetSettingPos.Value));

            if (settingCheckBoxAtaOffsetNeg.Checked != _gVmax.AtaNegativeOffsetEnable.Value)
                changes.Add(new ScalarChange(_gVmax.AtaNegativeOffsetEnable, settingCheckBoxAtaOffsetNeg.Checked));

            if (_ataOffsetSettingNeg.Value != _gVmax.AtaNegativeOffsetVmax.Value)
                changes.Add(new ScalarChange(_gVmax.AtaNegativeOffsetVmax, _ataOffsetSettingNeg.Value));

            if (settingCheckBoxPowerAmplifier.Checked != _gVmax.PowerAmpVmaxEnabled.Value)
                changes.Add(new ScalarChange(_gVmax.PowerAmpVmaxEnabled, settingCheckBoxPowerAmplifier.Checked));

            if (_powerAmpSetting.Value != _gVmax.PowerAmpVmax.Value)
                changes.Add(new ScalarChange(_gVmax.PowerAmpVmax, _powerAmpSetting.Value));

            if (settingCheckBoxHeadphoneAmplifier.Checked != _gVmax.HeadPhoneAmpVmaxEnabled.Value)
                changes.Add(new ScalarChange(_gVmax.HeadPhoneAmpVmaxEnabled, settingCheckBoxHeadphoneAmplifier.Checked));

            if (_headphoneSetting.Value != _gVmax.HeadPhoneVmax.Value)
                changes.Add(new ScalarChange(_gVmax.HeadPhoneVmax, _headphoneSetting.Value));

            // Exactly one fault radio is checked (see UpdateTransducerFault), so "not Abort" means
            // Continue.
            TransducerFault fault = radioButtonFaultAbort.Checked ? TransducerFault.Abort : TransducerFault.Continue;
            // The fault helper decides for itself whether the chosen mode differs from the stored
            // one.
            _project.ProjectSettingsInternal.GetTransducerFaultChange(fault, changes);

            return changes;
        }

        private bool HasChanges(IEnumerable<StatebaseChange> changes)
        {
            // Trace styles are edited live through traceStylesView, so they never appear in the
            // change list. They are compared against the snapshot taken in the constructor
            // instead.
            return changes.Any() || _project.ProjectSettingsInternal.HaveTraceStylesChanged(_traceStyles);
        }

        /// <summary>
        /// On Cancel with edits, the user is asked whether to discard them. Yes restores the trace
        /// styles and lets the close continue, No keeps the form open, and a failure reports the
        /// error and keeps it open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // This could be occurring because of OS shut down, or because of a crash, so we don't need to check for unsaved changes
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                // Cancel and the title-bar close both arrive here as Cancel. The OK and Sequence
                // Properties paths set OK before closing, so they never see this prompt.
                if (DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        // The list is built only to decide whether to ask. Nothing in it is
                        // committed on this path.
                        List<StatebaseChange> changes = GetChanges();
                        if (HasChanges(changes))
                        {
                            if (System.Windows.Forms.MessageBox.Show(Resources.ConfirmCancelChanges, Resources.CancelChangesTitle,
                                    System.Windows.Forms.MessageBoxButtons.YesNo,
                                    System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Disconnect before restoring the snapshot, so the view does not
                                // react to the list being reset underneath it.
                                traceStylesView.Disconnect();
                                _project.ProjectSettingsInternal.ResetTraceStyleList(_traceStyles);
                            }
                            else
                            {
                                // The form stays open with every edit intact, trace styles
                                // included.
                                e.Cancel = true;
                            }
                        }
                    }
                    catch (APException ex)
                    {
                        ErrorService.ReportError(ex);
                        e.Cancel = true;
                        // The close is cancelled here, so the view is reconnected in case it was
                        // disconnected before the failure. The dialog stays usable.
                        traceStylesView.Connect(_project.TraceStyles);
                    }
                }
            }

            // Runs on every path, so FormClosing subscribers see the final value of e.Cancel.
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Each limit's value box is editable only while its enable checkbox is checked. This runs
        /// from the constructor and from every enable checkbox's CheckedChanged event.
        /// </summary>
        private void UpdateVmaxControls()
        {
            // Enabled follows Checked even for rows hidden by hardware visibility.
            bool bVmaxEnabled = settingCheckBoxAnalogUnbalanced.Checked;
            settingComboBoxAnalogUnbalanced.Enabled = bVmaxEnabled;

            bVmaxEnabled = settingCheckBoxAnalogBalanced.Checked;
            settingComboBoxAnalogBalanced.Enabled = bVmaxEnabled;
            
            bVmaxEnabled = settingCheckBoxSpeaker.Checked;
            settingComboBoxSpeaker.Enabled = bVmaxEnabled;

            bVmaxEnabled = settingCheckBoxAtaLevel.Checked;
            settingComboBoxAtaLevel.Enabled = bVmaxEnabled;

            bVmaxEnabled = settingCheckBoxAtaOffsetPos.Checked;
            settingComboBoxAtaOffsetPos.Enabled = bVmaxEnabled;

            bVmaxEnabled = settingCheckBoxAtaOffsetNeg.Checked;
            settingComboBoxAtaOffsetNeg.Enabled = bVmaxEnabled;

            bVmaxEnabled = settingCheckBoxPowerAmplifier.Checked;
            settingComboBoxPowerAmp.Enabled = bVmaxEnabled;

            bVmaxEnabled = settingCheckBoxHeadphoneAmplifier.Checked;
            settingComboBoxHeadphoneAmp.Enabled = bVmaxEnabled;
        }

        /// <summary>
        /// Every enable checkbox is wired to this one handler in InitializeComponent, so any toggle
        /// refreshes all eight combo boxes.
        /// </summary>
        private void settingCheckBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            UpdateVmaxControls();
        }

        private bool CheckLevelValuesInRange()
        {
            // Each limit is built from the unsaved values still in the dialog, so the check covers
            // the edits and not the stored state.
            FenmeVio.State.Statebase.Statevars.Concrete.VMaxLimits unbalanced = new FenmeVio.State.Statebase.Statevars.Concrete.VMaxLimits(VmaxConnectorType.AnalogUnbalanced, settingCheckBoxAnalogUnbalanced.Checked, _unbalSetting.Value);
            FenmeVio.State.Statebase.Statevars.Concrete.VMaxLimits balanced = new FenmeVio.State.Statebase.Statevars.Concrete.VMaxLimits(VmaxConnectorType.AnalogBalanced, settingCheckBoxAnalogBalanced.Checked, _balSetting.Value);
            FenmeVio.State.Statebase.Statevars.Concrete.VMaxLimits speaker = new FenmeVio.State.Statebase.Statevars.Concrete.VMaxLimits(VmaxConnectorType.Speaker, settingCheckBoxSpeaker.Checked, _spkrSetting.Value);
            // The ATA level and both ATA offsets, with their enable flags, travel together in one
            // limits object.
            FenmeVio.State.Statebase.Statevars.Concrete.VMaxLimits ata = new FenmeVio.State.Statebase.Statevars.Concrete.VMaxLimits(VmaxConnectorType.AtaLevel, settingCheckBoxAtaLevel.Checked, _ataLevelSetting.Value, settingCheckBoxAtaOffsetPos.Checked, _ataOffsetSettingPos.Value, settingCheckBoxAtaOffsetNeg.Checked, _ataOffsetSettingNeg.Value);
            FenmeVio.State.Statebase.Statevars.Concrete.VMaxLimits powerAmp = new FenmeVio.State.Statebase.Statevars.Concrete.VMaxLimits(VmaxConnectorType.PowerAmp, settingCheckBoxPowerAmplifier.Checked, _powerAmpSetting.Value);
            FenmeVio.State.Statebase.Statevars.Concrete.VMaxLimits headphone = new FenmeVio.State.Statebase.Statevars.Concrete.VMaxLimits(VmaxConnectorType.HeadPhoneAmp, settingCheckBoxHeadphoneAmplifier.Checked, _headphoneSetting.Value);
            
            // A non-empty message means some level conflicts with the new limits. The user must
            // confirm in ApplyVmaxSettingsDialog before OK proceeds. A null or empty message
            // passes straight through.
            string message = _project.Statebase.CheckLevelValuesInVmaxRange(unbalanced, balanced, speaker, ata, powerAmp, headphone);
            if (!string.IsNullOrEmpty(message))
            {
                using (ApplyVmaxSettingsDialog dialog = new ApplyVmaxSettingsDialog(message))
                {
                    // The confirmation is parented to this dialog's owner. Only OK counts as
                    // acceptance, and any other result returns false.
                    return dialog.ShowDialog(Owner) == DialogResult.OK;
                }
            }
            // No conflict message, so OK goes ahead without asking.
            return true;
        }

        /// <summary>
        /// Flow: range check, then change list, then the forced Vmax change, then one commit.
        /// DialogResult, already OK from the button, closes the form unless a step resets it.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckLevelValuesInRange())
                {
                    // The OK button carries DialogResult.OK. Setting None keeps the dialog open
                    // after the user declines to apply out-of-range levels or the commit fails.
                    DialogResult = DialogResult.None;
                    return;
                }
                
                // Built after the range check, so a declined check never touches the statebase.
                List<StatebaseChange> changes = GetChanges();
                // A forced Vmax change is always appended, so the commit is sent even when
                // GetChanges found no edits.
                ForceableChange change = _project.ProjectSettingsInternal.GlobalVmaxInternal.GetForceChange(true);
                changes.Add(change);

                // All edits go in a single commit call. If it throws, the catch below reports the
                // error and keeps the dialog open.
                OmManager.Instance.CommitMultipleChanges(changes);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex);
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// With no edits, DialogResult is still the OK set by the button, so Close() below skips
        /// the cancel prompt.
        /// </summary>
        private void buttonSequenceProperties_Click(object sender, EventArgs e)
        {
            List<StatebaseChange> changes = GetChanges();
            if (HasChanges(changes))
            {
                // Yes commits, No discards the trace styles and closes, and Cancel stays put. Each
                // branch sets DialogResult so the following Close() does not prompt a second time.
                DialogResult dr = MessageBox.Show(Owner, Resources.ConfirmSaveChanges, Resources.SaveChangesTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (dr)
                {
                    case DialogResult.Yes:
                        try
                        {
                            // Only the GetChanges list is committed here.
                            OmManager.Instance.CommitMultipleChanges(changes);
                            // Setting OK means the later Close() does not go through the
                            // cancel-confirmation prompt in OnFormClosing.
                            DialogResult = DialogResult.OK;
                        }
                        catch (APException ex)
                        {
                            ErrorService.ReportError(ex);
                            DialogResult = DialogResult.None;

                            // The return skips both Close() and the deferred dialog, so Sequence
                            // Properties does not open after a failed save.
                            return;
                        }
                        break;
                    case DialogResult.No:
                        // "No" discards the edits. OK is set so closing does not ask a second
                        // time.
                        traceStylesView.Disconnect();
                        _project.ProjectSettingsInternal.ResetTraceStyleList(_traceStyles);
                        DialogResult = DialogResult.OK;
                        break;
                    case DialogResult.Cancel:
                        DialogResult = DialogResult.None;
                        // The dialog stays open and Sequence Properties is not shown.
                        return;
                }
            }

            // Owner and project are copied to locals before Close(), because the deferred call
            // runs after this form has closed.
            IWin32Window owner = Owner;
            ProjectFile project = _project;

            // This runs OnFormClosing, which sees OK and closes without prompting.
            Close();

            // Deferred so the sequence dialog opens only after this modal dialog has finished
            // closing, not nested inside it.
            InvokeServices.BeginInvoke(delegate
            {
                ShowSequencePropertiesDialog(owner, project);
            });
        }

        /// <summary>
        /// Static and given only the copied locals, so it does not depend on the closed dialog
        /// instance. The new dialog is modal to the old owner and disposed afterwards.
        /// </summary>
        private static void ShowSequencePropertiesDialog(IWin32Window parentWindow, ProjectFile project)
        {
            using (SequencePropertiesDialog dialog = new SequencePropertiesDialog(project))
            {
                dialog.ShowDialog(parentWindow);
            }
        }

        /// <summary>
        /// Fires on every tab switch but only acts for the Variables page.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPageVars)
            {
                // The timer starts on the first visit to the Variables tab and is not stopped
                // here, so later visits do not restart it.
                if (timer1.Enabled == false)
                {
                    timer1.Start();
                }
            }
        }

        /// <summary>
        /// Runs about once per second while the timer is enabled, including when other tabs are
        /// selected.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The tracker is created lazily on the first tick, after _variablesModel has been
            // built in the constructor.
            if (_timeVariableTracker == null)
            {
                _timeVariableTracker = new TimeVariableTracker(_variablesModel.VariableGroups);
            }

            // Refreshes the tracked variable groups on every tick.
            _timeVariableTracker.Update();
        }

        /// <summary>
        /// View model for the WPF user-variable list. SelectedIndex -1 means no selection, and
        /// Delete is disabled then.
        /// </summary>
        private class UserVariablesModel : INotifyPropertyChanged
        {
            /// <summary>
            /// The collection being edited. Adds and deletes apply to it at once, not on OK.
            /// </summary>
            private readonly UserVariableCollectionKind _collection;
            private readonly IWin32Window _parentWindow;
            private int _selectedIndex;

            public UserVariablesModel(UserVariableCollectionKind collection, IWin32Window parentWindow)
            {
                _collection = collection;
                _parentWindow = parentWindow;
                // Starts at no selection, so Delete begins disabled.
                _selectedIndex = -1;
                // Add and both Browse commands have no can-execute predicate. Only Delete is
                // guarded.
                AddCommand = new BasicCommand(AddVariable);
                DeleteCommand = new BasicCommand(DeleteVariable, CanDeleteVariable);
                BrowseForFileCommand = new BasicCommand(BrowseForFile);
                BrowseForFolderCommand = new BasicCommand(BrowseForFolder);
            }

            public UserVariableCollectionKind Variables => _collection;

            public int SelectedIndex
            {
                get { return _selectedIndex; }
                set
                {
                    // There is no equality check. Every assignment raises PropertyChanged and
                    // re-queries Delete.
                    _selectedIndex = value;
                    OnPropertyChanged();
                    ((BasicCommand) DeleteCommand).RaiseCanExecuteChanged();
                }
            }

            private bool CanDeleteVariable()
            {
                // Both conditions must hold. An index left over after the list empties still
                // disables Delete.
                return SelectedIndex != -1 && _collection.Count > 0;
            }

            public ICommand AddCommand { get; private set; }

            public ICommand DeleteCommand { get; private set; }

            public ICommand BrowseForFolderCommand { get; private set; }

            public ICommand BrowseForFileCommand { get; private set; }

            private static bool ContainsVarName(string varName)
            {
                // Uniqueness is checked against the global statebase variables, not _collection.
                return OmManager.Instance.Statebase.UserVariables.Items.Any(v => v.Name.Value == varName);
            }

            private void AddVariable()
            {
                // The proposed name is one the ContainsVarName predicate reports as unused. It is
                // only the default, and the user may overwrite it.
                string defaultName = CoreUtils.GenerateUniqueName(ResourceService.GetString(ResourceString.SbVarName), ContainsVarName);
                
                // Keeps prompting until the name is accepted or the input is empty (cancel). A
                // rejected name becomes the next default so the user can correct it.
                while (true)
                {
                    string varName = InputForm.InputBox(Resources.VariableNameLabel, Resources.CreateVariableTitle, false, defaultName, null, null, _parentWindow);
                    if (string.IsNullOrEmpty(varName))
                        break;

                    try
                    {
                        // If Add rejects the name with an APException, the loop reports it and
                        // prompts again with that name as the default.
                        _collection.Add(varName);
                        break;
                    }
                    catch (APException ex)
                    {
                        ErrorService.ReportError(ex);
                        defaultName = varName;
                    }
                }
            }

            private void DeleteVariable(object parameter)
            {
                // The command parameter is expected to be the row's UserVariableKind.
                UserVariableKind variable = (UserVariableKind) parameter;
                // A null parameter means nothing was passed to delete, so nothing happens.
                if (parameter == null) return;
                string varName = variable.Name.Value;
                // A stronger confirmation is shown when prompts still refer to the variable.
                string formatString = _collection.IsVariableUsedInPrompts(varName) ? Resources.ConfirmDeleteVariableInUse : Resources.ConfirmDeleteFormat;

                DialogResult dr = MessageBox.Show(_parentWindow, string.Format(formatString, varName), Resources.ConfirmDeleteVariableTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // Deletion is by name, and it happens only after an explicit Yes.
                    _collection.DeleteUserVariable(varName);
                }
            }

            /// <summary>
            /// Works on the row at SelectedIndex. The variable's value changes only when the dialog
            /// returns OK.
            /// </summary>
            private void BrowseForFolder()
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    UserVariableKind variable = Variables[SelectedIndex];
                    // The dialog is preselected only when the current value is an existing folder.
                    // Otherwise it opens at its default location.
                    if (System.IO.Directory.Exists(variable.Value.Value))
                    {
                        // Preselected only when Directory.Exists is true. A missing or null path
                        // leaves the browser at its default.
                        dialog.SelectedPath = variable.Value.Value;
                    }
                    if (dialog.ShowDialog(_parentWindow) == DialogResult.OK)
                    {
                        Variables[SelectedIndex].Value.Value = dialog.SelectedPath;
                    }
                }
            }

            /// <summary>
            /// Like BrowseForFolder, this acts on the SelectedIndex row and writes back only on OK.
            /// </summary>
            private void BrowseForFile()
            {
                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    // Existence is not required, so a path to a file not yet created can be
                    // stored.
                    fileDialog.CheckFileExists = false;
                    UserVariableKind variable = Variables[SelectedIndex];
                    // The dialog is prefilled with the variable's name, not its current value.
                    fileDialog.FileName = variable.Name.Value;
                    // The filter list is built from the sequences filter resource string.
                    Utility.InitializeFileDialogFilter(fileDialog, ResourceService.GetString(FileFilter.Sequences));
                    if (fileDialog.ShowDialog(_parentWindow) == DialogResult.OK)
                    {
                        variable.Value.Value = fileDialog.FileName;
                    }
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// CallerMemberName fills in the caller's name, so the SelectedIndex setter raises
            /// "SelectedIndex".
            /// </summary>
            private void OnPropertyChanged([CallerMemberName] string propertyName = null)
            {
                // Copying to a local first means a subscriber removed between the check and the
                // call cannot cause a null invocation.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Unit-change handlers are detached from each setting before the references are dropped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Released before the settings are cleared, because the timer tracker was built
                // from its groups.
                if (_variablesModel != null)
                {
                    _variablesModel.Dispose();
                    _variablesModel = null;
                }
                if (_unbalSetting != null)
                {
                    _unbalSetting.UnitChanged -= UnbalSettingOnUnitChanged;
                    _unbalSetting = null;
                }
                if (_balSetting != null)
                {
                    _balSetting.UnitChanged -= BalSettingOnUnitChanged;
                    _balSetting = null;
                }
                if (_spkrSetting != null)
                {
                    _spkrSetting.UnitChanged -= SpkrSettingOnUnitChanged;
                    _spkrSetting = null;
                }
                if (_ataLevelSetting != null)
                {
                    _ataLevelSetting.UnitChanged -= AtaLevelSettingOnUnitChanged;
                    _ataLevelSetting = null;
                }
                if (_ataOffsetSettingPos != null)
                {
                    _ataOffsetSettingPos.UnitChanged -= AtaOffsetSettingOnUnitChanged;
                    _ataOffsetSettingPos = null;
                }
                if (_ataOffsetSettingNeg != null)
                {
                    _ataOffsetSettingNeg.UnitChanged -= AtaOffsetSettingOnUnitChanged;
                    _ataOffsetSettingNeg = null;
                }
                if (_powerAmpSetting != null)
                {
                    _powerAmpSetting.UnitChanged -= PowerAmpSettingOnUnitChanged;
                    _powerAmpSetting = null;
                }
                if (_headphoneSetting != null)
                {
                    _headphoneSetting.UnitChanged -= HeadphoneSettingOnUnitChanged;
                    _headphoneSetting = null;
                }
                // This also disposes timer1 and helpContextProvider1, which were created with this
                // container.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called, including when disposing is false, so the base form can release its
            // own handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four tab pages: Generator, General, Colors and Variables. On Generator, the limit
        /// rows occupy table rows 3 to 10, with enable checkboxes in column 0 and value panels in
        /// column 1, and the fault section uses rows 11 to 15. All eight enable checkboxes share
        /// one CheckedChanged handler. Cancel carries DialogResult Cancel, while OK and Sequence
        /// Properties carry OK. The timer interval is 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
this.components = new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectSettingsDialog));
this.tabControl1 = new System.Windows.Forms.TabControl();
this.tabPageGenerator = new System.Windows.Forms.TabPage();
this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
this.horizontalDividerFaults = new DalleVex.FenmeVio.Controls.HorizontalDivider();
this.settingCheckBoxAtaOffsetNeg = new DalleVex.Components.SettingCheckBox();
this.settingCheckBoxAtaOffsetPos = new DalleVex.Components.SettingCheckBox();
this.settingCheckBoxAtaLevel = new DalleVex.Components.SettingCheckBox();
this.labelVmaxExplanation = new System.Windows.Forms.Label();
this.settingCheckBoxSpeaker = new DalleVex.Components.SettingCheckBox();
this.settingCheckBoxAnalogBalanced = new DalleVex.Components.SettingCheckBox();
this.settingCheckBoxAnalogUnbalanced = new DalleVex.Components.SettingCheckBox();
this.horizontalDivider4 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
this.labelGlobalVmax = new System.Windows.Forms.Label();
this.labelFaultTitle = new System.Windows.Forms.Label();
this.labelFaultExplanation = new System.Windows.Forms.Label();
this.radioButtonFaultAbort = new System.Windows.Forms.RadioButton();
this.radioButtonFaultContinue = new System.Windows.Forms.RadioButton();
this.settingCheckBoxPowerAmplifier = new DalleVex.Components.SettingCheckBox();
this.settingCheckBoxHeadphoneAmplifier = new DalleVex.Components.SettingCheckBox();
this.panelAnalogUnbalanced = new System.Windows.Forms.Panel();
this.settingComboBoxAnalogUnbalanced = new DalleVex.Components.SettingComboBox();
this.panelHeadphoneAmp = new System.Windows.Forms.Panel();
this.settingComboBoxHeadphoneAmp = new DalleVex.Components.SettingComboBox();
this.panelAnalogBalanced = new System.Windows.Forms.Panel();
this.settingComboBoxAnalogBalanced = new DalleVex.Components.SettingComboBox();
this.panelSpeaker = new System.Windows.Forms.Panel();
this.settingComboBoxSpeaker = new DalleVex.Components.SettingComboBox();
this.panelAtaLevel = new System.Windows.Forms.Panel();
this.settingComboBoxAtaLevel = new DalleVex.Components.SettingComboBox();
this.panelAtaOffsetPos = new System.Windows.Forms.Panel();
this.settingComboBoxAtaOffsetPos = new DalleVex.Components.SettingComboBox();
this.panelAtaOffsetNeg = new System.Windows.Forms.Panel();
this.settingComboBoxAtaOffsetNeg = new DalleVex.Components.SettingComboBox();
this.panelPowerAmp = new System.Windows.Forms.Panel();
this.settingComboBoxPowerAmp = new DalleVex.Components.SettingComboBox();
this.tabPageGeneral = new System.Windows.Forms.TabPage();
this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
this.labelGraph = new System.Windows.Forms.Label();
this.checkBoxShowSelector = new System.Windows.Forms.CheckBox();
this.checkBoxShowMeasuredTime = new System.Windows.Forms.CheckBox();
this.checkBoxSaveData = new System.Windows.Forms.CheckBox();
this.tabPageColors = new System.Windows.Forms.TabPage();
this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
this.labelColors = new System.Windows.Forms.Label();
this.traceStylesView = new DalleVex.FenmeVio.Controls.TraceStylesView();
this.horizontalDivider2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
this.tabPageVars = new System.Windows.Forms.TabPage();
this.splitContainer1 = new System.Windows.Forms.SplitContainer();
this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
this.userVariablesControl1 = new DalleVex.Components.WPF.UserVariablesControl();
this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
this.editPathWithVariablesControl1 = new DalleVex.Components.WPF.EditPathWithVariablesControl();
this.buttonCancel = new System.Windows.Forms.Button();
this.buttonOK = new System.Windows.Forms.Button();
this.buttonHelp = new System.Windows.Forms.Button();
this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
this.buttonSequenceProperties = new System.Windows.Forms.Button();
this.timer1 = new System.Windows.Forms.Timer(this.components);
this.tabControl1.SuspendLayout();
this.tabPageGenerator.SuspendLayout();
this.tableLayoutPanel1.SuspendLayout();
this.panelAnalogUnbalanced.SuspendLayout();
this.panelHeadphoneAmp.SuspendLayout();
this.panelAnalogBalanced.SuspendLayout();
this.panelSpeaker.SuspendLayout();
this.panelAtaLevel.SuspendLayout();
this.panelAtaOffsetPos.SuspendLayout();
this.panelAtaOffsetNeg.SuspendLayout();
this.panelPowerAmp.SuspendLayout();
this.tabPageGeneral.SuspendLayout();
this.tabPageColors.SuspendLayout();
this.apTableLayoutPanel1.SuspendLayout();
this.tabPageVars.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
this.splitContainer1.Panel1.SuspendLayout();
this.splitContainer1.Panel2.SuspendLayout();
this.splitContainer1.SuspendLayout();
this.SuspendLayout();
// 
// tabControl1
// 
resources.ApplyResources(this.tabControl1, "tabControl1");
this.helpContextProvider1.SetContextId(this.tabControl1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.tabControl1.Controls.Add(this.tabPageGenerator);
this.tabControl1.Controls.Add(this.tabPageGeneral);
this.tabControl1.Controls.Add(this.tabPageColors);
this.tabControl1.Controls.Add(this.tabPageVars);
this.tabControl1.Name = "tabControl1";
this.tabControl1.SelectedIndex = 0;
this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
// 
// tabPageGenerator
// 
this.helpContextProvider1.SetContextId(this.tabPageGenerator, DalleVex.FenmeVio.UserModel.HelpContextId.ProjectSettingsGenerator);
this.tabPageGenerator.Controls.Add(this.tableLayoutPanel1);
resources.ApplyResources(this.tabPageGenerator, "tabPageGenerator");
this.tabPageGenerator.Name = "tabPageGenerator";
this.tabPageGenerator.UseVisualStyleBackColor = true;
// 
// tableLayoutPanel1
// 
resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.tableLayoutPanel1.Controls.Add(this.horizontalDividerFaults, 0, 12);
this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxAtaOffsetNeg, 0, 8);
this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxAtaOffsetPos, 0, 7);
this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxAtaLevel, 0, 6);
this.tableLayoutPanel1.Controls.Add(this.labelVmaxExplanation, 0, 2);
this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxSpeaker, 0, 5);
this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxAnalogBalanced, 0, 4);
this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxAnalogUnbalanced, 0, 3);
this.tableLayoutPanel1.Controls.Add(this.horizontalDivider4, 0, 1);
this.tableLayoutPanel1.Controls.Add(this.labelGlobalVmax, 0, 0);
this.tableLayoutPanel1.Controls.Add(this.labelFaultTitle, 0, 11);
this.tableLayoutPanel1.Controls.Add(this.labelFaultExplanation, 0, 13);
this.tableLayoutPanel1.Controls.Add(this.radioButtonFaultAbort, 0, 14);
this.tableLayoutPanel1.Controls.Add(this.radioButtonFaultContinue, 0, 15);
this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxPowerAmplifier, 0, 9);
this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxHeadphoneAmplifier, 0, 10);
this.tableLayoutPanel1.Controls.Add(this.panelAnalogUnbalanced, 1, 3);
this.tableLayoutPanel1.Controls.Add(this.panelHeadphoneAmp, 1, 10);
this.tableLayoutPanel1.Controls.Add(this.panelAnalogBalanced, 1, 4);
this.tableLayoutPanel1.Controls.Add(this.panelSpeaker, 1, 5);
this.tableLayoutPanel1.Controls.Add(this.panelAtaLevel, 1, 6);
this.tableLayoutPanel1.Controls.Add(this.panelAtaOffsetPos, 1, 7);
this.tableLayoutPanel1.Controls.Add(this.panelAtaOffsetNeg, 1, 8);
this.tableLayoutPanel1.Controls.Add(this.panelPowerAmp, 1, 9);
this.tableLayoutPanel1.Name = "tableLayoutPanel1";
// 
// horizontalDividerFaults
// 
this.tableLayoutPanel1.SetColumnSpan(this.horizontalDividerFaults, 2);
this.helpContextProvider1.SetContextId(this.horizontalDividerFaults, DalleVex.FenmeVio.UserModel.HelpContextId.None);
resources.ApplyResources(this.horizontalDividerFaults, "horizontalDividerFaults");
this.horizontalDividerFaults.Label = null;
this.horizontalDividerFaults.Name = "horizontalDividerFaults";
this.horizontalDividerFaults.TabStop = false;
// 
// settingCheckBoxAtaOffsetNeg
// 
resources.ApplyResources(this.settingCheckBoxAtaOffsetNeg, "settingCheckBoxAtaOffsetNeg");
this.helpContextProvider1.SetContextId(this.settingCheckBoxAtaOffsetNeg, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.settingCheckBoxAtaOffsetNeg.Name = "settingCheckBoxAtaOffsetNeg";
this.settingCheckBoxAtaOffsetNeg.UseVisualStyleBackColor = true;
this.settingCheckBoxAtaOffsetNeg.CheckedChanged += new System.EventHandler(this.settingCheckBoxEnable_CheckedChanged);
// 
// settingCheckBoxAtaOffsetPos
// 
resources.ApplyResources(this.settingCheckBoxAtaOffsetPos, "settingCheckBoxAtaOffsetPos");
this.helpContextProvider1.SetContextId(this.settingCheckBoxAtaOffsetPos, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.settingCheckBoxAtaOffsetPos.Name = "settingCheckBoxAtaOffsetPos";
this.settingCheckBoxAtaOffsetPos.UseVisualStyleBackColor = true;
this.settingCheckBoxAtaOffsetPos.CheckedChanged += new System.EventHandler(this.settingCheckBoxEnable_CheckedChanged);
// 
// settingCheckBoxAtaLevel
// 
resources.ApplyResources(this.settingCheckBoxAtaLevel, "settingCheckBoxAtaLevel");
this.helpContextProvider1.SetContextId(this.settingCheckBoxAtaLevel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.settingCheckBoxAtaLevel.Name = "settingCheckBoxAtaLevel";
this.settingCheckBoxAtaLevel.UseVisualStyleBackColor = true;
this.settingCheckBoxAtaLevel.CheckedChanged += new System.EventHandler(this.settingCheckBoxEnable_CheckedChanged);
// 
// labelVmaxExplanation
// 
resources.ApplyResources(this.labelVmaxExplanation, "labelVmaxExplanation");
this.tableLayoutPanel1.SetColumnSpan(this.labelVmaxExplanation, 2);
this.helpContextProvider1.SetContextId(this.labelVmaxExplanation, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.labelVmaxExplanation.Name = "labelVmaxExplanation";
// 
// settingCheckBoxSpeaker
// 
resources.ApplyResources(this.settingCheckBoxSpeaker, "settingCheckBoxSpeaker");
this.helpContextProvider1.SetContextId(this.settingCheckBoxSpeaker, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.settingCheckBoxSpeaker.Name = "settingCheckBoxSpeaker";
this.settingCheckBoxSpeaker.UseVisualStyleBackColor = true;
this.settingCheckBoxSpeaker.CheckedChanged += new System.EventHandler(this.settingCheckBoxEnable_CheckedChanged);
// 
// settingCheckBoxAnalogBalanced
// 
resources.ApplyResources(this.settingCheckBoxAnalogBalanced, "settingCheckBoxAnalogBalanced");
this.helpContextProvider1.SetContextId(this.settingCheckBoxAnalogBalanced, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.settingCheckBoxAnalogBalanced.Name = "settingCheckBoxAnalogBalanced";
this.settingCheckBoxAnalogBalanced.UseVisualStyleBackColor = true;
this.settingCheckBoxAnalogBalanced.CheckedChanged += new System.EventHandler(this.settingCheckBoxEnable_CheckedChanged);
// 
// settingCheckBoxAnalogUnbalanced
// 
resources.ApplyResources(this.settingCheckBoxAnalogUnbalanced, "settingCheckBoxAnalogUnbalanced");
this.helpContextProvider1.SetContextId(this.settingCheckBoxAnalogUnbalanced, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.settingCheckBoxAnalogUnbalanced.Name = "settingCheckBoxAnalogUnbalanced";
this.settingCheckBoxAnalogUnbalanced.UseVisualStyleBackColor = true;
this.settingCheckBoxAnalogUnbalanced.CheckedChanged += new System.EventHandler(this.settingCheckBoxEnable_CheckedChanged);
// 
// horizontalDivider4
// 
this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider4, 2);
this.helpContextProvider1.SetContextId(this.horizontalDivider4, DalleVex.FenmeVio.UserModel.HelpContextId.None);
resources.ApplyResources(this.horizontalDivider4, "horizontalDivider4");
this.horizontalDivider4.Label = null;
this.horizontalDivider4.Name = "horizontalDivider4";
this.horizontalDivider4.TabStop = false;
// 
// labelGlobalVmax
// 
resources.ApplyResources(this.labelGlobalVmax, "labelGlobalVmax");
this.helpContextProvider1.SetContextId(this.labelGlobalVmax, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.labelGlobalVmax.Name = "labelGlobalVmax";
// 
// labelFaultTitle
// 
resources.ApplyResources(this.labelFaultTitle, "labelFaultTitle");
this.tableLayoutPanel1.SetColumnSpan(this.labelFaultTitle, 2);
this.helpContextProvider1.SetContextId(this.labelFaultTitle, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.labelFaultTitle.Name = "labelFaultTitle";
// 
// labelFaultExplanation
// 
resources.ApplyResources(this.labelFaultExplanation, "labelFaultExplanation");
this.tableLayoutPanel1.SetColumnSpan(this.labelFaultExplanation, 2);
this.helpContextProvider1.SetContextId(this.labelFaultExplanation, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.labelFaultExplanation.Name = "labelFaultExplanation";
// 
// radioButtonFaultAbort
// 
resources.ApplyResources(this.radioButtonFaultAbort, "radioButtonFaultAbort");
this.tableLayoutPanel1.SetColumnSpan(this.radioButtonFaultAbort, 2);
this.helpContextProvider1.SetContextId(this.radioButtonFaultAbort, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.radioButtonFaultAbort.Name = "radioButtonFaultAbort";
this.radioButtonFaultAbort.TabStop = true;
this.radioButtonFaultAbort.UseVisualStyleBackColor = true;
// 
// radioButtonFaultContinue
// 
resources.ApplyResources(this.radioButtonFaultContinue, "radioButtonFaultContinue");
this.tableLayoutPanel1.SetColumnSpan(this.radioButtonFaultContinue, 2);
this.helpContextProvider1.SetContextId(this.radioButtonFaultContinue, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.radioButtonFaultContinue.Name = "radioButtonFaultContinue";
this.radioButtonFaultContinue.TabStop = true;
this.radioButtonFaultContinue.UseVisualStyleBackColor = true;
// 
// settingCheckBoxPowerAmplifier
// 
resources.ApplyResources(this.settingCheckBoxPowerAmplifier, "settingCheckBoxPowerAmplifier");
this.helpContextProvider1.SetContextId(this.settingCheckBoxPowerAmplifier, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.settingCheckBoxPowerAmplifier.Name = "settingCheckBoxPowerAmplifier";
this.settingCheckBoxPowerAmplifier.UseVisualStyleBackColor = true;
this.settingCheckBoxPowerAmplifier.CheckedChanged += new System.EventHandler(this.settingCheckBoxEnable_CheckedChanged);
// 
// settingCheckBoxHeadphoneAmplifier
// 
resources.ApplyResources(this.settingCheckBoxHeadphoneAmplifier, "settingCheckBoxHeadphoneAmplifier");
this.helpContextProvider1.SetContextId(this.settingCheckBoxHeadphoneAmplifier, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.settingCheckBoxHeadphoneAmplifier.Name = "settingCheckBoxHeadphoneAmplifier";
this.settingCheckBoxHeadphoneAmplifier.UseVisualStyleBackColor = true;
this.settingCheckBoxHeadphoneAmplifier.CheckedChanged += new System.EventHandler(this.settingCheckBoxEnable_CheckedChanged);
// 
// panelAnalogUnbalanced
// 
resources.ApplyResources(this.panelAnalogUnbalanced, "panelAnalogUnbalanced");
this.helpContextProvider1.SetContextId(this.panelAnalogUnbalanced, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.panelAnalogUnbalanced.Controls.Add(this.settingComboBoxAnalogUnbalanced);
this.panelAnalogUnbalanced.Name = "panelAnalogUnbalanced";
// 
// settingComboBoxAnalogUnbalanced
// 
this.helpContextProvider1.SetContextId(this.settingComboBoxAnalogUnbalanced, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.settingComboBoxAnalogUnbalanced.CustomIncFunc = null;
this.settingComboBoxAnalogUnbalanced.FormattingEnabled = true;
this.settingComboBoxAnalogUnbalanced.HideTextWhenDisabled = false;
resources.ApplyResources(this.settingComboBoxAnalogUnbalanced, "settingComboBoxAnalogUnbalanced");
this.settingComboBoxAnalogUnbalanced.Name = "settingComboBoxAnalogUnbalanced";
this.settingComboBoxAnalogUnbalanced.ShowUpownButtons = false;
// 
// panelHeadphoneAmp
// 
resources.ApplyResources(this.panelHeadphoneAmp, "panelHeadphoneAmp");
this.helpContextProvider1.SetContextId(this.panelHeadphoneAmp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.panelHeadphoneAmp.Controls.Add(this.settingComboBoxHeadphoneAmp);
this.panelHeadphoneAmp.Name = "panelHeadphoneAmp";
// 
// settingComboBoxHeadphoneAmp
// 
this.helpContextProvider1.SetContextId(this.settingComboBoxHeadphoneAmp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.settingComboBoxHeadphoneAmp.CustomIncFunc = null;
this.settingComboBoxHeadphoneAmp.FormattingEnabled = true;
this.settingComboBoxHeadphoneAmp.HideTextWhenDisabled = false;
resources.ApplyResources(this.settingComboBoxHeadphoneAmp, "settingComboBoxHeadphoneAmp");
this.settingComboBoxHeadphoneAmp.Name = "settingComboBoxHeadphoneAmp";
this.settingComboBoxHeadphoneAmp.ShowUpownButtons = true;
// 
// panelAnalogBalanced
// 
resources.ApplyResources(this.panelAnalogBalanced, "panelAnalogBalanced");
this.helpContextProvider1.SetContextId(this.panelAnalogBalanced, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.panelAnalogBalanced.Controls.Add(this.settingComboBoxAnalogBalanced);
this.panelAnalogBalanced.Name = "panelAnalogBalanced";
// 
// settingComboBoxAnalogBalanced
// 
this.helpContextProvider1.SetContextId(this.settingComboBoxAnalogBalanced, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.settingComboBoxAnalogBalanced.CustomIncFunc = null;
this.settingComboBoxAnalogBalanced.FormattingEnabled = true;
this.settingComboBoxAnalogBalanced.HideTextWhenDisabled = false;
resources.ApplyResources(this.settingComboBoxAnalogBalanced, "settingComboBoxAnalogBalanced");
this.settingComboBoxAnalogBalanced.Name = "settingComboBoxAnalogBalanced";
this.settingComboBoxAnalogBalanced.ShowUpownButtons = true;
// 
// panelSpeaker
// 
resources.ApplyResources(this.panelSpeaker, "panelSpeaker");
this.helpContextProvider1.SetContextId(this.panelSpeaker, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.panelSpeaker.Controls.Add(this.settingComboBoxSpeaker);
this.panelSpeaker.Name = "panelSpeaker";
// 
// settingComboBoxSpeaker
// 
this.helpContextProvider1.SetContextId(this.settingComboBoxSpeaker, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.settingComboBoxSpeaker.CustomIncFunc = null;
this.settingComboBoxSpeaker.FormattingEnabled = true;
this.settingComboBoxSpeaker.HideTextWhenDisabled = false;
resources.ApplyResources(this.settingComboBoxSpeaker, "settingComboBoxSpeaker");
this.settingComboBoxSpeaker.Name = "settingComboBoxSpeaker";
this.settingComboBoxSpeaker.ShowUpownButtons = true;
// 
// panelAtaLevel
// 
resources.ApplyResources(this.panelAtaLevel, "panelAtaLevel");
this.helpContextProvider1.SetContextId(this.panelAtaLevel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.panelAtaLevel.Controls.Add(this.settingComboBoxAtaLevel);
this.panelAtaLevel.Name = "panelAtaLevel";
// 
// settingComboBoxAtaLevel
// 
this.helpContextProvider1.SetContextId(this.settingComboBoxAtaLevel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.settingComboBoxAtaLevel.CustomIncFunc = null;
this.settingComboBoxAtaLevel.FormattingEnabled = true;
this.settingComboBoxAtaLevel.HideTextWhenDisabled = false;
resources.ApplyResources(this.settingComboBoxAtaLevel, "settingComboBoxAtaLevel");
this.settingComboBoxAtaLevel.Name = "settingComboBoxAtaLevel";
this.settingComboBoxAtaLevel.ShowUpownButtons = true;
// 
// panelAtaOffsetPos
// 
resources.ApplyResources(this.panelAtaOffsetPos, "panelAtaOffsetPos");
this.helpContextProvider1.SetContextId(this.panelAtaOffsetPos, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.panelAtaOffsetPos.Controls.Add(this.settingComboBoxAtaOffsetPos);
this.panelAtaOffsetPos.Name = "panelAtaOffsetPos";
// 
// settingComboBoxAtaOffsetPos
// 
this.helpContextProvider1.SetContextId(this.settingComboBoxAtaOffsetPos, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.settingComboBoxAtaOffsetPos.CustomIncFunc = null;
this.settingComboBoxAtaOffsetPos.FormattingEnabled = true;
this.settingComboBoxAtaOffsetPos.HideTextWhenDisabled = false;
resources.ApplyResources(this.settingComboBoxAtaOffsetPos, "settingComboBoxAtaOffsetPos");
this.settingComboBoxAtaOffsetPos.Name = "settingComboBoxAtaOffsetPos";
this.settingComboBoxAtaOffsetPos.ShowUpownButtons = true;
// 
// panelAtaOffsetNeg
// 
resources.ApplyResources(this.panelAtaOffsetNeg, "panelAtaOffsetNeg");
this.helpContextProvider1.SetContextId(this.panelAtaOffsetNeg, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.panelAtaOffsetNeg.Controls.Add(this.settingComboBoxAtaOffsetNeg);
this.panelAtaOffsetNeg.Name = "panelAtaOffsetNeg";
// 
// settingComboBoxAtaOffsetNeg
// 
this.helpContextProvider1.SetContextId(this.settingComboBoxAtaOffsetNeg, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.settingComboBoxAtaOffsetNeg.CustomIncFunc = null;
this.settingComboBoxAtaOffsetNeg.FormattingEnabled = true;
this.settingComboBoxAtaOffsetNeg.HideTextWhenDisabled = false;
resources.ApplyResources(this.settingComboBoxAtaOffsetNeg, "settingComboBoxAtaOffsetNeg");
this.settingComboBoxAtaOffsetNeg.Name = "settingComboBoxAtaOffsetNeg";
this.settingComboBoxAtaOffsetNeg.ShowUpownButtons = true;
// 
// panelPowerAmp
// 
resources.ApplyResources(this.panelPowerAmp, "panelPowerAmp");
this.helpContextProvider1.SetContextId(this.panelPowerAmp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.panelPowerAmp.Controls.Add(this.settingComboBoxPowerAmp);
this.panelPowerAmp.Name = "panelPowerAmp";
// 
// settingComboBoxPowerAmp
// 
this.helpContextProvider1.SetContextId(this.settingComboBoxPowerAmp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.settingComboBoxPowerAmp.CustomIncFunc = null;
this.settingComboBoxPowerAmp.FormattingEnabled = true;
this.settingComboBoxPowerAmp.HideTextWhenDisabled = false;
resources.ApplyResources(this.settingComboBoxPowerAmp, "settingComboBoxPowerAmp");
this.settingComboBoxPowerAmp.Name = "settingComboBoxPowerAmp";
this.settingComboBoxPowerAmp.ShowUpownButtons = true;
// 
// tabPageGeneral
// 
this.helpContextProvider1.SetContextId(this.tabPageGeneral, DalleVex.FenmeVio.UserModel.HelpContextId.ProjectSettingsGeneral);
this.tabPageGeneral.Controls.Add(this.horizontalDivider1);
this.tabPageGeneral.Controls.Add(this.labelGraph);
this.tabPageGeneral.Controls.Add(this.checkBoxShowSelector);
this.tabPageGeneral.Controls.Add(this.checkBoxShowMeasuredTime);
this.tabPageGeneral.Controls.Add(this.checkBoxSaveData);
this.tabPageGeneral.ForeColor = System.Drawing.SystemColors.ControlText;
resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
this.tabPageGeneral.Name = "tabPageGeneral";
this.tabPageGeneral.UseVisualStyleBackColor = true;
// 
// horizontalDivider1
// 
this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
this.horizontalDivider1.Label = null;
this.horizontalDivider1.Name = "horizontalDivider1";
this.horizontalDivider1.TabStop = false;
// 
// labelGraph
// 
resources.ApplyResources(this.labelGraph, "labelGraph");
this.helpContextProvider1.SetContextId(this.labelGraph, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.labelGraph.Name = "labelGraph";
// 
// checkBoxShowSelector
// 
resources.ApplyResources(this.checkBoxShowSelector, "checkBoxShowSelector");
this.helpContextProvider1.SetContextId(this.checkBoxShowSelector, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.checkBoxShowSelector.Name = "checkBoxShowSelector";
this.checkBoxShowSelector.UseVisualStyleBackColor = true;
// 
// checkBoxShowMeasuredTime
// 
resources.ApplyResources(this.checkBoxShowMeasuredTime, "checkBoxShowMeasuredTime");
this.helpContextProvider1.SetContextId(this.checkBoxShowMeasuredTime, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.checkBoxShowMeasuredTime.Name = "checkBoxShowMeasuredTime";
this.checkBoxShowMeasuredTime.UseVisualStyleBackColor = true;
// 
// checkBoxSaveData
// 
resources.ApplyResources(this.checkBoxSaveData, "checkBoxSaveData");
this.helpContextProvider1.SetContextId(this.checkBoxSaveData, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.checkBoxSaveData.Name = "checkBoxSaveData";
this.checkBoxSaveData.UseVisualStyleBackColor = true;
// 
// tabPageColors
// 
this.helpContextProvider1.SetContextId(this.tabPageColors, DalleVex.FenmeVio.UserModel.HelpContextId.ProjectSettingsColors);
this.tabPageColors.Controls.Add(this.apTableLayoutPanel1);
resources.ApplyResources(this.tabPageColors, "tabPageColors");
this.tabPageColors.Name = "tabPageColors";
this.tabPageColors.UseVisualStyleBackColor = true;
// 
// apTableLayoutPanel1
// 
resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.apTableLayoutPanel1.Controls.Add(this.labelColors, 0, 0);
this.apTableLayoutPanel1.Controls.Add(this.traceStylesView, 0, 2);
this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider2, 0, 1);
this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
// 
// labelColors
// 
resources.ApplyResources(this.labelColors, "labelColors");
this.helpContextProvider1.SetContextId(this.labelColors, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.labelColors.Name = "labelColors";
// 
// traceStylesView
// 
this.helpContextProvider1.SetContextId(this.traceStylesView, DalleVex.FenmeVio.UserModel.HelpContextId.None);
resources.ApplyResources(this.traceStylesView, "traceStylesView");
this.traceStylesView.Name = "traceStylesView";
// 
// horizontalDivider2
// 
this.helpContextProvider1.SetContextId(this.horizontalDivider2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
resources.ApplyResources(this.horizontalDivider2, "horizontalDivider2");
this.horizontalDivider2.Label = null;
this.horizontalDivider2.Name = "horizontalDivider2";
this.horizontalDivider2.TabStop = false;
// 
// tabPageVars
// 
this.helpContextProvider1.SetContextId(this.tabPageVars, DalleVex.FenmeVio.UserModel.HelpContextId.ProjectSettingsVariables);
this.tabPageVars.Controls.Add(this.splitContainer1);
resources.ApplyResources(this.tabPageVars, "tabPageVars");
this.tabPageVars.Name = "tabPageVars";
this.tabPageVars.UseVisualStyleBackColor = true;
// 
// splitContainer1
// 
this.helpContextProvider1.SetContextId(this.splitContainer1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
resources.ApplyResources(this.splitContainer1, "splitContainer1");
this.splitContainer1.Name = "splitContainer1";
// 
// splitContainer1.Panel1
// 
this.helpContextProvider1.SetContextId(this.splitContainer1.Panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.splitContainer1.Panel1.Controls.Add(this.elementHost1);
// 
// splitContainer1.Panel2
// 
this.helpContextProvider1.SetContextId(this.splitContainer1.Panel2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.splitContainer1.Panel2.Controls.Add(this.elementHost2);
// 
// elementHost1
// 
this.helpContextProvider1.SetContextId(this.elementHost1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
resources.ApplyResources(this.elementHost1, "elementHost1");
this.elementHost1.Name = "elementHost1";
this.elementHost1.Child = this.userVariablesControl1;
// 
// elementHost2
// 
this.helpContextProvider1.SetContextId(this.elementHost2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
resources.ApplyResources(this.elementHost2, "elementHost2");
this.elementHost2.Name = "elementHost2";
this.elementHost2.Child = this.editPathWithVariablesControl1;
// 
// buttonCancel
// 
resources.ApplyResources(this.buttonCancel, "buttonCancel");
this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
this.buttonCancel.Name = "buttonCancel";
// 
// buttonOK
// 
resources.ApplyResources(this.buttonOK, "buttonOK");
this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
this.buttonOK.Name = "buttonOK";
this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
// 
// buttonHelp
// 
resources.ApplyResources(this.buttonHelp, "buttonHelp");
this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.buttonHelp.Name = "buttonHelp";
this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
// 
// helpContextProvider1
// 
this.helpContextProvider1.CustomHelpFile = null;
// 
// buttonSequenceProperties
// 
resources.ApplyResources(this.buttonSequenceProperties, "buttonSequenceProperties");
this.helpContextProvider1.SetContextId(this.buttonSequenceProperties, DalleVex.FenmeVio.UserModel.HelpContextId.None);
this.buttonSequenceProperties.DialogResult = System.Windows.Forms.DialogResult.OK;
this.buttonSequenceProperties.Name = "buttonSequenceProperties";
this.buttonSequenceProperties.Click += new System.EventHandler(this.buttonSequenceProperties_Click);
// 
// timer1
// 
this.timer1.Interval = 1000;
this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
// 
// ProjectSettingsDialog
// 
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
resources.ApplyResources(this, "$this");
this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.ProjectSettingsDialog);
this.Controls.Add(this.buttonSequenceProperties);
this.Controls.Add(this.buttonCancel);
this.Controls.Add(this.buttonOK);
this.Controls.Add(this.buttonHelp);
this.Controls.Add(this.tabControl1);
this.KeyPreview = true;
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "ProjectSettingsDialog";
this.ShowIcon = false;
this.ShowInTaskbar = false;
this.tabControl1.ResumeLayout(false);
this.tabPageGenerator.ResumeLayout(false);
this.tabPageGenerator.PerformLayout();
this.tableLayoutPanel1.ResumeLayout(false);
this.tableLayoutPanel1.PerformLayout();
this.panelAnalogUnbalanced.ResumeLayout(false);
this.panelHeadphoneAmp.ResumeLayout(false);
this.panelAnalogBalanced.ResumeLayout(false);
this.panelSpeaker.ResumeLayout(false);
this.panelAtaLevel.ResumeLayout(false);
this.panelAtaOffsetPos.ResumeLayout(false);
this.panelAtaOffsetNeg.ResumeLayout(false);
this.panelPowerAmp.ResumeLayout(false);
this.tabPageGeneral.ResumeLayout(false);
this.tabPageGeneral.PerformLayout();
this.tabPageColors.ResumeLayout(false);
this.apTableLayoutPanel1.ResumeLayout(false);
this.apTableLayoutPanel1.PerformLayout();
this.tabPageVars.ResumeLayout(false);
this.splitContainer1.Panel1.ResumeLayout(false);
this.splitContainer1.Panel2.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
this.splitContainer1.ResumeLayout(false);
this.ResumeLayout(false);
        }
    }
}
