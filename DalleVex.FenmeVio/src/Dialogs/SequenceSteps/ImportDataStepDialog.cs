/*
 * Edits one import step's name, notes, source file and target result in a modal form. The
 * constructor copies the step's values into the controls, lists the importable results with at
 * most one placeholder entry, and binds the file selector to the local _fileName field. GetChanges
 * compares each control with the step. buttonOK_Click commits the resulting list, and
 * OnFormClosing uses the same list to decide whether to confirm a cancel. EnableControls runs
 * after every file or result edit, so OK reflects both values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    using AppServices;
    using Common.Controls;
    using Core;
    using Om.Common;
    using Om.StatebaseServices;

    /// <summary>
    /// Edits one import step. All edits except the selected result name stay local until OK commits
    /// them.
    /// </summary>
    internal class ImportDataStepDialog : Form
    {
        #region Constructors------------------------

        public ImportDataStepDialog( ImportResultDataStepKind step, ResultCollection resultCollection)
        {
            InitializeComponent();
            _step = step;
            textBoxStepName.Text = ((SequenceStepKind)step).Name.Value;
            textBox1Notes.Text = step.Notes.Value;

            // Matching compares this stored string with ResultGuid.ToString(), so both must use
            // the same text format for a match to be found.
            string targeResultGuid = step.ResultGuid.Value;
            int index = -1;

            if (string.IsNullOrEmpty(targeResultGuid))
            {
                // Add the invalid result to the combobox items.
                comboBoxResults.Items.Add(new ImportExportResult(Resources.SelectResult));
                // With the placeholder at index 0, Items.Add below returns 1 for the first
                // importable result.
                index = 0;
            }

            foreach (var result in resultCollection.ImportExportResultsList)
            {
                // A stored GUID that belongs to a result which cannot import data is never
                // matched, so it falls through to the invalid placeholder below.
                if (result.CanImportData)
                {
                    int resultIndex = comboBoxResults.Items.Add(result);
                    if(result.ResultGuid.ToString() == targeResultGuid)
                    {
                        index = resultIndex;
                    }
                }
            }

            // A stored GUID that matches no importable result gets its own placeholder at the top.
            // An empty GUID already selected the "select" placeholder at index 0, so only one
            // placeholder is ever present.
            if (index == -1)
            {
                // Select invalid result.
                comboBoxResults.Items.Insert(0, new ImportExportResult(Resources.InvalidResult));
                // Nothing is selected yet, so inserting at 0 shifts no chosen index.
                index = 0;
            }
            // Setting SelectedIndex raises SelectedIndexChanged. When a real result is selected,
            // that handler writes its name to the step and removes any placeholder.
            comboBoxResults.SelectedIndex = index;

            // Sizing runs after all items are added so it can account for every entry.
            AppUtils.SetComboBoxAutoSize(comboBoxResults, -1);

            // _fileName must be set before Connect so the setting's getter shows the stored path.
            _fileName = step.FileName.Value;
            // The chosen path is kept in _fileName and written to the step only on OK.
            var filePathSetting = new DisconnectedStringSetting(
                () => { return _fileName; },
                SetFileName,
                CoreUtils.AlwaysTrue,
                s => s
                ) { FileFilter = step.FileName.FileFilter };

            filePathSelectorTextBox1.DereferenceLinks = false;
            filePathSelectorTextBox1.Connect(string.Empty, filePathSetting, Resources.ImportDataStepBrowseTitle, FilePathSelectorTextBox.FileDialogType.OpenFile, true, null);
            // With an empty stored path or a placeholder selected, OK starts disabled.
            EnableControls();
            ShellStepDialog.AlignColumns(apTableLayoutPanel1);
        }

        #endregion---------------------------------

        #region Event handlers----------------------

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Window placement is stored under the form's Name, "ImportDataStepDialog", and
            // OnFormClosed saves it under the same key.
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Live);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Only fields that differ from the step produce a change. An untouched dialog therefore
        /// commits nothing and closes without a prompt.
        /// </summary>
        private List<StatebaseChange> GetChanges()
        {
            List<StatebaseChange> changes = new List<StatebaseChange>();
            // string.Compare is case-sensitive, so a name that differs only in letter case still
            // counts as a change.
            if (string.Compare(textBoxStepName.Text, ((SequenceStepKind)_step).Name.Value) != 0)
            {
                changes.Add(new ScalarChange(((SequenceStepKind)_step).Name, textBoxStepName.Text));
            }

            var importResult = comboBoxResults.SelectedItem as ImportExportResult;
            var result = importResult?.Result;
            // A placeholder has a null Result, so leaving it selected keeps the step's stored GUID
            // unchanged.
            if (result != null)
            {
                if (result.ResultGuid.ToString() != _step.ResultGuid.Value)
                {
                    changes.Add(new ScalarChange(_step.ResultGuid, result.ResultGuid.ToString()));
                }
            }
            if (0 != string.Compare(_fileName, _step.FileName.Value))
            {
                changes.Add(new ScalarChange(_step.FileName, _fileName));
            }

            if (string.Compare(textBox1Notes.Text, _step.Notes.Value) != 0)
            {
                changes.Add(new ScalarChange(_step.Notes, textBox1Notes.Text));
            }

            return changes;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                var changes = GetChanges();

                if (changes.Count > 0)
                {
                    // All edits are committed in one call, so they are applied together.
                    FenmeVio.State.Facade.OmManager.Instance.CommitMultipleChanges(changes);
                }

                // Runs only when the commit succeeded or was skipped. For example,
                // "C:\data\in.csv" records "C:\data".
                CurrentDirectoryTracker.CurrentDirectory = Path.GetDirectoryName(_fileName);
            }
            catch (API.APException exc)
            {
                ErrorService.ReportError(exc);
                // buttonOK has DialogResult.OK, so the form would close after this handler.
                // Resetting the result to None keeps the dialog open when the commit fails.
                DialogResult = DialogResult.None;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Other close reasons, such as application or Windows shutdown, close without
            // prompting.
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                // Both the Cancel button and the title bar close button reach this point with
                // DialogResult.Cancel. The user is asked only when GetChanges reports a
                // difference.
                if (DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        var changes = GetChanges();
                        if (changes.Count > 0)
                        {
                            if (MessageBox.Show(Resources.ConfirmCancelChanges, Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                // Answering No cancels the close, so the dialog stays open with
                                // its edits intact.
                                e.Cancel = true;
                            }
                        }
                    }
                    catch (API.APException exc)
                    {
                        ErrorService.ReportError(exc);
                        // A failure while comparing also keeps the dialog open instead of
                        // discarding edits unchecked.
                        e.Cancel = true;
                    }
                }
            }
            // The base call comes last so FormClosing subscribers see the final e.Cancel value.
            base.OnFormClosing(e);
        }

        private void comboBoxResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            var result = comboBoxResults.SelectedItem as ImportExportResult;

            // Placeholders have a null Result, so choosing one writes nothing to the step.
            if (result?.Result != null)
            {
                // This is applied to the step at once rather than through GetChanges. It also runs
                // for the initial selection made in the constructor.
                _step.SetSelectedResultName(result.Name);

                // Remove the invalid result items
                for (int i = comboBoxResults.Items.Count - 1; i >= 0; i--)
                {
                    var res = comboBoxResults.Items[i] as ImportExportResult;
                    if (res != null && res.Result == null)
                    {
                        // Walking from the end means each RemoveAt shifts only items already
                        // visited, so no placeholder is skipped.
                        comboBoxResults.Items.RemoveAt(i);
                    }
                }
            }

            // Runs for every selection change so OK follows the current entry.
            EnableControls();
        }
        #endregion------------------------

        #region Private operations--------------

        private void SetFileName(string fileName)
        {
            // Called by the file selector's setting whenever the user picks or types a path. It
            // refreshes OK because the path is half of its condition.
            _fileName = fileName;
            EnableControls();
        }

        private void EnableControls()
        {
            // SelectedItem is null when nothing is selected, and the null-conditional then leaves
            // OK disabled.
            ImportExportResult result = comboBoxResults.SelectedItem as ImportExportResult;
            // OK needs both a file name and a real result, which rules out either placeholder.
            buttonOK.Enabled = !string.IsNullOrEmpty(_fileName) && (result?.Result != null);
        }

        #endregion-------------------------------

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

        /// <summary>
        /// The layout table puts the name in row 0, the file selector in row 1, the result in row
        /// 2, the notes in row 3, the divider in row 4 and the buttons in row 5. The DialogResult
        /// values set on OK and Cancel drive the closing logic above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDataStepDialog));
            this.comboBoxResults = new System.Windows.Forms.ComboBox();
            this.labelResult = new System.Windows.Forms.Label();
            this.textBoxStepName = new System.Windows.Forms.TextBox();
            this.labelStepName = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.textBox1Notes = new System.Windows.Forms.TextBox();
            this.label1Notes = new System.Windows.Forms.Label();
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.filePathSelectorTextBox1 = new DalleVex.FenmeVio.Controls.FilePathSelectorTextBox();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxResults
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxResults, DalleVex.FenmeVio.UserModel.HelpContextId.SequenceStepResult);
            this.comboBoxResults.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResults.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxResults, "comboBoxResults");
            this.comboBoxResults.Name = "comboBoxResults";
            this.comboBoxResults.SelectedIndexChanged += new System.EventHandler(this.comboBoxResults_SelectedIndexChanged);
            // 
            // labelResult
            // 
            resources.ApplyResources(this.labelResult, "labelResult");
            this.helpContextProvider1.SetContextId(this.labelResult, DalleVex.FenmeVio.UserModel.HelpContextId.SequenceStepResult);
            this.labelResult.Name = "labelResult";
            // 
            // textBoxStepName
            // 
            resources.ApplyResources(this.textBoxStepName, "textBoxStepName");
            this.helpContextProvider1.SetContextId(this.textBoxStepName, DalleVex.FenmeVio.UserModel.HelpContextId.SequenceShowSequenceStepDialog);
            this.textBoxStepName.Name = "textBoxStepName";
            // 
            // labelStepName
            // 
            resources.ApplyResources(this.labelStepName, "labelStepName");
            this.helpContextProvider1.SetContextId(this.labelStepName, DalleVex.FenmeVio.UserModel.HelpContextId.SequenceShowSequenceStepDialog);
            this.labelStepName.Name = "labelStepName";
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, FenmeVio.UserModel.HelpContextId.SequenceCancelDialog);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.SequenceHelpDialog);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            //   
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, FenmeVio.UserModel.HelpContextId.SequenceOkDialog);
            this.buttonOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // horizontalDivider1
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, FenmeVio.UserModel.HelpContextId.SequenceDividerLine);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // textBox1Notes
            // 
            resources.ApplyResources(this.textBox1Notes, "textBox1Notes");
            this.helpContextProvider1.SetContextId(this.textBox1Notes, FenmeVio.UserModel.HelpContextId.SequenceShowSequenceStepDialog);
            this.textBox1Notes.Name = "textBox1Notes";
            // 
            // label1Notes
            // 
            resources.ApplyResources(this.label1Notes, "label1Notes");
            this.helpContextProvider1.SetContextId(this.label1Notes, FenmeVio.UserModel.HelpContextId.SequenceShowSequenceStepDialog);
            this.label1Notes.Name = "label1Notes";
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, FenmeVio.UserModel.HelpContextId.General);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 5);
            this.apTableLayoutPanel1.Controls.Add(this.labelStepName, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 4);
            this.apTableLayoutPanel1.Controls.Add(this.label1Notes, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.comboBoxResults, 1, 2);
            this.apTableLayoutPanel1.Controls.Add(this.labelResult, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxStepName, 1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.textBox1Notes, 1, 3);
            this.apTableLayoutPanel1.Controls.Add(this.filePathSelectorTextBox1, 0, 1);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, FenmeVio.UserModel.HelpContextId.General);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Name = "panel1";
            // 
            // filePathSelectorTextBox1
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.filePathSelectorTextBox1, 2);
            this.helpContextProvider1.SetContextId(this.filePathSelectorTextBox1, FenmeVio.UserModel.HelpContextId.SteppingModeForm);
            resources.ApplyResources(this.filePathSelectorTextBox1, "filePathSelectorTextBox1");
            this.filePathSelectorTextBox1.Label = "From File:";
            this.filePathSelectorTextBox1.Name = "filePathSelectorTextBox1";
            // 
            // ImportDataStepDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, FenmeVio.UserModel.HelpContextId.SequenceEditImportStep);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportDataStepDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        private System.Windows.Forms.ComboBox comboBoxResults;
        private System.Windows.Forms.Label labelResult;
        private System.Windows.Forms.TextBox textBoxStepName;
        private System.Windows.Forms.Label labelStepName;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonOK;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.TextBox textBox1Notes;
        private System.Windows.Forms.Label label1Notes;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private DalleVex.FenmeVio.Controls.FilePathSelectorTextBox filePathSelectorTextBox1;
        #endregion

        #region Fields

        /// <summary>
        /// Working copy of the path. It is read by the selector's getter, GetChanges,
        /// EnableControls and the OK handler, and it is compared with the step to detect an edit.
        /// </summary>
        private string _fileName;

        /// <summary>
        /// GetChanges reads its original values for comparison, and every committed ScalarChange
        /// targets one of its settings.
        /// </summary>
        private readonly ImportResultDataStepKind _step;

        #endregion
    }
}
