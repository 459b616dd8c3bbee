/*
 * Lets the user choose a starting point for a new multitone signal definition and then opens the
 * frequency editor on it. The choices are a blank custom definition whose range and tone count can
 * be edited, a built-in known signal, or an external definition or waveform held in the blob
 * store. The constructor fixes a sample rate from the active signal path, snaps the default range
 * to the frequency grid, and places editable setting controls in the same table cells as read-only
 * reading boxes. Each selection change builds a definition through GetSignalDefinition only to
 * display its parameters. EditNewDefinition builds one with a unique name and hands it to the
 * editor, whose save function stores it.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.Wave;
using DalleVex.Processing.Measurements.Multitone;
using System;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Dialogs {
    internal class CreateMultitoneDefinitionDialog : TelviRixDialog {
        /// <summary>
        /// Passed unchanged to every quantize, validate, base-frequency and create call in this
        /// class, so the range the user edits and the generated signal share one grid.
        /// </summary>
        private const int CycleRepeatTime = 9600;
        private readonly SettingComboBox settingComboBoxMinFreq;
        private readonly SettingComboBox settingComboBoxMaxFreq;
        private readonly SettingNumericUpDown settingNumericUpDownNumTones;
        /// <summary>
        /// These settings read and write this dialog's own fields through the lambdas given to
        /// them, not the state base.
        /// </summary>
        private readonly DisconnectedDoubleSetting minSetting;
        private readonly DisconnectedDoubleSetting maxSetting;
        private readonly DisconnectedIntSetting numPointsSetting;
        private readonly ISignalSelector selector;
        /// <summary>
        /// Set once in the constructor and used by all later validation, so a change to the signal
        /// path after the dialog opens is not picked up.
        /// </summary>
        private readonly double sampleRate;
        private System.ComponentModel.IContainer components;
        private HelpContextProvider helpContextProvider1;
        private Button buttonHelp;
        private Button buttonCancel;
        private Button buttonOK;
        private Label label1;
        private ComboBox comboBox1;
        private ReadingTextBox readingTextBoxTones;
        private ReadingTextBox readingTextBoxMaxFreq;
        private ReadingTextBox readingTextBoxMinFreq;
        private Label labelTonesDescription;
        private Label labelMaxFreq;
        private Label labelMinFreq;
        private HorizontalDivider horizontalDivider1;
        private Panel panel1;
        private ApTableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// These defaults are replaced by their quantized values in the constructor before any
        /// setting reads them.
        /// </summary>
        private double minFreq = 20.0;
        private double maxFreq = 20000.0;
        private int numPoints = 2;
       
        public CreateMultitoneDefinitionDialog(ISignalSelector selector) {
            InitializeComponent();
            this.selector = selector;
            //Ess-B needs a special sample rate
            var setup = OmManager.Instance.ActiveSignalPath.SignalPathSetup;
            // With Ess-B output and an output sample rate of 0, 44100 is used. Any other digital
            // output domain uses its configured output rate, and analog falls back to 48000.
            if (setup.OutputConnector.Value == OutputConnectorType.DigitalEssentialB
              && setup.OutputSampleRate.Value == 0.0) {
                sampleRate = 44100;
            } else if (setup.OutputDomain.Value.IsDigital()) {
                sampleRate = setup.OutputSampleRate.Value;
            } else {
                sampleRate = 48000.0;
            }
            // Both defaults are snapped to the grid with maxFreq (20000) as the limit before the
            // settings exist, so the first display already shows quantized values.
            var freqs = new[] { minFreq, maxFreq };
            MultitoneGenerationLibrary.QuantizeFrequencies(freqs, sampleRate, maxFreq, CycleRepeatTime);

            minFreq = freqs[0];
            maxFreq = freqs[1];
            // The getter lambda reads the minFreq field, so a later UpdateMinFreq shows up through
            // this setting.
            minSetting = new DisconnectedDoubleSetting(() => minFreq, UpdateMinFreq, () => true, ValidateMinFrequency, Unit.Hz, Unit.Hz, setup.UnitReferences);
            // Each editable control copies the location and tab index of its read-only box and
            // goes into the same table cell. Only one of the pair is shown, as chosen in
            // comboBox1_SelectedIndexChanged.
            this.settingComboBoxMinFreq = new SettingComboBox() {
                Location = this.readingTextBoxMinFreq.Location,
                Setting = minSetting,
                TabIndex = this.readingTextBoxMinFreq.TabIndex
            };
            // Changing either unit copies it to the other, so the min and max boxes always show
            // the same unit.
            minSetting.UnitChanged += minSetting_UnitChanged;
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxMinFreq, 1, 1);

            maxSetting = new DisconnectedDoubleSetting(() => maxFreq, UpdateMaxFreq, () => true, ValidateMaxFrequency, Unit.Hz, Unit.Hz, setup.UnitReferences);
            maxSetting.UnitChanged += maxSetting_UnitChanged;
            this.settingComboBoxMaxFreq = new SettingComboBox() {
                Location = this.readingTextBoxMaxFreq.Location,
                Setting = maxSetting,
                TabIndex = this.readingTextBoxMaxFreq.TabIndex
            };
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxMaxFreq, 1, 2);


            numPointsSetting = new DisconnectedIntSetting(() => numPoints, UpdateNumPoints, () => true, ValidateNumPoints, false);
            // These limits bound the up-down control itself, and ValidateNumPoints adds its
            // sample-rate-dependent check on top.
            this.settingNumericUpDownNumTones = new DalleVex.Components.SettingNumericUpDown() {
                Location = this.readingTextBoxTones.Location,
                Minimum = 2,
                Maximum = 128,
                Setting = numPointsSetting,
                TabIndex = this.readingTextBoxTones.TabIndex,
                Width = (int)(this.readingTextBoxTones.Width * 1.5)
            };
            this.tableLayoutPanel1.Controls.Add(this.settingNumericUpDownNumTones, 1, 3);

            // Custom is added first so that index 0, used both at startup and as the error
            // fallback, is always the blank custom definition.
            this.comboBox1.Items.Add(new ComboItem(null, MultitoneSignalType.Custom, null));
            // Adds every enum value except External and Custom: Custom is already present, and
            // External entries come from the blob store below.
            foreach (MultitoneSignalType type in Enum.GetValues(typeof(MultitoneSignalType))) {
                if (type != MultitoneSignalType.External && type != MultitoneSignalType.Custom)
                    this.comboBox1.Items.Add(new ComboItem(null, type, null));
            }
            // Stored definitions are listed by their blob handle, waveform files by their file
            // info. Waveforms marked as encoded are not listed.
            foreach(BlobHandle bh in BlobStore.Instance.GetAllBlobHandles()) {
                if(bh.Type == BlobType.MultitoneSignalDefinition || bh.Type == BlobType.BinarySequenceDefinition) {
                    this.comboBox1.Items.Add(new ComboItem(null, MultitoneSignalType.External, bh));
                } else if(bh.Type == BlobType.USRPIOwfmType) {
                    var info = WfmUtil.GetWaveformFileInfoFromBlob(bh);
                    if(!info.WfmFileInfo.IsEncoded)
                        this.comboBox1.Items.Add(new ComboItem(info, MultitoneSignalType.External, null));
                }
            }
            // Setting the index raises SelectedIndexChanged, which needs the setting controls
            // created above to toggle their visibility.
            this.comboBox1.SelectedIndex = 0;

        }

        /// <summary>
        /// The null check matters for minSetting_UnitChanged, which is hooked before maxSetting is
        /// assigned.
        /// </summary>
        private void maxSetting_UnitChanged(object sender, EventArgs e) {
            if (this.minSetting != null)
                this.minSetting.Unit = this.maxSetting.Unit;
        }

        private void minSetting_UnitChanged(object sender, EventArgs e) {
            if (this.maxSetting != null)
                this.maxSetting.Unit = this.minSetting.Unit;
        }

        /// <summary>
        /// The proposal is snapped to the grid, then checked by the library. If the result is not
        /// below the current maximum, one base-frequency step under the maximum is returned, so min
        /// stays strictly below max.
        /// </summary>
        private double ValidateMinFrequency(double proposedVal) {
            var freqs = new[] { proposedVal };
            MultitoneGenerationLibrary.QuantizeFrequencies(freqs, sampleRate, maxFreq, CycleRepeatTime);
            double retChange = MultitoneSignal.ValidateMinFrequency(freqs[0], sampleRate, CycleRepeatTime, true, OmManager.Instance.Statebase.OutputDomain.Value.IsDigital());

            if (retChange < maxFreq)
                return retChange;
            else
                return maxFreq - MultitoneGenerationLibrary.BaseFrequency(sampleRate, CycleRepeatTime);
        }

        /// <summary>
        /// The proposal is snapped with Nyquist as the limit, e.g. 24000 at 48000, then validated
        /// against the current minFreq.
        /// </summary>
        private double ValidateMaxFrequency(double proposedVal) {
            var freqs = new[] { proposedVal };
            MultitoneGenerationLibrary.QuantizeFrequencies(freqs, sampleRate, sampleRate / 2, CycleRepeatTime);
            return MultitoneSignal.ValidateMaxFrequency(minFreq, freqs[0], sampleRate, CycleRepeatTime, true, OmManager.Instance.Statebase.OutputDomain.Value.IsDigital());

        }

        private int ValidateNumPoints(int proposedVal) {
            return MultitoneSignal.ValidateNumPoints(proposedVal, sampleRate);
        }

        /// <summary>
        /// Stores the accepted value and tells listeners that it changed. The guard covers a call
        /// made before the setting field is assigned.
        /// </summary>
        private void UpdateMinFreq(double min) {
            this.minFreq = min;
            if (this.minSetting != null)
                this.minSetting.FireValueChanged();
        }

        private void UpdateMaxFreq(double max) {
            this.maxFreq = max;
            if (this.maxSetting != null)
                this.maxSetting.FireValueChanged();
        }

        private void UpdateNumPoints(int pts) {
            this.numPoints = pts;
            if (this.numPointsSetting != null)
                this.numPointsSetting.FireValueChanged();
        }

        private void buttonHelp_Click(object sender, EventArgs e) {
            this.helpContextProvider1.ShowHelp(this);
        }


        /// <summary>
        /// Builds the selected definition only to read its parameters. On an APException the error
        /// is reported and the selection reverts to the custom entry, which raises this handler
        /// again.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            MultitoneDefinitionKnownSignal signalDef;
            try {
                signalDef = GetSignalDefinition((ComboItem)this.comboBox1.SelectedItem, false);
            } catch (APException ex) {
                ErrorService.ReportError(ex);
                this.comboBox1.SelectedIndex = 0;
                return;
            }
            string minStr;
            string maxStr;
            string numStr;
            MultitoneDefinitionKnownSignal.GetSignalParameters(signalDef, false, out minStr, out maxStr, out numStr);
            // Editable definitions show the setting controls, and others show read-only text boxes
            // filled with the definition's parameter strings.
            bool editable = signalDef.CanEdit;
            this.readingTextBoxMaxFreq.Visible = !editable;
            this.readingTextBoxMinFreq.Visible = !editable;
            this.readingTextBoxTones.Visible = !editable;
            this.settingComboBoxMaxFreq.Visible = editable;
            this.settingComboBoxMinFreq.Visible = editable;
            this.settingNumericUpDownNumTones.Visible = editable;
            this.readingTextBoxMinFreq.Text = minStr;
            this.readingTextBoxMaxFreq.Text = maxStr;
            this.readingTextBoxTones.Text = numStr;
        }

        /// <summary>
        /// Custom definitions are built from the current range fields and the up-down value,
        /// external ones are parsed from a blob, and the rest come from the known-signal table.
        /// With getUniqueName a fresh unique blob name is generated; otherwise the combo display
        /// text is used.
        /// </summary>
        private MultitoneDefinitionKnownSignal GetSignalDefinition(ComboItem comboItem, bool getUniqueName) {
            MultitoneSignal ent;
            if (comboItem.signal == MultitoneSignalType.Custom) {
                ent = MultitoneSignal.CreateSignal(sampleRate, CycleRepeatTime, minFreq, maxFreq, true, (int)settingNumericUpDownNumTones.Value, OmManager.Instance.Statebase.OutputDomain.Value.IsDigital());
            } else if(comboItem.signal == MultitoneSignalType.External) {
                // A definition handle is preferred; waveform items leave it null and supply their
                // handle through the file info.
                ent = MultitoneSignal.ParseDefinitionInBlobHandle(comboItem.bhSignalDefinition ?? comboItem.wfmInfo.Bh, OmManager.Instance.Statebase.OutputDomain.Value.IsDigital());
            } else {
                ent = MultitoneKnownSignalTable.GetSignal(comboItem.signal);
            }
            string name;
            if (getUniqueName) {
                name = BlobStore.GetUniqueBlobDefinitionName(Resources.MultitoneBlankDefinition, BlobType.MultitoneSignalDefinition, BlobType.MultitoneSignalDefinition);
            } else {
                name = comboItem.ToString();
            }
            var def = new MultitoneDefinitionKnownSignal(name, ent, OmManager.Instance.ActiveSignalPath.SignalPathSetup.UnitReferences);
            // Only custom definitions get a save function here, and it never selects into the
            // generator.
            if (comboItem.signal == MultitoneSignalType.Custom)
                def.SetSaveFunction(() => SignalDefinitionExtensions.SaveNewDefinition(def, selector, false));
            return def;
        }



        /// <summary>
        /// Shows the editor modally for the selected item under a unique name. An APException is
        /// reported and DialogResult is reset to None, so the failure does not count as an OK
        /// result.
        /// </summary>
        public void EditNewDefinition(bool selectIntoGenerator) {
            try {
                var item = (ComboItem)this.comboBox1.SelectedItem;
                var signal = GetSignalDefinition(item, true);
                // This replaces any save function set in GetSignalDefinition and gives every item
                // type one that honours selectIntoGenerator.
                signal.SetSaveFunction(() => SignalDefinitionExtensions.SaveNewDefinition(signal, selector, selectIntoGenerator));
                using (var dlgM = new EditMultitoneFrequenciesDialog(signal, true))
                    dlgM.ShowDialog();
            } catch (APException ex) {
                ErrorService.ReportError(ex);
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Unhooks the unit handlers attached in the constructor before the designer components are
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.minSetting != null)
                    this.minSetting.UnitChanged -= minSetting_UnitChanged;
                if (this.maxSetting != null)
                    this.maxSetting.UnitChanged -= maxSetting_UnitChanged;
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. Rows 1 to 3 of column 1 hold the read-only boxes, and the constructor
        /// later adds the editable controls to the same cells.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(CreateMultitoneDefinitionDialog));
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.buttonHelp = new Button();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.readingTextBoxTones = new ReadingTextBox();
            this.readingTextBoxMaxFreq = new ReadingTextBox();
            this.readingTextBoxMinFreq = new ReadingTextBox();
            this.labelTonesDescription = new Label();
            this.labelMaxFreq = new Label();
            this.labelMinFreq = new Label();
            this.horizontalDivider1 = new HorizontalDivider();
            this.tableLayoutPanel1 = new ApTableLayoutPanel();
            this.panel1 = new Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            componentResourceManager.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += buttonHelp_Click;
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            componentResourceManager.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOK.DialogResult = DialogResult.OK;
            componentResourceManager.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(this.label1, "label1");
            this.helpContextProvider1.SetContextId(this.label1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.label1.Name = "label1";
            this.helpContextProvider1.SetContextId(this.comboBox1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            componentResourceManager.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            this.readingTextBoxTones.BackColor = System.Drawing.Color.FromArgb(38, 56, 66);
            this.helpContextProvider1.SetContextId(this.readingTextBoxTones, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.readingTextBoxTones.ForeColor = System.Drawing.Color.Lime;
            componentResourceManager.ApplyResources(this.readingTextBoxTones, "readingTextBoxTones");
            this.readingTextBoxTones.Name = "readingTextBoxTones";
            this.readingTextBoxTones.ReadOnly = true;
            this.readingTextBoxTones.ShowDisabled = false;
            this.readingTextBoxMaxFreq.BackColor = System.Drawing.Color.FromArgb(38, 56, 66);
            this.helpContextProvider1.SetContextId(this.readingTextBoxMaxFreq, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.readingTextBoxMaxFreq.ForeColor = System.Drawing.Color.Lime;
            componentResourceManager.ApplyResources(this.readingTextBoxMaxFreq, "readingTextBoxMaxFreq");
            this.readingTextBoxMaxFreq.Name = "readingTextBoxMaxFreq";
            this.readingTextBoxMaxFreq.ReadOnly = true;
            this.readingTextBoxMaxFreq.ShowDisabled = false;
            this.readingTextBoxMinFreq.BackColor = System.Drawing.Color.FromArgb(38, 56, 66);
            this.helpContextProvider1.SetContextId(this.readingTextBoxMinFreq, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.readingTextBoxMinFreq.ForeColor = System.Drawing.Color.Lime;
            componentResourceManager.ApplyResources(this.readingTextBoxMinFreq, "readingTextBoxMinFreq");
            this.readingTextBoxMinFreq.Name = "readingTextBoxMinFreq";
            this.readingTextBoxMinFreq.ReadOnly = true;
            this.readingTextBoxMinFreq.ShowDisabled = false;
            componentResourceManager.ApplyResources(this.labelTonesDescription, "labelTonesDescription");
            this.helpContextProvider1.SetContextId(this.labelTonesDescription, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelTonesDescription.Name = "labelTonesDescription";
            componentResourceManager.ApplyResources(this.labelMaxFreq, "labelMaxFreq");
            this.helpContextProvider1.SetContextId(this.labelMaxFreq, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelMaxFreq.Name = "labelMaxFreq";
            componentResourceManager.ApplyResources(this.labelMinFreq, "labelMinFreq");
            this.helpContextProvider1.SetContextId(this.labelMinFreq, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelMinFreq.Name = "labelMinFreq";
            this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            componentResourceManager.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            componentResourceManager.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBox1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.readingTextBoxTones, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelMinFreq, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelTonesDescription, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelMaxFreq, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.readingTextBoxMinFreq, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.readingTextBoxMaxFreq, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            componentResourceManager.ApplyResources(this.panel1, "panel1");
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Name = "panel1";
            componentResourceManager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.buttonCancel;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.Uut_AddMeasurementSignalDefinitionUIModel);
            base.Controls.Add(this.tableLayoutPanel1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CreateMultitoneDefinitionDialog";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// One combo entry: a known or custom signal type, a stored definition handle, or waveform
        /// file info. At most one of the last two is set.
        /// </summary>
        private class ComboItem {
            public readonly WfmBlobInfo wfmInfo;
            public readonly MultitoneSignalType signal;
            public readonly BlobHandle bhSignalDefinition;
            public ComboItem(WfmBlobInfo info, MultitoneSignalType signal, BlobHandle bhSignal) {
                this.wfmInfo = info;
                this.signal = signal;
                this.bhSignalDefinition = bhSignal;
            }
            /// <summary>
            /// The name comes from the first source present: waveform blob, definition blob,
            /// resource string for a known type, or the blank-definition resource for Custom.
            /// </summary>
            public override string ToString() {
                if (wfmInfo != null)
                    return wfmInfo.Bh.Name;
                else if (bhSignalDefinition != null)
                    return bhSignalDefinition.Name;
                else if (signal != MultitoneSignalType.Custom)
                    return ResourceService.GetString(signal);
                else
                    return Resources.MultitoneBlankDefinition;

            }
        }
    }
}
