/*
 * Lets the user edit the pass/fail text file path and its expected contents while the stored
 * settings stay untouched until OK. The path is held in _command behind a
 * DisconnectedStringSetting connected to the file selector, and the expected contents are held
 * only in textBoxResponse. GetChanges compares both with the settings and returns a ScalarChange
 * for each difference. buttonOK_Click commits that list, and OnFormClosing uses it to ask before a
 * cancel drops edits. Window bounds are restored on load and saved on close, and Control+A in the
 * response box selects all of its text.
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
    /// Edits the pass/fail text file path and its expected contents on local copies. The settings
    /// change only when OK commits the differences.
    /// </summary>
    internal class PassFailReadFileSettingsDialog : Form
    {
        private HorizontalDivider horizontalDivider1;
        private Components.HelpContextProvider helpContextProvider1;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonHelp;
        private TextBox textBoxResponse;
        private Label labelExpectedResponse;
        private Panel panel1;
        private ApTableLayoutPanel tableLayoutPanel1;
        private FilePathSelectorTextBox filePathSelectorTextBox1;

        /// <summary>
        /// Holds the edited file path, seeded from TextFilePath.
        /// </summary>
        String _command;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// GetChanges reads Settings through this context on each call, comparing against the
        /// values stored at that moment.
        /// </summary>
        readonly PassFailContext _context;

        public PassFailReadFileSettingsDialog(PassFailContext context)
        {
            // Must run before the lines below, which use filePathSelectorTextBox1 and
            // textBoxResponse.
            InitializeComponent();

            _context = context;

            // Seeding _command with the stored path means GetChanges finds no difference in it
            // until the user types or browses to another.
            _command = context.Settings.TextFilePath.Value;

            // The setting writes to _command instead of the settings, and stores the path exactly
            // as entered, without validation.
            DisconnectedStringSetting disconnectedTextBoxSetting = new DisconnectedStringSetting(
                () => _command,
                (s) => _command = s,
                CoreUtils.AlwaysTrue,
                (s) => s)
            {
                FileFilter = context.Settings.TextFilePath.FileFilter
            };

            filePathSelectorTextBox1.Connect(String.Empty, disconnectedTextBoxSetting, Resources.PassFailTextFileBrowseTitle, FilePathSelectorTextBox.FileDialogType.OpenFile, false, null);

            // Seeded from the stored value so that an untouched dialog yields no changes.
            textBoxResponse.Text = _context.Settings.TextFileExpectedContents.Value;

            ShellStepDialog.AlignColumns(tableLayoutPanel1);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Preferences are keyed by the form Name, PassFailReadFileSettingsDialog, so they are
            // kept apart from PassFailProgramStepDialog's and shared by every instance of this
            // dialog.
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Saved on every close, whether the edits were committed or dropped.
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.BoundsAndFallback);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// One ScalarChange per edited value that differs from the settings. The list is empty when
        /// both match.
        /// </summary>
        private List<StatebaseChange> GetChanges()
        {
            List<StatebaseChange> changes = new List<StatebaseChange>();

            // This is an ordinal, case-sensitive comparison, so a stored Data.txt against an
            // edited data.txt counts as a change.
            if (_command != _context.Settings.TextFilePath.Value)
            {
                changes.Add(new ScalarChange(_context.Settings.TextFilePath, _command));
            }

            // Also ordinal here, unlike the culture-aware String.Compare that
            // PassFailProgramStepDialog uses for its expected response.
            if (textBoxResponse.Text != _context.Settings.TextFileExpectedContents.Value)
            {
                changes.Add(new ScalarChange(_context.Settings.TextFileExpectedContents, textBoxResponse.Text));
            }

            // Holds zero, one or two changes, with the path first.
            return changes;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a user close with a Cancel result prompts. On OK, buttonOK_Click has already
            // committed.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
            {
                // buttonCancel carries DialogResult.Cancel from InitializeComponent, so a Cancel
                // click reaches this branch.
                if (DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        List<StatebaseChange> changes = GetChanges();
                        // When nothing was edited, the dialog closes without asking.
                        if (changes.Count > 0)
                        {
                            // Yes lets the close proceed; since nothing was committed, the edits
                            // are simply dropped.
                            if (MessageBox.Show(Resources.ConfirmCancelChanges, Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                // Answering No keeps the dialog open with its edits.
                                e.Cancel = true;
                            }
                        }
                    }
                    catch (APException ex)
                    {
                        ErrorService.ReportError(ex);
                        // If the changes cannot be computed, the error is shown and the dialog
                        // stays open.
                        e.Cancel = true;
                    }
                }
            }

            // The base call raises the FormClosing event for other handlers after e.Cancel is
            // decided.
            base.OnFormClosing(e);
        }

        /// <summary>
        /// buttonOK carries DialogResult.OK, so the form closes after this returns and
        /// OnFormClosing skips the prompt.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Commits before the form closes, and passes an empty list when nothing differs.
            OmManager.Instance.CommitMultipleChanges(GetChanges());
        }

        private void textBoxResponse_KeyDown(object sender, KeyEventArgs e)
        {
            // The TextBox control in single-line mode consumes and Control+A keystrokes and selects entire content. The dialog
            // never gets the opportunity to handle it. So we must handle it.

            if (e.Control && e.KeyCode == Keys.A)
            {
                textBoxResponse.SelectAll();
                e.SuppressKeyPress = true;  // Prevent ding noise.
                e.Handled = true;
            }
        }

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

        /// <summary>
        /// Creates the controls, wires the OK and Help click handlers and the response box's
        /// KeyDown handler, and gives OK and Cancel their DialogResult values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PassFailReadFileSettingsDialog));
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBoxResponse = new System.Windows.Forms.TextBox();
            this.labelExpectedResponse = new System.Windows.Forms.Label();
            this.filePathSelectorTextBox1 = new DalleVex.FenmeVio.Controls.FilePathSelectorTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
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
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxResponse, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelExpectedResponse, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.filePathSelectorTextBox1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Name = "panel1";
            // 
            // textBoxResponse
            // 
            this.helpContextProvider1.SetContextId(this.textBoxResponse, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            resources.ApplyResources(this.textBoxResponse, "textBoxResponse");
            this.textBoxResponse.Name = "textBoxResponse";
            this.textBoxResponse.KeyDown += new System.Windows.Forms.KeyEventHandler(textBoxResponse_KeyDown);
            // 
            // labelExpectedResponse
            // 
            resources.ApplyResources(this.labelExpectedResponse, "labelExpectedResponse");
            this.helpContextProvider1.SetContextId(this.labelExpectedResponse, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.labelExpectedResponse.Name = "labelExpectedResponse";
            // 
            // filePathSelectorTextBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.filePathSelectorTextBox1, 2);
            this.helpContextProvider1.SetContextId(this.filePathSelectorTextBox1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            resources.ApplyResources(this.filePathSelectorTextBox1, "filePathSelectorTextBox1");
            this.filePathSelectorTextBox1.Label = "File:";
            this.filePathSelectorTextBox1.Name = "filePathSelectorTextBox1";
            // 
            // PassFailReadFileSettingsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, ((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(DalleVex.FenmeVio.UserModel.HelpContextId.App | DalleVex.FenmeVio.UserModel.HelpContextId.ThemeEntry)) ^ DalleVex.FenmeVio.UserModel.HelpContextId.Dialog)) ^ DalleVex.FenmeVio.UserModel.HelpContextId.PassFail)) ^ DalleVex.FenmeVio.UserModel.HelpContextId.Grid)) ^ DalleVex.FenmeVio.UserModel.HelpContextId.TestLimit)) ^ DalleVex.FenmeVio.UserModel.HelpContextId.MassMute)));
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PassFailReadFileSettingsDialog";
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
