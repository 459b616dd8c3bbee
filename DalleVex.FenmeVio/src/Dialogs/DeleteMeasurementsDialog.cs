/*
 * Asks the user to confirm deleting a set of measurements, showing their names in a borderless,
 * unselectable multi-column list under a main and an extra message. The constructor fills and
 * sizes the list from the given names, and OnLoad puts the title into the caption. The caller
 * reads Yes or No from the dialog result.
 */
using DalleVex.FenmeVio.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Confirmation dialog that lists the measurement names. Yes and No return DialogResult.Yes and
    /// DialogResult.No.
    /// </summary>
    public class DeleteMeasurementsDialog : Form
    {
        /// <summary>
        /// Kept until OnLoad, where it fills the caption's placeholder.
        /// </summary>
        private readonly string _title;

        private IContainer components;

        private Label labelMsg;

        private ListBox listBoxMeasurements;

        private Button buttonYes;

        private Button buttonNo;

        private ApTableLayoutPanel apTableLayoutPanel1;

        private Panel panelButtons;

        private HorizontalDivider horizontalDivider1;

        private Label labelExtraMsg;

        /// <summary>
        /// Sizes the list to fit its contents. Each column is the widest name plus 10%, so a 200 px
        /// name gives 220 px columns.
        /// </summary>
        public DeleteMeasurementsDialog(string deleteTitle, string extraDeleteMsg, IEnumerable<string> measurements)
        {
            InitializeComponent();
            _title = deleteTitle;
            labelExtraMsg.Text = extraDeleteMsg;
            int widestName = 0;
            // Reading Handle creates the list's window, so the names can be measured in its font.
            using (Graphics graphics = Graphics.FromHwnd(listBoxMeasurements.Handle))
            {
                // The names are enumerated once. With none, widestName stays 0 and ColumnWidth
                // becomes 0.
                foreach (string measurement in measurements)
                {
                    // MeasureString returns a float, and the cast drops the fraction, so 123.7
                    // becomes 123.
                    widestName = Math.Max(widestName, (int)graphics.MeasureString(measurement, listBoxMeasurements.Font).Width);
                    listBoxMeasurements.Items.Add(measurement);
                }
            }
            listBoxMeasurements.ColumnWidth = (int)(widestName * 1.1);
            // Height is capped at 80% of the screen's working area, so 1000 px gives 800. A longer
            // list flows into more columns.
            int maxHeight = (int)(Screen.FromControl(this).WorkingArea.Height * 0.8);
            listBoxMeasurements.Height = Math.Min(listBoxMeasurements.GetPreferredSize(Size.Empty).Height, maxHeight);
        }

        /// <summary>
        /// The caption loaded from resources is a format string, and the title fills its
        /// placeholder.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = string.Format(Text, _title);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter answers Yes and Esc answers No through AcceptButton and CancelButton. The list has
        /// no selection and no tab stop, so it only displays names.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DalleVex.FenmeVio.Dialogs.DeleteMeasurementsDialog));
            buttonYes = new Button();
            buttonNo = new Button();
            apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            labelMsg = new Label();
            listBoxMeasurements = new ListBox();
            panelButtons = new Panel();
            horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            labelExtraMsg = new Label();
            apTableLayoutPanel1.SuspendLayout();
            panelButtons.SuspendLayout();
            SuspendLayout();
            componentResourceManager.ApplyResources(buttonYes, "buttonYes");
            buttonYes.DialogResult = DialogResult.Yes;
            buttonYes.Name = "buttonYes";
            buttonYes.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(buttonNo, "buttonNo");
            buttonNo.DialogResult = DialogResult.No;
            buttonNo.Name = "buttonNo";
            buttonNo.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(apTableLayoutPanel1, "apTableLayoutPanel1");
            apTableLayoutPanel1.Controls.Add(labelMsg, 0, 0);
            apTableLayoutPanel1.Controls.Add(listBoxMeasurements, 0, 3);
            apTableLayoutPanel1.Controls.Add(panelButtons, 0, 4);
            apTableLayoutPanel1.Controls.Add(horizontalDivider1, 0, 2);
            apTableLayoutPanel1.Controls.Add(labelExtraMsg, 0, 1);
            apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            componentResourceManager.ApplyResources(labelMsg, "labelMsg");
            labelMsg.Name = "labelMsg";
            componentResourceManager.ApplyResources(listBoxMeasurements, "listBoxMeasurements");
            listBoxMeasurements.BackColor = SystemColors.Control;
            listBoxMeasurements.BorderStyle = BorderStyle.None;
            listBoxMeasurements.FormattingEnabled = true;
            listBoxMeasurements.MultiColumn = true;
            listBoxMeasurements.Name = "listBoxMeasurements";
            listBoxMeasurements.SelectionMode = SelectionMode.None;
            listBoxMeasurements.TabStop = false;
            componentResourceManager.ApplyResources(panelButtons, "panelButtons");
            panelButtons.Controls.Add(buttonYes);
            panelButtons.Controls.Add(buttonNo);
            panelButtons.Name = "panelButtons";
            componentResourceManager.ApplyResources(horizontalDivider1, "horizontalDivider1");
            horizontalDivider1.Label = null;
            horizontalDivider1.Name = "horizontalDivider1";
            horizontalDivider1.TabStop = false;
            componentResourceManager.ApplyResources(labelExtraMsg, "labelExtraMsg");
            labelExtraMsg.Name = "labelExtraMsg";
            AcceptButton = buttonYes;
            componentResourceManager.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonNo;
            Controls.Add(apTableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DeleteMeasurementsDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            apTableLayoutPanel1.ResumeLayout(false);
            apTableLayoutPanel1.PerformLayout();
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
