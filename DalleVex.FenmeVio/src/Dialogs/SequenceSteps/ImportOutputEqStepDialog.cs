/*
 * Edits one import step of a sequence: either an output EQ import, with EQ type, result name,
 * input channel and invert options, or an amplifier correction curve import, which shows only the
 * step name and file path. Both public constructors chain into the private one, which snapshots
 * the step's values into _initialState before any setting is bound, then binds the name and path
 * settings. Changes to the path, result name and EQ type re-run EnableControls, which decides
 * whether OK is enabled. Closing by cancel with unsaved changes asks for confirmation and, if
 * given, commits the snapshot back through OmManager to restore the step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using ImportGeneratorEqStepKind = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.ImportGeneratorEqStepKind;
using Properties = DalleVex.FenmeVio.Properties;
using SequenceStepKind = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepKind;
using OmManager = DalleVex.FenmeVio.State.Facade.OmManager;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{   
    public class ImportOutputEqStepDialog : Form
    {
        /// <summary>
        /// The step under edit; its original values are held in _initialState for the cancel check
        /// and restore.
        /// </summary>
        private readonly SequenceStepKind _step;
        private StringSetting _resultNameSetting;
        private BoolSetting _invertSetting;
        private StringSetting _stepNameSetting;
        private StringSetting _pathSetting;
        /// <summary>
        /// Stays null when the dialog is built for an amplifier correction curve; EnableControls
        /// uses that null to skip the EQ-specific check.
        /// </summary>
        private EnumSetting<EQType> _eqTypeSetting;
        private ChannelIndexSetting _channelSetting;

        private System.ComponentModel.IContainer components;
        private HorizontalDivider horizontalDivider1;
        private HelpContextProvider helpContextProvider1;
        private Label labelItemName;
        public SettingTextBox settingTextBoxStepName;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonHelp;
        private SettingCheckBox settingCheckBoxInvert;
        private ApTableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private FilePathSelectorTextBox filePathSelectorTextBox1;
        private Label labelEqType;
        private SettingComboBox settingComboBoxEqType;
        private Label labelResultName;
        private Label labelChannel;
        private SettingTextBox settingTextBoxResultName;
        private SettingComboBox settingComboBoxChannel;

        #region Private class ChannelIndexSetting
        /// <summary>
        /// Stores a zero-based channel index but shows one-based labels, so Value 0 displays as the
        /// label for 1 and Value 15 as the label for 16.
        /// </summary>
        private class ChannelIndexSetting : IntSetting
        {
            /// <summary>
            /// Fixes the selectable indices at 0 to 15.
            /// </summary>
            private const int ChannelCount = 16;

            public ChannelIndexSetting(IIntKind_ReadWrite sv) : base(sv)
            {
            }

            public override string[] Values
            {
                get
                {
                    // A new array of 16 labels is built on every read, with label i showing the
                    // number i + 1.
                    var res = new string[ChannelCount];
                    for (int i = 0; i < ChannelCount; ++i)
                        res[i] = ResourceService.ToResourceString(ResourceString.NumberExtendedFull, (i + 1));
                    return res;
                }
            }

            public override string Text
            {
                // Formats Value + 1 directly, so an index outside 0 to 15 still yields text, just
                // not one of the Values entries.
                get { return ResourceService.ToResourceString(ResourceString.NumberExtendedFull, Value + 1); }
                set
                {
                    // Finds the label by a case-insensitive invariant-culture comparison; its
                    // position becomes the index, so matching the third label sets Value to 2.
                    // Text that matches no label leaves Value unchanged.
                    var values = Values;
                    for (int i = 0; i < values.Length; ++i)
                        if (string.Compare(values[i], value, StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            Value = i;
                            break;
                        }
                }
            }
        }
        #endregion

        /// <summary>
        /// Creates a new ImportOutputEqStepDialog
        /// </summary>
        /// <param name="step">The step to be edited</param>
        public ImportOutputEqStepDialog(ImportGeneratorEqStepKind step)
            : this(step, step.FilePath, HelpContextId.ImportOutputEq)
        {
            // IncludeEq filters the choices, so Unspecified is never offered.
            _eqTypeSetting  = new EnumSetting<EQType>(step.EqType, IncludeEq);
            // Subscribed because choosing Absolute adds the result-name requirement to OK.
            _eqTypeSetting.ValueChanged += SettingOnValueChanged;
            settingComboBoxEqType.Setting = _eqTypeSetting;

            _resultNameSetting = new StringSetting(step.ResultNameForAbsoluteEq);
            _resultNameSetting.ValueChanged += SettingOnValueChanged;
            settingTextBoxResultName.Setting = _resultNameSetting;
            // Registers the label and text box with the setting under the Visible binding type;
            // Dispose clears both bindings again.
            EventBindings.Set(labelResultName, _resultNameSetting, EventBindings.Type.Visible);
            EventBindings.Set(settingTextBoxResultName, _resultNameSetting, EventBindings.Type.Visible);

            // Not subscribed to ValueChanged, since the channel does not affect whether OK is
            // enabled.
            _channelSetting = new ChannelIndexSetting(step.InputChannelForAbsoluteEq);
            settingComboBoxChannel.Setting = _channelSetting;
            EventBindings.Set(labelChannel, _channelSetting, EventBindings.Type.Visible);
            EventBindings.Set(settingComboBoxChannel, _channelSetting, EventBindings.Type.Visible);

            _invertSetting = new BoolSetting(step.Invert);
            settingCheckBoxInvert.Setting = _invertSetting;
            EventBindings.Set(settingCheckBoxInvert, _invertSetting, EventBindings.Type.Visible);
            // Runs again now that the EQ type and result name settings exist; the private
            // constructor's earlier call only saw the path.
            EnableControls();
        }

        /// <summary>
        /// Filters the EQ types offered
        /// </summary>
        /// <param name="eq">the EQ type</param>
        /// <returns>true if it matches the filtering criteria</returns>
        private bool IncludeEq(EQType eq)
        {
            return eq != EQType.Unspecified;
        }

        /// <summary>
        /// Creates a new ImportOutputEqStepDialog
        /// </summary>
        /// <param name="step">The step to be edited</param>
        public ImportOutputEqStepDialog(ImportAmplifierCorrectionCurveStepKind step)
            : this(step, step.FilePath, HelpContextId.ImportAmplifierCorrectionCurve)
        {
            // The EQ-specific settings are never created on this path, so these controls are
            // hidden and the fields stay null.
            labelEqType.Visible = false;
            settingComboBoxEqType.Visible = false;
            
            labelResultName.Visible = false;
            settingTextBoxResultName.Visible = false;

            labelChannel.Visible = false;
            settingComboBoxChannel.Visible = false;

            settingCheckBoxInvert.Visible = false;
        }

        /// <summary>
        /// Filled once by CacheValues before any edit; serves as both the comparison base for
        /// AnyChanges and the change set committed to undo edits on cancel.
        /// </summary>
        private readonly List<StatebaseChange> _initialState = new List<StatebaseChange>();
        private ImportOutputEqStepDialog(SequenceStepKind step, IStringKind_ReadWrite fileNameVar, HelpContextId helpId)
        {
            // Must come first, because every later step uses the designer-created controls.
            InitializeComponent();
            _step = step;
            // Cached before any setting is bound, so the snapshot holds the step as it was when
            // the dialog opened.
            _step.CacheValues(_initialState);

            // Replaces the form-level context id that InitializeComponent assigned, so each public
            // constructor gets its own help topic.
            helpContextProvider1.SetContextId(this, helpId);

            _stepNameSetting = new StringSetting(step.Name);
            settingTextBoxStepName.Setting = _stepNameSetting;

            _pathSetting = new StringSetting(fileNameVar);
            _pathSetting.ValueChanged += SettingOnValueChanged;
            filePathSelectorTextBox1.DereferenceLinks = false;
            filePathSelectorTextBox1.Connect("", _pathSetting,
                Properties.Resources.ImportDataStepBrowseTitle,
                FilePathSelectorTextBox.FileDialogType.OpenFile,
                true);
            // Called here so OK starts in the right state (the output EQ constructor calls it again
            // once its settings exist); after this path, result name and EQ type changes
            // re-evaluate it.
            EnableControls();
            ShellStepDialog.AlignColumns(tableLayoutPanel1);
        }        

        private void SettingOnValueChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        /// <inheritdoc />
        protected override void OnLoad(EventArgs e)
        {
            // Sets the caption from the step's type before the base load runs.
            Text = string.Format(Properties.Resources.SequenceStepTitleFormat, ResourceService.GetString(_step.StepType));
            base.OnLoad(e);
            // Restored after the base load, keyed by the form's Name; OnFormClosed saves under the
            // same key.
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        /// <inheritdoc />
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Perm);
            base.OnFormClosed(e);
        }

        /// <inheritdoc />
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only user closes and closes with no stated reason reach the prompt; other close
            // reasons pass straight through.
            if(e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
            {
                // The Cancel button sets Cancel, and closing a modal form from its title bar also
                // leaves Cancel; OK sets OK and skips the prompt.
                if (DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        // With no changes since the snapshot, the dialog closes without asking.
                        if (_step.AnyChanges(_initialState))
                        {
                            if (MessageBox.Show(Properties.Resources.ConfirmCancelChanges,
                                    Properties.Resources.CancelChangesTitle,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.No)
                            {
                                // Answering No keeps the dialog open with the edits intact.
                                e.Cancel = true;
                            }
                            else
                            {
                                // Writes the snapshot values back onto the step, undoing the
                                // dialog's edits.
                                OmManager.Instance.CommitMultipleChanges(_initialState, false);
                            }
                        }
                    }
                    catch (APException ex)
                    {
                        // A failed check or restore is reported and the dialog stays open, so the
                        // step is not left half restored behind a closed window.
                        ErrorService.ReportError(ex, false);
                        e.Cancel = true;
                    }
                }
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// OK requires a non-empty path, and for an Absolute EQ also a non-empty result name. For
        /// example, path "a.txt" with Absolute and an empty result name disables OK; the same path
        /// with another EQ type enables it.
        /// </summary>
        private void EnableControls()
        {
            var valid = true;
            if(_eqTypeSetting != null)
            {
                if(_eqTypeSetting.Value == EQType.Absolute)
                {
                    // Safe to read because _resultNameSetting is created in the same constructor
                    // as _eqTypeSetting.
                    valid = !string.IsNullOrEmpty(_resultNameSetting.Value);
                }
            }
            buttonOK.Enabled = !string.IsNullOrEmpty(_pathSetting.Value) && valid;
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // Each control is detached and each handler removed before its setting is disposed, so
            // no control or handler is left holding a disposed setting.
            if (disposing)
            {
                settingTextBoxStepName.Setting = null;

                _stepNameSetting?.Dispose();
                _stepNameSetting = null;

                settingTextBoxResultName.Setting = null;
                EventBindings.Clear(labelResultName);
                EventBindings.Clear(settingTextBoxResultName);
                if (_resultNameSetting != null)
                {
                    _resultNameSetting.ValueChanged -= SettingOnValueChanged;
                    _resultNameSetting.Dispose();
                    _resultNameSetting = null;
                }
                
                settingComboBoxEqType.Setting = null;
                if (_eqTypeSetting != null)
                    _eqTypeSetting.ValueChanged -= SettingOnValueChanged;
                _eqTypeSetting?.Dispose();
                _eqTypeSetting = null;

                EventBindings.Clear(labelChannel);
                EventBindings.Clear(settingComboBoxChannel);
                settingComboBoxChannel.Setting = null;
                _channelSetting?.Dispose();
                _channelSetting = null;

                EventBindings.Clear(settingCheckBoxInvert);
                settingCheckBoxInvert.Setting = null;
                _invertSetting?.Dispose();
                _invertSetting = null;

                settingTextBoxStepName.Setting = null;
                _stepNameSetting?.Dispose();
                _stepNameSetting = null;

                // Disconnected before the path setting is disposed, for the same reason as the
                // other controls.
                filePathSelectorTextBox1.Disconnect();
                if (_pathSetting != null)
                {
                    _pathSetting.ValueChanged -= SettingOnValueChanged;
                    _pathSetting.Dispose();
                    _pathSetting = null;
                }
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Layout, texts and sizes come from the form's resources; the form's help id set near the
        /// end is overwritten by the private constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportOutputEqStepDialog));
            this.horizontalDivider1 = new HorizontalDivider();
            this.labelItemName = new Label();
            this.settingTextBoxStepName = new SettingTextBox();
            this.helpContextProvider1 = new HelpContextProvider(this.components);
            this.tableLayoutPanel1 = new ApTableLayoutPanel();
            this.panel1 = new Panel();
            this.buttonHelp = new Button();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.settingCheckBoxInvert = new SettingCheckBox();
            this.filePathSelectorTextBox1 = new FilePathSelectorTextBox();
            this.labelEqType = new Label();
            this.settingComboBoxEqType = new SettingComboBox();
            this.labelResultName = new Label();
            this.labelChannel = new Label();
            this.settingTextBoxResultName = new SettingTextBox();
            this.settingComboBoxChannel = new SettingComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // labelItemName
            // 
            resources.ApplyResources(this.labelItemName, "labelItemName");
            this.helpContextProvider1.SetContextId(this.labelItemName, HelpContextId.None);
            this.labelItemName.Name = "labelItemName";
            // 
            // settingTextBoxStepName
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxStepName, HelpContextId.None);
            this.settingTextBoxStepName.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxStepName, "settingTextBoxStepName");
            this.settingTextBoxStepName.Name = "settingTextBoxStepName";
            this.settingTextBoxStepName.UseDefaultWindowEditingRules = false;
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, HelpContextId.None);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelItemName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxStepName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxInvert, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.filePathSelectorTextBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelEqType, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxEqType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelResultName, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelChannel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxResultName, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxChannel, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, HelpContextId.None);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Name = "panel1";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, HelpContextId.None);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, HelpContextId.None);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, HelpContextId.None);
            this.buttonOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            // 
            // settingCheckBoxInvert
            // 
            resources.ApplyResources(this.settingCheckBoxInvert, "settingCheckBoxInvert");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxInvert, HelpContextId.None);
            this.settingCheckBoxInvert.Name = "settingCheckBoxInvert";
            this.settingCheckBoxInvert.UseVisualStyleBackColor = true;
            // 
            // filePathSelectorTextBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.filePathSelectorTextBox1, 2);
            this.helpContextProvider1.SetContextId(this.filePathSelectorTextBox1, HelpContextId.None);
            resources.ApplyResources(this.filePathSelectorTextBox1, "filePathSelectorTextBox1");
            this.filePathSelectorTextBox1.Label = "From File:";
            this.filePathSelectorTextBox1.Name = "filePathSelectorTextBox1";
            // 
            // labelEqType
            // 
            resources.ApplyResources(this.labelEqType, "labelEqType");
            this.helpContextProvider1.SetContextId(this.labelEqType, HelpContextId.None);
            this.labelEqType.Name = "labelEqType";
            // 
            // settingComboBoxEqType
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxEqType, HelpContextId.None);
            this.settingComboBoxEqType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.settingComboBoxEqType.FormattingEnabled = true;
            this.settingComboBoxEqType.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxEqType, "settingComboBoxEqType");
            this.settingComboBoxEqType.Name = "settingComboBoxEqType";
            this.settingComboBoxEqType.ShowUpownButtons = false;
            // 
            // labelResultName
            // 
            resources.ApplyResources(this.labelResultName, "labelResultName");
            this.helpContextProvider1.SetContextId(this.labelResultName, HelpContextId.None);
            this.labelResultName.Name = "labelResultName";
            // 
            // labelChannel
            // 
            resources.ApplyResources(this.labelChannel, "labelChannel");
            this.helpContextProvider1.SetContextId(this.labelChannel, HelpContextId.None);
            this.labelChannel.Name = "labelChannel";
            // 
            // settingTextBoxResultName
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxResultName, HelpContextId.None);
            this.settingTextBoxResultName.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxResultName, "settingTextBoxResultName");
            this.settingTextBoxResultName.Name = "settingTextBoxResultName";
            this.settingTextBoxResultName.UseDefaultWindowEditingRules = false;
            // 
            // settingComboBoxChannel
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxChannel, HelpContextId.None);
            this.settingComboBoxChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.settingComboBoxChannel.FormattingEnabled = true;
            this.settingComboBoxChannel.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxChannel, "settingComboBoxChannel");
            this.settingComboBoxChannel.Name = "settingComboBoxChannel";
            this.settingComboBoxChannel.ShowUpownButtons = false;
            // 
            // ImportOutputEqStepDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, HelpContextId.ImportDataStep);
            this.Controls.Add(this.tableLayoutPanel1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportOutputEqStepDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
