/*
 * InputBox creates the form, shows it modally and disposes it, returning the trimmed text only
 * when the result is OK. Every text change runs UpdateOk. UpdateOk enables OK through
 * IsAcceptable, and it shows the caller's message only when the caller's check is the test that
 * refuses the text. The caller's predicate sees trimmed text, while the file-name check sees the
 * text as typed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DalleVex.FenmeVio.Properties;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Asks for one line of text (a name, a note) under a prompt. OK is offered only for a text
    /// that may be taken: not empty, a valid file name where the text names a file, and one the
    /// caller's check accepts (its message is shown under the box while it refuses).
    /// </summary>
    internal class InputForm : Form
    {
        private readonly bool _fileName;
        private readonly Predicate<string> _isValid;
        private readonly string _invalidText;

        private TableLayoutPanel tableLayoutPanel;
        private Label labelPrompt;
        private TextBox textBoxInput;
        private Label labelInvalid;
        private FlowLayoutPanel flowLayoutPanelButtons;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// The fields are assigned before Text is set, because setting Text can raise TextChanged
        /// and so run UpdateOk. UpdateOk is then called again for the case where the text stays
        /// empty and no event fires.
        /// </summary>
        private InputForm(string prompt, string title, bool fileName, string defaultValue, Predicate<string> isValid, string invalidText)
        {
            InitializeComponent();
            _fileName = fileName;
            _isValid = isValid;
            _invalidText = invalidText;
            Text = title;
            labelPrompt.Text = prompt;
            textBoxInput.Text = defaultValue ?? string.Empty;
            textBoxInput.SelectAll();
            UpdateOk();
        }

        /// <summary>The text entered, or null when the dialog was cancelled.</summary>
        public static string InputBox(string prompt, string title, bool fileName, string defaultValue,
            Predicate<string> isValid = null, string invalidText = null, IWin32Window owner = null)
        {
            using (var form = new InputForm(prompt, title, fileName, defaultValue, isValid, invalidText))
            {
                // For example, "  Step 1 " comes back as "Step 1"; Cancel or closing the window
                // gives null.
                return form.ShowDialog(owner) == DialogResult.OK ? form.textBoxInput.Text.Trim() : null;
            }
        }

        private bool IsAcceptable(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return false;
            // Path separators are among the invalid characters, so "a\b" is refused when the text
            // names a file.
            if (_fileName && text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return false;
            return _isValid == null || _isValid(text.Trim());
        }

        private void UpdateOk()
        {
            string text = textBoxInput.Text;
            buttonOK.Enabled = IsAcceptable(text);
            // A blank text, or one with bad file-name characters, disables OK without a message; a
            // null message shows as an empty label.
            bool refused = !string.IsNullOrWhiteSpace(text) && _isValid != null && !_isValid(text.Trim());
            labelInvalid.Text = refused ? _invalidText ?? string.Empty : string.Empty;
        }

        private void textBoxInput_TextChanged(object sender, EventArgs e)
        {
            UpdateOk();
        }

        /// <summary>
        /// OK and Cancel flow right to left with Cancel added first, so Cancel sits at the right
        /// edge; OK's DialogResult closes the dialog with no click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.labelPrompt = new Label();
            this.textBoxInput = new TextBox();
            this.labelInvalid = new Label();
            this.flowLayoutPanelButtons = new FlowLayoutPanel();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.tableLayoutPanel.SuspendLayout();
            this.flowLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // tableLayoutPanel
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.labelPrompt, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.textBoxInput, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.labelInvalid, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanelButtons, 0, 3);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Padding = new Padding(8);
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // labelPrompt
            this.labelPrompt.AutoSize = true;
            this.labelPrompt.Name = "labelPrompt";
            // textBoxInput
            this.textBoxInput.Dock = DockStyle.Fill;
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.TabIndex = 0;
            this.textBoxInput.TextChanged += new EventHandler(this.textBoxInput_TextChanged);
            // labelInvalid
            this.labelInvalid.AutoSize = true;
            this.labelInvalid.ForeColor = System.Drawing.Color.Firebrick;
            this.labelInvalid.Name = "labelInvalid";
            // flowLayoutPanelButtons
            this.flowLayoutPanelButtons.AutoSize = true;
            this.flowLayoutPanelButtons.Controls.Add(this.buttonCancel);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonOK);
            this.flowLayoutPanelButtons.Dock = DockStyle.Fill;
            this.flowLayoutPanelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            // buttonOK
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = Resources.ButtonOK;
            // buttonCancel
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = Resources.ButtonCancel;
            // InputForm
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(360, 130);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
