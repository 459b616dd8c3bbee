/*
 * Edits a sequencer step's name and delay. The delay box is bound to a local copy of the step's
 * delay through a disconnected setting. That setting clamps input to between 0 and the step's
 * maximum delay and works in milliseconds, so the step itself stays unchanged until OK. On OK, the
 * delay and name are committed as one unvalidated batch, and an APException is reported and keeps
 * the dialog open. The title follows the step type, and the help topic switches for power-out
 * steps. Window placement is restored on load and saved on close.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.FenmeVio.Properties;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// This class implements a dialog used to edit some Sequencer steps.
    /// It can only manipulate the step name and the Delay statekind.
    /// </summary>
    public class DelayStepDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// The step whose Name and Delay are read in the constructor and written on OK; only the
        /// second constructor sets it.
        /// </summary>
        readonly DelayStepKind step;
        /// <summary>
        /// Working copy of the delay, written by textBoxDelay's setting and read on OK.
        /// </summary>
        double _delay;

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        private HorizontalDivider horizontalDivider1;
        private HelpContextProvider helpContextProvider1;
        private Label labelItemName;
        public SettingTextBox textBoxItemName;
        private Label labelDelay;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonHelp;
        private DalleVex.Components.SettingTextBox textBoxDelay;
        private FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Constructor for designer
        /// </summary>
        public DelayStepDialog()
        {
            // Builds only the controls and leaves the step unset.
            InitializeComponent();
        }

        /// <summary>
        /// Dialog constructor for a Delay step.
        /// </summary>
        /// <param name="step"> The Delay step.</param>
        /// <param name="unitRefs">The model unit references.</param>
        public DelayStepDialog(DelayStepKind step, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            InitializeComponent();
            this.textBoxItemName.Text = step.Name.Value;
            this.step = step;
            this._delay = step.Delay.Value;
            // Input is clipped before it is stored; for example, with MaxDelay 1000, entering 1500
            // stores 1000 and entering -5 stores 0.
            this.textBoxDelay.Setting = new DisconnectedDoubleSetting(
                () => this._delay,
                value => this._delay = value,
                CoreUtils.AlwaysTrue,
                d => CoreUtils.ClipDouble(d, 0, step.MaxDelay),
                Unit.Millisecond,           // default unit
                Unit.Millisecond,           // display units
                unitRefs, false);

            // The Delay topic is the default, and only PowerOut steps switch to their own topic.
            HelpContextId helpId = HelpContextId.TransferSetupStep_Delay;
            SequenceStepType type = step.StepType;
            if (type == SequenceStepType.PowerOut)
            {
                helpId = HelpContextId.TransferSetupStep_PowerOut;
            }

            // Replaces the help topic assigned in InitializeComponent.
            this.helpContextProvider1.SetContextId(this, helpId);
        }

        /// <summary>
        /// The windows API calls this to do initialization of the
        /// Dialog form.  The granularity of which the form is initialized
        /// goes down to individual controls. Essentially we take these
        /// opportunities to update controls to address specific user cases
        /// as opposed to ALL cases such as using the default constructor
        /// </summary>
        /// <param name="e">The EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            // The title is built from the step-type string, so each step type gets its own
            // caption.
            this.Text = string.Format(Resources.SequenceStepFormat, ResourceService.GetString(step.StepType));
            base.OnLoad(e);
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

        void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<StatebaseChange> statebaseChanges = new List<StatebaseChange>();

                // Both changes are queued unconditionally, even when neither value was edited.
                statebaseChanges.Add(new ScalarChange(step.Delay, this._delay));
                statebaseChanges.Add(new ScalarChange(step.Name, textBoxItemName.Text));

                // commit the changes, skip the validation ( validateStep = false )
                State.Facade.OmManager.Instance.CommitMultipleChanges(statebaseChanges, false);
            }
            catch (APException exception)
            {
                ErrorService.ReportError(exception, false);
                // Setting None stops the OK button's DialogResult from closing the form, so the
                // user can retry.
                this.DialogResult = DialogResult.None;
            }
        }
        #endregion

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns helpContextProvider1 only during explicit disposal.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DelayStepDialog));
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.labelItemName = new System.Windows.Forms.Label();
            this.textBoxItemName = new DalleVex.Components.SettingTextBox();
            this.labelDelay = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.textBoxDelay = new DalleVex.Components.SettingTextBox();
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // horizontalDivider1
            // 
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // labelItemName
            // 
            resources.ApplyResources(this.labelItemName, "labelItemName");
            this.helpContextProvider1.SetContextId(this.labelItemName, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.labelItemName.Name = "labelItemName";
            // 
            // textBoxItemName
            // 
            resources.ApplyResources(this.textBoxItemName, "textBoxItemName");
            this.helpContextProvider1.SetContextId(this.textBoxItemName, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.textBoxItemName.Name = "textBoxItemName";
            // 
            // labelDelay
            // 
            resources.ApplyResources(this.labelDelay, "labelDelay");
            this.helpContextProvider1.SetContextId(this.labelDelay, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.labelDelay.Name = "labelDelay";
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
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
            // textBoxDelay
            // 
            this.helpContextProvider1.SetContextId(this.textBoxDelay, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            resources.ApplyResources(this.textBoxDelay, "textBoxDelay");
            this.textBoxDelay.Name = "textBoxDelay";
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.apTableLayoutPanel1.Controls.Add(this.labelItemName, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 1, 3);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxDelay, 1, 1);
            this.apTableLayoutPanel1.Controls.Add(this.labelDelay, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxItemName, 1, 0);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelp);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Name = "panel1";
            // 
            // DelayStepDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.TransferSetupStep_Delay);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DelayStepDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
