/*
 * Edits a step's name, an optional waveform reference and its note settings in one modal form. The
 * constructor fills the name box. When a waveform variable is given, it also fills a drop-down
 * with waveform blobs that pass the caller's filter. A null name variable makes the name
 * read-only, and a null waveform variable hides that section. On OK, the note control's pending
 * changes are merged with any name and waveform changes and committed as one batch without
 * validation. An APException is reported and keeps the dialog open. Window placement is restored
 * on load and saved on close under the form's Name.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.FenmeVio.Dialogs.SequenceSteps;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Dialog for adding/modifying a step item name and waveform reference variable(if specified).
    /// </summary>
    public class AppendedMeasurementStepDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Null means the name is shown but cannot be edited and is never written back on OK.
        /// </summary>
        private readonly IStringKind_ReadWrite _name;
        /// <summary>
        /// Null hides the waveform section; otherwise its value seeds the combo selection and
        /// receives the user's choice on OK.
        /// </summary>
        private readonly ICustomKind_ReadWrite<BlobHandle> _wfmHandle;
        /// <summary>
        /// Replaces the designer title in OnLoad, but only when it is neither null nor empty.
        /// </summary>
        private readonly string _overrideTitle;
        private System.ComponentModel.IContainer components;
        private ComboBox comboBoxWaveform;
        private Label labelWaveform;
        private Button buttonCancel;
        private Button buttonHelp;
        private Button buttonOK;

        /// <summary>
        /// Dialog constructor for step name and waveform (custom kind) variable 
        /// </summary>
        public AppendedMeasurementStepDialog(
            string stepName,
            IStringKind_ReadWrite nameVar,
            ICustomKind_ReadWrite<BlobHandle> wfmHandle,
            Func<BlobHandle, bool> includeBlobHandle,
            DataNoteStepSettingsKind noteSettings,
            string dialogTitle)
        {
            // Must run first, because every control touched below is created here.
            InitializeComponent();

            _overrideTitle = dialogTitle;

            textBoxItemName.Text = stepName;
            _name = nameVar;
            // With no name variable there is nothing to write the text to, so editing is blocked.
            textBoxItemName.ReadOnly = nameVar == null;

            _wfmHandle = wfmHandle;
            // Overrides the designer's help topic, choosing the read-only variant when there is no
            // name variable.
            helpContextProvider1.SetContextId(
                this,
                _name == null ? HelpContextId.TransferSetupStep_NamedValueReadDialog : HelpContextId.TransferSetupStep_NamedValueDialog);
            if (wfmHandle != null)
            {
                var waveformIsActive = wfmHandle.IsActive();
                BlobHandle selected = wfmHandle.Value;
                // Index 0 is the Undefined entry, so a selection exists even when no blob is
                // listed.
                comboBoxWaveform.Items.Add(ResourceService.GetString(ResourceString.Undefined));
                if (waveformIsActive)
                {
                    // Blobs are listed only while the variable is active, and they are added as
                    // BlobHandle objects so OK can cast SelectedItem back.
                    foreach (BlobHandle blobHandle in BlobStore.Instance.GetBlobsOfType(BlobType.Waveform))
                    {
                        if (!includeBlobHandle(blobHandle))
                        {
                            continue;
                        }
                        int index = comboBoxWaveform.Items.Add(blobHandle);
                        // Preselects the entry that matches the variable's current value.
                        if (blobHandle.Equals(selected))
                        {
                            comboBoxWaveform.SelectedIndex = index;
                        }
                    }
                }
                // Falls back to Undefined when nothing matched, for example when the current value
                // is null or was rejected by includeBlobHandle.
                if (comboBoxWaveform.SelectedIndex == -1)
                {
                    comboBoxWaveform.SelectedIndex = 0;
                }
                // A disabled combo also makes buttonOK skip the waveform entirely.
                comboBoxWaveform.Enabled = waveformIsActive;
                labelWaveform.Enabled = waveformIsActive;
            }
            else
            {
                // Without a waveform variable, the divider, heading, label and combo are all
                // hidden.
                horizontalDivider1.Visible = false;
                labelSignalGeneration.Visible = false;
                labelWaveform.Visible = false;
                comboBoxWaveform.Visible = false;
            }
            // The note control's edits are collected by GetChanges when OK is pressed.
            dataSetCustomNoteStepControl1.Connect(noteSettings);
        }

        /// <summary>
        /// The windows API calls this to do initialization of the
        /// Dialog form.  The granularity of which the form is initialized
        /// goes down to individual controls. Essentially we take these
        /// opportunities to update controls to address specific user cases
        /// as opposed to ALL cases such as using the default constructor
        /// </summary>
        protected override void OnLoad(EventArgs eventArgs)
        {
            if (!string.IsNullOrEmpty(_overrideTitle))
            {
                Text = _overrideTitle;
            }
            base.OnLoad(eventArgs);
            // Runs after base.OnLoad, so saved preferences override the layout applied by the
            // designer.
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        /// <summary>
        /// Overloaded method that is called when a form is closed. This forms
        /// is overloaded to allow the Form to save its' state. Saving size, and
        /// position.
        /// </summary>
        /// <param name="e">The FormClosedEvent passed in as a param.</param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Save this windows parameters.
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.WindowState);
            base.OnFormClosed(e);
        }

        #region event handlers   
        void buttonHelp_Click(object sender, EventArgs e)
        {
            this.helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// buttonOK carries DialogResult.OK, so the form closes after this handler unless
        /// DialogResult is reset to None.
        /// </summary>
        void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Keep a list of the items that were changed
                List<DalleVex.Om.StatebaseServices.StatebaseChange> statebaseChanges = dataSetCustomNoteStepControl1.GetChanges();

                // do not make the change if textBoxItemName is readonly
                if (_name != null && textBoxItemName.Text != _name.Value)
                {
                    // A name change is queued only when the text actually differs from the stored
                    // value.
                    statebaseChanges.Add(new DalleVex.Om.StatebaseServices.ScalarChange(_name, textBoxItemName.Text));
                }
                if (_wfmHandle != null && comboBoxWaveform.Enabled)
                {
                    // The Undefined entry is a string, so the cast yields null, and picking
                    // Undefined writes null to the variable.
                    var selected = comboBoxWaveform.SelectedItem as BlobHandle;
                    var id = _wfmHandle.Value;
                    // populate the statebaseChanges if the waveform variable changed.
                    if (id == null && selected != null || id != null && selected == null)
                    {
                        // Covers a change between null and non-null; for example, a stored blob
                        // with Undefined chosen writes null.
                        statebaseChanges.Add(new DalleVex.Om.StatebaseServices.ScalarChange(_wfmHandle, selected));
                    }
                    else if (id != null && !id.Equals(selected))
                    {
                        // Both values are set but refer to different blobs.
                        statebaseChanges.Add(new DalleVex.Om.StatebaseServices.ScalarChange(_wfmHandle, selected));
                    }
                }
                // Commit the changes, skip the validation
                State.Facade.OmManager.Instance.CommitMultipleChanges(statebaseChanges, false);
            }
            catch (APException exception)
            {
                ErrorService.ReportError(exception, false);
                // Cancels the pending close so the user can correct the input and retry.
                DialogResult = DialogResult.None;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container holding helpContextProvider1, which was created with
            // this.components.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support. Do
        /// not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AppendedMeasurementStepDialog));
            this.comboBoxWaveform = new System.Windows.Forms.ComboBox();
            this.labelWaveform = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.textBoxItemName = new System.Windows.Forms.TextBox();
            this.labelItemName = new System.Windows.Forms.Label();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.dataSetCustomNoteStepControl1 = new DalleVex.FenmeVio.Dialogs.SequenceSteps.DataSetCustomNoteStepControl();
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.horizontalDivider3 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.panel1 = new System.Windows.Forms.Panel();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelSignalGeneration = new System.Windows.Forms.Label();
            this.horizontalDivider2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.label1 = new System.Windows.Forms.Label();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxWaveform
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxWaveform, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.comboBoxWaveform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWaveform.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxWaveform, "comboBoxWaveform");
            this.comboBoxWaveform.Name = "comboBoxWaveform";
            // 
            // labelWaveform
            // 
            resources.ApplyResources(this.labelWaveform, "labelWaveform");
            this.helpContextProvider1.SetContextId(this.labelWaveform, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.labelWaveform.Name = "labelWaveform";
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // textBoxItemName
            // 
            this.helpContextProvider1.SetContextId(this.textBoxItemName, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            resources.ApplyResources(this.textBoxItemName, "textBoxItemName");
            this.textBoxItemName.Name = "textBoxItemName";
            // 
            // labelItemName
            // 
            resources.ApplyResources(this.labelItemName, "labelItemName");
            this.helpContextProvider1.SetContextId(this.labelItemName, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.labelItemName.Name = "labelItemName";
            // 
            // dataSetCustomNoteStepControl1
            // 
            resources.ApplyResources(this.dataSetCustomNoteStepControl1, "dataSetCustomNoteStepControl1");
            this.apTableLayoutPanel1.SetColumnSpan(this.dataSetCustomNoteStepControl1, 2);
            this.helpContextProvider1.SetContextId(this.dataSetCustomNoteStepControl1, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.dataSetCustomNoteStepControl1.Name = "dataSetCustomNoteStepControl1";
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider3, 0, 7);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 8);
            this.apTableLayoutPanel1.Controls.Add(this.dataSetCustomNoteStepControl1, 0, 6);
            this.apTableLayoutPanel1.Controls.Add(this.comboBoxWaveform, 1, 3);
            this.apTableLayoutPanel1.Controls.Add(this.labelItemName, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.labelWaveform, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxItemName, 1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.labelSignalGeneration, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider2, 0, 4);
            this.apTableLayoutPanel1.Controls.Add(this.label1, 0, 5);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // horizontalDivider3
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider3, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider3, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            resources.ApplyResources(this.horizontalDivider3, "horizontalDivider3");
            this.horizontalDivider3.Label = null;
            this.horizontalDivider3.Name = "horizontalDivider3";
            this.horizontalDivider3.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Name = "panel1";
            // 
            // horizontalDivider1
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // labelSignalGeneration
            // 
            resources.ApplyResources(this.labelSignalGeneration, "labelSignalGeneration");
            this.apTableLayoutPanel1.SetColumnSpan(this.labelSignalGeneration, 2);
            this.helpContextProvider1.SetContextId(this.labelSignalGeneration, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.labelSignalGeneration.Name = "labelSignalGeneration";
            // 
            // horizontalDivider2
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider2, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider2, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            resources.ApplyResources(this.horizontalDivider2, "horizontalDivider2");
            this.horizontalDivider2.Label = null;
            this.horizontalDivider2.Name = "horizontalDivider2";
            this.horizontalDivider2.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.apTableLayoutPanel1.SetColumnSpan(this.label1, 2);
            this.helpContextProvider1.SetContextId(this.label1, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.label1.Name = "label1";
            // 
            // AppendedMeasurementStepDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.TransferSetupStep_NamedValueDialog);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppendedMeasurementStepDialog";
            this.ShowIcon = false;
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Public, so callers can read or adjust the name box directly.
        /// </summary>
        public TextBox textBoxItemName;
        private Label labelItemName;
        private HelpContextProvider helpContextProvider1;
        private DataSetCustomNoteStepControl dataSetCustomNoteStepControl1;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private Controls.HorizontalDivider horizontalDivider1;
        private System.Windows.Forms.Label labelSignalGeneration;
        private Controls.HorizontalDivider horizontalDivider2;
        private Controls.HorizontalDivider horizontalDivider3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
    }
}
