/*
 * Lets the user edit a program step's shell command, arguments, working folder and expected
 * response without changing the step until OK. The command and working folder are held in private
 * fields behind DisconnectedStringSetting objects connected to the two file-path selectors, while
 * arguments and expected response are held only in their text boxes. GetChanges compares these
 * four values with the step and builds a ScalarChange for each difference. buttonOK_Click commits
 * that list through OmManager, and OnFormClosing uses the same list to decide whether a cancel
 * needs confirmation. Window bounds are restored on load and saved on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Edits a program step on local copies. The step itself changes only when OK commits the
    /// differences as one batch.
    /// </summary>
    internal class PassFailProgramStepDialog : Form
    {
        /// <summary>
        /// Edited command. It starts as the step's stored value and is later written only by
        /// SetCommand, so after any edit it holds ValidateCommandPath's output.
        /// </summary>
        String _command;
        /// <summary>
        /// Connected to the command selector; its setter routes every edit through SetCommand.
        /// </summary>
        DisconnectedStringSetting _commandSetting;

        /// <summary>
        /// Edited working folder, written only in the constructor and by _workingDirSetting's
        /// setter.
        /// </summary>
        String _workingDir;
        DisconnectedStringSetting _workingDirSetting;

        /// <summary>
        /// GetChanges reads ProgramStep through this context on each call, so it compares against
        /// the values stored at that moment, not a snapshot taken when the dialog opened.
        /// </summary>
        readonly PassFailContext _context;

        #region Windows Form Designer generated code
        private Components.HelpContextProvider helpContextProvider1;
        private Label labelExpectedResponse;
        private TextBox textBoxResponse;
        private TextBox textBoxArguments;
        private Label labelArguments;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonHelp;
        private HorizontalDivider horizontalDivider1;
        private Panel panel1;
        private ApTableLayoutPanel tableLayoutPanel1;
        private FilePathSelectorTextBox filePathSelectorTextBoxCommand;
        private FilePathSelectorTextBox filePathSelectorTextBoxWorkingFolder;
        private System.ComponentModel.IContainer components;
        private Button buttonArgsVars;

        #endregion

        /// <summary>
        /// Fields and text boxes start from the stored values, so GetChanges returns an empty list
        /// until the user edits something.
        /// </summary>
        public PassFailProgramStepDialog(PassFailContext context)
        {
            // Must run first, because the lines below set properties and call Connect on controls
            // that InitializeComponent creates.
            InitializeComponent();

            _context = context;

            var programStep = _context.Settings.ProgramStep;

            _command = programStep.ShellCommand.Value;

            // The setting reads and writes the _command field rather than the step, so typing or
            // browsing commits nothing.
            _commandSetting = new DisconnectedStringSetting(() => _command,
                (s) => SetCommand(s),
                CoreUtils.AlwaysTrue,
                (s) => s)
            {
                FileFilter = programStep.ShellCommand.FileFilter
            };

            // Want to be able to absolutize links to project folder.
            filePathSelectorTextBoxCommand.DereferenceLinks = false;   // Subsequent connect call asserts if this does not go before.
            filePathSelectorTextBoxCommand.Connect(String.Empty, _commandSetting, Resources.ProgramStepBrowseTitle, FilePathSelectorTextBox.FileDialogType.OpenFile, false, null);

            // Arguments have no backing field; the text box text itself is the edited value that
            // GetChanges compares and commits.
            textBoxArguments.Text = programStep.ShellArguments.Value;

            _workingDir = programStep.ShellWorkingDir.Value;

            // Unlike the command, the working folder is stored exactly as entered, without
            // validation.
            _workingDirSetting = new DisconnectedStringSetting(() => _workingDir,
                (s) => _workingDir = s,
                CoreUtils.AlwaysTrue,
                (s) => s);

            filePathSelectorTextBoxWorkingFolder.Connect(String.Empty, _workingDirSetting, null, FilePathSelectorTextBox.FileDialogType.FolderBrowser, true, null);

            // The expected response is likewise held only in its text box.
            textBoxResponse.Text = programStep.ExpectedResponse.Value;

            ShellStepDialog.AlignColumns(tableLayoutPanel1);
        }

        /// <summary>
        /// Every command typed or browsed goes through ValidateCommandPath. Its result, not the raw
        /// text, is what GetChanges compares and commits.
        /// </summary>
        private void SetCommand(String actualFileName)
        {
            // If ValidateCommandPath returns text that differs from what was entered, the returned
            // text is what gets stored, and it can count as a change even when the user entered
            // the stored path.
            _command = ShellStepDialog.ValidateCommandPath(actualFileName);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Preferences are keyed by the form Name, so every instance of this dialog shares
            // them.
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Saved on every close, whether the edits were kept or discarded.
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.BoundsAndFallback);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Runs before the form closes, and passes an empty list when nothing differs. The OK
        /// result then lets OnFormClosing skip the discard prompt.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            OmManager.Instance.CommitMultipleChanges(GetChanges());
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a user close with a Cancel result asks about discarding. OK and closes for
            // other reasons pass straight through.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
            {
                // buttonCancel is given DialogResult.Cancel in InitializeComponent, which is how a
                // Cancel click reaches this branch; after OK the result is OK and no prompt
                // appears.
                if (DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        // Recomputed at close time, so edits made through the variables dialog are
                        // counted too.
                        List<StatebaseChange> changes = GetChanges();
                        // With no differences the dialog closes without asking.
                        if (changes.Count > 0)
                        {
                            // Yes lets the close go ahead; nothing was committed, so the local
                            // edits are simply dropped.
                            if (MessageBox.Show(Resources.ConfirmCancelChanges, Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                // Answering No keeps the dialog open with its edits intact.
                                e.Cancel = true;
                            }
                        }
                    }
                    catch (APException ex)
                    {
                        ErrorService.ReportError(ex);
                        // If the changes cannot be computed, the error is shown and the dialog
                        // stays open rather than dropping the edits unasked.
                        e.Cancel = true;
                    }
                }
            }

            // The base call raises the FormClosing event, so other handlers see e.Cancel as set
            // above.
            base.OnFormClosing(e);
        }

        /// <summary>
        /// One ScalarChange per field whose edited value differs from the step. An empty list means
        /// there is nothing to save or discard.
        /// </summary>
        private List<StatebaseChange> GetChanges()
        {
            List<StatebaseChange> changes = new List<StatebaseChange>();

            var programStep = _context.Settings.ProgramStep;

            // The string == operator is ordinal and case-sensitive, so a stored Run.exe against an
            // edited run.exe yields a change.
            if (programStep.ShellCommand.Value != _command)
            {
                changes.Add(new ScalarChange(programStep.ShellCommand, _command));
            }

            if (programStep.ShellArguments.Value != textBoxArguments.Text)
            {
                changes.Add(new ScalarChange(programStep.ShellArguments, textBoxArguments.Text));
            }

            if (programStep.ShellWorkingDir.Value != _workingDir)
            {
                changes.Add(new ScalarChange(programStep.ShellWorkingDir, _workingDir));
            }

            // String.Compare uses the current culture, so text that compares equal under it counts
            // as unchanged.
            if (String.Compare(programStep.ExpectedResponse.Value, textBoxResponse.Text) != 0)
            {
                changes.Add(new ScalarChange(programStep.ExpectedResponse, textBoxResponse.Text));
            }

            // Any changes appear in the order command, arguments, working folder, expected
            // response.
            return changes;
        }

        /// <summary>
        /// The variables dialog edits textBoxArguments directly, so its result is kept only if OK
        /// is pressed later.
        /// </summary>
        private void buttonArgsVars_Click(object sender, EventArgs e)
        {
            // dlg is disposed when the using block ends, whatever ShowDialog returns; Owner rather
            // than this dialog is passed as the parent.
            using (EditPathWithVariablesDialog dlg = new EditPathWithVariablesDialog(OmManager.Instance.Statebase.UserVariables, textBoxArguments))
            {
                dlg.ShowDialog(Owner);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Creates the controls, wires the OK, Help and argument-variables click handlers, and
        /// gives OK and Cancel the DialogResult values that OnFormClosing checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PassFailProgramStepDialog));
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.buttonArgsVars = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.textBoxResponse = new System.Windows.Forms.TextBox();
            this.labelExpectedResponse = new System.Windows.Forms.Label();
            this.labelArguments = new System.Windows.Forms.Label();
            this.textBoxArguments = new System.Windows.Forms.TextBox();
            this.filePathSelectorTextBoxCommand = new DalleVex.FenmeVio.Controls.FilePathSelectorTextBox();
            this.filePathSelectorTextBoxWorkingFolder = new DalleVex.FenmeVio.Controls.FilePathSelectorTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.tableLayoutPanel1.Controls.Add(this.buttonArgsVars, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxResponse, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelExpectedResponse, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelArguments, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxArguments, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.filePathSelectorTextBoxCommand, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.filePathSelectorTextBoxWorkingFolder, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // buttonArgsVars
            // 
            resources.ApplyResources(this.buttonArgsVars, "buttonArgsVars");
            this.helpContextProvider1.SetContextId(this.buttonArgsVars, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.buttonArgsVars.Name = "buttonArgsVars";
            this.buttonArgsVars.UseVisualStyleBackColor = true;
            this.buttonArgsVars.Click += new System.EventHandler(this.buttonArgsVars_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 3);
            this.helpContextProvider1.SetContextId(this.panel1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Name = "panel1";
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // textBoxResponse
            // 
            this.helpContextProvider1.SetContextId(this.textBoxResponse, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            resources.ApplyResources(this.textBoxResponse, "textBoxResponse");
            this.textBoxResponse.Name = "textBoxResponse";
            // 
            // labelExpectedResponse
            // 
            resources.ApplyResources(this.labelExpectedResponse, "labelExpectedResponse");
            this.helpContextProvider1.SetContextId(this.labelExpectedResponse, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.labelExpectedResponse.Name = "labelExpectedResponse";
            // 
            // labelArguments
            // 
            resources.ApplyResources(this.labelArguments, "labelArguments");
            this.helpContextProvider1.SetContextId(this.labelArguments, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.labelArguments.Name = "labelArguments";
            // 
            // textBoxArguments
            // 
            this.helpContextProvider1.SetContextId(this.textBoxArguments, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            resources.ApplyResources(this.textBoxArguments, "textBoxArguments");
            this.textBoxArguments.Name = "textBoxArguments";
            // 
            // filePathSelectorTextBoxCommand
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.filePathSelectorTextBoxCommand, 3);
            this.helpContextProvider1.SetContextId(this.filePathSelectorTextBoxCommand, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            resources.ApplyResources(this.filePathSelectorTextBoxCommand, "filePathSelectorTextBoxCommand");
            this.filePathSelectorTextBoxCommand.Label = "Command:";
            this.filePathSelectorTextBoxCommand.Name = "filePathSelectorTextBoxCommand";
            // 
            // filePathSelectorTextBoxWorkingFolder
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.filePathSelectorTextBoxWorkingFolder, 3);
            this.helpContextProvider1.SetContextId(this.filePathSelectorTextBoxWorkingFolder, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            resources.ApplyResources(this.filePathSelectorTextBoxWorkingFolder, "filePathSelectorTextBoxWorkingFolder");
            this.filePathSelectorTextBoxWorkingFolder.Label = "Working Folder:";
            this.filePathSelectorTextBoxWorkingFolder.Name = "filePathSelectorTextBoxWorkingFolder";
            // 
            // PassFailProgramStepDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, ((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(DalleVex.FenmeVio.UserModel.HelpContextId.App | DalleVex.FenmeVio.UserModel.HelpContextId.ThemeEntry | DalleVex.FenmeVio.UserModel.HelpContextId.ArgumentDialog)) ^ DalleVex.FenmeVio.UserModel.HelpContextId.PassFail)))));
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PassFailProgramStepDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
