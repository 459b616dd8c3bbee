/*
 * A modal editor for one input or prompt step. The step constructor copies the step's name,
 * rich-text message, input mode, image and pass/fail labels into the controls. The two radio
 * buttons share one handler, which switches the label boxes between the editable stored labels and
 * fixed OK/Cancel text. GetChanges compares the controls with the step and builds a change list.
 * OK commits that list in one call, while Cancel or the close box uses the same list, plus the
 * image combo's blob-store flag, to decide whether to ask before discarding edits. The label
 * handler, GetChanges and both OK and Cancel read the step field, which only the step constructor
 * sets and Dispose clears.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Components.Properties;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Dialog class for changing the properties of an input or prompt step.
    /// </summary>
    internal class InputStepDialog : Form
    {
        /// <summary>
        /// This is the step being edited, the source of the initial control values and the target
        /// of every committed change. SetButtonLabelValues and GetChanges read it directly.
        /// </summary>
        private InputStepKind step;
        #region Constructors and Destructor

        /// <summary>
        /// Constructs a new input step dialog.
        /// </summary>
        public InputStepDialog()
        {
            // The step constructor chains through this constructor, so every control exists before
            // it is filled from the step.
            InitializeComponent();
        }

        /// <summary>
        /// Constructs a new input step dialog for a particular input or prompt step.
        /// </summary>
        /// <param name="step">The input or prompt step to create the dialog for.</param>
        public InputStepDialog(InputStepKind step)
            : this()
        {
            textBoxItemName.Text = step.Name.Value;
            // step must be assigned before the radio buttons are set below. Checking
            // radioButtonPassFail raises CheckedChanged, and that handler reads step.PassLabel.
            this.step = step;
            // GetChanges later compares this Rtf with the stored message through
            // Utility.HasRichTextChanged using the form font, not by plain string equality.
            richTextBoxPrompt.Rtf = step.Message.Value;
            // Both radio buttons sit in the same container, so checking one unchecks the other.
            // Each change runs the shared handler. For example, when AskUserForInput is true, the
            // handler sees radioButtonPassFail unchecked and shows the OK/Cancel text.
            radioButtonPromptUser.Checked = step.AskUserForInput.Value;
            radioButtonPassFail.Checked = !step.AskUserForInput.Value;
            // The combo gets the no-image placeholder, the step's current image handle and the
            // picture box that previews the choice. GetImageChange later compares the pending
            // choice with step.ImageHandle.
            imageBrowserComboBox1.Connect(UserModelResources.NoImage, step.ImageHandle.Value, pictureBoxLogo);
            // Setting the label boxes directly means their state does not depend on whether the
            // radio assignments above raised CheckedChanged.
            SetButtonLabelValues(!step.AskUserForInput.Value);
            // The table panel autosizes to its content, so it can end up taller than the tab page.
            // Grow the dialog by the overflow plus a 6 px margin. For example, a 330 px panel on a
            // 323 px client area adds 13 px.
            if (apTableLayoutPanel1.Height > tabPage1.ClientSize.Height)
                Height += (apTableLayoutPanel1.Height - tabPage1.ClientSize.Height) + 6;
        }

        /// <summary>
        /// Used both as the form Name and as the key for saved window preferences.
        /// </summary>
        private const string windowPrefKey = "InputStepDialog";
        #endregion

        #region Windows Form Designer generated code

        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonHelp;
        private Label labelPrompt;
        private Label labelItemName;
        public TextBox textBoxItemName;
        private HelpContextProvider helpContextProvider1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        private ImageManager imageManager1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private RadioButton radioButtonPassFail;
        private RadioButton radioButtonPromptUser;
        private Panel panelMessage;
        private RichTextBox richTextBoxPrompt;
        private TabPage tabPage2;
        /// <summary>
        /// ShowColor is enabled, so one dialog edits both the font and the color of the selected
        /// text.
        /// </summary>
        private FontDialog fontDialog1;
        private Label labelImage;
        private PictureBox pictureBoxLogo;
        /// <summary>
        /// In pass/fail mode this box shows the stored fail label, or the default when it is empty.
        /// In input mode it is disabled and shows the Cancel text.
        /// </summary>
        private TextBox textBoxFailLabel;
        private Label labelFailLabel;
        private TextBox textBoxPassLabel;
        private Label labelPassLabel;
        /// <summary>
        /// Holds the pending image choice and its blob-store state. OnFormClosing reads
        /// BlobStoreChanged and calls RestoreImages when a cancel is confirmed.
        /// </summary>
        private ImageBrowserComboBox imageBrowserComboBox1;
        private APToolStrip apToolStrip1;
        private ToolStripButton toolStripButtonAlignLeft;
        private ToolStripButton toolStripButtonAlignCenter;
        private ToolStripButton toolStripButtonAlignRight;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonItemFont;
        private ApTableLayoutPanel apTableLayoutPanelUserResponse;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Label labelUserResponse;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider2;
        private ApTableLayoutPanel apTableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // helpContextProvider1 and imageManager1 were created with this container, so
                    // disposing it disposes them too.
                    components.Dispose();
                }
                // The image is detached before disposal so the picture box never holds a disposed
                // image.
                step = null;
                if (pictureBoxLogo.Image != null)
                {
                    Image img = pictureBoxLogo.Image;
                    pictureBoxLogo.Image = null;
                    img.Dispose();
                }
            }
            // The base call disposes the child controls, including the picture box, after the
            // image has been detached.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            buttonOK = new Button();
            buttonCancel = new Button();
            buttonHelp = new Button();
            labelPrompt = new Label();
            labelItemName = new Label();
            textBoxItemName = new TextBox();
            helpContextProvider1 = new HelpContextProvider(components);
            horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            apTableLayoutPanel1 = new ApTableLayoutPanel();
            apTableLayoutPanelUserResponse = new ApTableLayoutPanel();
            textBoxFailLabel = new TextBox();
            radioButtonPromptUser = new RadioButton();
            textBoxPassLabel = new TextBox();
            labelFailLabel = new Label();
            radioButtonPassFail = new RadioButton();
            labelPassLabel = new Label();
            labelUserResponse = new Label();
            horizontalDivider2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            panelMessage = new Panel();
            richTextBoxPrompt = new RichTextBox();
            apToolStrip1 = new APToolStrip();
            toolStripButtonAlignLeft = new ToolStripButton();
            toolStripButtonAlignCenter = new ToolStripButton();
            toolStripButtonAlignRight = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripButtonItemFont = new ToolStripButton();
            tabPage2 = new TabPage();
            flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            labelImage = new Label();
            imageBrowserComboBox1 = new ImageBrowserComboBox();
            pictureBoxLogo = new PictureBox();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            fontDialog1 = new FontDialog();
            imageManager1 = new ImageManager(components);
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            apTableLayoutPanel1.SuspendLayout();
            apTableLayoutPanelUserResponse.SuspendLayout();
            panelMessage.SuspendLayout();
            apToolStrip1.SuspendLayout();
            tabPage2.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxLogo).BeginInit();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            imageManager1.SetAPImageList(buttonOK, "(none)");
            helpContextProvider1.SetContextId(buttonOK, HelpContextId.None);
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.FlatStyle = FlatStyle.System;
            buttonOK.ImeMode = ImeMode.NoControl;
            buttonOK.Location = new Point(217, 412);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 24);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            imageManager1.SetAPImageList(buttonCancel, "(none)");
            helpContextProvider1.SetContextId(buttonCancel, HelpContextId.None);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.FlatStyle = FlatStyle.System;
            buttonCancel.ImeMode = ImeMode.NoControl;
            buttonCancel.Location = new Point(297, 412);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 24);
            buttonCancel.TabIndex = 4;
            buttonCancel.Text = "Cancel";
            // 
            // buttonHelp
            // 
            buttonHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            imageManager1.SetAPImageList(buttonHelp, "(none)");
            helpContextProvider1.SetContextId(buttonHelp, HelpContextId.None);
            buttonHelp.FlatStyle = FlatStyle.System;
            buttonHelp.ImeMode = ImeMode.NoControl;
            buttonHelp.Location = new Point(377, 412);
            buttonHelp.Name = "buttonHelp";
            buttonHelp.Size = new Size(75, 24);
            buttonHelp.TabIndex = 5;
            buttonHelp.Text = "Help";
            buttonHelp.Click += buttonHelp_Click;
            // 
            // labelPrompt
            // 
            imageManager1.SetAPImageList(labelPrompt, "(none)");
            labelPrompt.AutoSize = true;
            helpContextProvider1.SetContextId(labelPrompt, HelpContextId.None);
            labelPrompt.ImeMode = ImeMode.NoControl;
            labelPrompt.Location = new Point(3, 0);
            labelPrompt.Name = "labelPrompt";
            labelPrompt.Size = new Size(56, 15);
            labelPrompt.TabIndex = 0;
            labelPrompt.Text = "Message:";
            // 
            // labelItemName
            // 
            imageManager1.SetAPImageList(labelItemName, "(none)");
            labelItemName.AutoSize = true;
            helpContextProvider1.SetContextId(labelItemName, HelpContextId.None);
            labelItemName.Dock = DockStyle.Left;
            labelItemName.ImeMode = ImeMode.NoControl;
            labelItemName.Location = new Point(3, 0);
            labelItemName.Name = "labelItemName";
            labelItemName.Size = new Size(68, 29);
            labelItemName.TabIndex = 0;
            labelItemName.Text = "Step Name:";
            labelItemName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBoxItemName
            // 
            textBoxItemName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            helpContextProvider1.SetContextId(textBoxItemName, HelpContextId.None);
            textBoxItemName.Location = new Point(77, 3);
            textBoxItemName.Name = "textBoxItemName";
            textBoxItemName.Size = new Size(320, 23);
            textBoxItemName.TabIndex = 1;
            // 
            // horizontalDivider1
            // 
            horizontalDivider1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            helpContextProvider1.SetContextId(horizontalDivider1, HelpContextId.None);
            horizontalDivider1.Label = null;
            horizontalDivider1.Location = new Point(8, 404);
            horizontalDivider1.Name = "horizontalDivider1";
            horizontalDivider1.Size = new Size(443, 2);
            horizontalDivider1.TabIndex = 2;
            horizontalDivider1.TabStop = false;
            // 
            // tabControl1
            // 
            tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            imageManager1.SetAPImageList(tabControl1, "(none)");
            helpContextProvider1.SetContextId(tabControl1, HelpContextId.None);
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Location = new Point(12, 47);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(436, 351);
            tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            helpContextProvider1.SetContextId(tabPage1, HelpContextId.None);
            tabPage1.Controls.Add(apTableLayoutPanel1);
            tabPage1.Location = new Point(4, 24);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(428, 323);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "General";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // apTableLayoutPanel1
            // 
            apTableLayoutPanel1.AutoSize = true;
            apTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            apTableLayoutPanel1.ColumnCount = 1;
            apTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            helpContextProvider1.SetContextId(apTableLayoutPanel1, HelpContextId.None);
            apTableLayoutPanel1.Controls.Add(labelPrompt, 0, 0);
            apTableLayoutPanel1.Controls.Add(apTableLayoutPanelUserResponse, 0, 2);
            apTableLayoutPanel1.Controls.Add(panelMessage, 0, 1);
            apTableLayoutPanel1.Location = new Point(6, 6);
            apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            apTableLayoutPanel1.RowCount = 3;
            apTableLayoutPanel1.RowStyles.Add(new RowStyle());
            apTableLayoutPanel1.RowStyles.Add(new RowStyle());
            apTableLayoutPanel1.RowStyles.Add(new RowStyle());
            apTableLayoutPanel1.Size = new Size(419, 312);
            apTableLayoutPanel1.TabIndex = 0;
            // 
            // apTableLayoutPanelUserResponse
            // 
            apTableLayoutPanelUserResponse.AutoSize = true;
            apTableLayoutPanelUserResponse.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            apTableLayoutPanelUserResponse.ColumnCount = 3;
            apTableLayoutPanelUserResponse.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24F));
            apTableLayoutPanelUserResponse.ColumnStyles.Add(new ColumnStyle());
            apTableLayoutPanelUserResponse.ColumnStyles.Add(new ColumnStyle());
            helpContextProvider1.SetContextId(apTableLayoutPanelUserResponse, HelpContextId.None);
            apTableLayoutPanelUserResponse.Controls.Add(textBoxFailLabel, 2, 5);
            apTableLayoutPanelUserResponse.Controls.Add(radioButtonPromptUser, 0, 2);
            apTableLayoutPanelUserResponse.Controls.Add(textBoxPassLabel, 2, 4);
            apTableLayoutPanelUserResponse.Controls.Add(labelFailLabel, 1, 5);
            apTableLayoutPanelUserResponse.Controls.Add(radioButtonPassFail, 0, 3);
            apTableLayoutPanelUserResponse.Controls.Add(labelPassLabel, 1, 4);
            apTableLayoutPanelUserResponse.Controls.Add(labelUserResponse, 0, 0);
            apTableLayoutPanelUserResponse.Controls.Add(horizontalDivider2, 0, 1);
            apTableLayoutPanelUserResponse.Location = new Point(3, 176);
            apTableLayoutPanelUserResponse.Name = "apTableLayoutPanelUserResponse";
            apTableLayoutPanelUserResponse.RowCount = 6;
            apTableLayoutPanelUserResponse.RowStyles.Add(new RowStyle());
            apTableLayoutPanelUserResponse.RowStyles.Add(new RowStyle());
            apTableLayoutPanelUserResponse.RowStyles.Add(new RowStyle());
            apTableLayoutPanelUserResponse.RowStyles.Add(new RowStyle());
            apTableLayoutPanelUserResponse.RowStyles.Add(new RowStyle());
            apTableLayoutPanelUserResponse.RowStyles.Add(new RowStyle());
            apTableLayoutPanelUserResponse.Size = new Size(247, 133);
            apTableLayoutPanelUserResponse.TabIndex = 2;
            // 
            // textBoxFailLabel
            // 
            helpContextProvider1.SetContextId(textBoxFailLabel, HelpContextId.None);
            textBoxFailLabel.Location = new Point(97, 107);
            textBoxFailLabel.MaxLength = 32;
            textBoxFailLabel.Name = "textBoxFailLabel";
            textBoxFailLabel.Size = new Size(147, 23);
            textBoxFailLabel.TabIndex = 7;
            // 
            // radioButtonPromptUser
            // 
            imageManager1.SetAPImageList(radioButtonPromptUser, "(none)");
            radioButtonPromptUser.AutoSize = true;
            apTableLayoutPanelUserResponse.SetColumnSpan(radioButtonPromptUser, 3);
            helpContextProvider1.SetContextId(radioButtonPromptUser, HelpContextId.None);
            radioButtonPromptUser.Location = new Point(3, 28);
            radioButtonPromptUser.Name = "radioButtonPromptUser";
            radioButtonPromptUser.Size = new Size(140, 19);
            radioButtonPromptUser.TabIndex = 2;
            radioButtonPromptUser.TabStop = true;
            radioButtonPromptUser.Text = "Prompt User for Input";
            radioButtonPromptUser.UseVisualStyleBackColor = true;
            radioButtonPromptUser.CheckedChanged += radioButtonPromptUser_CheckedChanged;
            // 
            // textBoxPassLabel
            // 
            helpContextProvider1.SetContextId(textBoxPassLabel, HelpContextId.None);
            textBoxPassLabel.Location = new Point(97, 78);
            textBoxPassLabel.MaxLength = 32;
            textBoxPassLabel.Name = "textBoxPassLabel";
            textBoxPassLabel.Size = new Size(147, 23);
            textBoxPassLabel.TabIndex = 5;
            // 
            // labelFailLabel
            // 
            imageManager1.SetAPImageList(labelFailLabel, "(none)");
            labelFailLabel.AutoSize = true;
            helpContextProvider1.SetContextId(labelFailLabel, HelpContextId.None);
            labelFailLabel.Dock = DockStyle.Fill;
            labelFailLabel.ImeMode = ImeMode.NoControl;
            labelFailLabel.Location = new Point(27, 104);
            labelFailLabel.Name = "labelFailLabel";
            labelFailLabel.Size = new Size(64, 29);
            labelFailLabel.TabIndex = 6;
            labelFailLabel.Text = "Fail Label:";
            labelFailLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // radioButtonPassFail
            // 
            imageManager1.SetAPImageList(radioButtonPassFail, "(none)");
            radioButtonPassFail.AutoSize = true;
            apTableLayoutPanelUserResponse.SetColumnSpan(radioButtonPassFail, 3);
            helpContextProvider1.SetContextId(radioButtonPassFail, HelpContextId.None);
            radioButtonPassFail.Location = new Point(3, 53);
            radioButtonPassFail.Name = "radioButtonPassFail";
            radioButtonPassFail.Size = new Size(158, 19);
            radioButtonPassFail.TabIndex = 3;
            radioButtonPassFail.TabStop = true;
            radioButtonPassFail.Text = "Prompt User for Pass/Fail";
            radioButtonPassFail.UseVisualStyleBackColor = true;
            radioButtonPassFail.CheckedChanged += radioButtonPromptUser_CheckedChanged;
            // 
            // labelPassLabel
            // 
            imageManager1.SetAPImageList(labelPassLabel, "(none)");
            labelPassLabel.AutoSize = true;
            helpContextProvider1.SetContextId(labelPassLabel, HelpContextId.None);
            labelPassLabel.Dock = DockStyle.Fill;
            labelPassLabel.ImeMode = ImeMode.NoControl;
            labelPassLabel.Location = new Point(27, 75);
            labelPassLabel.Name = "labelPassLabel";
            labelPassLabel.Size = new Size(64, 29);
            labelPassLabel.TabIndex = 4;
            labelPassLabel.Text = "Pass Label:";
            labelPassLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelUserResponse
            // 
            imageManager1.SetAPImageList(labelUserResponse, "(none)");
            labelUserResponse.AutoSize = true;
            apTableLayoutPanelUserResponse.SetColumnSpan(labelUserResponse, 3);
            helpContextProvider1.SetContextId(labelUserResponse, HelpContextId.None);
            labelUserResponse.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelUserResponse.Location = new Point(3, 0);
            labelUserResponse.Name = "labelUserResponse";
            labelUserResponse.Size = new Size(106, 17);
            labelUserResponse.TabIndex = 0;
            labelUserResponse.Text = "• User Response";
            // 
            // horizontalDivider2
            // 
            apTableLayoutPanelUserResponse.SetColumnSpan(horizontalDivider2, 3);
            helpContextProvider1.SetContextId(horizontalDivider2, HelpContextId.None);
            horizontalDivider2.Dock = DockStyle.Top;
            horizontalDivider2.Label = null;
            horizontalDivider2.Location = new Point(3, 20);
            horizontalDivider2.Name = "horizontalDivider2";
            horizontalDivider2.Size = new Size(241, 2);
            horizontalDivider2.TabIndex = 1;
            horizontalDivider2.TabStop = false;
            // 
            // panelMessage
            // 
            panelMessage.BorderStyle = BorderStyle.Fixed3D;
            helpContextProvider1.SetContextId(panelMessage, HelpContextId.None);
            panelMessage.Controls.Add(richTextBoxPrompt);
            panelMessage.Controls.Add(apToolStrip1);
            panelMessage.Location = new Point(3, 18);
            panelMessage.Name = "panelMessage";
            panelMessage.Size = new Size(413, 152);
            panelMessage.TabIndex = 1;
            // 
            // richTextBoxPrompt
            // 
            richTextBoxPrompt.BorderStyle = BorderStyle.None;
            helpContextProvider1.SetContextId(richTextBoxPrompt, HelpContextId.None);
            richTextBoxPrompt.Dock = DockStyle.Fill;
            richTextBoxPrompt.HideSelection = false;
            richTextBoxPrompt.Location = new Point(0, 25);
            richTextBoxPrompt.Name = "richTextBoxPrompt";
            richTextBoxPrompt.Size = new Size(409, 123);
            richTextBoxPrompt.TabIndex = 1;
            richTextBoxPrompt.Text = "";
            // 
            // apToolStrip1
            // 
            imageManager1.SetAPImageList(apToolStrip1, null);
            apToolStrip1.CheckedGradientEndColor = Color.FromArgb(218, 226, 230);
            apToolStrip1.CheckedGradientStartColor = Color.FromArgb(218, 226, 230);
            apToolStrip1.ClickThrough = true;
            apToolStrip1.ColorMode = APColorMode.System;
            helpContextProvider1.SetContextId(apToolStrip1, HelpContextId.None);
            apToolStrip1.CustomImageList = null;
            apToolStrip1.GradientEndColor = Color.FromArgb(218, 226, 230);
            apToolStrip1.GradientStartColor = Color.FromArgb(218, 226, 230);
            apToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            apToolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButtonAlignLeft, toolStripButtonAlignCenter, toolStripButtonAlignRight, toolStripSeparator1, toolStripButtonItemFont });
            apToolStrip1.Location = new Point(0, 0);
            apToolStrip1.Name = "apToolStrip1";
            apToolStrip1.SelectedGradientEndColor = Color.FromArgb(60, 88, 104);
            apToolStrip1.SelectedGradientStartColor = Color.FromArgb(60, 88, 104);
            apToolStrip1.Size = new Size(409, 25);
            apToolStrip1.TabIndex = 0;
            apToolStrip1.Text = "apToolStrip1";
            // 
            // toolStripButtonAlignLeft
            // 
            toolStripButtonAlignLeft.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonAlignLeft.ForeColor = Color.Black;
            toolStripButtonAlignLeft.ImageIndex = 90;
            apToolStrip1.SetImageIndex(toolStripButtonAlignLeft, 90);
            toolStripButtonAlignLeft.ImageTransparentColor = Color.Magenta;
            toolStripButtonAlignLeft.Name = "toolStripButtonAlignLeft";
            toolStripButtonAlignLeft.Size = new Size(23, 22);
            toolStripButtonAlignLeft.ToolTipText = "Align Selected Text Left";
            toolStripButtonAlignLeft.Click += buttonLeftAlign_Click;
            // 
            // toolStripButtonAlignCenter
            // 
            toolStripButtonAlignCenter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonAlignCenter.ForeColor = Color.Black;
            toolStripButtonAlignCenter.ImageIndex = 91;
            apToolStrip1.SetImageIndex(toolStripButtonAlignCenter, 91);
            toolStripButtonAlignCenter.ImageTransparentColor = Color.Magenta;
            toolStripButtonAlignCenter.Name = "toolStripButtonAlignCenter";
            toolStripButtonAlignCenter.Size = new Size(23, 22);
            toolStripButtonAlignCenter.ToolTipText = "Align Selected Text Center";
            toolStripButtonAlignCenter.Click += buttonCenterAlign_Click;
            // 
            // toolStripButtonAlignRight
            // 
            toolStripButtonAlignRight.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonAlignRight.ForeColor = Color.Black;
            toolStripButtonAlignRight.ImageIndex = 92;
            apToolStrip1.SetImageIndex(toolStripButtonAlignRight, 92);
            toolStripButtonAlignRight.ImageTransparentColor = Color.Magenta;
            toolStripButtonAlignRight.Name = "toolStripButtonAlignRight";
            toolStripButtonAlignRight.Size = new Size(23, 22);
            toolStripButtonAlignRight.ToolTipText = "Align Selected Text Right";
            toolStripButtonAlignRight.Click += buttonRightAlign_Click;
            // 
            // toolStripSeparator1
            // 
            apToolStrip1.SetImageIndex(toolStripSeparator1, -1);
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // toolStripButtonItemFont
            // 
            toolStripButtonItemFont.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonItemFont.ForeColor = Color.Black;
            toolStripButtonItemFont.ImageIndex = 25;
            apToolStrip1.SetImageIndex(toolStripButtonItemFont, 25);
            toolStripButtonItemFont.ImageTransparentColor = Color.Magenta;
            toolStripButtonItemFont.Name = "toolStripButtonItemFont";
            toolStripButtonItemFont.Size = new Size(23, 22);
            toolStripButtonItemFont.ToolTipText = "Change the font style or color for the selected text";
            toolStripButtonItemFont.Click += buttonFont_Click;
            // 
            // tabPage2
            // 
            helpContextProvider1.SetContextId(tabPage2, HelpContextId.None);
            tabPage2.Controls.Add(flowLayoutPanel2);
            tabPage2.Controls.Add(pictureBoxLogo);
            tabPage2.Location = new Point(4, 24);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(428, 323);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Appearance";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.AutoSize = true;
            flowLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            helpContextProvider1.SetContextId(flowLayoutPanel2, HelpContextId.None);
            flowLayoutPanel2.Controls.Add(labelImage);
            flowLayoutPanel2.Controls.Add(imageBrowserComboBox1);
            flowLayoutPanel2.Location = new Point(6, 6);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new Size(226, 29);
            flowLayoutPanel2.TabIndex = 0;
            // 
            // labelImage
            // 
            imageManager1.SetAPImageList(labelImage, "(none)");
            labelImage.AutoSize = true;
            helpContextProvider1.SetContextId(labelImage, HelpContextId.None);
            labelImage.Dock = DockStyle.Left;
            labelImage.ImeMode = ImeMode.NoControl;
            labelImage.Location = new Point(3, 0);
            labelImage.Name = "labelImage";
            labelImage.Size = new Size(43, 29);
            labelImage.TabIndex = 0;
            labelImage.Text = "Image:";
            labelImage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // imageBrowserComboBox1
            // 
            helpContextProvider1.SetContextId(imageBrowserComboBox1, HelpContextId.None);
            imageBrowserComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            imageBrowserComboBox1.FormattingEnabled = true;
            imageBrowserComboBox1.Location = new Point(52, 3);
            imageBrowserComboBox1.Name = "imageBrowserComboBox1";
            imageBrowserComboBox1.Size = new Size(171, 23);
            imageBrowserComboBox1.TabIndex = 1;
            // 
            // pictureBoxLogo
            // 
            pictureBoxLogo.BackColor = SystemColors.AppWorkspace;
            pictureBoxLogo.BorderStyle = BorderStyle.Fixed3D;
            helpContextProvider1.SetContextId(pictureBoxLogo, HelpContextId.None);
            pictureBoxLogo.ImeMode = ImeMode.NoControl;
            pictureBoxLogo.Location = new Point(6, 41);
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.Size = new Size(301, 254);
            pictureBoxLogo.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxLogo.TabIndex = 33;
            pictureBoxLogo.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            helpContextProvider1.SetContextId(flowLayoutPanel1, HelpContextId.None);
            flowLayoutPanel1.Controls.Add(labelItemName);
            flowLayoutPanel1.Controls.Add(textBoxItemName);
            flowLayoutPanel1.Location = new Point(12, 12);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(400, 29);
            flowLayoutPanel1.TabIndex = 0;
            // 
            // fontDialog1
            // 
            fontDialog1.ShowColor = true;
            // 
            // InputStepDialog
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(460, 445);
            helpContextProvider1.SetContextId(this, HelpContextId.InputStepDialog);
            Controls.Add(flowLayoutPanel1);
            Controls.Add(tabControl1);
            Controls.Add(horizontalDivider1);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Controls.Add(buttonHelp);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = windowPrefKey;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "User Input Step";
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            apTableLayoutPanel1.ResumeLayout(false);
            apTableLayoutPanel1.PerformLayout();
            apTableLayoutPanelUserResponse.ResumeLayout(false);
            apTableLayoutPanelUserResponse.PerformLayout();
            panelMessage.ResumeLayout(false);
            panelMessage.PerformLayout();
            apToolStrip1.ResumeLayout(false);
            apToolStrip1.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxLogo).EndInit();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The OK click handler runs before the form closes with the button's DialogResult.OK.
        /// After a successful commit, OnFormClosing skips its cancel check because DialogResult is
        /// not Cancel.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // All edits go through one CommitMultipleChanges call so they are applied
                // together. An empty list skips the commit.
                List<StatebaseChange> changes = GetChanges();
                if (changes.Count > 0)
                    OmManager.Instance.CommitMultipleChanges(changes, false);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
                // buttonOK has DialogResult.OK, so without this reset the form would close even
                // though the commit failed.
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Window preferences are restored after the base load, under the same key that is used as
        /// the form Name and when saving on close.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, windowPrefKey);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Preferences are saved before the base raises FormClosed.
            WindowUtilities.SaveWindowPreferences(this, windowPrefKey);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Only user-initiated or unspecified closes are checked. Other close reasons close without
        /// asking.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
            {
                // Cancel covers both the Cancel button and the close box of a modal form. A close
                // after a successful OK is not re-checked.
                if (DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        List<StatebaseChange> changes = GetChanges();
                        // Image edits can change the blob store without producing a step change,
                        // so they also trigger the confirmation.
                        if (changes.Count > 0 || imageBrowserComboBox1.BlobStoreChanged)
                        {
                            // Answering No keeps the dialog open. Yes reverts the stored images
                            // before the close continues.
                            if (MessageBox.Show(Resources.ConfirmCancelChanges, Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                e.Cancel = true;
                            else
                                imageBrowserComboBox1.RestoreImages();
                        }
                    }
                    catch (APException ex)
                    {
                        ErrorService.ReportError(ex, false);
                        // If the changes cannot be evaluated, the dialog stays open rather than
                        // discarding edits silently.
                        e.Cancel = true;
                    }
                }
            }
            // The base call comes last, so FormClosing subscribers see the e.Cancel value set
            // above.
            base.OnFormClosing(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Selecting the whole message lets typing replace it at once.
            richTextBoxPrompt.SelectAll();
            richTextBoxPrompt.Focus();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // The form's own help context id is set to InputStepDialog in InitializeComponent.
            helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// RichTextBox applies SelectionAlignment to every paragraph the selection touches. The
        /// center and right handlers below work the same way.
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

        private void buttonFont_Click(object sender, EventArgs e)
        {
            // SelectionFont is null when the selection mixes fonts.
            fontDialog1.Font = richTextBoxPrompt.SelectionFont;
            // The dialog starts from the current selection's font and color, so an unchanged OK
            // writes back the same values.
            fontDialog1.Color = richTextBoxPrompt.SelectionColor;

            // The font dialog is owned by this form's Owner. Cancelling it leaves the selection
            // untouched, while OK applies both font and color.
            if (fontDialog1.ShowDialog(Owner) == DialogResult.OK)
            {
                richTextBoxPrompt.SelectionFont = fontDialog1.Font;
                richTextBoxPrompt.SelectionColor = fontDialog1.Color;
            }
        }

        /// <summary>
        /// Both radio buttons share this handler, and it runs for the button losing its check too.
        /// The mode is always read from radioButtonPassFail.
        /// </summary>
        private void radioButtonPromptUser_CheckedChanged(object sender, EventArgs e)
        {
            // Clicking Pass/Fail unchecks Prompt User, so this handler runs twice. Both runs see
            // radioButtonPassFail.Checked as true and give the same result.
            SetButtonLabelValues(radioButtonPassFail.Checked);
        }

        /// <summary>
        /// When passFail is true, the boxes show the stored labels, or the defaults in place of
        /// empty values, and are editable. Otherwise they show the fixed OK/Cancel resource text
        /// and are disabled.
        /// </summary>
        private void SetButtonLabelValues(bool passFail)
        {
            if (passFail)
            {
                // An empty stored label is shown as the default button text.
                string labelValue = step.PassLabel.Value;
                textBoxPassLabel.Text = string.IsNullOrEmpty(labelValue) ? UserModelResources.ButtonPass : labelValue;
                textBoxPassLabel.Enabled = true;

                labelValue = step.FailLabel.Value;
                textBoxFailLabel.Text = string.IsNullOrEmpty(labelValue) ? UserModelResources.ButtonFail : labelValue;
                textBoxFailLabel.Enabled = true;
            }
            else
            {
                // In input mode the buttons are always OK/Cancel, so these boxes are display-only.
                textBoxPassLabel.Text = Resources.ButtonOK;
                textBoxPassLabel.Enabled = false;
                textBoxFailLabel.Text = Resources.ButtonCancel;
                textBoxFailLabel.Enabled = false;
            }
        }

        /// <summary>
        /// Returns an empty list when nothing differs from the step. Changes that exist only in the
        /// image combo's blob store are not included here.
        /// </summary>
        private List<StatebaseChange> GetChanges()
        {
            // Changes are added in a fixed order: message, name, input mode, image, then labels.
            List<StatebaseChange> result = new List<StatebaseChange>();

            // Message
            if (Utility.HasRichTextChanged(step.Message.Value, richTextBoxPrompt.Rtf, Font))
                result.Add(new ScalarChange(step.Message, richTextBoxPrompt.Rtf));

            // Item name
            if (step.Name.Value != textBoxItemName.Text)
                result.Add(new ScalarChange(step.Name, textBoxItemName.Text));

            // Ask use for input
            if (radioButtonPromptUser.Checked != step.AskUserForInput.Value)
                result.Add(new ScalarChange(step.AskUserForInput, radioButtonPromptUser.Checked));

            //Image
            StatebaseChange change = imageBrowserComboBox1.GetImageChange(step.ImageHandle);
            // A null change means the image choice matches step.ImageHandle.
            if (change != null)
                result.Add(change);

            // In input mode the pass/fail boxes show fixed OK/Cancel text, which is never stored.
            // The stored labels are cleared instead, and only when they are not already empty, so
            // no no-op changes get committed.
            if (radioButtonPassFail.Checked)
            {
                // Pass Label
                AddButtonLabelChange(step.PassLabel, textBoxPassLabel.Text, UserModelResources.ButtonPass, result);

                // Fail Label
                AddButtonLabelChange(step.FailLabel, textBoxFailLabel.Text, UserModelResources.ButtonFail, result);
            }
            else
            {
                // Reset pass/fail labels only if they weren't empty
                if (!string.IsNullOrEmpty(step.PassLabel.Value))
                    result.Add(new ScalarChange(step.PassLabel, string.Empty));
                // For example, a stored pass label of "Go" and an empty fail label give one
                // change, which stores an empty string for the pass label.
                if (!string.IsNullOrEmpty(step.FailLabel.Value))
                    result.Add(new ScalarChange(step.FailLabel, string.Empty));
            }
            return result;
        }

        private static void AddButtonLabelChange(IStringKind_ReadWrite labelVar, string proposedLabel, string defaultValue, ICollection<StatebaseChange> changes)
        {
            // An empty stored label counts as equal to defaultValue. Example: stored "" with
            // proposed defaultValue gives no change. Stored "Retry" with proposed defaultValue
            // stores "". Stored "" with proposed "Retry" stores "Retry".
            if ((string.IsNullOrEmpty(labelVar.Value) && proposedLabel != defaultValue) ||
                (!string.IsNullOrEmpty(labelVar.Value) && proposedLabel != labelVar.Value))
            {
                // Storing the default text is normalized to an empty string, so an empty stored
                // label keeps meaning "use the default".
                string labelValue = (proposedLabel == defaultValue) ? string.Empty : proposedLabel;
                // The change is appended to the list the caller passes in; GetChanges passes its
                // own result list.
                changes.Add(new ScalarChange(labelVar, labelValue));
            }
        }
        #endregion
    }
}
