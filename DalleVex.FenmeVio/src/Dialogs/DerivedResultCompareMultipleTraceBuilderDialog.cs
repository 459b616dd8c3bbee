/*
 * Lets the user edit a trace comparison made of a name and two sides, each choosing a channel, a
 * trace, and either the most recent data set or a specific acquisition number with a source data
 * type. The constructor copies a CompareTraceConfig into the controls and keeps its string form,
 * and GetConfig later rebuilds a fresh config from the controls through CreateConfig, once per
 * side. OK hands that config to the commitChanges callback, which can veto the close. A cancelling
 * close compares string forms, may ask the user, and then hands the callback null. Window
 * preferences are restored on load and saved on close under the form's Name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Edits a CompareTraceConfig with a Left (reference) side and a Right (comparison) side. The
    /// config is passed to commitChanges on OK, and null is passed when a cancel is confirmed.
    /// </summary>
    internal class DerivedResultCompareMultipleTraceBuilderDialog : Form
    {
        /// <summary>
        /// Called with the built config on OK, where a false result keeps the dialog open, and with
        /// null when a cancel goes ahead, where the result is ignored.
        /// </summary>
        private readonly Func<IDataConfig, bool> commitChanges;
        /// <summary>
        /// String form of the incoming config, the only baseline for deciding whether a cancel
        /// would discard edits.
        /// </summary>
        private readonly string prevConfig;
        /// <summary>
        /// Owns helpContextProvider1, which InitializeComponent creates with this container, so
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBoxSource;
        private System.Windows.Forms.Label labelSource;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelLeftDataSet;
        private System.Windows.Forms.NumericUpDown numericUpDownDataSetLeft;
        private System.Windows.Forms.RadioButton radioButtonSpecificDataSetLeft;
        private System.Windows.Forms.RadioButton radioButtonMostRecentDataLeft;
        private System.Windows.Forms.ComboBox comboBoxLeftChannel;
        private System.Windows.Forms.Label labelLeftChannel;
        private System.Windows.Forms.Label labelRightDataSet;
        private System.Windows.Forms.NumericUpDown numericUpDownDataSetRight;
        private System.Windows.Forms.ComboBox comboBoxRightChannel;
        private System.Windows.Forms.RadioButton radioButtonSpecificDataSetRight;
        private System.Windows.Forms.Label labelRightChannel;
        private System.Windows.Forms.RadioButton radioButtonMostRecentDataRight;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.ComboBox comboBoxLeftTrace;
        private System.Windows.Forms.Label labelLeftTrace;
        private System.Windows.Forms.ComboBox comboBoxRightTrace;
        private System.Windows.Forms.Label labelRightTrace;
        private DalleVex.Components.SettingTextBox settingTextBoxResultName;
        private System.Windows.Forms.Label labelResultName;
        private System.Windows.Forms.ComboBox comboBoxSourceDataTypeLeft;
        private System.Windows.Forms.ComboBox comboBoxSourceDataTypeRight;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel2;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelReference;
        private System.Windows.Forms.Label labelReference;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelComparison;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelComparison;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;

        /// <summary>
        /// Each channel, trace and source-type value in config is written straight into a
        /// SelectedIndex, so each must be a valid position in the lists built here, or the
        /// assignment throws; the trace lists come wholly from traceSelections.
        /// </summary>
        public DerivedResultCompareMultipleTraceBuilderDialog(string resultName, string source,
            CompareTraceConfig config, string traceLabel, IEnumerable<string> traceSelections,
            Func<IDataConfig, bool> commitChanges)
        {
            // Creates every control; the assignments below would hit null fields if they ran
            // first.
            this.InitializeComponent();
            this.commitChanges = commitChanges;
            // Taken before any control is filled, so the cancel check compares against the config
            // passed in, not against the dialog's first state.
            this.prevConfig = config.ToString();
            this.settingTextBoxResultName.Text = resultName;
            this.textBoxSource.Text = source;
            this.textBoxName.Text = config.Name;

            // SelectedIndex is taken as the channel number, both here and in GetConfig.
            this.comboBoxLeftChannel.LoadComboBox<InputChannelIndex>();
            this.comboBoxLeftChannel.SelectedIndex = config.Left.SelectedCh;
            this.comboBoxRightChannel.LoadComboBox<InputChannelIndex>();
            this.comboBoxRightChannel.SelectedIndex = config.Right.SelectedCh;

            // Both sides share one caption for their trace list, supplied by the caller.
            this.labelLeftTrace.Text = traceLabel;
            this.labelRightTrace.Text = traceLabel;

            // Both lists get the same items in the same order, so a stored SelectedTrace means the
            // same entry on either side, e.g. index 1 is the second string of traceSelections.
            foreach (string trace in traceSelections)
            {
                this.comboBoxLeftTrace.Items.Add(trace);
                this.comboBoxRightTrace.Items.Add(trace);
            }

            // The trace lists must be filled first, since SelectedIndex must fall within Items.
            this.comboBoxRightTrace.SelectedIndex = config.Right.SelectedTrace;
            this.comboBoxLeftTrace.SelectedIndex = config.Left.SelectedTrace;

            // CurrentData is left out of the list. SelectedIndex is read back as a SourceDataType
            // in GetConfig, so each list position must equal its enum value.
            this.comboBoxSourceDataTypeLeft.LoadComboBox<SourceDataType>(
                (t => (SourceDataType)t != SourceDataType.CurrentData));
            this.comboBoxSourceDataTypeLeft.SelectedIndex = (int)config.Left.SourceDataSetType;
            // Puts the spinner 8 px to the right of the source-type combo.
            this.numericUpDownDataSetLeft.Left = this.comboBoxSourceDataTypeLeft.Right + 8;
            // The spinner's Minimum is 1, so a stored SpecificAcq of 0 or -1 is shown as 1.
            this.numericUpDownDataSetLeft.Value = config.Left.SpecificAcq > 1 ? config.Left.SpecificAcq : 1;

            // Setting Checked raises CheckedChanged, which enables or disables the spinner and the
            // source-type combo to match.
            if (config.Left.DataSetType == MeterDataSetType.MostRecent)
            {
                this.radioButtonMostRecentDataLeft.Checked = true;
            }
            else
            {
                this.radioButtonSpecificDataSetLeft.Checked = true;
                // In specific mode the stored acquisition number replaces the clamped value set
                // above.
                this.numericUpDownDataSetLeft.Value = config.Left.SpecificAcq;
            }

            this.comboBoxSourceDataTypeRight.LoadComboBox<SourceDataType>(
                (t => (SourceDataType)t != SourceDataType.CurrentData));
            this.comboBoxSourceDataTypeRight.SelectedIndex = (int)config.Right.SourceDataSetType;
            // The Right side repeats the Left setup step for step, with the same 8 px offset and
            // clamping.
            this.numericUpDownDataSetRight.Left = this.comboBoxSourceDataTypeRight.Right + 8;
            this.numericUpDownDataSetRight.Value = config.Right.SpecificAcq > 1 ? config.Right.SpecificAcq : 1;

            if (config.Right.DataSetType == MeterDataSetType.MostRecent)
            {
                this.radioButtonMostRecentDataRight.Checked = true;
            }
            else
            {
                this.radioButtonSpecificDataSetRight.Checked = true;
                this.numericUpDownDataSetRight.Value = config.Right.SpecificAcq;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Base runs first, so Load handlers have finished before the saved preferences move or
            // resize the form.
            base.OnLoad(e);
            // Window preferences are keyed by Name, which InitializeComponent sets to the class
            // name.
            WindowUtilities.RestoreWindowPreferences(this, this.Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Saved before base.OnFormClosed raises FormClosed, under the same Name key that
            // OnLoad reads, as local preferences.
            WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.Local);
            base.OnFormClosed(e);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // The form's help context is CompareTraceBuilder, while every child control's is None,
            // as set in InitializeComponent.
            this.helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// Both Left radio buttons use this handler, so it runs on check and on uncheck.
        /// </summary>
        private void radioButtonMostRecentDataLeft_CheckedChanged(object sender, EventArgs e)
        {
            // Reads the Specific button rather than sender, so the outcome is the same whichever
            // of the pair raised the event; e.g. checking Most Recent unchecks Specific and
            // disables both controls.
            this.numericUpDownDataSetLeft.Enabled = this.radioButtonSpecificDataSetLeft.Checked;
            this.comboBoxSourceDataTypeLeft.Enabled = this.radioButtonSpecificDataSetLeft.Checked;
        }

        /// <summary>
        /// Wired to both Right radio buttons and mirrors the Left handler.
        /// </summary>
        private void radioButtonMostRecentDataSetRight_CheckedChanged(object sender, EventArgs e)
        {
            this.numericUpDownDataSetRight.Enabled = this.radioButtonSpecificDataSetRight.Checked;
            this.comboBoxSourceDataTypeRight.Enabled = this.radioButtonSpecificDataSetRight.Checked;
        }

        /// <summary>
        /// Builds a new config from the current control state each time it is called. The fields
        /// this dialog reads are left untouched.
        /// </summary>
        public CompareTraceConfig GetConfig()
        {
            // Channel and trace come back as raw list positions, and the spinner's decimal Value
            // is cast to int, dropping any fraction; the spinner is read even in MostRecent mode
            // but CreateConfig then discards it.
            var config =
                new CompareTraceConfig(this.textBoxName.Text,
                    CreateConfig(
                        this.comboBoxLeftChannel.SelectedIndex,
                        this.comboBoxLeftTrace.SelectedIndex,
                        this.radioButtonMostRecentDataLeft.Checked,
                        (int)this.numericUpDownDataSetLeft.Value,
                        (SourceDataType)this.comboBoxSourceDataTypeLeft.SelectedIndex), CreateConfig(
                        this.comboBoxRightChannel.SelectedIndex,
                        this.comboBoxRightTrace.SelectedIndex,
                        this.radioButtonMostRecentDataRight.Checked,
                        (int)this.numericUpDownDataSetRight.Value,
                        (SourceDataType)this.comboBoxSourceDataTypeRight.SelectedIndex));
            return config;
        }

        /// <summary>
        /// In MostRecent mode the spinner and source type are ignored. The side stores -1 and
        /// Measured instead.
        /// </summary>
        private static CompareTraceConfigSide CreateConfig(int ch,
            int trace, bool mostRecent, int selectedAcq, SourceDataType sourceDataType)
        {
            // For example, mostRecent true with ch 2 and trace 0 yields (MostRecent, -1, Measured,
            // 2, 0) whatever the spinner showed; with mostRecent false and the spinner at 5 the
            // side stores SpecificAcquisition and 5 with the chosen source type.
            return mostRecent
                ? new CompareTraceConfigSide(MeterDataSetType.MostRecent, -1, SourceDataType.Measured, ch,
                    trace)
                : new CompareTraceConfigSide(MeterDataSetType.SpecificAcquisition, selectedAcq, sourceDataType, ch,
                    trace);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The OK button's DialogResult is already OK, so the form closes after this handler
            // unless it is reset; the config is rebuilt from the controls here, not reused.
            if (!this.commitChanges(this.GetConfig()))
            {
                // None keeps the dialog open when commitChanges rejects the config, so the user
                // can correct it.
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Asks before discarding changes only when the user closes the form or the code calls
        /// Close(), and only when DialogResult is Cancel (the Cancel button, Escape or the
        /// title-bar close). An OK that commitChanges rejects never reaches this check, because it
        /// leaves DialogResult at None.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Other close reasons, such as application exit or Windows shutdown, skip both the
            // prompt and the null commit.
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                if (this.DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        // Changes are found by comparing string forms, because GetConfig builds a
                        // new config from the controls and prevConfig holds the config as it was
                        // passed in.
                        if (this.GetConfig().ToString() != this.prevConfig &&
                            MessageBox.Show(this.Owner, Resources.AreYouSureCancelChanges,
                                Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                            DialogResult.No)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            // A null config tells the caller the edit was dropped. This runs on
                            // every cancel that goes ahead, even when nothing changed.
                            commitChanges(null);
                        }
                    }
                    catch (APException error)
                    {
                        // If building the config or discarding it throws, the error is shown and
                        // the dialog stays open.
                        ErrorService.ReportError(error, false);
                        e.Cancel = true;
                    }
                }
            }

            // Runs on every path, so FormClosing subscribers still see the final value of
            // e.Cancel.
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: an outer table whose rows hold the result name, source, name, a
        /// two-column reference and comparison table, a divider and a button panel. Text, sizes and
        /// positions come from the form's resources by control name. The Cancel and OK buttons
        /// carry DialogResult Cancel and OK and are the form's CancelButton and AcceptButton, so
        /// Escape and Enter close through the same paths as the clicks. Both spinners are limited
        /// to 1 to 9999 and start at 1, and each side's two radio buttons share one CheckedChanged
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(DerivedResultCompareMultipleTraceBuilderDialog));
            this.textBoxSource = new System.Windows.Forms.TextBox();
            this.labelSource = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.comboBoxSourceDataTypeLeft = new System.Windows.Forms.ComboBox();
            this.labelLeftDataSet = new System.Windows.Forms.Label();
            this.numericUpDownDataSetLeft = new System.Windows.Forms.NumericUpDown();
            this.radioButtonSpecificDataSetLeft = new System.Windows.Forms.RadioButton();
            this.radioButtonMostRecentDataLeft = new System.Windows.Forms.RadioButton();
            this.comboBoxLeftTrace = new System.Windows.Forms.ComboBox();
            this.labelLeftTrace = new System.Windows.Forms.Label();
            this.comboBoxLeftChannel = new System.Windows.Forms.ComboBox();
            this.labelLeftChannel = new System.Windows.Forms.Label();
            this.comboBoxSourceDataTypeRight = new System.Windows.Forms.ComboBox();
            this.labelRightDataSet = new System.Windows.Forms.Label();
            this.numericUpDownDataSetRight = new System.Windows.Forms.NumericUpDown();
            this.comboBoxRightChannel = new System.Windows.Forms.ComboBox();
            this.radioButtonSpecificDataSetRight = new System.Windows.Forms.RadioButton();
            this.comboBoxRightTrace = new System.Windows.Forms.ComboBox();
            this.labelRightTrace = new System.Windows.Forms.Label();
            this.labelRightChannel = new System.Windows.Forms.Label();
            this.radioButtonMostRecentDataRight = new System.Windows.Forms.RadioButton();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.settingTextBoxResultName = new DalleVex.Components.SettingTextBox();
            this.labelResultName = new System.Windows.Forms.Label();
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.apTableLayoutPanel2 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.apTableLayoutPanelReference = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelReference = new System.Windows.Forms.Label();
            this.labelComparison = new System.Windows.Forms.Label();
            this.apTableLayoutPanelComparison = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataSetLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataSetRight)).BeginInit();
            this.apTableLayoutPanel1.SuspendLayout();
            this.apTableLayoutPanel2.SuspendLayout();
            this.apTableLayoutPanelReference.SuspendLayout();
            this.apTableLayoutPanelComparison.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxSource
            // 
            this.helpContextProvider1.SetContextId(this.textBoxSource, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.textBoxSource, "textBoxSource");
            this.textBoxSource.Name = "textBoxSource";
            this.textBoxSource.ReadOnly = true;
            // 
            // labelSource
            // 
            resources.ApplyResources(this.labelSource, "labelSource");
            this.helpContextProvider1.SetContextId(this.labelSource, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelSource.Name = "labelSource";
            // 
            // textBoxName
            // 
            this.helpContextProvider1.SetContextId(this.textBoxName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.helpContextProvider1.SetContextId(this.labelName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelName.Name = "labelName";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // comboBoxSourceDataTypeLeft
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxSourceDataTypeLeft, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxSourceDataTypeLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSourceDataTypeLeft.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSourceDataTypeLeft, "comboBoxSourceDataTypeLeft");
            this.comboBoxSourceDataTypeLeft.Name = "comboBoxSourceDataTypeLeft";
            // 
            // labelLeftDataSet
            // 
            resources.ApplyResources(this.labelLeftDataSet, "labelLeftDataSet");
            this.apTableLayoutPanelReference.SetColumnSpan(this.labelLeftDataSet, 2);
            this.helpContextProvider1.SetContextId(this.labelLeftDataSet, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelLeftDataSet.Name = "labelLeftDataSet";
            // 
            // numericUpDownDataSetLeft
            // 
            this.helpContextProvider1.SetContextId(this.numericUpDownDataSetLeft, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.numericUpDownDataSetLeft, "numericUpDownDataSetLeft");
            this.numericUpDownDataSetLeft.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownDataSetLeft.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDataSetLeft.Name = "numericUpDownDataSetLeft";
            this.numericUpDownDataSetLeft.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioButtonSpecificDataSetLeft
            // 
            resources.ApplyResources(this.radioButtonSpecificDataSetLeft, "radioButtonSpecificDataSetLeft");
            this.helpContextProvider1.SetContextId(this.radioButtonSpecificDataSetLeft, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonSpecificDataSetLeft.Name = "radioButtonSpecificDataSetLeft";
            this.radioButtonSpecificDataSetLeft.TabStop = true;
            this.radioButtonSpecificDataSetLeft.UseVisualStyleBackColor = true;
            this.radioButtonSpecificDataSetLeft.CheckedChanged += new System.EventHandler(this.radioButtonMostRecentDataLeft_CheckedChanged);
            // 
            // radioButtonMostRecentDataLeft
            // 
            resources.ApplyResources(this.radioButtonMostRecentDataLeft, "radioButtonMostRecentDataLeft");
            this.helpContextProvider1.SetContextId(this.radioButtonMostRecentDataLeft, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonMostRecentDataLeft.Name = "radioButtonMostRecentDataLeft";
            this.radioButtonMostRecentDataLeft.TabStop = true;
            this.radioButtonMostRecentDataLeft.UseVisualStyleBackColor = true;
            this.radioButtonMostRecentDataLeft.CheckedChanged += new System.EventHandler(this.radioButtonMostRecentDataLeft_CheckedChanged);
            // 
            // comboBoxLeftTrace
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxLeftTrace, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxLeftTrace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLeftTrace.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxLeftTrace, "comboBoxLeftTrace");
            this.comboBoxLeftTrace.Name = "comboBoxLeftTrace";
            // 
            // labelLeftTrace
            // 
            resources.ApplyResources(this.labelLeftTrace, "labelLeftTrace");
            this.helpContextProvider1.SetContextId(this.labelLeftTrace, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelLeftTrace.Name = "labelLeftTrace";
            // 
            // comboBoxLeftChannel
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxLeftChannel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxLeftChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLeftChannel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxLeftChannel, "comboBoxLeftChannel");
            this.comboBoxLeftChannel.Name = "comboBoxLeftChannel";
            // 
            // labelLeftChannel
            // 
            resources.ApplyResources(this.labelLeftChannel, "labelLeftChannel");
            this.helpContextProvider1.SetContextId(this.labelLeftChannel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelLeftChannel.Name = "labelLeftChannel";
            // 
            // comboBoxSourceDataTypeRight
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxSourceDataTypeRight, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxSourceDataTypeRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSourceDataTypeRight.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSourceDataTypeRight, "comboBoxSourceDataTypeRight");
            this.comboBoxSourceDataTypeRight.Name = "comboBoxSourceDataTypeRight";
            // 
            // labelRightDataSet
            // 
            resources.ApplyResources(this.labelRightDataSet, "labelRightDataSet");
            this.apTableLayoutPanelComparison.SetColumnSpan(this.labelRightDataSet, 2);
            this.helpContextProvider1.SetContextId(this.labelRightDataSet, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelRightDataSet.Name = "labelRightDataSet";
            // 
            // numericUpDownDataSetRight
            // 
            this.helpContextProvider1.SetContextId(this.numericUpDownDataSetRight, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.numericUpDownDataSetRight, "numericUpDownDataSetRight");
            this.numericUpDownDataSetRight.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownDataSetRight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDataSetRight.Name = "numericUpDownDataSetRight";
            this.numericUpDownDataSetRight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comboBoxRightChannel
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxRightChannel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxRightChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRightChannel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxRightChannel, "comboBoxRightChannel");
            this.comboBoxRightChannel.Name = "comboBoxRightChannel";
            // 
            // radioButtonSpecificDataSetRight
            // 
            resources.ApplyResources(this.radioButtonSpecificDataSetRight, "radioButtonSpecificDataSetRight");
            this.helpContextProvider1.SetContextId(this.radioButtonSpecificDataSetRight, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonSpecificDataSetRight.Name = "radioButtonSpecificDataSetRight";
            this.radioButtonSpecificDataSetRight.TabStop = true;
            this.radioButtonSpecificDataSetRight.UseVisualStyleBackColor = true;
            this.radioButtonSpecificDataSetRight.CheckedChanged += new System.EventHandler(this.radioButtonMostRecentDataSetRight_CheckedChanged);
            // 
            // comboBoxRightTrace
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxRightTrace, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxRightTrace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRightTrace.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxRightTrace, "comboBoxRightTrace");
            this.comboBoxRightTrace.Name = "comboBoxRightTrace";
            // 
            // labelRightTrace
            // 
            resources.ApplyResources(this.labelRightTrace, "labelRightTrace");
            this.helpContextProvider1.SetContextId(this.labelRightTrace, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelRightTrace.Name = "labelRightTrace";
            // 
            // labelRightChannel
            // 
            resources.ApplyResources(this.labelRightChannel, "labelRightChannel");
            this.helpContextProvider1.SetContextId(this.labelRightChannel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelRightChannel.Name = "labelRightChannel";
            // 
            // radioButtonMostRecentDataRight
            // 
            resources.ApplyResources(this.radioButtonMostRecentDataRight, "radioButtonMostRecentDataRight");
            this.helpContextProvider1.SetContextId(this.radioButtonMostRecentDataRight, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonMostRecentDataRight.Name = "radioButtonMostRecentDataRight";
            this.radioButtonMostRecentDataRight.TabStop = true;
            this.radioButtonMostRecentDataRight.UseVisualStyleBackColor = true;
            this.radioButtonMostRecentDataRight.CheckedChanged += new System.EventHandler(this.radioButtonMostRecentDataSetRight_CheckedChanged);
            // 
            // settingTextBoxResultName
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxResultName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingTextBoxResultName.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxResultName, "settingTextBoxResultName");
            this.settingTextBoxResultName.Name = "settingTextBoxResultName";
            this.settingTextBoxResultName.ReadOnly = true;
            this.settingTextBoxResultName.Setting = null;
            this.settingTextBoxResultName.UseDefaultWindowEditingRules = false;
            // 
            // labelResultName
            // 
            resources.ApplyResources(this.labelResultName, "labelResultName");
            this.helpContextProvider1.SetContextId(this.labelResultName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelResultName.Name = "labelResultName";
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 5);
            this.apTableLayoutPanel1.Controls.Add(this.apTableLayoutPanel2, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.labelResultName, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.settingTextBoxResultName, 1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.labelSource, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.labelName, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxSource, 1, 1);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxName, 1, 2);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 4);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // apTableLayoutPanel2
            // 
            resources.ApplyResources(this.apTableLayoutPanel2, "apTableLayoutPanel2");
            this.apTableLayoutPanel1.SetColumnSpan(this.apTableLayoutPanel2, 2);
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanel2.Controls.Add(this.apTableLayoutPanelComparison, 2, 1);
            this.apTableLayoutPanel2.Controls.Add(this.labelReference, 0, 0);
            this.apTableLayoutPanel2.Controls.Add(this.apTableLayoutPanelReference, 0, 1);
            this.apTableLayoutPanel2.Controls.Add(this.labelComparison, 2, 0);
            this.apTableLayoutPanel2.Name = "apTableLayoutPanel2";
            // 
            // apTableLayoutPanelReference
            // 
            resources.ApplyResources(this.apTableLayoutPanelReference, "apTableLayoutPanelReference");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelReference, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelReference.Controls.Add(this.numericUpDownDataSetLeft, 2, 5);
            this.apTableLayoutPanelReference.Controls.Add(this.comboBoxSourceDataTypeLeft, 1, 5);
            this.apTableLayoutPanelReference.Controls.Add(this.labelLeftChannel, 0, 0);
            this.apTableLayoutPanelReference.Controls.Add(this.labelLeftDataSet, 0, 2);
            this.apTableLayoutPanelReference.Controls.Add(this.comboBoxLeftChannel, 1, 0);
            this.apTableLayoutPanelReference.Controls.Add(this.radioButtonMostRecentDataLeft, 1, 3);
            this.apTableLayoutPanelReference.Controls.Add(this.labelLeftTrace, 0, 1);
            this.apTableLayoutPanelReference.Controls.Add(this.comboBoxLeftTrace, 1, 1);
            this.apTableLayoutPanelReference.Controls.Add(this.radioButtonSpecificDataSetLeft, 1, 4);
            this.apTableLayoutPanelReference.Name = "apTableLayoutPanelReference";
            // 
            // labelReference
            // 
            resources.ApplyResources(this.labelReference, "labelReference");
            this.helpContextProvider1.SetContextId(this.labelReference, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelReference.Name = "labelReference";
            // 
            // labelComparison
            // 
            resources.ApplyResources(this.labelComparison, "labelComparison");
            this.helpContextProvider1.SetContextId(this.labelComparison, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelComparison.Name = "labelComparison";
            // 
            // apTableLayoutPanelComparison
            // 
            resources.ApplyResources(this.apTableLayoutPanelComparison, "apTableLayoutPanelComparison");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelComparison, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelComparison.Controls.Add(this.numericUpDownDataSetRight, 2, 5);
            this.apTableLayoutPanelComparison.Controls.Add(this.comboBoxSourceDataTypeRight, 1, 5);
            this.apTableLayoutPanelComparison.Controls.Add(this.labelRightChannel, 0, 0);
            this.apTableLayoutPanelComparison.Controls.Add(this.labelRightDataSet, 0, 2);
            this.apTableLayoutPanelComparison.Controls.Add(this.radioButtonSpecificDataSetRight, 1, 4);
            this.apTableLayoutPanelComparison.Controls.Add(this.comboBoxRightChannel, 1, 0);
            this.apTableLayoutPanelComparison.Controls.Add(this.labelRightTrace, 0, 1);
            this.apTableLayoutPanelComparison.Controls.Add(this.comboBoxRightTrace, 1, 1);
            this.apTableLayoutPanelComparison.Controls.Add(this.radioButtonMostRecentDataRight, 1, 3);
            this.apTableLayoutPanelComparison.Name = "apTableLayoutPanelComparison";
            // 
            // horizontalDivider1
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Name = "panel1";
            // 
            // DerivedResultCompareMultipleTraceBuilderDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.CompareTraceBuilder);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DerivedResultCompareMultipleTraceBuilderDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataSetLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDataSetRight)).EndInit();
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.apTableLayoutPanel2.ResumeLayout(false);
            this.apTableLayoutPanel2.PerformLayout();
            this.apTableLayoutPanelReference.ResumeLayout(false);
            this.apTableLayoutPanelReference.PerformLayout();
            this.apTableLayoutPanelComparison.ResumeLayout(false);
            this.apTableLayoutPanelComparison.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
