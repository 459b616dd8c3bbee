/*
 * Lets the user edit a make-result-visible step's name and choose its target from the exportable,
 * non-secondary results of a result collection. The constructor fills the combo box and matches
 * the step's stored guid, adding a caption-only entry at index 0 when no guid is stored or none
 * matches. The selection handler enables OK only for a real result. GetChanges compares the
 * controls with the step and is shared by the OK handler, which commits the edits, and by
 * OnFormClosing, which asks before a cancel discards them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using System.Collections.Generic;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    /// <summary>
    /// Edits the name and target result of a make-result-visible step. Changes are committed only
    /// on OK.
    /// </summary>
    internal class MakeResultVisibleStepDialog : Form
    {
        /// <summary>
        /// The step being edited; its Name and ResultGuid supply the initial control values and are
        /// the targets of every change GetChanges builds.
        /// </summary>
        private readonly MakeResultVisibleStepKind _step;

        /// <summary>
        /// Designer-created controls; components owns the help context provider and is released in
        /// Dispose.
        /// </summary>
        private IContainer components;
        private ApTableLayoutPanel tableLayoutPanel1;
        private SettingTextBox settingTextBoxStepName;
        private ComboBox comboBoxResults;
        private Label labelResults;
        private Label labelItemName;
        private Panel panelButtons;
        private Button buttonOK;
        private Button buttonHelp;
        private Button buttonCancel;
        private HelpContextProvider helpContextProvider1;

        /// <summary>
        /// Initializes a new instance of the MakeResultVisibleStepDialog class.
        /// </summary>
        public MakeResultVisibleStepDialog(MakeResultVisibleStepKind step, ResultCollection resultCollection)
        {
            InitializeComponent();
            _step = step;
            settingTextBoxStepName.Text = _step.Name.Value;
            string resultGuid = step.ResultGuid.Value;
            // Stays -1 until an entry is chosen. With an empty guid the "select" entry takes index
            // 0 and selected becomes 0, so the invalid entry below is never added.
            int selected = -1;
            if (String.IsNullOrEmpty(resultGuid))
            {
                comboBoxResults.Items.Add(new ImportExportResult(Resources.SelectResult));
                selected = 0;
            }

            foreach (ImportExportResult result in resultCollection.ImportExportResultsList)
            {
                // Only exportable, non-secondary results can be chosen.
                if (result.CanExportData && !result.Result.IsSecondary)
                {
                    // Add returns the new item's index, which is kept when the result's guid text
                    // equals the stored guid string.
                    int index = comboBoxResults.Items.Add(result);
                    if (result.ResultGuid.ToString() == resultGuid)
                        selected = index;
                }
            }
            // Reached when the stored result matches no listed result, for example one that was
            // deleted, is secondary or cannot export. The placeholder goes first, so selecting
            // index 0 shows the invalid entry.
            if (selected == -1)
            {
                comboBoxResults.Items.Insert(0, new ImportExportResult(Resources.InvalidResult));
                selected = 0;
            }
            // Setting the index raises SelectedIndexChanged, which sets the initial enabled state
            // of OK.
            comboBoxResults.SelectedIndex = selected;
            // Runs after every item is in the list, so sizing sees the final set of captions.
            AppUtils.SetComboBoxAutoSize(comboBoxResults);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            this.helpContextProvider1.ShowHelp(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Preferences are keyed by Name, which InitializeComponent sets, so OnFormClosed saves
            // under the same key.
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Dialog);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Returns only the fields that differ from the step. For example, an unchanged name and
        /// the same result give an empty list, so OK commits nothing and Cancel closes without a
        /// prompt.
        /// </summary>
        private List<StatebaseChange> GetChanges()
        {
            List<StatebaseChange> changes = new List<StatebaseChange>();
            if (string.Compare(settingTextBoxStepName.Text, _step.Name.Value) != 0)
                changes.Add(new ScalarChange(_step.Name, settingTextBoxStepName.Text));
            // A placeholder entry without a ResultKindBase adds no result change, so the stored
            // guid is left untouched.
            if ((comboBoxResults.SelectedItem as ImportExportResult)?.Result is ResultKindBase result)
            {
                if (result.ResultGuid.ToString() != _step.ResultGuid.Value)
                    changes.Add(new ScalarChange(_step.ResultGuid, result.ResultGuid.ToString()));
            }
            return changes;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Name and result edits go to the manager in one call, so both are committed
                // together.
                List<StatebaseChange> changes = GetChanges();
                // Skip the commit entirely when nothing was edited.
                if (changes.Count > 0)
                    OmManager.Instance.CommitMultipleChanges(changes, false);
            }
            catch (APException exp)
            {
                ErrorService.ReportError(exp, false);
                // buttonOK.DialogResult is OK, so the dialog would otherwise close after a failed
                // commit. None keeps it open with the edits intact.
                DialogResult = DialogResult.None;
            }
            catch (Exception)
            {
                // Any other failure is reported as a generic commit-failure error rather than the
                // original exception.
                ErrorService.ReportError(new APException(ResourceService.GetString(APError.err_StateFailedCommitChanges), APError.err_StateFailedCommitChanges), false);
                DialogResult = DialogResult.None;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The Cancel button and the close box both arrive here with DialogResult Cancel. The
            // OK path has DialogResult OK, so it is never prompted.
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                if (DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        List<StatebaseChange> changes = GetChanges();
                        // The prompt appears only when edits exist. Answering No sets e.Cancel and
                        // keeps the dialog open; Yes lets it close and the edits are dropped.
                        if (changes.Count > 0 && MessageBox.Show(Owner, Resources.AreYouSureCancelChanges, Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            e.Cancel = true;
                    }
                    catch (APException exp)
                    {
                        //If we can't get the changes, we already have a problem. We're going to report that error instead of not being able to cancel.
                        ErrorService.ReportError(exp, false);
                        // Keep the dialog open rather than silently discard edits that could not
                        // be compared.
                        e.Cancel = true;
                    }
                }
            }
            // Runs on every path so the base class and any FormClosing handlers see the final
            // e.Cancel.
            base.OnFormClosing(e);
        }

        private void comboBoxResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast yields null when nothing is selected, which also keeps OK disabled.
            ImportExportResult item = comboBoxResults.SelectedItem as ImportExportResult;
            // OK is enabled only when a real result is selected, never a placeholder.
            buttonOK.Enabled = item != null && item.Result != null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            // The base call disposes the form's own controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-column table with labels in column 0 and the name box and combo box in
        /// column 1, plus the button panel in row 2. OK and Cancel carry the DialogResult values
        /// that the closing logic checks, and the form's help context is the make-result-visible
        /// step topic.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MakeResultVisibleStepDialog));
            tableLayoutPanel1 = new ApTableLayoutPanel();
            settingTextBoxStepName = new SettingTextBox();
            comboBoxResults = new ComboBox();
            labelResults = new Label();
            labelItemName = new Label();
            panelButtons = new Panel();
            buttonOK = new Button();
            buttonHelp = new Button();
            buttonCancel = new Button();
            helpContextProvider1 = new HelpContextProvider(components);
            tableLayoutPanel1.SuspendLayout();
            panelButtons.SuspendLayout();
            SuspendLayout();
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            helpContextProvider1.SetContextId(tableLayoutPanel1, HelpContextId.None);
            tableLayoutPanel1.Controls.Add(settingTextBoxStepName, 1, 0);
            tableLayoutPanel1.Controls.Add(comboBoxResults, 1, 1);
            tableLayoutPanel1.Controls.Add(labelResults, 0, 1);
            tableLayoutPanel1.Controls.Add(labelItemName, 0, 0);
            tableLayoutPanel1.Controls.Add(panelButtons, 1, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            //
            // settingTextBoxStepName
            //
            helpContextProvider1.SetContextId(settingTextBoxStepName, HelpContextId.None);
            settingTextBoxStepName.HideTextWhenDisabled = false;
            resources.ApplyResources(settingTextBoxStepName, "settingTextBoxStepName");
            settingTextBoxStepName.Name = "settingTextBoxStepName";
            settingTextBoxStepName.Setting = null;
            settingTextBoxStepName.UseDefaultWindowEditingRules = false;
            //
            // comboBoxResults
            //
            helpContextProvider1.SetContextId(comboBoxResults, HelpContextId.None);
            comboBoxResults.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxResults.FormattingEnabled = true;
            resources.ApplyResources(comboBoxResults, "comboBoxResults");
            comboBoxResults.Name = "comboBoxResults";
            comboBoxResults.SelectedIndexChanged += new EventHandler(comboBoxResults_SelectedIndexChanged);
            //
            // labelResults
            //
            resources.ApplyResources(labelResults, "labelResults");
            helpContextProvider1.SetContextId(labelResults, HelpContextId.None);
            labelResults.Name = "labelResults";
            //
            // labelItemName
            //
            resources.ApplyResources(labelItemName, "labelItemName");
            helpContextProvider1.SetContextId(labelItemName, HelpContextId.None);
            labelItemName.Name = "labelItemName";
            //
            // panelButtons
            //
            helpContextProvider1.SetContextId(panelButtons, HelpContextId.None);
            panelButtons.Controls.Add(buttonOK);
            panelButtons.Controls.Add(buttonHelp);
            panelButtons.Controls.Add(buttonCancel);
            resources.ApplyResources(panelButtons, "panelButtons");
            panelButtons.Name = "panelButtons";
            //
            // buttonOK
            //
            helpContextProvider1.SetContextId(buttonOK, HelpContextId.None);
            buttonOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Name = "buttonOK";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            //
            // buttonHelp
            //
            helpContextProvider1.SetContextId(buttonHelp, HelpContextId.None);
            resources.ApplyResources(buttonHelp, "buttonHelp");
            buttonHelp.Name = "buttonHelp";
            buttonHelp.Click += new EventHandler(buttonHelp_Click);
            //
            // buttonCancel
            //
            helpContextProvider1.SetContextId(buttonCancel, HelpContextId.None);
            buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            //
            // MakeResultVisibleStepDialog
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            helpContextProvider1.SetContextId(this, HelpContextId.MakeResultVisibleStep);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MakeResultVisibleStepDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
