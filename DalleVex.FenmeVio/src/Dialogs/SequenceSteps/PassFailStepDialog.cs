/*
 * A WinForms dialog that edits one pass/fail sequence step. The constructor copies the step's
 * name, result, prompt text, image, icon, alert-sound flag and timeout into the controls.
 * GetChanges compares the controls with the step and returns one StatebaseChange per field that
 * differs. OK commits that list as a single batch through OmManager. Cancel shows a confirmation
 * only when that list is non-empty or the image store was touched. The timeout is edited through a
 * DisconnectedDoubleSetting that reads and writes the _timeout field rather than the step itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.AppServices;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using MessageBoxIcon = DalleVex.API.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    internal class PassFailStepDialog : Form
    {
        /// <summary>
        /// The step being edited; the constructor reads from it, and GetChanges compares against
        /// it.
        /// </summary>
        private readonly PassFailStepKind _step;
        /// <summary>
        /// Working copy of the timeout in seconds, written through _timeoutSetting and compared
        /// with the step only in GetChanges.
        /// </summary>
        private double _timeout;
        /// <summary>
        /// Binds textBoxTimeout to _timeout; its active state is read from checkBoxTimeout, and
        /// values pass through a clip with bounds 1 and 3600.
        /// </summary>
        private readonly DisconnectedDoubleSetting _timeoutSetting;

        private IContainer components;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonHelp;
        private Label labelItemName;
        private SettingTextBox settingTextBoxStepName;
        private ComboBox comboBoxResults;
        private Label labelResults;
        private TabControl tabControl1;
        private TabPage tabPageGeneral;
        private TabPage tabPageAppearance;
        private Label labelPrompt;
        private Panel panelPrompt;
        private RichTextBox richTextBoxPrompt;
        private APToolStrip apToolStrip1;
        private ToolStripButton toolStripButtonAlignLeft;
        private ToolStripButton toolStripButtonAlignCenter;
        private ToolStripButton toolStripButtonAlignRight;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonItemFont;
        private ImageBrowserComboBox imageBrowserComboBox1;
        private Label labelImage;
        private PictureBox pictureBoxLogo;
        private RadioButton radioButtonNone;
        private RadioButton radioButtonError;
        private RadioButton radioButtonInformation;
        private RadioButton radioButtonQuestion;
        private RadioButton radioButtonWarning;
        private SettingTextBox textBoxTimeout;
        private CheckBox checkBoxTimeout;
        private ImageManager imageManager1;
        private FontDialog fontDialog1;
        private CheckBox checkBoxPlayAlertSound;
        private Panel panelButtons;
        private ApTableLayoutPanel tableLayoutPanel1;
        private ApTableLayoutPanel apTableLayoutPanelAdditionalSettings;
        private Label labelAdditionalSettings;
        private HorizontalDivider horizontalDivider1;
        private ApTableLayoutPanel apTableLayoutPanel2;
        private ApTableLayoutPanel apTableLayoutPanelIcon;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label labelIcon;
        private HorizontalDivider horizontalDivider2;
        private HelpContextProvider helpContextProvider1;

        public PassFailStepDialog(PassFailStepKind step, ResultCollection resultCollection, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            InitializeComponent();
            _step = step;
            settingTextBoxStepName.Text = _step.Name.Value;
            string currentResult = step.ResultGuid.Value;
            int indexToSelect = -1;
            // A step with no result gets a placeholder at index 0. An empty guid can never match a
            // listed result, so that placeholder stays selected.
            if (string.IsNullOrEmpty(currentResult))
            {
                comboBoxResults.Items.Add(new ImportExportResult(Resources.SelectResult));
                indexToSelect = 0;
            }
            foreach (ImportExportResult res in resultCollection.ImportExportResultsList)
            {
                // Only results that can export data and are not secondary are offered.
                if (res.CanExportData && !res.Result.IsSecondary)
                {
                    int index = comboBoxResults.Items.Add(res);
                    // Matching compares the result guid as a string against the stored string
                    // value.
                    if (res.ResultGuid.ToString() == currentResult)
                        indexToSelect = index;
                }
            }

            // Reaching here means a non-empty guid matched none of the listed results. A
            // placeholder is inserted at index 0 and selected, so the stale value is not shown as
            // a valid choice.
            if (indexToSelect == -1)
            {
                comboBoxResults.Items.Insert(0, new ImportExportResult(Resources.InvalidResult));
                indexToSelect = 0;
            }
            // Setting the index raises SelectedIndexChanged, which sets the enabled state of the
            // OK button for the chosen item.
            comboBoxResults.SelectedIndex = indexToSelect;
            AppUtils.SetComboBoxAutoSize(comboBoxResults);
            // The image combo starts from the step's current image handle and previews it in
            // pictureBoxLogo.
            imageBrowserComboBox1.Connect(UserModelResources.NoImage, step.ImageHandle.Value, pictureBoxLogo);
            richTextBoxPrompt.Rtf = _step.Message.Value;
            // Any icon value other than these four shows as None.
            switch (_step.Icon.Value)
            {

                case MessageBoxIcon.Error:
                    radioButtonError.Checked = true;
                    break;
                case MessageBoxIcon.Information:
                    radioButtonInformation.Checked = true;
                    break;
                case MessageBoxIcon.Question:
                    radioButtonQuestion.Checked = true;
                    break;
                case MessageBoxIcon.Warning:
                    radioButtonWarning.Checked = true;
                    break;

                default:
                    radioButtonNone.Checked = true;
                    break;

            }
            checkBoxPlayAlertSound.Checked = _step.PlayAlertSound.Value;
            // _timeout must hold the step's value before the setting is built, because the
            // setting's getter reads the field.
            _timeout = step.TimeoutSeconds.Value;
            _timeoutSetting = new DisconnectedDoubleSetting(() => _timeout, v => _timeout = v,
                () => checkBoxTimeout.Checked, d => d.ClipDouble(1, 3600), Unit.Seconds, Unit.Seconds, unitRefs);
            textBoxTimeout.Setting = _timeoutSetting;
            // This comes after _timeoutSetting is assigned, because changing the check fires
            // checkBoxTimeout_CheckedChanged, which dereferences _timeoutSetting.
            checkBoxTimeout.Checked = _step.TimeoutEnabled.Value;
        }

        /// <summary>
        /// Returns only the edits that differ from the step, so an empty list means nothing was
        /// edited. Both the OK path and the cancel prompt depend on this.
        /// </summary>
        private List<StatebaseChange> GetChanges()
        {
            List<StatebaseChange> changes = new List<StatebaseChange>();

            // string.Compare here is culture-sensitive and case-sensitive, so a change in letter
            // case alone counts as a rename.
            if ((string.Compare(settingTextBoxStepName.Text, _step.Name.Value)) != 0)
                changes.Add(new ScalarChange(_step.Name, settingTextBoxStepName.Text));

            ImportExportResult importResult = comboBoxResults.SelectedItem as ImportExportResult;
            ResultKindBase selectedResult = importResult?.Result;
            // A placeholder without a Result produces no change, so the step keeps its stored
            // guid.
            if (selectedResult != null)
            {
                if (selectedResult.ResultGuid.ToString() != _step.ResultGuid.Value)
                    changes.Add(new ScalarChange(_step.ResultGuid, selectedResult.ResultGuid.ToString()));
            }

            if (_step.PlayAlertSound.Value != checkBoxPlayAlertSound.Checked)
                changes.Add(new ScalarChange(_step.PlayAlertSound, checkBoxPlayAlertSound.Checked));

            if (_step.TimeoutEnabled.Value != checkBoxTimeout.Checked)
                changes.Add(new ScalarChange(_step.TimeoutEnabled, checkBoxTimeout.Checked));


            if (DalleVex.Common.Controls.Utility.HasRichTextChanged(_step.Message.Value, richTextBoxPrompt.Rtf, this.Font))
                changes.Add(new ScalarChange(_step.Message, richTextBoxPrompt.Rtf));

            // Returns null when the image choice is unchanged.
            StatebaseChange imageChange = imageBrowserComboBox1.GetImageChange(_step.ImageHandle);
            if (imageChange != null)
                changes.Add(imageChange);

            // If no radio button is checked, None is used.
            MessageBoxIcon newValue = MessageBoxIcon.None;
            if (radioButtonNone.Checked)
                newValue = MessageBoxIcon.None;

            else if (radioButtonError.Checked)
                newValue = MessageBoxIcon.Error;

            else if (radioButtonInformation.Checked)
                newValue = MessageBoxIcon.Information;

            else if (radioButtonQuestion.Checked)
                newValue = MessageBoxIcon.Question;

            else if (radioButtonWarning.Checked)
                newValue = MessageBoxIcon.Warning;

            if (_step.Icon.Value != newValue)
                changes.Add(new ScalarChange(_step.Icon, newValue));

            // A tolerance of 0.01 s is used, so 30 against 30.005 adds no change, while 30 against
            // 30.5 does.
            if (Math.Abs(_step.TimeoutSeconds.Value - _timeout) > 0.01)
                changes.Add(new ScalarChange(_step.TimeoutSeconds, _timeout));

            return changes;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Preferences are keyed by the form's Name, which is set to "PassFailStepDialog".
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Normal);
            base.OnFormClosed(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a user close or an unspecified close can trigger the prompt; closes for other
            // reasons go straight through.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
            {
                // This covers both the Cancel button and the title-bar close, since a modal form
                // closed that way reports Cancel.
                if (DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        List<StatebaseChange> changes = GetChanges();
                        // Image-store edits trigger the prompt even when the chosen handle is
                        // unchanged.
                        if (changes.Count > 0 || imageBrowserComboBox1.BlobStoreChanged)
                        {
                            if (MessageBox.Show(Owner, Resources.AreYouSureCancelChanges, Resources.CancelChangesTitle,
                                    MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                            {
                                // Answering No keeps the dialog open with the edits intact.
                                e.Cancel = true;
                            }
                            else
                            {
                                // Confirming the discard rolls back image-store changes made while
                                // the dialog was open.
                                imageBrowserComboBox1.RestoreImages();
                            }
                        }
                    }
                    catch (APException ex)
                    {
                        ErrorService.ReportError(ex, false);
                        // If the changes cannot be computed, the dialog stays open rather than
                        // closing silently.
                        e.Cancel = true;
                    }
                }
            }
            base.OnFormClosing(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The whole prompt is selected on show, so typing replaces it at once.
            richTextBoxPrompt.SelectAll();
            richTextBoxPrompt.Focus();
        }

        /// <summary>
        /// buttonOK carries DialogResult.OK, so the form closes after this handler unless the
        /// result is reset to None on failure.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<StatebaseChange> changes = GetChanges();
                if (changes.Count > 0)
                    OmManager.Instance.CommitMultipleChanges(changes);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
                DialogResult = DialogResult.None;
            }
            catch (Exception)
            {
                // Any other exception is reported as a generic commit error, and the dialog stays
                // open.
                ErrorService.ReportError(new APException(ResourceService.GetString(APError.ErrUnableToCommitNewValue),
                    APError.ErrUnableToCommitNewValue), false);
                DialogResult = DialogResult.None;
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        private void toolStripButtonAlignCenter_Click(object sender, EventArgs e)
        {
            richTextBoxPrompt.SelectionAlignment = HorizontalAlignment.Center;
        }

        private void toolStripButtonAlignLeft_Click(object sender, EventArgs e)
        {
            richTextBoxPrompt.SelectionAlignment = HorizontalAlignment.Left;
        }

        private void toolStripButtonAlignRight_Click(object sender, EventArgs e)
        {
            richTextBoxPrompt.SelectionAlignment = HorizontalAlignment.Right;
        }

        private void toolStripButtonItemFont_Click(object sender, EventArgs e)
        {
            // The font dialog starts from the current selection's font and color, and both are
            // applied only when the user confirms.
            fontDialog1.Font = richTextBoxPrompt.SelectionFont;
            fontDialog1.Color = richTextBoxPrompt.SelectionColor;
            if (fontDialog1.ShowDialog(Owner) == DialogResult.OK)
            {
                richTextBoxPrompt.SelectionFont = fontDialog1.Font;
                richTextBoxPrompt.SelectionColor = fontDialog1.Color;
            }
        }

        private void comboBoxResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            ImportExportResult importResult = comboBoxResults.SelectedItem as ImportExportResult;
            // OK is enabled only when the selected item wraps an actual result, so placeholders
            // block committing.
            buttonOK.Enabled = importResult != null && importResult.Result != null;
        }

        private void checkBoxTimeout_CheckedChanged(object sender, EventArgs e)
        {
            // Lets the setting update the timeout box to match the checkbox.
            _timeoutSetting.OnActiveChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components owns the non-control parts, such as imageManager1 and
                // helpContextProvider1.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers for the timeout checkbox, toolbar buttons, OK,
        /// Help and the results combo. Cancel has no Click handler; its DialogResult.Cancel routes
        /// it through OnFormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PassFailStepDialog));
            imageManager1 = new ImageManager(components);
            tabControl1 = new TabControl();
            tabPageGeneral = new TabPage();
            apTableLayoutPanel2 = new ApTableLayoutPanel();
            labelPrompt = new Label();
            apTableLayoutPanelAdditionalSettings = new ApTableLayoutPanel();
            labelAdditionalSettings = new Label();
            checkBoxPlayAlertSound = new CheckBox();
            checkBoxTimeout = new CheckBox();
            textBoxTimeout = new SettingTextBox();
            horizontalDivider1 = new HorizontalDivider();
            panelPrompt = new Panel();
            richTextBoxPrompt = new RichTextBox();
            apToolStrip1 = new APToolStrip();
            toolStripButtonAlignLeft = new ToolStripButton();
            toolStripButtonAlignCenter = new ToolStripButton();
            toolStripButtonAlignRight = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripButtonItemFont = new ToolStripButton();
            tabPageAppearance = new TabPage();
            apTableLayoutPanelIcon = new ApTableLayoutPanel();
            radioButtonInformation = new RadioButton();
            radioButtonError = new RadioButton();
            radioButtonWarning = new RadioButton();
            radioButtonQuestion = new RadioButton();
            radioButtonNone = new RadioButton();
            labelIcon = new Label();
            horizontalDivider2 = new HorizontalDivider();
            flowLayoutPanel1 = new FlowLayoutPanel();
            labelImage = new Label();
            imageBrowserComboBox1 = new ImageBrowserComboBox();
            pictureBoxLogo = new PictureBox();
            labelResults = new Label();
            labelItemName = new Label();
            buttonOK = new Button();
            buttonHelp = new Button();
            buttonCancel = new Button();
            fontDialog1 = new FontDialog();
            tableLayoutPanel1 = new ApTableLayoutPanel();
            settingTextBoxStepName = new SettingTextBox();
            comboBoxResults = new ComboBox();
            panelButtons = new Panel();
            helpContextProvider1 = new HelpContextProvider(components);
            tabControl1.SuspendLayout();
            tabPageGeneral.SuspendLayout();
            apTableLayoutPanel2.SuspendLayout();
            apTableLayoutPanelAdditionalSettings.SuspendLayout();
            panelPrompt.SuspendLayout();
            apToolStrip1.SuspendLayout();
            tabPageAppearance.SuspendLayout();
            apTableLayoutPanelIcon.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)pictureBoxLogo).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            panelButtons.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl1
            // 
            imageManager1.SetAPImageList(tabControl1, "(none)");
            tableLayoutPanel1.SetColumnSpan(tabControl1, 2);
            helpContextProvider1.SetContextId(tabControl1, HelpContextId.None);
            tabControl1.Controls.Add(tabPageGeneral);
            tabControl1.Controls.Add(tabPageAppearance);
            resources.ApplyResources(tabControl1, "tabControl1");
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            // 
            // tabPageGeneral
            // 
            helpContextProvider1.SetContextId(tabPageGeneral, HelpContextId.None);
            tabPageGeneral.Controls.Add(apTableLayoutPanel2);
            resources.ApplyResources(tabPageGeneral, "tabPageGeneral");
            tabPageGeneral.Name = "tabPageGeneral";
            tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // apTableLayoutPanel2
            // 
            resources.ApplyResources(apTableLayoutPanel2, "apTableLayoutPanel2");
            helpContextProvider1.SetContextId(apTableLayoutPanel2, HelpContextId.None);
            apTableLayoutPanel2.Controls.Add(labelPrompt, 0, 0);
            apTableLayoutPanel2.Controls.Add(apTableLayoutPanelAdditionalSettings, 0, 2);
            apTableLayoutPanel2.Controls.Add(panelPrompt, 0, 1);
            apTableLayoutPanel2.Name = "apTableLayoutPanel2";
            // 
            // labelPrompt
            // 
            imageManager1.SetAPImageList(labelPrompt, "(none)");
            resources.ApplyResources(labelPrompt, "labelPrompt");
            helpContextProvider1.SetContextId(labelPrompt, HelpContextId.None);
            labelPrompt.Name = "labelPrompt";
            // 
            // apTableLayoutPanelAdditionalSettings
            // 
            resources.ApplyResources(apTableLayoutPanelAdditionalSettings, "apTableLayoutPanelAdditionalSettings");
            helpContextProvider1.SetContextId(apTableLayoutPanelAdditionalSettings, HelpContextId.None);
            apTableLayoutPanelAdditionalSettings.Controls.Add(labelAdditionalSettings, 0, 0);
            apTableLayoutPanelAdditionalSettings.Controls.Add(checkBoxPlayAlertSound, 0, 3);
            apTableLayoutPanelAdditionalSettings.Controls.Add(checkBoxTimeout, 0, 2);
            apTableLayoutPanelAdditionalSettings.Controls.Add(textBoxTimeout, 1, 2);
            apTableLayoutPanelAdditionalSettings.Controls.Add(horizontalDivider1, 0, 1);
            apTableLayoutPanelAdditionalSettings.Name = "apTableLayoutPanelAdditionalSettings";
            // 
            // labelAdditionalSettings
            // 
            imageManager1.SetAPImageList(labelAdditionalSettings, "(none)");
            resources.ApplyResources(labelAdditionalSettings, "labelAdditionalSettings");
            apTableLayoutPanelAdditionalSettings.SetColumnSpan(labelAdditionalSettings, 2);
            helpContextProvider1.SetContextId(labelAdditionalSettings, HelpContextId.None);
            labelAdditionalSettings.Name = "labelAdditionalSettings";
            // 
            // checkBoxPlayAlertSound
            // 
            imageManager1.SetAPImageList(checkBoxPlayAlertSound, "(none)");
            resources.ApplyResources(checkBoxPlayAlertSound, "checkBoxPlayAlertSound");
            helpContextProvider1.SetContextId(checkBoxPlayAlertSound, HelpContextId.None);
            checkBoxPlayAlertSound.Name = "checkBoxPlayAlertSound";
            checkBoxPlayAlertSound.UseVisualStyleBackColor = true;
            // 
            // checkBoxTimeout
            // 
            imageManager1.SetAPImageList(checkBoxTimeout, "(none)");
            resources.ApplyResources(checkBoxTimeout, "checkBoxTimeout");
            helpContextProvider1.SetContextId(checkBoxTimeout, HelpContextId.None);
            checkBoxTimeout.Name = "checkBoxTimeout";
            checkBoxTimeout.CheckedChanged += checkBoxTimeout_CheckedChanged;
            // 
            // textBoxTimeout
            // 
            helpContextProvider1.SetContextId(textBoxTimeout, HelpContextId.None);
            textBoxTimeout.HideTextWhenDisabled = false;
            resources.ApplyResources(textBoxTimeout, "textBoxTimeout");
            textBoxTimeout.Name = "textBoxTimeout";
            textBoxTimeout.Setting = null;
            textBoxTimeout.UseDefaultWindowEditingRules = false;
            // 
            // horizontalDivider1
            // 
            apTableLayoutPanelAdditionalSettings.SetColumnSpan(horizontalDivider1, 2);
            helpContextProvider1.SetContextId(horizontalDivider1, HelpContextId.None);
            resources.ApplyResources(horizontalDivider1, "horizontalDivider1");
            horizontalDivider1.Label = null;
            horizontalDivider1.Name = "horizontalDivider1";
            horizontalDivider1.TabStop = false;
            // 
            // panelPrompt
            // 
            panelPrompt.BorderStyle = BorderStyle.Fixed3D;
            helpContextProvider1.SetContextId(panelPrompt, HelpContextId.None);
            panelPrompt.Controls.Add(richTextBoxPrompt);
            panelPrompt.Controls.Add(apToolStrip1);
            resources.ApplyResources(panelPrompt, "panelPrompt");
            panelPrompt.Name = "panelPrompt";
            // 
            // richTextBoxPrompt
            // 
            richTextBoxPrompt.BorderStyle = BorderStyle.None;
            helpContextProvider1.SetContextId(richTextBoxPrompt, HelpContextId.None);
            resources.ApplyResources(richTextBoxPrompt, "richTextBoxPrompt");
            richTextBoxPrompt.HideSelection = false;
            richTextBoxPrompt.Name = "richTextBoxPrompt";
            // 
            // apToolStrip1
            // 
            imageManager1.SetAPImageList(apToolStrip1, null);
            apToolStrip1.CheckedGradientEndColor = Color.FromArgb(218, 226, 230);
            apToolStrip1.CheckedGradientStartColor = Color.FromArgb(218, 226, 230);
            apToolStrip1.ClickThrough = true;
            apToolStrip1.ColorMode = APColorMode.Custom;
            helpContextProvider1.SetContextId(apToolStrip1, HelpContextId.None);
            apToolStrip1.CustomImageList = null;
            apToolStrip1.GradientEndColor = Color.FromArgb(218, 226, 230);
            apToolStrip1.GradientStartColor = Color.FromArgb(218, 226, 230);
            apToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            apToolStrip1.Items.AddRange(new ToolStripItem[]
            {
                toolStripButtonAlignLeft,
                toolStripButtonAlignCenter,
                toolStripButtonAlignRight,
                toolStripSeparator1,
                toolStripButtonItemFont
            });
            resources.ApplyResources(apToolStrip1, "apToolStrip1");
            apToolStrip1.Name = "apToolStrip1";
            apToolStrip1.SelectedGradientEndColor = Color.FromArgb(60, 88, 104);
            apToolStrip1.SelectedGradientStartColor = Color.FromArgb(60, 88, 104);
            // 
            // toolStripButtonAlignLeft
            // 
            toolStripButtonAlignLeft.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonAlignLeft.ForeColor = Color.Black;
            resources.ApplyResources(toolStripButtonAlignLeft, "toolStripButtonAlignLeft");
            apToolStrip1.SetImageIndex(toolStripButtonAlignLeft, 90);
            toolStripButtonAlignLeft.Name = "toolStripButtonAlignLeft";
            toolStripButtonAlignLeft.Click += toolStripButtonAlignLeft_Click;
            // 
            // toolStripButtonAlignCenter
            // 
            toolStripButtonAlignCenter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonAlignCenter.ForeColor = Color.Black;
            resources.ApplyResources(toolStripButtonAlignCenter, "toolStripButtonAlignCenter");
            apToolStrip1.SetImageIndex(toolStripButtonAlignCenter, 91);
            toolStripButtonAlignCenter.Name = "toolStripButtonAlignCenter";
            toolStripButtonAlignCenter.Click += toolStripButtonAlignCenter_Click;
            // 
            // toolStripButtonAlignRight
            // 
            toolStripButtonAlignRight.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonAlignRight.ForeColor = Color.Black;
            resources.ApplyResources(toolStripButtonAlignRight, "toolStripButtonAlignRight");
            apToolStrip1.SetImageIndex(toolStripButtonAlignRight, 92);
            toolStripButtonAlignRight.Name = "toolStripButtonAlignRight";
            toolStripButtonAlignRight.Click += toolStripButtonAlignRight_Click;
            // 
            // toolStripSeparator1
            // 
            apToolStrip1.SetImageIndex(toolStripSeparator1, -1);
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonItemFont
            // 
            toolStripButtonItemFont.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonItemFont.ForeColor = Color.Black;
            resources.ApplyResources(toolStripButtonItemFont, "toolStripButtonItemFont");
            apToolStrip1.SetImageIndex(toolStripButtonItemFont, 25);
            toolStripButtonItemFont.Name = "toolStripButtonItemFont";
            toolStripButtonItemFont.Click += toolStripButtonItemFont_Click;
            // 
            // tabPageAppearance
            // 
            helpContextProvider1.SetContextId(tabPageAppearance, HelpContextId.None);
            tabPageAppearance.Controls.Add(apTableLayoutPanelIcon);
            tabPageAppearance.Controls.Add(flowLayoutPanel1);
            tabPageAppearance.Controls.Add(pictureBoxLogo);
            resources.ApplyResources(tabPageAppearance, "tabPageAppearance");
            tabPageAppearance.Name = "tabPageAppearance";
            tabPageAppearance.UseVisualStyleBackColor = true;
            // 
            // apTableLayoutPanelIcon
            // 
            resources.ApplyResources(apTableLayoutPanelIcon, "apTableLayoutPanelIcon");
            helpContextProvider1.SetContextId(apTableLayoutPanelIcon, HelpContextId.None);
            apTableLayoutPanelIcon.Controls.Add(radioButtonInformation, 0, 6);
            apTableLayoutPanelIcon.Controls.Add(radioButtonError, 0, 3);
            apTableLayoutPanelIcon.Controls.Add(radioButtonWarning, 0, 5);
            apTableLayoutPanelIcon.Controls.Add(radioButtonQuestion, 0, 4);
            apTableLayoutPanelIcon.Controls.Add(radioButtonNone, 0, 2);
            apTableLayoutPanelIcon.Controls.Add(labelIcon, 0, 0);
            apTableLayoutPanelIcon.Controls.Add(horizontalDivider2, 0, 1);
            apTableLayoutPanelIcon.Name = "apTableLayoutPanelIcon";
            // 
            // radioButtonInformation
            // 
            imageManager1.SetAPImageList(radioButtonInformation, "(none)");
            resources.ApplyResources(radioButtonInformation, "radioButtonInformation");
            helpContextProvider1.SetContextId(radioButtonInformation, HelpContextId.None);
            radioButtonInformation.Name = "radioButtonInformation";
            // 
            // radioButtonError
            // 
            imageManager1.SetAPImageList(radioButtonError, "(none)");
            resources.ApplyResources(radioButtonError, "radioButtonError");
            helpContextProvider1.SetContextId(radioButtonError, HelpContextId.None);
            radioButtonError.Name = "radioButtonError";
            // 
            // radioButtonWarning
            // 
            imageManager1.SetAPImageList(radioButtonWarning, "(none)");
            resources.ApplyResources(radioButtonWarning, "radioButtonWarning");
            helpContextProvider1.SetContextId(radioButtonWarning, HelpContextId.None);
            radioButtonWarning.Name = "radioButtonWarning";
            // 
            // radioButtonQuestion
            // 
            imageManager1.SetAPImageList(radioButtonQuestion, "(none)");
            resources.ApplyResources(radioButtonQuestion, "radioButtonQuestion");
            helpContextProvider1.SetContextId(radioButtonQuestion, HelpContextId.None);
            radioButtonQuestion.Name = "radioButtonQuestion";
            // 
            // radioButtonNone
            // 
            imageManager1.SetAPImageList(radioButtonNone, "(none)");
            resources.ApplyResources(radioButtonNone, "radioButtonNone");
            radioButtonNone.Checked = true;
            helpContextProvider1.SetContextId(radioButtonNone, HelpContextId.None);
            radioButtonNone.Name = "radioButtonNone";
            radioButtonNone.TabStop = true;
            // 
            // labelIcon
            // 
            imageManager1.SetAPImageList(labelIcon, "(none)");
            resources.ApplyResources(labelIcon, "labelIcon");
            helpContextProvider1.SetContextId(labelIcon, HelpContextId.None);
            labelIcon.Name = "labelIcon";
            // 
            // horizontalDivider2
            // 
            helpContextProvider1.SetContextId(horizontalDivider2, HelpContextId.None);
            resources.ApplyResources(horizontalDivider2, "horizontalDivider2");
            horizontalDivider2.Label = null;
            horizontalDivider2.Name = "horizontalDivider2";
            horizontalDivider2.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
            helpContextProvider1.SetContextId(flowLayoutPanel1, HelpContextId.None);
            flowLayoutPanel1.Controls.Add(labelImage);
            flowLayoutPanel1.Controls.Add(imageBrowserComboBox1);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // labelImage
            // 
            imageManager1.SetAPImageList(labelImage, "(none)");
            resources.ApplyResources(labelImage, "labelImage");
            helpContextProvider1.SetContextId(labelImage, HelpContextId.None);
            labelImage.Name = "labelImage";
            // 
            // imageBrowserComboBox1
            // 
            helpContextProvider1.SetContextId(imageBrowserComboBox1, HelpContextId.None);
            imageBrowserComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            imageBrowserComboBox1.FormattingEnabled = true;
            resources.ApplyResources(imageBrowserComboBox1, "imageBrowserComboBox1");
            imageBrowserComboBox1.Name = "imageBrowserComboBox1";
            // 
            // pictureBoxLogo
            // 
            pictureBoxLogo.BackColor = SystemColors.AppWorkspace;
            pictureBoxLogo.BorderStyle = BorderStyle.Fixed3D;
            helpContextProvider1.SetContextId(pictureBoxLogo, HelpContextId.None);
            resources.ApplyResources(pictureBoxLogo, "pictureBoxLogo");
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.TabStop = false;
            // 
            // labelResults
            // 
            imageManager1.SetAPImageList(labelResults, "(none)");
            resources.ApplyResources(labelResults, "labelResults");
            helpContextProvider1.SetContextId(labelResults, HelpContextId.None);
            labelResults.Name = "labelResults";
            // 
            // labelItemName
            // 
            imageManager1.SetAPImageList(labelItemName, "(none)");
            resources.ApplyResources(labelItemName, "labelItemName");
            helpContextProvider1.SetContextId(labelItemName, HelpContextId.None);
            labelItemName.Name = "labelItemName";
            // 
            // buttonOK
            // 
            imageManager1.SetAPImageList(buttonOK, "(none)");
            helpContextProvider1.SetContextId(buttonOK, HelpContextId.None);
            buttonOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Name = "buttonOK";
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonHelp
            // 
            imageManager1.SetAPImageList(buttonHelp, "(none)");
            helpContextProvider1.SetContextId(buttonHelp, HelpContextId.None);
            resources.ApplyResources(buttonHelp, "buttonHelp");
            buttonHelp.Name = "buttonHelp";
            buttonHelp.Click += buttonHelp_Click;
            // 
            // buttonCancel
            // 
            imageManager1.SetAPImageList(buttonCancel, "(none)");
            helpContextProvider1.SetContextId(buttonCancel, HelpContextId.None);
            buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            helpContextProvider1.SetContextId(tableLayoutPanel1, HelpContextId.None);
            tableLayoutPanel1.Controls.Add(settingTextBoxStepName, 1, 0);
            tableLayoutPanel1.Controls.Add(comboBoxResults, 1, 1);
            tableLayoutPanel1.Controls.Add(labelResults, 0, 1);
            tableLayoutPanel1.Controls.Add(tabControl1, 0, 2);
            tableLayoutPanel1.Controls.Add(labelItemName, 0, 0);
            tableLayoutPanel1.Controls.Add(panelButtons, 1, 3);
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
            comboBoxResults.SelectedIndexChanged += comboBoxResults_SelectedIndexChanged;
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
            // PassFailStepDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            helpContextProvider1.SetContextId(this, HelpContextId.PassFailStepDialog);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PassFailStepDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            tabControl1.ResumeLayout(false);
            tabPageGeneral.ResumeLayout(false);
            tabPageGeneral.PerformLayout();
            apTableLayoutPanel2.ResumeLayout(false);
            apTableLayoutPanel2.PerformLayout();
            apTableLayoutPanelAdditionalSettings.ResumeLayout(false);
            apTableLayoutPanelAdditionalSettings.PerformLayout();
            panelPrompt.ResumeLayout(false);
            panelPrompt.PerformLayout();
            apToolStrip1.ResumeLayout(false);
            apToolStrip1.PerformLayout();
            tabPageAppearance.ResumeLayout(false);
            tabPageAppearance.PerformLayout();
            apTableLayoutPanelIcon.ResumeLayout(false);
            apTableLayoutPanelIcon.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ((ISupportInitialize)pictureBoxLogo).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
