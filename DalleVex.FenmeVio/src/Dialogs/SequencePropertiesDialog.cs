/*
 * Edits one project's sequence settings in a modal tabbed dialog: production test banner and
 * prompt, delay values, pass/fail messages and images, and the four aux control inputs. The
 * project constructor copies the current values into the controls and into cached fields.
 * GetChanges later compares those controls and fields against the project and builds a list of
 * state changes. OK commits that list in one call. Cancel, closing, and the project properties
 * button each rebuild the list to decide whether to ask the user before dropping or saving edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using DalleVex.API;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Common;
using DalleVex.Common.Controls;

using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Settings;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel.Application;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    internal partial class SequencePropertiesDialog : Form
    {
        #region Fields
        /// <summary>
        /// Working copies of the four aux input settings, made in the constructor and bound to the
        /// switch controls. Their GetStateChanges results are merged into the commit list, and
        /// Dispose releases them.
        /// </summary>
        private DialogAuxControlSettings auxInSettingsForOk;
        private DialogAuxControlSettings auxInSettingsForCancel;
        private DialogAuxControlSettings auxInSettingsForRetry;
        private DialogAuxControlSettings auxInSettingsForIgnore;
        /// <summary>
        /// Last accepted delay values. They start from the project and are replaced only in the
        /// Validated handlers, and GetChanges reads these fields rather than the box text.
        /// </summary>
        private double hdmiDelay;
        private double sampleRateDelay;
        private double openScoDelay;
        private double closeScoDelay;

        /// <summary>
        /// Set only by the project constructor, which every other member here relies on to read and
        /// write settings.
        /// </summary>
        private readonly ProjectFile project;
        #endregion

        #region Constructors

        /// <summary>
        ///     Default constructor
        /// </summary>
        public SequencePropertiesDialog()
        {
            // Builds the controls only and loads no project values.
            InitializeComponent();
        }

        public SequencePropertiesDialog(ProjectFile project)
        {
            InitializeComponent();
            // The project must be stored before the steps below, because every one of them reads
            // from it.
            this.project = project;

            // Digital Interface Sync Delay
            bool visibleHdmiDelay = project.DigitalInterfaceSyncDelay.Active;
            // Each delay follows the same pattern: the box shows the setting's text, the numeric
            // value goes into a field, and the box and its label are shown only when the setting
            // is active.
            settingTextBoxDigitalSyncDelay.Text = project.DigitalInterfaceSyncDelay.Text;
            this.hdmiDelay = project.DigitalInterfaceSyncDelay.Value;
            settingTextBoxDigitalSyncDelay.Visible = visibleHdmiDelay;
            this.labelDigitalSyncDelay.Visible = visibleHdmiDelay;

            // Sample Rate Change Delay
            bool visibleSampleDelay = project.SampleRateChangeDelay.Active;
            settingTextBoxSampleRateChangeDelay.Text = project.SampleRateChangeDelay.Text;
            this.sampleRateDelay = project.SampleRateChangeDelay.Value;
            settingTextBoxSampleRateChangeDelay.Visible = visibleSampleDelay;
            this.labelSampleRateChangeDelay.Visible = visibleSampleDelay;

            // SCO Delay
            bool visibleScoDelay = project.OpenScoDelay.Active;
            settingTextBoxOpenScoDelay.Text = project.OpenScoDelay.Text;
            this.openScoDelay = project.OpenScoDelay.Value;
            settingTextBoxOpenScoDelay.Visible = visibleScoDelay;
            this.labelOpenScoDelay.Visible = visibleScoDelay;

            // The close SCO delay has no flag of its own; it is shown or hidden with the open SCO
            // delay's Active flag.
            settingTextBoxCloseScoDelay.Text = project.CloseScoDelay.Text;
            this.closeScoDelay = project.CloseScoDelay.Value;
            settingTextBoxCloseScoDelay.Visible = visibleScoDelay;
            this.labelCloseScoDelay.Visible = visibleScoDelay;

            // The notice appears only when all three flags are false, for example when the digital
            // sync, sample rate and SCO delays are all inactive and the tab would otherwise be
            // blank.
            labelDelaySettingsNotAvailable.Visible = !(visibleSampleDelay || visibleHdmiDelay || visibleScoDelay);

            // Pass Fail Page
            this.richTextBoxPassed.MaxLength = SequencePropertiesKind.MaxPassFailMessageLength;
            // Setting MaxLength before Text makes both message boxes enforce the same length limit
            // on later typing.
            this.richTextBoxPassed.Text = project.PassMessage;
            this.richTextBoxFailed.MaxLength = SequencePropertiesKind.MaxPassFailMessageLength;
            this.richTextBoxFailed.Text = project.FailMessage;
            this.settingCheckBoxShowPassFail.Checked = project.ShowPassFailMessage;

            // Connect gives each combo its fallback image, its starting handle and no third
            // argument.
            imageBrowserComboBoxPass.Connect(UserModelResources.NoImage, project.PassImageHandle.Value, null);
            imageBrowserComboBoxFail.Connect(UserModelResources.NoImage, project.FailImageHandle.Value, null);

            // Aux Control Page
            checkBoxAuxInputEnabledOk.Checked = project.AuxControlInputSettings.AuxControlInForOkPassEnabled;
            // Each aux input follows the same pattern: the checkbox takes the enabled flag, and a
            // working copy of the project's aux control wraps the saved settings.
            auxInSettingsForOk = new DialogAuxControlSettings(project.AuxControlInputSettings.AuxControlForOk.AuxControl);
            // This binding keeps the switch control's Enabled equal to the checkbox's Checked.
            // Dispose clears it again.
            auxSwitchControlInputOk.DataBindings.Add("Enabled", checkBoxAuxInputEnabledOk, "Checked");
            auxSwitchControlInputOk.Connect(auxInSettingsForOk);

            checkBoxAuxInputEnabledCancel.Checked = project.AuxControlInputSettings.AuxControlInForCancelAbortEnabled;
            auxInSettingsForCancel = new DialogAuxControlSettings(project.AuxControlInputSettings.AuxControlForCancel.AuxControl);
            auxSwitchControlInputCancel.DataBindings.Add("Enabled", checkBoxAuxInputEnabledCancel, "Checked");
            auxSwitchControlInputCancel.Connect(auxInSettingsForCancel);

            checkBoxAuxInputEnabledRetry.Checked = project.AuxControlInputSettings.AuxControlInForRetryEnabled;
            auxInSettingsForRetry = new DialogAuxControlSettings(project.AuxControlInputSettings.AuxControlForRetry.AuxControl);
            auxSwitchControlInputRetry.DataBindings.Add("Enabled", checkBoxAuxInputEnabledRetry, "Checked");
            auxSwitchControlInputRetry.Connect(auxInSettingsForRetry);

            checkBoxAuxInputEnabledIgnore.Checked = project.AuxControlInputSettings.AuxControlInForFailIgnoreEnabled;
            auxInSettingsForIgnore = new DialogAuxControlSettings(project.AuxControlInputSettings.AuxControlForIgnore.AuxControl);
            auxSwitchControlInputIgnore.DataBindings.Add("Enabled", checkBoxAuxInputEnabledIgnore, "Checked");
            auxSwitchControlInputIgnore.Connect(auxInSettingsForIgnore);

            // Production Test
            imageBrowserComboBox1.Connect(UserModelResources.NoImage, project.Sequencer.ProductionTestBannerImageHandle.Value, null);

            try
            {
                this.richTextBoxPrompt.Rtf = project.Sequencer.ProductionTestMessage.Value;
            }
            catch (Exception)
            {
                // If it failes because the rtf was no valid, just show the plain text.
                this.richTextBoxPrompt.Text = project.Sequencer.ProductionTestMessage.Value;
            }

            // This must run after the show pass/fail checkbox is loaded so the pass and fail
            // controls start in the right enabled state.
            EnableControls();
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets or sets the tab page currently selected.  If value is not the name
        /// of a valid tab page, nothing happens.
        /// </summary>
        internal TabPage SelectedTab
        {
            // Returns whichever page the tab control has selected.
            get
            {
                return this.tabControl1.SelectedTab;
            }
            set
            {
                // A page that is not in the collection is ignored, so the current selection stays
                // as it is.
                if (this.tabControl1.TabPages.Contains(value) == true)
                    this.tabControl1.SelectedTab = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// All eight pass and fail image and message controls follow the show pass/fail checkbox.
        /// It runs once from the constructor and again on each CheckedChanged.
        /// </summary>
        private void EnableControls()
        {
            labelPassImage.Enabled = this.settingCheckBoxShowPassFail.Checked;
            imageBrowserComboBoxPass.Enabled = this.settingCheckBoxShowPassFail.Checked;
            labelPassMessage.Enabled = this.settingCheckBoxShowPassFail.Checked;
            richTextBoxPassed.Enabled = this.settingCheckBoxShowPassFail.Checked;
            labelFailImage.Enabled = this.settingCheckBoxShowPassFail.Checked;
            imageBrowserComboBoxFail.Enabled = this.settingCheckBoxShowPassFail.Checked;
            labelFailMessage.Enabled = this.settingCheckBoxShowPassFail.Checked;
            richTextBoxFailed.Enabled = this.settingCheckBoxShowPassFail.Checked;
        }

        /// <summary>
        /// Window placement is restored under the form's Name, the same key OnFormClosed saves
        /// under.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, this.Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // This saves before the base call so the form's final bounds are stored in user scope.
            WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.UserScope);
            base.OnFormClosed(e);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // The help topic comes from the selected tab page; the designer gives each tab page
            // its own context id.
            this.helpContextProvider1.ShowHelp(this.tabControl1.SelectedTab);
        }

        /// <summary>
        /// An empty box yields an empty string rather than the RTF header markup that a RichTextBox
        /// produces even with no text.
        /// </summary>
        private string GetRichTextRtf(RichTextBox richText)
        {
            if (richText.TextLength <= 0)
            {
                return string.Empty;
            }

            return richText.Rtf;
        }

        /// <summary>
        /// Builds a new list on each call from the current control and field values. Callers use it
        /// both to commit and to test for unsaved edits.
        /// </summary>
        private List<StatebaseChange> GetChanges()
        {
            List<StatebaseChange> changes = new List<StatebaseChange>();

            // Save the prompt message.
            if (Utility.HasRichTextChanged(this.project.Sequencer.ProductionTestMessage.Value,
                GetRichTextRtf(this.richTextBoxPrompt), this.Font))
            {
                // The prompt is compared with the dialog font passed in but saved as the box's
                // full RTF. This check runs in every operating mode.
                changes.Add(new ScalarChange(this.project.Sequencer.ProductionTestMessage, this.richTextBoxPrompt.Rtf));
            }

            // Save pass/fail tab.
            if(project.OperatingMode == TelviRixOperatingMode.SequenceMode)
            {
                // Everything below is gathered only in sequence mode. Each GenerateChange call is
                // given the shared list to add to.
                this.project.PassMessageSetting.GenerateChange(this.richTextBoxPassed.Text, changes);
                this.project.FailMessageSetting.GenerateChange(this.richTextBoxFailed.Text, changes);
                this.project.PassFailSetting.GenerateChange(this.settingCheckBoxShowPassFail.Checked, changes);

                // Save the AUX control In settings.
                this.project.AuxControlInputSettings.AuxControlForOkEnabledSetting.GenerateChange(checkBoxAuxInputEnabledOk.Checked, changes);
                this.project.AuxControlInputSettings.AuxControlForCancelEnabledSetting.GenerateChange(checkBoxAuxInputEnabledCancel.Checked, changes);
                this.project.AuxControlInputSettings.AuxControlForRetryEnabledSetting.GenerateChange(checkBoxAuxInputEnabledRetry.Checked, changes);
                this.project.AuxControlInputSettings.AuxControlForIgnoreEnabledSetting.GenerateChange(checkBoxAuxInputEnabledIgnore.Checked, changes);

                // Save the Delay Settings
                this.project.DigitalInterfaceSyncDelay.GenerateChange(this.hdmiDelay, changes);
                this.project.SampleRateChangeDelay.GenerateChange(this.sampleRateDelay, changes);
                this.project.OpenScoDelay.GenerateChange(this.openScoDelay, changes);
                this.project.CloseScoDelay.GenerateChange(this.closeScoDelay, changes);

                // Each aux working copy adds its own changes to the list.
                changes.AddRange(auxInSettingsForOk.GetStateChanges());
                changes.AddRange(auxInSettingsForCancel.GetStateChanges());
                changes.AddRange(auxInSettingsForRetry.GetStateChanges());
                changes.AddRange(auxInSettingsForIgnore.GetStateChanges());

                // Get any image changes.
                StatebaseChange change;
                // GetImageChange returns null when there is nothing to save, so only non-null
                // results are added.
                change = this.imageBrowserComboBoxPass.GetImageChange(this.project.PassImageHandle);
                if (change != null)
                {
                    changes.Add(change);
                }

                change = this.imageBrowserComboBoxFail.GetImageChange(this.project.FailImageHandle);
                if (change != null)
                {
                    changes.Add(change);
                }

                change = this.imageBrowserComboBox1.GetImageChange(this.project.Sequencer.ProductionTestBannerImageHandle);
                if (change != null)
                {
                    changes.Add(change);
                }
            }

            return changes;
        }

        /// <summary>
        /// The button's DialogResult is OK, so a successful commit lets the dialog close with OK.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<StatebaseChange> changes = GetChanges();
                // All changes are committed together in a single call.
                OmManager.Instance.CommitMultipleChanges(changes, false);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
                // Setting DialogResult to None replaces the OK set by the button, so the dialog
                // stays open after the error is shown.
                this.DialogResult = DialogResult.None;
                return;
            }
        }

        /// <summary>
        /// The digital sync delay box is wired to this handler in the designer. The handler passes
        /// the previous value along with the box and stores whatever the helper returns.
        /// </summary>
        private void settingTextBoxHdmiSyncDelay_Validated(object sender, EventArgs e)
        {
            this.hdmiDelay =
                Utility.ValidateDelayTextBox(this.settingTextBoxDigitalSyncDelay, this.hdmiDelay);
        }

        private void settingTextBoxSampleRateChangeDelay_Validated(object sender, EventArgs e)
        {
            this.sampleRateDelay =
                Utility.ValidateDelayTextBox(this.settingTextBoxSampleRateChangeDelay, this.sampleRateDelay);
        }

        private void settingTextBoxOpenScoDelay_Validated(object sender, EventArgs e)
        {
            this.openScoDelay =
                Utility.ValidateDelayTextBox(this.settingTextBoxOpenScoDelay, this.openScoDelay);
        }

        private void settingTextBoxCloseScoDelay_Validated(object sender, EventArgs e)
        {
            this.closeScoDelay =
                Utility.ValidateDelayTextBox(this.settingTextBoxCloseScoDelay, this.closeScoDelay);
        }

        /// <summary>
        /// Re-applies the enabled state of the pass and fail controls whenever the user toggles the
        /// checkbox.
        /// </summary>
        private void settingCheckBoxShowPassFail_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Returns true when there is at least one state change or when any image combo reports a
        /// blob store change. Blob store changes are not part of the change list.
        /// </summary>
        private bool HasChanges(IEnumerable<StatebaseChange> changes)
        {
            return changes.Any() || imageBrowserComboBoxPass.BlobStoreChanged ||
                    imageBrowserComboBoxFail.BlobStoreChanged || imageBrowserComboBoxPass.BlobStoreChanged ||
                    imageBrowserComboBox1.BlobStoreChanged;
        }

        /// <summary>
        /// Only user closes and closes with no stated reason are checked, and only when the result
        /// is Cancel. OK and the project properties path both set OK beforehand, so they skip this
        /// prompt.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
            {
                if (this.DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        // The change list is rebuilt here only to test whether anything was
                        // edited; none of it is committed.
                        List<StatebaseChange> changes = GetChanges();
                        if (HasChanges(changes))
                        {
                            // Ask user if they want to cancel out. Yes or No required.
                            if (MessageBox.Show(Resources.ConfirmCancelChanges,
                                Resources.CancelChangesTitle, MessageBoxButtons.YesNo,
                                 MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Restore any images
                                imageBrowserComboBoxPass.RestoreImages();
                                // Answering Yes discards the edits and restores each combo's
                                // images before the form is allowed to close.
                                imageBrowserComboBoxFail.RestoreImages();
                                imageBrowserComboBox1.RestoreImages();
                            }
                            else
                            {
                                // Answering No cancels the close and keeps the user's edits in the
                                // dialog.
                                e.Cancel = true;
                            }
                        }
                    }
                    catch (APException ex)
                    {
                        ErrorService.ReportError(ex, false);
                        // If the changes cannot be gathered, the error is reported and the dialog
                        // stays open.
                        e.Cancel = true;
                    }
                }
            }
            base.OnFormClosing(e);
        }
        #endregion

        /// <summary>
        /// When the pass image changes, the fail combo is reconnected based on how the two selected
        /// handles compare.
        /// </summary>
        private void imageBrowserComboBoxPass_SelectedImageChanged(object sender, EventArgs e)
        {
            BlobHandle passBh = this.imageBrowserComboBoxPass.SelectedItem as BlobHandle;
            BlobHandle failBh = this.imageBrowserComboBoxFail.SelectedItem as BlobHandle;

            SyncronizeBlobHandles(failBh, passBh, this.imageBrowserComboBoxFail);
        }

        /// <summary>
        /// Chooses the handle the other combo should show, reconnecting it either to the new handle
        /// or to its old one. For example, if the new pass image has the same digest as the fail
        /// image but a different name, exactly one test is true and the fail combo takes the new
        /// handle. If both tests are true, both are false, or either handle is null, the combo is
        /// reconnected to its old handle.
        /// </summary>
        private static void SyncronizeBlobHandles(BlobHandle bhOld, BlobHandle bhNew,
            ImageBrowserComboBox imageCombo)
        {
            bool imgTheSame;
            bool filenameTheSame;
            // A null on either side counts as matching in neither way, so the old handle is used.
            if(bhOld == null || bhNew == null)
            {
                imgTheSame = false;
                filenameTheSame = false;
            }
            else
            {
                imgTheSame = bhOld.MatchesDigest(bhNew.Digest);
                filenameTheSame = bhOld.MatchesName(bhNew.Name);
            }

            // This is true only when exactly one of the two tests matches.
            if((imgTheSame || filenameTheSame) && imgTheSame != filenameTheSame)
            {
                imageCombo.Connect(UserModelResources.NoImage, bhNew, null);
            }
            else
            {
                imageCombo.Connect(UserModelResources.NoImage, bhOld, null);
            }
        }

        /// <summary>
        /// This is the pass handler with the roles swapped: the fail selection is the new handle
        /// and the pass combo is the one reconnected.
        /// </summary>
        private void imageBrowserComboBoxFail_SelectedImageChanged(object sender, EventArgs e)
        {
            BlobHandle passBh = this.imageBrowserComboBoxPass.SelectedItem as BlobHandle;
            BlobHandle failBh = this.imageBrowserComboBoxFail.SelectedItem as BlobHandle;

            SyncronizeBlobHandles(passBh, failBh, this.imageBrowserComboBoxPass);
        }

        /// <summary>
        /// The alignment buttons change only the selected paragraphs of the prompt.
        /// </summary>
        private void toolStripButtonAlignLeft_Click(object sender, EventArgs e)
        {
            this.richTextBoxPrompt.SelectionAlignment = HorizontalAlignment.Left;
        }

        private void toolStripButtonAlignCenter_Click(object sender, EventArgs e)
        {
            this.richTextBoxPrompt.SelectionAlignment = HorizontalAlignment.Center;
        }

        private void toolStripButtonAlignRight_Click(object sender, EventArgs e)
        {
            this.richTextBoxPrompt.SelectionAlignment = HorizontalAlignment.Right;
        }

        private void toolStripButtonItemFont_Click(object sender, EventArgs e)
        {
            // The font dialog starts from the selection's current font and color, and they are
            // applied back only when the user clicks OK.
            this.fontDialog1.Font = this.richTextBoxPrompt.SelectionFont;
            this.fontDialog1.Color = this.richTextBoxPrompt.SelectionColor;
            if (this.fontDialog1.ShowDialog(this.Owner) == DialogResult.OK)
            {
                this.richTextBoxPrompt.SelectionFont = this.fontDialog1.Font;
                this.richTextBoxPrompt.SelectionColor = this.fontDialog1.Color;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Selecting the whole prompt and giving it focus once the dialog is visible means
            // typing at once replaces the prompt text.
            richTextBoxPrompt.SelectAll();
            richTextBoxPrompt.Focus();
        }

        /// <summary>
        /// Before moving on to the project settings dialog, the user is asked whether to save any
        /// unsaved edits. Yes commits them, No drops them, and Cancel stays here.
        /// </summary>
        private void buttonProjectProperties_Click(object sender, EventArgs e)
        {
            List<StatebaseChange> changes;
            try
            {
                changes = GetChanges();
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
                // If the changes cannot be gathered, the error is reported and the dialog is
                // neither closed nor left.
                return;
            }

            if (this.HasChanges(changes))
            {
                DialogResult msgBoxResult = MessageBox.Show(this.Owner,
                    Resources.ConfirmSaveChanges, Resources.SaveChangesTitle,
                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                switch (msgBoxResult)
                {
                    case DialogResult.Yes:
                        // OK is set before the commit so the close below does not go through the
                        // Cancel prompt in OnFormClosing.
                        this.DialogResult = DialogResult.OK;
                        try
                        {
                            OmManager.Instance.CommitMultipleChanges(changes, false);
                        }
                        catch (APException ex)
                        {
                            ErrorService.ReportError(ex, false);
                            // A failed commit resets the result to None and returns, so the dialog
                            // stays open with its edits.
                            this.DialogResult = DialogResult.None;
                            return;
                        }
                        break;

                    case DialogResult.No:
                        // Setting OK also skips the discard prompt, and because nothing is
                        // committed the edits are lost.
                        this.DialogResult = DialogResult.OK;
                        break;

                    case DialogResult.Cancel:
                        // Cancel returns before Close, leaving the dialog open.
                        return;
                }
            }

            // Owner and project are copied to locals before Close, so the deferred call does not
            // read them from the closed form.
            Form owner = this.Owner;
            ProjectFile projectLocal = this.project;

            this.Close();
            // The project settings dialog is queued through BeginInvoke rather than shown here, so
            // it opens after this dialog has finished closing.
            InvokeServices.BeginInvoke(() => { ShowProjectPropertiesDialog(owner, projectLocal); });
        }

        private void ShowProjectPropertiesDialog(Form owner, ProjectFile projectLocal)
        {
            // The using block disposes the project settings dialog once its modal loop returns.
            using (ProjectSettingsDialog dlg =
            new ProjectSettingsDialog(projectLocal))
            {
                dlg.ShowDialog(owner);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                if (components != null)
                    components.Dispose();

                // Each aux working copy is disposed and its field set to null, so a second Dispose
                // call skips it. The switch control's binding to its checkbox is then cleared.
                if (this.auxInSettingsForOk != null)
                {
                    this.auxInSettingsForOk.Dispose();
                    this.auxInSettingsForOk = null;
                }
                auxSwitchControlInputOk.DataBindings.Clear();

                if (this.auxInSettingsForCancel != null)
                {
                    this.auxInSettingsForCancel.Dispose();
                    this.auxInSettingsForCancel = null;
                }
                auxSwitchControlInputCancel.DataBindings.Clear();

                if (this.auxInSettingsForRetry != null)
                {
                    this.auxInSettingsForRetry.Dispose();
                    this.auxInSettingsForRetry = null;
                }
                auxSwitchControlInputRetry.DataBindings.Clear();

                if (this.auxInSettingsForIgnore != null)
                {
                    this.auxInSettingsForIgnore.Dispose();
                    this.auxInSettingsForIgnore = null;
                }
                auxSwitchControlInputIgnore.DataBindings.Clear();

                // Tab pages that were removed from the tab control are not disposed
                // by the form, so dispose them here. Tabs still in the collection
                // are disposed by the base class.
                if (this.tabControl1.TabPages.Contains(this.tabPageAuxControl) == false)
                    this.tabPageAuxControl.Dispose();

                if (this.tabControl1.TabPages.Contains(this.tabPageDelay) == false)
                    this.tabPageDelay.Dispose();

                if (this.tabControl1.TabPages.Contains(this.tabPagePassFail) == false)
                    this.tabPagePassFail.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
