/*
 * A modal dialog that edits a sequence step's name and its wideband speech flag. The constructor
 * copies the step's current values into the text box and check box. On OK, only the values that
 * differ are sent to OmManager as ScalarChange entries in one commit. An APException is reported
 * and keeps the dialog open. Cancel has no handler, so it closes the dialog without committing.
 * Window placement is restored on load and saved on close, keyed by the form's Name.
 */
using System;
using DalleVex.Core;
using DalleVex.Components;
using DalleVex.Om.StatebaseServices;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    internal class EnableWidebandSpeechStepDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set once in the constructor; its Name and WbsEnabled values both seed the controls and
        /// are the targets of any committed changes.
        /// </summary>
        private EnableWidebandSpeechStepKind _step;

        private System.ComponentModel.IContainer components;
        private HorizontalDivider horizontalDivider1;
        private HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.Label labelItemName;
        public SettingTextBox textBoxItemName;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.CheckBox checkBoxWbs;
        private ApTableLayoutPanel apTableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;


        /// <summary>
        /// The controls start from the step's current values, which buttonOK_Click later compares
        /// against.
        /// </summary>
        public EnableWidebandSpeechStepDialog(EnableWidebandSpeechStepKind step)
        {
            InitializeComponent();
            _step = step;
            textBoxItemName.Text = _step.Name.Value;
            checkBoxWbs.Checked = _step.WbsEnabled.Value;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The key is the Name assigned in InitializeComponent, the same key OnFormClosed saves
            // under, so a saved placement is found again on the next open.
            WindowUtilities.RestoreWindowPreferences(this, this.Name);
        }

        protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
        {
            // Window position is saved under the form's Name before base closing runs, at session
            // level.
            WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.SessionLevel);
            base.OnFormClosed(e);
        }
        #region UI Elements

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Only the form itself carries a real help context (EnableWidebandSpeechStep); every
            // child control is set to HelpContextId.None.
            helpContextProvider1.ShowHelp(this);
        }
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only values that differ from the step are collected, and all of them go to the
                // state in one call.
                var stateChanges = new System.Collections.Generic.List<StatebaseChange>();
                // Example: the step has WbsEnabled true and the user unchecks the box, so one
                // ScalarChange carrying false is queued.
                if (checkBoxWbs.Checked != _step.WbsEnabled.Value)
                {
                    stateChanges.Add(new ScalarChange(_step.WbsEnabled, checkBoxWbs.Checked));
                }


                // This is exact string equality, so a difference in case or whitespace alone still
                // counts as a rename.
                if (textBoxItemName.Text != _step.Name.Value)
                {
                    stateChanges.Add(new ScalarChange(_step.Name, textBoxItemName.Text));
                }

                // If nothing changed, nothing is committed and the dialog just closes with OK.
                if (stateChanges.Count > 0)
                {
                    OmManager.Instance.CommitMultipleChanges(stateChanges);
                }
            }
            catch (APException error)
            {
                ErrorService.ReportError(error);
                // buttonOK has DialogResult OK, so the form would close after this handler;
                // resetting it to None keeps the dialog open after a failed commit so the user can
                // retry or cancel.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components owns helpContextProvider1, which was created with it, so disposing the
            // container also releases the provider.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, sizes and grid sizing come from resources; the code only places controls: name
        /// label and text box in row 0, check box in row 1, divider in row 2 across both columns,
        /// button panel in row 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(EnableWidebandSpeechStepDialog));
            this.horizontalDivider1 = new HorizontalDivider();
            this.labelItemName = new System.Windows.Forms.Label();
            this.textBoxItemName = new SettingTextBox();
            this.helpContextProvider1 = new HelpContextProvider(this.components);
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.checkBoxWbs = new System.Windows.Forms.CheckBox();
            this.apTableLayoutPanel1 = new ApTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // horizontalDivider1
            //
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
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
            // textBoxItemName
            //
            this.helpContextProvider1.SetContextId(this.textBoxItemName, HelpContextId.None);
            resources.ApplyResources(this.textBoxItemName, "textBoxItemName");
            this.textBoxItemName.Name = "textBoxItemName";
            //
            // buttonOK
            //
            this.helpContextProvider1.SetContextId(this.buttonOK, HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            //
            // buttonCancel
            //
            this.helpContextProvider1.SetContextId(this.buttonCancel, HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            //
            // buttonHelp
            //
            this.helpContextProvider1.SetContextId(this.buttonHelp, HelpContextId.None);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            //
            // checkBoxWbs
            //
            resources.ApplyResources(this.checkBoxWbs, "checkBoxWbs");
            this.helpContextProvider1.SetContextId(this.checkBoxWbs, HelpContextId.None);
            this.checkBoxWbs.Name = "checkBoxWbs";
            this.checkBoxWbs.UseVisualStyleBackColor = true;
            //
            // apTableLayoutPanel1
            //
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, HelpContextId.None);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 1, 3);
            this.apTableLayoutPanel1.Controls.Add(this.labelItemName, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.checkBoxWbs, 1, 1);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxItemName, 1, 0);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            //
            // panel1
            //
            resources.ApplyResources(this.panel1, "panel1");
            this.helpContextProvider1.SetContextId(this.panel1, HelpContextId.None);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Name = "panel1";
            //
            // EnableWidebandSpeechStepDialog
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, HelpContextId.EnableWidebandSpeechStep);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnableWidebandSpeechStepDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
