/*
 * Takes a password typed twice and two production-test flags. OK compares the two entries, and
 * only when they match it passes them to the statebase's LockProject. Success closes the dialog
 * with OK; an APException shows its message and leaves the dialog open. The window check box is
 * enabled only while the production test box is checked. The static IsVisible flag is set on Shown
 * and cleared on Closed.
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
    /// Locks the project with a password, typed twice; the project can also be set to run as a
    /// production test, with or without the application window. The two check boxes start at the
    /// project's own values. While it is open the main window shows no production test dialog
    /// (<see cref="IsVisible"/>).
    /// </summary>
    internal class LockProjectDialog : Form
    {
        /// <summary>
        /// Read only for the starting check box values; the lock itself goes through OmManager's
        /// statebase.
        /// </summary>
        private readonly ISequence _project;

        private TableLayoutPanel tableLayoutPanel;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private Label labelConfirm;
        private TextBox textBoxConfirm;
        private CheckBox checkBoxProductionTest;
        private CheckBox checkBoxShowApplicationWindow;
        private FlowLayoutPanel flowLayoutPanelButtons;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>Whether a lock dialog is open now.</summary>
        public static bool IsVisible { get; private set; }

        public LockProjectDialog(ISequence project)
        {
            InitializeComponent();
            _project = project;
            checkBoxProductionTest.Checked = project.ProductionTest;
            checkBoxShowApplicationWindow.Checked = project.ShowApplicationWindow;
            // Set by hand because setting Checked to false, its default, raises no CheckedChanged,
            // so the handler alone would not run.
            checkBoxShowApplicationWindow.Enabled = checkBoxProductionTest.Checked;
        }

        /// <summary>
        /// Set when shown rather than when created, so a dialog that was built but never shown does
        /// not count.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            IsVisible = true;
            base.OnShown(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            IsVisible = false;
            base.OnFormClosed(e);
        }

        private void checkBoxProductionTest_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxShowApplicationWindow.Enabled = checkBoxProductionTest.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The comparison is exact and case-sensitive, and two empty entries pass this check.
            if (textBoxPassword.Text != textBoxConfirm.Text)
            {
                MessageBox.Show(this, Resources.PasswordsDoNotMatch, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxConfirm.SelectAll();
                textBoxConfirm.Focus();
                return;
            }
            try
            {
                // The third argument is true only when both boxes are checked; with production
                // test off and the window box checked, false is passed.
                OmManager.Instance.Statebase.LockProject(textBoxPassword.Text, checkBoxProductionTest.Checked,
                    checkBoxProductionTest.Checked && checkBoxShowApplicationWindow.Checked);
                // buttonOK has no DialogResult of its own, so a mismatch or an exception keeps the
                // dialog open; only this line closes it with OK.
                DialogResult = DialogResult.OK;
            }
            catch (APException ex)
            {
                // Only APException is caught here; any other exception leaves the handler.
                MessageBox.Show(this, ex.Message, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.labelPassword = new Label();
            this.textBoxPassword = new TextBox();
            this.labelConfirm = new Label();
            this.textBoxConfirm = new TextBox();
            this.checkBoxProductionTest = new CheckBox();
            this.checkBoxShowApplicationWindow = new CheckBox();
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
            this.tableLayoutPanel.Controls.Add(this.labelConfirm, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.textBoxConfirm, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.checkBoxProductionTest, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.checkBoxShowApplicationWindow, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanelButtons, 0, 6);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Padding = new Padding(8);
            this.tableLayoutPanel.RowCount = 7;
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
            // labelConfirm
            this.labelConfirm.AutoSize = true;
            this.labelConfirm.Name = "labelConfirm";
            this.labelConfirm.Text = "Confirm password:";
            // textBoxConfirm
            this.textBoxConfirm.Dock = DockStyle.Fill;
            this.textBoxConfirm.Name = "textBoxConfirm";
            this.textBoxConfirm.TabIndex = 1;
            this.textBoxConfirm.UseSystemPasswordChar = true;
            // checkBoxProductionTest
            this.checkBoxProductionTest.AutoSize = true;
            this.checkBoxProductionTest.Name = "checkBoxProductionTest";
            this.checkBoxProductionTest.TabIndex = 2;
            this.checkBoxProductionTest.Text = "Run as production test";
            this.checkBoxProductionTest.CheckedChanged += new EventHandler(this.checkBoxProductionTest_CheckedChanged);
            // checkBoxShowApplicationWindow
            this.checkBoxShowApplicationWindow.AutoSize = true;
            this.checkBoxShowApplicationWindow.Margin = new Padding(20, 3, 3, 3);
            this.checkBoxShowApplicationWindow.Name = "checkBoxShowApplicationWindow";
            this.checkBoxShowApplicationWindow.TabIndex = 3;
            this.checkBoxShowApplicationWindow.Text = "Show application window";
            // flowLayoutPanelButtons
            this.flowLayoutPanelButtons.AutoSize = true;
            this.flowLayoutPanelButtons.Controls.Add(this.buttonCancel);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonOK);
            this.flowLayoutPanelButtons.Dock = DockStyle.Fill;
            this.flowLayoutPanelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            // buttonOK
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = Resources.ButtonOK;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // buttonCancel
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = Resources.ButtonCancel;
            // LockProjectDialog
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(320, 220);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LockProjectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Lock Project";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
