/*
 * Has one password box. OK's handler calls either CheckPassword or UnlockProject on the statebase,
 * as chosen by the flag given to the constructor. When the call returns, the dialog closes with
 * OK. When it throws an APException, the message is shown, the entry is selected for retyping and
 * the dialog stays open. Cancel closes with Cancel and calls nothing.
 */
using System;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Asks for the password the project was locked with. It unlocks the project, or, for a
    /// sequence that requires the password, only checks it and leaves the project locked. A wrong
    /// password is told and the dialog stays open; OK is its result once the password was taken.
    /// </summary>
    internal class UnlockProjectDialog : Form
    {
        private readonly bool _checkPasswordOnly;

        private TableLayoutPanel tableLayoutPanel;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private FlowLayoutPanel flowLayoutPanelButtons;
        private Button buttonOK;
        private Button buttonCancel;

        public UnlockProjectDialog(bool checkPasswordOnly)
        {
            InitializeComponent();
            _checkPasswordOnly = checkPasswordOnly;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            var statebase = OmManager.Instance.Statebase;
            try
            {
                if (_checkPasswordOnly)
                    statebase.CheckPassword(textBoxPassword.Text, APError.PasswordRequired);
                else
                    statebase.UnlockProject(textBoxPassword.Text);
                // Reached only when the statebase call did not throw.
                DialogResult = DialogResult.OK;
            }
            catch (APException ex)
            {
                MessageBox.Show(this, ex.Message, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Selecting the text and focusing the box lets the next typing replace the
                // rejected password.
                textBoxPassword.SelectAll();
                textBoxPassword.Focus();
            }
        }

        /// <summary>
        /// buttonOK has no DialogResult, so both a click and Enter go through buttonOK_Click, which
        /// decides whether the dialog closes.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.labelPassword = new Label();
            this.textBoxPassword = new TextBox();
            this.flowLayoutPanelButtons = new FlowLayoutPanel();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.tableLayoutPanel.SuspendLayout();
            this.flowLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // tableLayoutPanel
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.labelPassword, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.textBoxPassword, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanelButtons, 0, 2);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Padding = new Padding(8);
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // labelPassword
            this.labelPassword.AutoSize = true;
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Text = "Password:";
            // textBoxPassword
            this.textBoxPassword.Dock = DockStyle.Fill;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.TabIndex = 0;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // flowLayoutPanelButtons
            this.flowLayoutPanelButtons.AutoSize = true;
            this.flowLayoutPanelButtons.Controls.Add(this.buttonCancel);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonOK);
            this.flowLayoutPanelButtons.Dock = DockStyle.Fill;
            this.flowLayoutPanelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            // buttonOK
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = Resources.ButtonOK;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // buttonCancel
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = Resources.ButtonCancel;
            // UnlockProjectDialog
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(320, 110);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnlockProjectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Unlock Project";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
