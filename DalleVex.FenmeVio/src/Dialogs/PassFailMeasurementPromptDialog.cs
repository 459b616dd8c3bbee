/*
 * Edits the settings of a pass/fail measurement prompt: the rich-text message, image, pass and
 * fail button labels, the Cancel button option, the timeout, the alert sound and the icon. The
 * constructor copies the values from the settings object into the controls. GenerateChanges turns
 * the control values back into a list of state changes. The OK handler commits that list in one
 * batch, and OnFormClosing builds the same list on Cancel to decide whether to ask before
 * discarding. Window size and position are restored on load and saved on close, both under the
 * form's Name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Components;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Modal editor form whose controls are created in InitializeComponent. Its only outside inputs
    /// are the settings object passed to the constructor and the shared OmManager used to commit
    /// changes.
    /// </summary>
    internal class PassFailMeasurementPromptDialog : Form
    {
        /// <summary>
        /// Supplies the starting values and builds the settings changes on commit. The constructor,
        /// OnLoad and GenerateChanges all read it.
        /// </summary>
        private readonly IMeasurementPromptEditorSettings _promptEditorSettings;

        /// <summary>
        /// Owns the help provider and image manager created in InitializeComponent, and is disposed
        /// with them in Dispose.
        /// </summary>
        private IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPageGeneral;
        private Label labelPrompt;
        private RichTextBox richTextBoxPrompt;
        private TabPage tabPageAppearance;
        private Label labelImage;
        private PictureBox pictureBoxLogo;
        private Controls.HorizontalDivider horizontalDivider1;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonHelp;
        private ImageManager imageManager1;
        private HelpContextProvider helpContextProvider1;
        private CheckBox checkBoxShowCancel;
        private FontDialog fontDialog1;
        private TextBox textBoxPassLabel;
        private Label labelPassLabel;
        private TextBox textBoxFailLabel;
        private Label labelFailLabel;
        /// <summary>
        /// Connected in the constructor to the stored image handle and the preview box. It later
        /// supplies the image change, reports whether the blob store changed, and restores images
        /// on a discarded cancel.
        /// </summary>
        private Controls.ImageBrowserComboBox imageBrowserComboBox1;
        private Panel panelMessage;
        private APToolStrip apToolStrip1;
        private ToolStripButton toolStripButtonAlignLeft;
        private ToolStripButton toolStripButtonAlignCenter;
        private ToolStripButton toolStripButtonAlignRight;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonItemFont;
        private CheckBox checkBoxTimeout;
        private CheckBox checkBoxAlert;
        private TextBox textBoxTimeout;
        private Controls.ApTableLayoutPanel apTableLayoutPanelButtons;
        private Label labelButtons;
        private Controls.HorizontalDivider horizontalDivider2;
        private Controls.ApTableLayoutPanel apTableLayoutPanelAdditionalSettings;
        private Label labelAdditionalSettings;
        private Controls.HorizontalDivider horizontalDivider3;
        private Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private Controls.ApTableLayoutPanel apTableLayoutPanelIcon;
        private RadioButton radioButtonInformation;
        private RadioButton radioButtonError;
        private RadioButton radioButtonWarning;
        private RadioButton radioButtonQuestion;
        private RadioButton radioButtonNone;
        private Label labelIcon;
        private Controls.HorizontalDivider horizontalDivider4;
        private FlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// InitializeComponent must run first because every control field is still null until it
        /// creates them.
        /// </summary>
        public PassFailMeasurementPromptDialog(IMeasurementPromptEditorSettings promptEditorSettings)
        {
            InitializeComponent();

            _promptEditorSettings = promptEditorSettings;

            // The stored message may be plain text rather than RTF; assigning non-RTF to Rtf
            // throws, so the text is shown as is instead.
            try
            {
                richTextBoxPrompt.Rtf = _promptEditorSettings.Message;
            }
            catch (Exception)
            {
                richTextBoxPrompt.Text = _promptEditorSettings.Message;
            }

            // The no-image resource text is passed to the combo, which also drives pictureBoxLogo
            // as its preview.
            imageBrowserComboBox1.Connect(UserModel.Properties.UserModelResources.NoImage, _promptEditorSettings.ImageHandle, pictureBoxLogo);

            checkBoxShowCancel.Checked = _promptEditorSettings.ShowCancel;

            // When pass/fail labels are hidden their text boxes stay empty, and those empty
            // strings are still passed to GenerateChanges on OK.
            if (_promptEditorSettings.ShowPassFailLabels)
            {
                var passLabel = _promptEditorSettings.PassLabel;
                // An empty stored label means the default is in use, so the default text is shown
                // for editing.
                textBoxPassLabel.Text = string.IsNullOrEmpty(passLabel)
                    ? UserModelResources.ButtonPass
                    : passLabel;

                var failLabel = _promptEditorSettings.FailLabel;
                textBoxFailLabel.Text = string.IsNullOrEmpty(failLabel)
                    ? UserModelResources.ButtonFail
                    : failLabel;
            }
            else
            {
                labelPassLabel.Visible = false;
                textBoxPassLabel.Visible = false;
                labelFailLabel.Visible = false;
                textBoxFailLabel.Visible = false;
            }   

            // Reads the constructor parameter, which is the same object stored in the field.
            checkBoxTimeout.Checked = promptEditorSettings.TimeoutEnabled;
            // The number is written with the current culture's format, and GenerateChanges parses
            // it back with double.TryParse, which uses the same culture.
            textBoxTimeout.Text = promptEditorSettings.Timeout.ToString();
            // Set explicitly because assigning Checked raises CheckedChanged only when the value
            // actually changes. When the stored flag is false, no event fires and the box would
            // otherwise keep its designer state.
            textBoxTimeout.Enabled = checkBoxTimeout.Checked;

            checkBoxAlert.Checked = promptEditorSettings.PlayAlertSound;

            // The icon maps to one of five radio buttons; any value other than the four named ones
            // falls back to None.
            switch (_promptEditorSettings.Icon)
            {
                case MessageBoxIcon.Hand:
                    radioButtonError.Checked = true;
                    break;
                case MessageBoxIcon.Asterisk:
                    radioButtonInformation.Checked = true;
                    break;
                case MessageBoxIcon.Question:
                    radioButtonQuestion.Checked = true;
                    break;
                case MessageBoxIcon.Exclamation:
                    radioButtonWarning.Checked = true;
                    break;
                default:
                    radioButtonNone.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// The alignment handlers act on the paragraphs touched by the selection, or on the caret's
        /// paragraph when nothing is selected.
        /// </summary>
        private void buttonLeftAlign_Click(object sender, EventArgs e)
        {
            richTextBoxPrompt.SelectionAlignment = HorizontalAlignment.Left;
        }

        private void buttonCenterAlign_Click(object sender, EventArgs e)
        {
            richTextBoxPrompt.SelectionAlignment = HorizontalAlignment.Center;
        }

        private void buttonRightAlign_Click(object sender, EventArgs e)
        {
            richTextBoxPrompt.SelectionAlignment = HorizontalAlignment.Right;
        }

        /// <summary>
        /// The form's context id is ConfigureMessageWindow, set in InitializeComponent, so help
        /// opens that topic.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        private void buttonFont_Click(object sender, EventArgs e)
        {
            // The font dialog starts from the current selection. SelectionFont can be null when
            // the selection mixes fonts.
            fontDialog1.Font = richTextBoxPrompt.SelectionFont;
            fontDialog1.Color = richTextBoxPrompt.SelectionColor;
            // The font dialog is shown with this form's Owner as its parent, not with this form.
            if (fontDialog1.ShowDialog(Owner) == DialogResult.OK)
            {
                richTextBoxPrompt.SelectionFont = fontDialog1.Font;
                richTextBoxPrompt.SelectionColor = fontDialog1.Color;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The title is set before base.OnLoad so Load handlers see it, and window preferences
            // are restored afterwards so saved size and position win over designer defaults.
            Text = _promptEditorSettings.Title;
            base.OnLoad(e);
            DalleVex.FenmeVio.Controls.WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        /// <summary>
        /// Saved under the same Name key that OnLoad restores from, so the two calls must keep
        /// matching names.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            DalleVex.FenmeVio.Controls.WindowUtilities.SaveWindowPreferences(this, Name, DalleVex.Core.PreferencesType.General);
            base.OnFormClosed(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Selecting all the text lets the user retype the whole message straight away; this
            // runs in OnShown because the control cannot take focus before the form is visible.
            richTextBoxPrompt.SelectAll();
            richTextBoxPrompt.Focus();
        }

        /// <summary>
        /// Builds the full change list from the current control state without committing it. The OK
        /// handler and the Cancel check both call it, so any new control that should count as an
        /// edit has to be read here. It throws APException when the timeout text does not parse.
        /// </summary>
        private List<StatebaseChange> GenerateChanges()
        {
            // The radio buttons are exclusive, so at most one branch applies; None is the starting
            // value if none is checked.
            MessageBoxIcon newIcon = MessageBoxIcon.None;
            if (radioButtonNone.Checked)
                newIcon = MessageBoxIcon.None;
            else if (radioButtonError.Checked)
                newIcon = MessageBoxIcon.Hand;
            else if (radioButtonInformation.Checked)
                newIcon = MessageBoxIcon.Asterisk;
            else if (radioButtonQuestion.Checked)
                newIcon = MessageBoxIcon.Question;
            else if (radioButtonWarning.Checked)
                newIcon = MessageBoxIcon.Exclamation;

            double timeout;
            // The timeout text is parsed only when committing or cancelling; a bad value aborts
            // the whole change list even if the timeout checkbox is off.
            if (!double.TryParse(textBoxTimeout.Text, out timeout))
                throw new APException(Properties.Resources.TimeoutInvalid, APError.InvalidArgument, null);

            // The message is always passed as Rtf, so a message loaded as plain text is handed
            // back in RTF form. Label texts are passed even while their boxes are hidden, and the
            // form's Font is passed as well.
            var changes = new List<StatebaseChange>(_promptEditorSettings.GenerateChanges(richTextBoxPrompt.Rtf,
                checkBoxShowCancel.Checked, textBoxPassLabel.Text, textBoxFailLabel.Text, newIcon,
                checkBoxTimeout.Checked, timeout, checkBoxAlert.Checked, Font));

            // The image change is kept apart from the other settings and appended only when the
            // selection differs.
            StatebaseChange imageChange = imageBrowserComboBox1.GetImageChange(_promptEditorSettings.ImageHandleVar);
            if (imageChange != null)
                changes.Add(imageChange);

            return changes;
        }

        /// <summary>
        /// Static helper that appends at most one ScalarChange to the given collection. A null
        /// stored value is treated like an empty one. Example: stored "", proposed "Go", default
        /// "Pass" gives a change that stores "Go".
        /// </summary>
        internal static void AddButtonLabelChange(IStringKind_ReadWrite labelVar,
           string proposedLabel, 
           string defaultValue,
           ICollection<StatebaseChange> changes)
        {
            // A change is queued only when the stored value would differ. An empty stored value
            // stands for the default, so typing the default over an empty value adds nothing, and
            // typing the default over a custom value stores "" rather than the default text.
            // Example: stored "", proposed "Pass", default "Pass" gives no change; stored "OK",
            // proposed "Pass" stores "".
            if ((string.IsNullOrEmpty(labelVar.Value) && proposedLabel != defaultValue)
                || (!string.IsNullOrEmpty(labelVar.Value)
                   && proposedLabel != labelVar.Value))
            {
                var value = (proposedLabel == defaultValue)
                    ? "" 
                    : proposedLabel;
                changes.Add(new ScalarChange(labelVar, value));
            }
        }

        /// <summary>
        /// buttonOK has DialogResult OK, so the form closes after this handler returns unless an
        /// error resets DialogResult. The outer catch handles the timeout parse error thrown by
        /// GenerateChanges, and the inner catch handles commit failures.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<StatebaseChange> changes = GenerateChanges();
                // An empty list closes the dialog without contacting OmManager.
                if (changes.Count > 0)
                {
                    try
                    {
                        // All settings are committed in one batch so a failure leaves none of them
                        // half applied.
                        OmManager.Instance.CommitMultipleChanges(changes, false);
                    }
                    catch (APException ex)
                    {
                        ErrorService.ReportError(ex, false);
                        // Resetting DialogResult stops the OK button from closing the form, so the
                        // user can correct the input after the error is shown.
                        DialogResult = DialogResult.None;
                    }
                }
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// The discard prompt only runs when DialogResult is Cancel. That is the case after the
        /// Cancel button, but not after a successful OK, which leaves DialogResult as OK.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only user or DialogResult closes are checked; closes from shutdown or the owner skip
            // the discard prompt.
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                if (DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        // Edits are detected by building the same change list OK would commit, so
                        // a cancel with nothing edited closes without asking. An unparsable
                        // timeout throws here, which reports the error and keeps the dialog open.
                        List<StatebaseChange> changes = GenerateChanges();
                        // Image uploads are checked separately because they can alter the blob
                        // store even when the selected image handle is unchanged.
                        if (changes.Count > 0 || imageBrowserComboBox1.BlobStoreChanged)
                        {
                            if (MessageBox.Show(Properties.Resources.ConfirmCancelChanges, Properties.Resources.CancelChangesTitle,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                e.Cancel = true;
                            }
                            else
                            {
                                // Confirmed discard: images added while browsing are rolled back
                                // before the form closes.
                                imageBrowserComboBox1.RestoreImages();
                            }
                        }
                    }
                    catch (APException ex)
                    {
                        ErrorService.ReportError(ex, false);
                        e.Cancel = true;
                    }
                }
            }
            // The base call comes last so FormClosing subscribers see the e.Cancel value decided
            // above.
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Disabling the box only blocks editing. Its text is still parsed and committed by
        /// GenerateChanges.
        /// </summary>
        private void checkBoxTimeout_CheckedChanged(object sender, EventArgs e)
        {
            textBoxTimeout.Enabled = checkBoxTimeout.Checked;
        }

        /// <summary>
        /// Disposes the preview image, which the picture box does not dispose by itself, and then
        /// the component container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The picture box image is detached before it is disposed so the control never
                // paints a disposed image.
                if (pictureBoxLogo.Image != null)
                {
                    Image img = pictureBoxLogo.Image;
                    pictureBoxLogo.Image = null;
                    img.Dispose();
                }

                if (components != null)
                {
                    // This also disposes helpContextProvider1 and imageManager1, since both were
                    // created with this container.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It creates and places every control and wires the toolbar, OK,
        /// help and timeout handlers. It gives OK and Cancel their DialogResult values and checks
        /// radioButtonNone by default, which the constructor then overrides from the stored icon.
        /// Text, sizes and positions come from the form's resource file through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PassFailMeasurementPromptDialog));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panelMessage = new System.Windows.Forms.Panel();
            this.richTextBoxPrompt = new System.Windows.Forms.RichTextBox();
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripButtonAlignLeft = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAlignCenter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAlignRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonItemFont = new System.Windows.Forms.ToolStripButton();
            this.labelPrompt = new System.Windows.Forms.Label();
            this.apTableLayoutPanelAdditionalSettings = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.checkBoxAlert = new System.Windows.Forms.CheckBox();
            this.checkBoxTimeout = new System.Windows.Forms.CheckBox();
            this.textBoxTimeout = new System.Windows.Forms.TextBox();
            this.labelAdditionalSettings = new System.Windows.Forms.Label();
            this.horizontalDivider3 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.apTableLayoutPanelButtons = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.checkBoxShowCancel = new System.Windows.Forms.CheckBox();
            this.labelButtons = new System.Windows.Forms.Label();
            this.textBoxFailLabel = new System.Windows.Forms.TextBox();
            this.horizontalDivider2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelFailLabel = new System.Windows.Forms.Label();
            this.labelPassLabel = new System.Windows.Forms.Label();
            this.textBoxPassLabel = new System.Windows.Forms.TextBox();
            this.tabPageAppearance = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelImage = new System.Windows.Forms.Label();
            this.imageBrowserComboBox1 = new DalleVex.FenmeVio.Controls.ImageBrowserComboBox();
            this.apTableLayoutPanelIcon = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.radioButtonInformation = new System.Windows.Forms.RadioButton();
            this.radioButtonError = new System.Windows.Forms.RadioButton();
            this.radioButtonWarning = new System.Windows.Forms.RadioButton();
            this.radioButtonQuestion = new System.Windows.Forms.RadioButton();
            this.radioButtonNone = new System.Windows.Forms.RadioButton();
            this.labelIcon = new System.Windows.Forms.Label();
            this.horizontalDivider4 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panelMessage.SuspendLayout();
            this.apToolStrip1.SuspendLayout();
            this.apTableLayoutPanelAdditionalSettings.SuspendLayout();
            this.apTableLayoutPanelButtons.SuspendLayout();
            this.tabPageAppearance.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.apTableLayoutPanelIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.imageManager1.SetAPImageList(this.tabControl1, "(none)");
            this.helpContextProvider1.SetContextId(this.tabControl1, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.tabControl1.Controls.Add(this.tabPageGeneral);
            this.tabControl1.Controls.Add(this.tabPageAppearance);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.helpContextProvider1.SetContextId(this.tabPageGeneral, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.tabPageGeneral.Controls.Add(this.apTableLayoutPanel1);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.apTableLayoutPanel1.Controls.Add(this.labelPrompt, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.apTableLayoutPanelAdditionalSettings, 1, 2);
            this.apTableLayoutPanel1.Controls.Add(this.panelMessage, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.apTableLayoutPanelButtons, 0, 2);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // panelMessage
            // 
            this.panelMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.apTableLayoutPanel1.SetColumnSpan(this.panelMessage, 2);
            this.helpContextProvider1.SetContextId(this.panelMessage, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.panelMessage.Controls.Add(this.richTextBoxPrompt);
            this.panelMessage.Controls.Add(this.apToolStrip1);
            resources.ApplyResources(this.panelMessage, "panelMessage");
            this.panelMessage.Name = "panelMessage";
            // 
            // richTextBoxPrompt
            // 
            this.richTextBoxPrompt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.helpContextProvider1.SetContextId(this.richTextBoxPrompt, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            resources.ApplyResources(this.richTextBoxPrompt, "richTextBoxPrompt");
            this.richTextBoxPrompt.HideSelection = false;
            this.richTextBoxPrompt.Name = "richTextBoxPrompt";
            // 
            // apToolStrip1
            // 
            this.imageManager1.SetAPImageList(this.apToolStrip1, null);
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.APSystem;
            this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.apToolStrip1.CustomImageList = null;
            this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.toolStripButtonAlignLeft,
                this.toolStripButtonAlignCenter,
                this.toolStripButtonAlignRight,
                this.toolStripSeparator1,
                this.toolStripButtonItemFont
            });
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            // 
            // toolStripButtonAlignLeft
            // 
            this.toolStripButtonAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAlignLeft.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonAlignLeft, "toolStripButtonAlignLeft");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAlignLeft, 90);
            this.toolStripButtonAlignLeft.Name = "toolStripButtonAlignLeft";
            this.toolStripButtonAlignLeft.Click += new System.EventHandler(this.buttonLeftAlign_Click);
            // 
            // toolStripButtonAlignCenter
            // 
            this.toolStripButtonAlignCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAlignCenter.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonAlignCenter, "toolStripButtonAlignCenter");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAlignCenter, 91);
            this.toolStripButtonAlignCenter.Name = "toolStripButtonAlignCenter";
            this.toolStripButtonAlignCenter.Click += new System.EventHandler(this.buttonCenterAlign_Click);
            // 
            // toolStripButtonAlignRight
            // 
            this.toolStripButtonAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAlignRight.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonAlignRight, "toolStripButtonAlignRight");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAlignRight, 92);
            this.toolStripButtonAlignRight.Name = "toolStripButtonAlignRight";
            this.toolStripButtonAlignRight.Click += new System.EventHandler(this.buttonRightAlign_Click);
            // 
            // toolStripSeparator1
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparator1, -1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonItemFont
            // 
            this.toolStripButtonItemFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonItemFont.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonItemFont, "toolStripButtonItemFont");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonItemFont, 25);
            this.toolStripButtonItemFont.Name = "toolStripButtonItemFont";
            this.toolStripButtonItemFont.Click += new System.EventHandler(this.buttonFont_Click);
            // 
            // labelPrompt
            // 
            this.imageManager1.SetAPImageList(this.labelPrompt, "(none)");
            resources.ApplyResources(this.labelPrompt, "labelPrompt");
            this.helpContextProvider1.SetContextId(this.labelPrompt, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.labelPrompt.Name = "labelPrompt";
            // 
            // apTableLayoutPanelAdditionalSettings
            // 
            resources.ApplyResources(this.apTableLayoutPanelAdditionalSettings, "apTableLayoutPanelAdditionalSettings");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelAdditionalSettings, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.apTableLayoutPanelAdditionalSettings.Controls.Add(this.checkBoxAlert, 0, 3);
            this.apTableLayoutPanelAdditionalSettings.Controls.Add(this.checkBoxTimeout, 0, 2);
            this.apTableLayoutPanelAdditionalSettings.Controls.Add(this.textBoxTimeout, 1, 2);
            this.apTableLayoutPanelAdditionalSettings.Controls.Add(this.labelAdditionalSettings, 0, 0);
            this.apTableLayoutPanelAdditionalSettings.Controls.Add(this.horizontalDivider3, 0, 1);
            this.apTableLayoutPanelAdditionalSettings.Name = "apTableLayoutPanelAdditionalSettings";
            // 
            // checkBoxAlert
            // 
            this.imageManager1.SetAPImageList(this.checkBoxAlert, "(none)");
            resources.ApplyResources(this.checkBoxAlert, "checkBoxAlert");
            this.apTableLayoutPanelAdditionalSettings.SetColumnSpan(this.checkBoxAlert, 2);
            this.helpContextProvider1.SetContextId(this.checkBoxAlert, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.checkBoxAlert.Name = "checkBoxAlert";
            // 
            // checkBoxTimeout
            // 
            this.imageManager1.SetAPImageList(this.checkBoxTimeout, "(none)");
            resources.ApplyResources(this.checkBoxTimeout, "checkBoxTimeout");
            this.helpContextProvider1.SetContextId(this.checkBoxTimeout, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.checkBoxTimeout.Name = "checkBoxTimeout";
            this.checkBoxTimeout.CheckedChanged += new System.EventHandler(this.checkBoxTimeout_CheckedChanged);
            // 
            // textBoxTimeout
            // 
            this.helpContextProvider1.SetContextId(this.textBoxTimeout, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            resources.ApplyResources(this.textBoxTimeout, "textBoxTimeout");
            this.textBoxTimeout.Name = "textBoxTimeout";
            // 
            // labelAdditionalSettings
            // 
            this.imageManager1.SetAPImageList(this.labelAdditionalSettings, "(none)");
            resources.ApplyResources(this.labelAdditionalSettings, "labelAdditionalSettings");
            this.apTableLayoutPanelAdditionalSettings.SetColumnSpan(this.labelAdditionalSettings, 2);
            this.helpContextProvider1.SetContextId(this.labelAdditionalSettings, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.labelAdditionalSettings.Name = "labelAdditionalSettings";
            // 
            // horizontalDivider3
            // 
            this.apTableLayoutPanelAdditionalSettings.SetColumnSpan(this.horizontalDivider3, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider3, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            resources.ApplyResources(this.horizontalDivider3, "horizontalDivider3");
            this.horizontalDivider3.Label = null;
            this.horizontalDivider3.Name = "horizontalDivider3";
            this.horizontalDivider3.TabStop = false;
            // 
            // apTableLayoutPanelButtons
            // 
            resources.ApplyResources(this.apTableLayoutPanelButtons, "apTableLayoutPanelButtons");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelButtons, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.apTableLayoutPanelButtons.Controls.Add(this.checkBoxShowCancel, 1, 4);
            this.apTableLayoutPanelButtons.Controls.Add(this.labelButtons, 0, 0);
            this.apTableLayoutPanelButtons.Controls.Add(this.textBoxFailLabel, 1, 3);
            this.apTableLayoutPanelButtons.Controls.Add(this.horizontalDivider2, 0, 1);
            this.apTableLayoutPanelButtons.Controls.Add(this.labelFailLabel, 0, 3);
            this.apTableLayoutPanelButtons.Controls.Add(this.labelPassLabel, 0, 2);
            this.apTableLayoutPanelButtons.Controls.Add(this.textBoxPassLabel, 1, 2);
            this.apTableLayoutPanelButtons.Name = "apTableLayoutPanelButtons";
            // 
            // checkBoxShowCancel
            // 
            this.imageManager1.SetAPImageList(this.checkBoxShowCancel, "(none)");
            resources.ApplyResources(this.checkBoxShowCancel, "checkBoxShowCancel");
            this.helpContextProvider1.SetContextId(this.checkBoxShowCancel, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.checkBoxShowCancel.Name = "checkBoxShowCancel";
            this.checkBoxShowCancel.UseVisualStyleBackColor = true;
            // 
            // labelButtons
            // 
            this.imageManager1.SetAPImageList(this.labelButtons, "(none)");
            resources.ApplyResources(this.labelButtons, "labelButtons");
            this.apTableLayoutPanelButtons.SetColumnSpan(this.labelButtons, 2);
            this.helpContextProvider1.SetContextId(this.labelButtons, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.labelButtons.Name = "labelButtons";
            this.helpContextProvider1.SetContextId(this.textBoxFailLabel, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            resources.ApplyResources(this.textBoxFailLabel, "textBoxFailLabel");
            this.textBoxFailLabel.Name = "textBoxFailLabel";
            // 
            // horizontalDivider2
            // 
            this.apTableLayoutPanelButtons.SetColumnSpan(this.horizontalDivider2, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider2, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            resources.ApplyResources(this.horizontalDivider2, "horizontalDivider2");
            this.horizontalDivider2.Label = null;
            this.horizontalDivider2.Name = "horizontalDivider2";
            this.horizontalDivider2.TabStop = false;
            // 
            // labelFailLabel
            // 
            this.imageManager1.SetAPImageList(this.labelFailLabel, "(none)");
            resources.ApplyResources(this.labelFailLabel, "labelFailLabel");
            this.helpContextProvider1.SetContextId(this.labelFailLabel, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.labelFailLabel.Name = "labelFailLabel";
            // 
            // labelPassLabel
            // 
            this.imageManager1.SetAPImageList(this.labelPassLabel, "(none)");
            resources.ApplyResources(this.labelPassLabel, "labelPassLabel");
            this.helpContextProvider1.SetContextId(this.labelPassLabel, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.labelPassLabel.Name = "labelPassLabel";
            // 
            // textBoxPassLabel
            // 
            this.helpContextProvider1.SetContextId(this.textBoxPassLabel, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            resources.ApplyResources(this.textBoxPassLabel, "textBoxPassLabel");
            this.textBoxPassLabel.Name = "textBoxPassLabel";
            // 
            // tabPageAppearance
            // 
            this.helpContextProvider1.SetContextId(this.tabPageAppearance, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.tabPageAppearance.Controls.Add(this.flowLayoutPanel1);
            this.tabPageAppearance.Controls.Add(this.apTableLayoutPanelIcon);
            this.tabPageAppearance.Controls.Add(this.pictureBoxLogo);
            resources.ApplyResources(this.tabPageAppearance, "tabPageAppearance");
            this.tabPageAppearance.Name = "tabPageAppearance";
            this.tabPageAppearance.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.flowLayoutPanel1.Controls.Add(this.labelImage);
            this.flowLayoutPanel1.Controls.Add(this.imageBrowserComboBox1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // labelImage
            // 
            this.imageManager1.SetAPImageList(this.labelImage, "(none)");
            resources.ApplyResources(this.labelImage, "labelImage");
            this.helpContextProvider1.SetContextId(this.labelImage, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.labelImage.Name = "labelImage";
            // 
            // imageBrowserComboBox1
            // 
            this.helpContextProvider1.SetContextId(this.imageBrowserComboBox1, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.imageBrowserComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.imageBrowserComboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.imageBrowserComboBox1, "imageBrowserComboBox1");
            this.imageBrowserComboBox1.Name = "imageBrowserComboBox1";
            // 
            // apTableLayoutPanelIcon
            // 
            resources.ApplyResources(this.apTableLayoutPanelIcon, "apTableLayoutPanelIcon");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelIcon, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.apTableLayoutPanelIcon.Controls.Add(this.radioButtonInformation, 0, 6);
            this.apTableLayoutPanelIcon.Controls.Add(this.radioButtonError, 0, 3);
            this.apTableLayoutPanelIcon.Controls.Add(this.radioButtonWarning, 0, 5);
            this.apTableLayoutPanelIcon.Controls.Add(this.radioButtonQuestion, 0, 4);
            this.apTableLayoutPanelIcon.Controls.Add(this.radioButtonNone, 0, 2);
            this.apTableLayoutPanelIcon.Controls.Add(this.labelIcon, 0, 0);
            this.apTableLayoutPanelIcon.Controls.Add(this.horizontalDivider4, 0, 1);
            this.apTableLayoutPanelIcon.Name = "apTableLayoutPanelIcon";
            // 
            // radioButtonInformation
            // 
            this.imageManager1.SetAPImageList(this.radioButtonInformation, "(none)");
            resources.ApplyResources(this.radioButtonInformation, "radioButtonInformation");
            this.helpContextProvider1.SetContextId(this.radioButtonInformation, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.radioButtonInformation.Name = "radioButtonInformation";
            // 
            // radioButtonError
            // 
            this.imageManager1.SetAPImageList(this.radioButtonError, "(none)");
            resources.ApplyResources(this.radioButtonError, "radioButtonError");
            this.helpContextProvider1.SetContextId(this.radioButtonError, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.radioButtonError.Name = "radioButtonError";
            // 
            // radioButtonWarning
            // 
            this.imageManager1.SetAPImageList(this.radioButtonWarning, "(none)");
            resources.ApplyResources(this.radioButtonWarning, "radioButtonWarning");
            this.helpContextProvider1.SetContextId(this.radioButtonWarning, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.radioButtonWarning.Name = "radioButtonWarning";
            // 
            // radioButtonQuestion
            // 
            this.imageManager1.SetAPImageList(this.radioButtonQuestion, "(none)");
            resources.ApplyResources(this.radioButtonQuestion, "radioButtonQuestion");
            this.helpContextProvider1.SetContextId(this.radioButtonQuestion, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.radioButtonQuestion.Name = "radioButtonQuestion";
            // 
            // radioButtonNone
            // 
            this.imageManager1.SetAPImageList(this.radioButtonNone, "(none)");
            resources.ApplyResources(this.radioButtonNone, "radioButtonNone");
            this.radioButtonNone.Checked = true;
            this.helpContextProvider1.SetContextId(this.radioButtonNone, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.radioButtonNone.Name = "radioButtonNone";
            this.radioButtonNone.TabStop = true;
            // 
            // labelIcon
            // 
            this.imageManager1.SetAPImageList(this.labelIcon, "(none)");
            resources.ApplyResources(this.labelIcon, "labelIcon");
            this.helpContextProvider1.SetContextId(this.labelIcon, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.labelIcon.Name = "labelIcon";
            // 
            // horizontalDivider4
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDivider4, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            resources.ApplyResources(this.horizontalDivider4, "horizontalDivider4");
            this.horizontalDivider4.Label = null;
            this.horizontalDivider4.Name = "horizontalDivider4";
            this.horizontalDivider4.TabStop = false;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pictureBoxLogo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpContextProvider1.SetContextId(this.pictureBoxLogo, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            resources.ApplyResources(this.pictureBoxLogo, "pictureBoxLogo");
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.TabStop = false;
            // 
            // horizontalDivider1
            // 
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.imageManager1.SetAPImageList(this.buttonOK, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.imageManager1.SetAPImageList(this.buttonCancel, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.imageManager1.SetAPImageList(this.buttonHelp, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // fontDialog1
            // 
            this.fontDialog1.ShowColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.ConfigureMessageWindow);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.horizontalDivider1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PassFailMeasurementPromptDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tabControl1.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panelMessage.ResumeLayout(false);
            this.panelMessage.PerformLayout();
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.apTableLayoutPanelAdditionalSettings.ResumeLayout(false);
            this.apTableLayoutPanelAdditionalSettings.PerformLayout();
            this.apTableLayoutPanelButtons.ResumeLayout(false);
            this.apTableLayoutPanelButtons.PerformLayout();
            this.tabPageAppearance.ResumeLayout(false);
            this.tabPageAppearance.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.apTableLayoutPanelIcon.ResumeLayout(false);
            this.apTableLayoutPanelIcon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
