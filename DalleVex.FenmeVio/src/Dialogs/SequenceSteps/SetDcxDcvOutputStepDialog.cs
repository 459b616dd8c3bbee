/*
 * A modal editor for one DCX DC output sequence step: the constructor copies the step's name,
 * message, port, on/off state, voltage level and delay into the controls. Level and delay are not
 * bound to the step directly; each SettingTextBox reads and writes a private working field through
 * lambdas, and those fields are clipped to their allowed ranges. When OK is clicked, each edited
 * value is compared with the step, and only the ones that differ are sent to OmManager as one
 * batch. Window placement is restored on load and saved on close under the form's Name.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.Controls;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
  /// <summary>
  /// Summary description for SetDcxDcvOutputStepDialog.
  /// </summary>
  public class SetDcxDcvOutputStepDialog : Form
  {
    /// <summary>
    /// Set only by the two-argument constructor; buttonOK_Click reads it, so the parameterless
    /// constructor is usable only for the designer.
    /// </summary>
    private readonly SetDcxDcvOutputStepKind step;

    /// <summary>
    /// Working copy of the delay that textBoxDelay edits; the step itself is untouched until OK
    /// commits.
    /// </summary>
    private double _delay;
    private double _level;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Label labelItemName;
    private HelpContextProvider helpContextProvider1;
    public TextBox textBoxItemName;
    private Button buttonOK;
    private Button buttonCancel;
    private Button buttonHelp;
    private HorizontalDivider horizontalDivider1;
    private TextBox textBoxMessage;
    private Label labelMessage;
    private SettingTextBox textBoxDelay;
    private Label labelDelay;
    private Label labelDcvPort;
    private SettingTextBox textBoxDcvLevel;
    private Label labelDcvLevel;
    private Panel panelButtons;
    private FlowLayoutPanel flowLayoutPanelOutput;
    private RadioButton radioButtonOn;
    private RadioButton radioButtonOff;
    private ComboBox comboBoxPortSelection;
    private Label labelOutput;
    private ApTableLayoutPanel tableLayoutPanel1;

    public SetDcxDcvOutputStepDialog()
    {
      InitializeComponent();
    }
    /// <summary>
    /// Constructor
    /// </summary>
    public SetDcxDcvOutputStepDialog(SetDcxDcvOutputStepKind step, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
      : this()
    {
      //
      // Update the settings to match what is in the 'model'
      //
      this.textBoxItemName.Text = step.Name.Value;
      this.textBoxMessage.Text = step.Message.Value;
      
      // Set up the port selector combo box
      Utility.LoadComboBox<DcxDcvChannel>(comboBoxPortSelection, null, null);
      // OK reads the port back as SelectedIndex cast to DcxDcvChannel, so this relies on the
      // combo's item order matching the enum's numeric values.
      comboBoxPortSelection.SelectedItem = ResourceService.GetString(step.Port.Value);

      // Set up the level setting
      _level = step.Level.Value;
      // Entries pass through CoreUtils.ClipDouble with DCxSettingsKind.MinDcv and MaxDcv before
      // being stored in _level, in volts.
      textBoxDcvLevel.Setting = new DisconnectedDoubleSetting(() => _level, d => _level = d, CoreUtils.AlwaysTrue, d => CoreUtils.ClipDouble(d, DCxSettingsKind.MinDcv, DCxSettingsKind.MaxDcv), Unit.Volts, Unit.Volts, unitRefs, false);
      
      // Set up the output selector
      radioButtonOn.Checked = step.Enable.Value;
      // Both are set explicitly so exactly one button is checked regardless of designer defaults.
      radioButtonOff.Checked = !step.Enable.Value;
      
      this.step = step;
      //
      // Set up the delay setting
      //
      _delay = step.Delay.Value;
      // The lambda captures the parameter step, so the MaxDelay bound works even though the field
      // was assigned just above; the delay is clipped to 0..MaxDelay in milliseconds.
      textBoxDelay.Setting = new DisconnectedDoubleSetting(() => _delay, v => _delay = v, CoreUtils.AlwaysTrue, d => CoreUtils.ClipDouble(d, 0, step.MaxDelay), Unit.Milliseconds, Unit.Milliseconds, unitRefs, false);
      // Needed when Enable is false: Checked stays at its default false, CheckedChanged never
      // fires, and the level box would otherwise stay enabled.
      EnableControls();
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      WindowUtilities.RestoreWindowPreferences((WindowWrapper)this, this.Name);
    }


    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      WindowUtilities.SaveWindowPreferences((WindowWrapper)this, this.Name, PreferencesType.Window);
      base.OnFormClosed(e);
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      helpContextProvider1.ShowHelp(this);
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      try
      {
        //
        // Build a list of changes
        //
        var changes = new List<StatebaseChange>();

        // Delay is compared exactly, whereas level below uses a 0.001 tolerance: a stored 5.0
        // against an edited 5.0004 differs by 0.0004, so no level change is added.
        if (step.Delay.Value != _delay)
          changes.Add(new ScalarChange(step.Delay, _delay));
        //
        // Add change for name
        //
        if(step.Name.Value != textBoxItemName.Text)
          changes.Add(new ScalarChange(step.Name, textBoxItemName.Text));

        // Unchanged fields add nothing; with no edits an empty list is still passed to
        // CommitMultipleChanges.
        if (step.Message.Value != textBoxMessage.Text)
          changes.Add(new ScalarChange(step.Message, textBoxMessage.Text));

        // Determine if the port selector changed
        if((int)step.Port.Value!= comboBoxPortSelection.SelectedIndex)
          changes.Add(new ScalarChange(step.Port, (DcxDcvChannel)comboBoxPortSelection.SelectedIndex));
   
        // Determine if the level has changed
        if (Math.Abs(step.Level.Value - _level) > 0.001)
          changes.Add(new ScalarChange(step.Level, _level));

        // Determine if the output selector has changed
        if(step.Enable.Value != radioButtonOn.Checked)
          changes.Add(new ScalarChange(step.Enable, radioButtonOn.Checked));

        // Post the changes so they get to the model
        OmManager.Instance.CommitMultipleChanges(changes);
      }
      catch (APException ex)
      {
        // If something went wrong, do not allow the dialog to close
        ErrorService.ReportError(ex);
        // buttonOK carries DialogResult.OK, so resetting it to None keeps the form open for
        // correction.
        DialogResult = DialogResult.None;
      }
    }

    private void radioButtonOn_CheckedChanged(object sender, EventArgs e)
    {
      EnableControls();
    }

    /// <summary>
    /// Enable controls according to the state of the radio buttons
    /// </summary>
    private void EnableControls()
    {
      // Level only matters when the output is On; disabling the box leaves _level unchanged, so no
      // level change is committed while Off.
      textBoxDcvLevel.Enabled = radioButtonOn.Checked;
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components owns helpContextProvider1, so disposing it releases the provider too.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.labelItemName = new System.Windows.Forms.Label();
      this.textBoxItemName = new System.Windows.Forms.TextBox();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonHelp = new System.Windows.Forms.Button();
      this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
      this.textBoxMessage = new System.Windows.Forms.TextBox();
      this.labelMessage = new System.Windows.Forms.Label();
      this.textBoxDelay = new DalleVex.Components.SettingTextBox();
      this.labelDelay = new System.Windows.Forms.Label();
      this.labelDcvPort = new System.Windows.Forms.Label();
      this.textBoxDcvLevel = new DalleVex.Components.SettingTextBox();
      this.labelDcvLevel = new System.Windows.Forms.Label();
      this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
      this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
      this.comboBoxPortSelection = new System.Windows.Forms.ComboBox();
      this.panelButtons = new System.Windows.Forms.Panel();
      this.flowLayoutPanelOutput = new System.Windows.Forms.FlowLayoutPanel();
      this.radioButtonOn = new System.Windows.Forms.RadioButton();
      this.radioButtonOff = new System.Windows.Forms.RadioButton();
      this.labelOutput = new System.Windows.Forms.Label();
      this.tableLayoutPanel1.SuspendLayout();
      this.panelButtons.SuspendLayout();
      this.flowLayoutPanelOutput.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelItemName
      // 
      this.labelItemName.AutoSize = true;
      this.helpContextProvider1.SetContextId(this.labelItemName, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.labelItemName.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelItemName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelItemName.Location = new System.Drawing.Point(3, 0);
      this.labelItemName.Name = "labelItemName";
      this.labelItemName.Size = new System.Drawing.Size(104, 29);
      this.labelItemName.TabIndex = 0;
      this.labelItemName.Text = "Step Name:";
      this.labelItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // textBoxItemName
      // 
      this.helpContextProvider1.SetContextId(this.textBoxItemName, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.textBoxItemName.Location = new System.Drawing.Point(113, 3);
      this.textBoxItemName.Name = "textBoxItemName";
      this.textBoxItemName.Size = new System.Drawing.Size(457, 23);
      this.textBoxItemName.TabIndex = 1;
      // 
      // buttonOK
      // 
      this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.buttonOK.Location = new System.Drawing.Point(1, 2);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(87, 28);
      this.buttonOK.TabIndex = 0;
      this.buttonOK.Text = "OK";
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.buttonCancel.Location = new System.Drawing.Point(94, 2);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(87, 28);
      this.buttonCancel.TabIndex = 1;
      this.buttonCancel.Text = "Cancel";
      // 
      // buttonHelp
      // 
      this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.buttonHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.buttonHelp.Location = new System.Drawing.Point(188, 2);
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.Size = new System.Drawing.Size(87, 28);
      this.buttonHelp.TabIndex = 2;
      this.buttonHelp.Text = "Help";
      this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
      // 
      // textBoxMessage
      // 
      this.helpContextProvider1.SetContextId(this.textBoxMessage, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.textBoxMessage.Location = new System.Drawing.Point(113, 121);
      this.textBoxMessage.Name = "textBoxMessage";
      this.textBoxMessage.Size = new System.Drawing.Size(457, 23);
      this.textBoxMessage.TabIndex = 9;
      // 
      // labelMessage
      // 
      this.labelMessage.AutoSize = true;
      this.helpContextProvider1.SetContextId(this.labelMessage, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.labelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelMessage.Location = new System.Drawing.Point(3, 118);
      this.labelMessage.Name = "labelMessage";
      this.labelMessage.Size = new System.Drawing.Size(104, 29);
      this.labelMessage.TabIndex = 8;
      this.labelMessage.Text = "Progress Message:";
      this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // textBoxDelay
      // 
      this.helpContextProvider1.SetContextId(this.textBoxDelay, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.textBoxDelay.HideTextWhenDisabled = false;
      this.textBoxDelay.Location = new System.Drawing.Point(113, 150);
      this.textBoxDelay.Name = "textBoxDelay";
      this.textBoxDelay.Setting = null;
      this.textBoxDelay.Size = new System.Drawing.Size(92, 23);
      this.textBoxDelay.TabIndex = 11;
      this.textBoxDelay.UseDefaultWindowEditingRules = false;
      // 
      // labelDelay
      // 
      this.labelDelay.AutoSize = true;
      this.helpContextProvider1.SetContextId(this.labelDelay, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.labelDelay.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelDelay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelDelay.Location = new System.Drawing.Point(3, 147);
      this.labelDelay.Name = "labelDelay";
      this.labelDelay.Size = new System.Drawing.Size(104, 29);
      this.labelDelay.TabIndex = 10;
      this.labelDelay.Text = "Delay:";
      this.labelDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelDcvPort
      // 
      this.labelDcvPort.AutoSize = true;
      this.helpContextProvider1.SetContextId(this.labelDcvPort, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.labelDcvPort.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelDcvPort.Location = new System.Drawing.Point(3, 29);
      this.labelDcvPort.Name = "labelDcvPort";
      this.labelDcvPort.Size = new System.Drawing.Size(104, 29);
      this.labelDcvPort.TabIndex = 2;
      this.labelDcvPort.Text = "DCV Port:";
      this.labelDcvPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // textBoxDcvLevel
      // 
      this.helpContextProvider1.SetContextId(this.textBoxDcvLevel, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.textBoxDcvLevel.HideTextWhenDisabled = false;
      this.textBoxDcvLevel.Location = new System.Drawing.Point(113, 92);
      this.textBoxDcvLevel.Name = "textBoxDcvLevel";
      this.textBoxDcvLevel.Setting = null;
      this.textBoxDcvLevel.Size = new System.Drawing.Size(92, 23);
      this.textBoxDcvLevel.TabIndex = 7;
      this.textBoxDcvLevel.UseDefaultWindowEditingRules = false;
      // 
      // labelDcvLevel
      // 
      this.labelDcvLevel.AutoSize = true;
      this.helpContextProvider1.SetContextId(this.labelDcvLevel, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.labelDcvLevel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelDcvLevel.Location = new System.Drawing.Point(3, 89);
      this.labelDcvLevel.Name = "labelDcvLevel";
      this.labelDcvLevel.Size = new System.Drawing.Size(104, 29);
      this.labelDcvLevel.TabIndex = 6;
      this.labelDcvLevel.Text = "Voltage Level:";
      this.labelDcvLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // horizontalDivider1
      // 
      this.horizontalDivider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
      this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.horizontalDivider1.Label = null;
      this.horizontalDivider1.Location = new System.Drawing.Point(3, 179);
      this.horizontalDivider1.Name = "horizontalDivider1";
      this.horizontalDivider1.Size = new System.Drawing.Size(577, 2);
      this.horizontalDivider1.TabIndex = 12;
      this.horizontalDivider1.TabStop = false;
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.AutoSize = true;
      this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.tableLayoutPanel1.Controls.Add(this.comboBoxPortSelection, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 6);
      this.tableLayoutPanel1.Controls.Add(this.textBoxItemName, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.textBoxDcvLevel, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.labelDcvLevel, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.labelItemName, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.labelDcvPort, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.labelMessage, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.labelDelay, 0, 5);
      this.tableLayoutPanel1.Controls.Add(this.textBoxDelay, 1, 5);
      this.tableLayoutPanel1.Controls.Add(this.textBoxMessage, 1, 4);
      this.tableLayoutPanel1.Controls.Add(this.panelButtons, 1, 7);
      this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelOutput, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.labelOutput, 0, 2);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(14, 14);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 8;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.Size = new System.Drawing.Size(583, 223);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // comboBoxPortSelection
      // 
      this.helpContextProvider1.SetContextId(this.comboBoxPortSelection, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.comboBoxPortSelection.Dock = System.Windows.Forms.DockStyle.Left;
      this.comboBoxPortSelection.FormattingEnabled = true;
      this.comboBoxPortSelection.Location = new System.Drawing.Point(113, 32);
      this.comboBoxPortSelection.Name = "comboBoxPortSelection";
      this.comboBoxPortSelection.Size = new System.Drawing.Size(92, 23);
      this.comboBoxPortSelection.TabIndex = 3;
      // 
      // panelButtons
      // 
      this.panelButtons.AutoSize = true;
      this.panelButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.helpContextProvider1.SetContextId(this.panelButtons, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.panelButtons.Controls.Add(this.buttonCancel);
      this.panelButtons.Controls.Add(this.buttonHelp);
      this.panelButtons.Controls.Add(this.buttonOK);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelButtons.Location = new System.Drawing.Point(302, 187);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(278, 33);
      this.panelButtons.TabIndex = 13;
      // 
      // flowLayoutPanelOutput
      // 
      this.flowLayoutPanelOutput.AutoSize = true;
      this.flowLayoutPanelOutput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.helpContextProvider1.SetContextId(this.flowLayoutPanelOutput, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.flowLayoutPanelOutput.Controls.Add(this.radioButtonOn);
      this.flowLayoutPanelOutput.Controls.Add(this.radioButtonOff);
      this.flowLayoutPanelOutput.Location = new System.Drawing.Point(113, 61);
      this.flowLayoutPanelOutput.Name = "flowLayoutPanelOutput";
      this.flowLayoutPanelOutput.Size = new System.Drawing.Size(95, 25);
      this.flowLayoutPanelOutput.TabIndex = 5;
      // 
      // radioButtonOn
      // 
      this.radioButtonOn.AutoSize = true;
      this.helpContextProvider1.SetContextId(this.radioButtonOn, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.radioButtonOn.Dock = System.Windows.Forms.DockStyle.Left;
      this.radioButtonOn.Location = new System.Drawing.Point(3, 3);
      this.radioButtonOn.Name = "radioButtonOn";
      this.radioButtonOn.Size = new System.Drawing.Size(41, 19);
      this.radioButtonOn.TabIndex = 0;
      this.radioButtonOn.TabStop = true;
      this.radioButtonOn.Text = "On";
      this.radioButtonOn.UseVisualStyleBackColor = true;
      this.radioButtonOn.CheckedChanged += new System.EventHandler(this.radioButtonOn_CheckedChanged);
      // 
      // radioButtonOff
      // 
      this.radioButtonOff.AutoSize = true;
      this.helpContextProvider1.SetContextId(this.radioButtonOff, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.radioButtonOff.Dock = System.Windows.Forms.DockStyle.Left;
      this.radioButtonOff.Location = new System.Drawing.Point(50, 3);
      this.radioButtonOff.Name = "radioButtonOff";
      this.radioButtonOff.Size = new System.Drawing.Size(42, 19);
      this.radioButtonOff.TabIndex = 1;
      this.radioButtonOff.TabStop = true;
      this.radioButtonOff.Text = "Off";
      this.radioButtonOff.UseVisualStyleBackColor = true;
      // 
      // labelOutput
      // 
      this.labelOutput.AutoSize = true;
      this.helpContextProvider1.SetContextId(this.labelOutput, DalleVex.FenmeVio.UserModel.HelpContextId.FormatLayoutsDataPointColumns);
      this.labelOutput.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelOutput.Location = new System.Drawing.Point(3, 58);
      this.labelOutput.Name = "labelOutput";
      this.labelOutput.Size = new System.Drawing.Size(104, 31);
      this.labelOutput.TabIndex = 4;
      this.labelOutput.Text = "Output:";
      this.labelOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // SetDcxDcvOutputStepDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(637, 257);
      this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.SequenceStepsStimulusSettings);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SetDcxDcvOutputStepDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Set DCX DC Output Step";
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.panelButtons.ResumeLayout(false);
      this.flowLayoutPanelOutput.ResumeLayout(false);
      this.flowLayoutPanelOutput.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
