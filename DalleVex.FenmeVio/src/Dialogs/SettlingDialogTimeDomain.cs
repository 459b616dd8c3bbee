/*
 * Edits the settling parameters of one input through a fixed dialog. The constructor binds the
 * enabled, track-first and timeout controls to the collection's settings. It subscribes to
 * connector changes on every input, to domain changes on its own input, and to timeout and
 * per-channel changes. The reading-type combo lists only the channels whose data axis is valid for
 * the current domain and connector, and the selected channel is wired into the embedded
 * time-domain settling control. Domain or connector changes re-sync the combo in collection order,
 * and Dispose removes every subscription the constructor made.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Statebase.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.BenchMode;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using ResourceService = DalleVex.Core.ResourceService;

namespace DalleVex.FenmeVio.Dialogs
{
    internal partial class SettlingDialogTimeDomain : Form
    {
        private SettlingParametersExCollection _settling;
        private ISetting _timeoutSetting;
        private SignalPathInputConnectorSettingsKind _inputSettings;
        private SignalPathSetupContext _setupContext;

        /// <summary>
        /// Key for saved window placement, built from the form Name and the one-based input index;
        /// for example InputIndex 0 gives "SettlingDialogTimeDomain_1", so each input keeps its own
        /// window position.
        /// </summary>
        private readonly string _windowPrefName;

        public SettlingDialogTimeDomain(SettlingParametersExCollection settling, SignalPathSetupContext setupContext)
        {
            InitializeComponent();

            _setupContext = setupContext;
            // Every input's connector is watched, not only this one, because the title depends on
            // whether any input uses FromSignalPath.
            foreach (var inputSetting in _setupContext.InputSettings)
            {
                inputSetting.EffectiveInputConnector.ValueChanged += EffectiveInputConnectorOnValueChanged;
            }

            _settling = settling;

            // InputIndex is used directly as a list index, so the settling collection must belong
            // to an input that exists in the context.
            _inputSettings = setupContext.InputSettings[settling.InputIndex];
            _inputSettings.InputDomain.ValueChanged += InputDomainOnValueChanged;

            _windowPrefName = $"{Name}_{_inputSettings.InputIndex + 1}";

            _timeoutSetting = _settling.ReadingTimeoutSetting;
            _timeoutSetting.ValueChanged += OnSettlingValueChanged;

            // Any channel change or timeout change re-evaluates whether the reset button should be
            // enabled.
            foreach (BenchTestSettlingParametersExChannelCollection settlingCh in _settling)
            {
                settlingCh.SettingChanged+= OnSettlingValueChanged;
            }

            settingCheckBoxTrackFirst.Setting = _settling.TrackFirstSetting;

            settingCheckBoxEnabled.Setting = _settling.EnabledSetting;


            settingTextBoxTimeout.Setting = settling.ReadingTimeoutSetting;

            var inputDomain = _inputSettings.InputDomain.Value;
            var inputConnector = _inputSettings.EffectiveInputConnector.Value;

            // The combo holds the channel collection objects themselves, so later code can find,
            // remove and insert them by reference.
            foreach (BenchTestSettlingParametersExChannelCollection settlingCh in settling)
            {
                var dataType = settlingCh.MeterType.LookupDataAxis();

                if (Enums.IsValid(dataType, inputDomain, inputConnector))
                {
                    comboBoxReadingType.Items.Add(settlingCh);
                }
            }

            // At least one channel must be valid here, or setting index 0 throws; setting it
            // raises SelectedIndexChanged, which connects the settling control to the first
            // channel.
            comboBoxReadingType.SelectedIndex = 0;

            buttonResetToDefault.Enabled = settling.HasChanged;
        }

        /// <summary>
        /// Reports which input this dialog edits; it is the same index used for the window
        /// preference key.
        /// </summary>
        public int Input => _settling.InputIndex;


        private void UpdateTitle()
        {
            // The input number and connector name appear in the title only while no input is
            // FromSignalPath; otherwise the plain title is shown.
            if (_setupContext.InputSettings.All(i =>
                i.EffectiveInputConnector.Value !=
                InputConnectorType.FromSignalPath))
            {
                Text =
                    $"{Properties.Resources.SettlingTabTitle} ({ResourceService.ToResourceString(StatusBarField.CurrentInput, _inputSettings.InputIndex + 1)} {ResourceService.ToResourceString(_inputSettings.EffectiveInputConnector.Value)})";
            }
            else
            {
                Text = Properties.Resources.SettlingTabTitle;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            UpdateTitle();
            base.OnShown(e);
        }

        private void EffectiveInputConnectorOnValueChanged(object sender, EventArgs e)
        {
            UpdateTitle();

            // Events from other inputs only refresh the title. For this input, switching to
            // FromSignalPath closes the dialog, and any other connector re-filters the reading
            // types like a domain change.
            if (sender == _inputSettings.EffectiveInputConnector)
            {
                if (_inputSettings.EffectiveInputConnector.Value == InputConnectorType.FromSignalPath)
                {
                    Close();
                }
                else
                {
                    OnInputDomainChanged();
                }
            }
        }

        private void InputDomainOnValueChanged(object sender, EventArgs eventArgs)
        {
            OnInputDomainChanged();
        }

        private void OnSettlingValueChanged(object sender, EventArgs eventArgs)
        {
            buttonResetToDefault.Enabled = _settling.HasChanged;
        }

        private void SettlingControlOnSizeChanged(object sender, EventArgs eventArgs)
        {
            horizontalDivider1.Width = 1;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Placement is restored after base.OnLoad, so the restored values are applied after
            // the base load handling.
            WindowUtilities.RestoreWindowPreferences(this, _windowPrefName);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Saved as a global preference under the per-input key, before the base close handling
            // runs.
            WindowUtilities.SaveWindowPreferences(this, _windowPrefName, PreferencesType.Global);
            base.OnFormClosed(e);
        }

        private void buttonResetToDefault_Click(object sender, EventArgs e)
        {
            // Defaults are restored only on Yes; No leaves every setting untouched.
            if (MessageBox.Show(Owner, Properties.Resources.ConfirmResetSettling, Properties.Resources.ConfirmResetSettlingTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _settling.ResetToDefaults();
            }
        }

        private void OnInputDomainChanged()
        {
            var domain = _inputSettings.InputDomain.Value;
            var connector = _inputSettings.EffectiveInputConnector.Value;

            // The settling control is detached first so it is never bound to a channel that gets
            // removed from the combo below.
            timeDomainSettlingControl1.Disconnect();

            for (var i = 0; i < _settling.Count; i++)
            {
                var settlingCh = _settling[i];

                var settlingType = settlingCh.MeterType;

                var dataType = settlingType.LookupDataAxis();
                var valid = Enums.IsValid(dataType, domain, connector);
                var inList = comboBoxReadingType.Items.Contains(settlingCh);

                if (inList)
                {
                    if (!valid)
                    {
                        comboBoxReadingType.Items.Remove(settlingCh);
                    }
                }
                else
                {
                    // Example: the collection is [A,B,C], the combo holds [A,C], and B becomes
                    // valid at i=1; one earlier channel (A) is in the combo, so B is inserted at
                    // 1, giving [A,B,C].
                    if (valid)
                    {
                        // Inserting after the earlier channels already in the combo keeps it in
                        // collection order, because entries before index i have already been made
                        // to match their validity.
                        var insertIndex = Enumerable.Range(0, i).Count(j => comboBoxReadingType.Items.Contains(_settling[j]));
                        comboBoxReadingType.Items.Insert(insertIndex, settlingCh);
                    }
                }
            }

            // Removing the selected channel leaves no selection, so the first entry is chosen;
            // this throws if the list became empty.
            if (comboBoxReadingType.SelectedIndex == -1)
            {
                comboBoxReadingType.SelectedIndex = 0;
            }

            // This reconnects even when the selection index did not change, because Disconnect
            // above always ran.
            if (comboBoxReadingType.SelectedItem is BenchTestSettlingParametersExChannelCollection selectedItem)
            {
                timeDomainSettlingControl1.Reconnect(selectedItem);
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Detaching before reattaching keeps the control bound to at most one channel at a
            // time.
            timeDomainSettlingControl1.Disconnect();

            if (comboBoxReadingType.SelectedItem is BenchTestSettlingParametersExChannelCollection selectedItem)
            {
                timeDomainSettlingControl1.Reconnect(selectedItem);
            }
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
            // Outlines column 0 of the row holding the settling control. Width and height are
            // reduced by 1 because DrawRectangle's outline extends one pixel past them, and this
            // keeps the right and bottom edges inside the cell.
            var r = tableLayoutPanel1.GetCellRect(tableLayoutPanel1.GetRow(timeDomainSettlingControl1), 0);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each handler added in the constructor is removed here, so the setting objects
                // stop calling into a disposed form. Nulling each field makes a second Dispose
                // skip that block.
                if (_settling != null)
                {
                    foreach (BenchTestSettlingParametersExChannelCollection settlingCh in _settling)
                    {
                        settlingCh.SettingChanged -= OnSettlingValueChanged;
                    }

                    _settling = null;
                }

                if (_setupContext != null)
                {
                    foreach (var inputSetting in _setupContext.InputSettings)
                    {
                        inputSetting.EffectiveInputConnector.ValueChanged -= EffectiveInputConnectorOnValueChanged;
                    }

                    _setupContext = null;
                }

                if (_inputSettings != null)
                {
                    _inputSettings.InputDomain.ValueChanged -= InputDomainOnValueChanged;
                    _inputSettings = null;
                }

                if (_timeoutSetting != null)
                {
                    _timeoutSetting.ValueChanged -= OnSettlingValueChanged;
                    _timeoutSetting = null;
                }


                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }

    partial class SettlingDialogTimeDomain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected HelpContextProvider helpContextProvider1;
        private SettingCheckBox settingCheckBoxTrackFirst;
        private Button buttonResetToDefault;
        protected Button buttonHelp;
        protected Button buttonOK;
        private Panel panelButtons;
        private SettingCheckBox settingCheckBoxEnabled;
        private Label labelTimeout;
        private SettingTextBox settingTextBoxTimeout;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        /// <summary>
        /// Outer layout rows: 0 holds the enabled, reset and timeout row, 1 the divider, 2 the
        /// reading-type row, 3 the settling control, and 4 the Help and OK buttons.
        /// </summary>
        private ApTableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// One row holding, left to right, the enabled checkbox, the reset button, the timeout
        /// label and the timeout box.
        /// </summary>
        private ApTableLayoutPanel tableLayoutPanel2;
        private TimeDomainSettlingControl timeDomainSettlingControl1;
        private Label labelReadingType;
        private ComboBox comboBoxReadingType;
        /// <summary>
        /// One row holding the reading-type label, the reading-type combo and the track-first
        /// checkbox.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel3;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettlingDialogTimeDomain));
            this.helpContextProvider1 = new global::DalleVex.Components.HelpContextProvider(this.components);
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.timeDomainSettlingControl1 = new global::DalleVex.FenmeVio.Controls.TimeDomainSettlingControl();
            this.horizontalDivider1 = new global::DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.tableLayoutPanel2 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.settingTextBoxTimeout = new DalleVex.Components.SettingTextBox();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.buttonResetToDefault = new System.Windows.Forms.Button();
            this.settingCheckBoxEnabled = new DalleVex.Components.SettingCheckBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxReadingType = new System.Windows.Forms.ComboBox();
            this.labelReadingType = new System.Windows.Forms.Label();
            this.settingCheckBoxTrackFirst = new DalleVex.Components.SettingCheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tableLayoutPanel1.Controls.Add(this.panelButtons, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.timeDomainSettlingControl1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.helpContextProvider1.SetContextId(this.panelButtons, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelButtons.Controls.Add(this.buttonHelp);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Name = "panelButtons";
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            resources.ApplyResources(this.timeDomainSettlingControl1, "timeDomainSettlingControl1");
            this.helpContextProvider1.SetContextId(this.timeDomainSettlingControl1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.timeDomainSettlingControl1.Name = "timeDomainSettlingControl1";
            this.timeDomainSettlingControl1.SizeChanged += new System.EventHandler(this.SettlingControlOnSizeChanged);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tableLayoutPanel2.Controls.Add(this.settingTextBoxTimeout, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelTimeout, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonResetToDefault, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.settingCheckBoxEnabled, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.helpContextProvider1.SetContextId(this.settingTextBoxTimeout, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingTextBoxTimeout.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxTimeout, "settingTextBoxTimeout");
            this.settingTextBoxTimeout.Name = "settingTextBoxTimeout";
            this.settingTextBoxTimeout.Setting = null;
            this.settingTextBoxTimeout.UseDefaultWindowEditingRules = false;
            resources.ApplyResources(this.labelTimeout, "labelTimeout");
            this.helpContextProvider1.SetContextId(this.labelTimeout, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelTimeout.Name = "labelTimeout";
            resources.ApplyResources(this.buttonResetToDefault, "buttonResetToDefault");
            this.helpContextProvider1.SetContextId(this.buttonResetToDefault, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonResetToDefault.Name = "buttonResetToDefault";
            this.buttonResetToDefault.UseVisualStyleBackColor = true;
            this.buttonResetToDefault.Click += new System.EventHandler(this.buttonResetToDefault_Click);
            resources.ApplyResources(this.settingCheckBoxEnabled, "settingCheckBoxEnabled");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxEnabled, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxEnabled.Name = "settingCheckBoxEnabled";
            this.settingCheckBoxEnabled.Setting = null;
            this.settingCheckBoxEnabled.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel3, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxReadingType, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelReadingType, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.settingCheckBoxTrackFirst, 2, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.helpContextProvider1.SetContextId(this.comboBoxReadingType, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxReadingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReadingType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxReadingType, "comboBoxReadingType");
            this.comboBoxReadingType.Name = "comboBoxReadingType";
            this.comboBoxReadingType.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            resources.ApplyResources(this.labelReadingType, "labelReadingType");
            this.helpContextProvider1.SetContextId(this.labelReadingType, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelReadingType.Name = "labelReadingType";
            resources.ApplyResources(this.settingCheckBoxTrackFirst, "settingCheckBoxTrackFirst");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxTrackFirst, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxTrackFirst.Name = "settingCheckBoxTrackFirst";
            this.settingCheckBoxTrackFirst.Setting = null;
            this.settingCheckBoxTrackFirst.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.settling_x_properties);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettlingDialogTimeDomain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
