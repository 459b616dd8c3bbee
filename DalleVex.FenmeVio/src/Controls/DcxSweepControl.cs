/*
 * A panel that shows how many port steps a sweep setting holds and opens a dialog to edit them.
 * Connect stores the settings, pins the label column width, shows the points row only for a
 * port-number sweep source, and then fills the read-only step count. The edit button opens the
 * dialog and recounts after it returns. The column members let a host read and set column widths
 * so this panel lines up with others.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Components;
using DalleVex.Common.Controls;
using static FenmeVio.UiModel.Common.DialogUtilities;

namespace DalleVex.FenmeVio.Controls
{
    internal class DcxSweepControl : UserControl, IConnectableControl, IColumnControl
    {
        /// <summary>
        /// Null until Connect sets it; both the dialog call and the step count read it.
        /// </summary>
        private DcxSweepSettings _settings;
        private System.ComponentModel.IContainer components;
        private Button buttonEditPortSweep;
        private Label labelPortPoints;
        private Panel panelPortEdit;
        private ReadingTextBox textBoxPortNumSteps;
        private ApTableLayoutPanel tableLayoutPanel1;

        public DcxSweepControl()
        {
            InitializeComponent(); 
        }

        public void Connect(DcxSweepSettings settings, ISignalPathSetupStateVars setup, NestedSweepParameterType source)
        {
            _settings = settings;

            // Pins the label column at the width the layout just gave it, so it no longer follows
            // the label's autosize and can be lined up with neighbouring panels.
            int currentLabelWidth = tableLayoutPanel1.GetColumnWidths()[0];
            tableLayoutPanel1.ColumnStyles[0].SizeType = SizeType.Absolute;
            tableLayoutPanel1.ColumnStyles[0].Width = currentLabelWidth;

            // The points row is shown only when the sweep source is the port number.
            bool setVisible = source == NestedSweepParameterType.DcxPortNumber;
            labelPortPoints.Visible = setVisible;
            panelPortEdit.Visible = setVisible;

            UpdateStepCount();
        }

        /// <summary>
        /// Does nothing, so _settings keeps pointing at the last connected settings.
        /// </summary>
        public void Disconnect()
        {
        }

        public Control UserControl => this;

        private void buttonEditPortSweep_Click(object sender, EventArgs e)
        {
            DialogService.ShowEditDcxPortsDialog(_settings);
            // Recounts once the dialog call returns, so edits made there show up.
            UpdateStepCount();
        }

        /// <summary>
        /// Requires Connect to have set _settings first, otherwise this throws.
        /// </summary>
        private void UpdateStepCount()
        {
            if(_settings.PortSweepTable.Value.Length > 0)
            {
                // Integer division: a table of length 12 gives 3 steps, and length 6 gives 1, with
                // the remainder dropped.
                var stepCount = _settings.PortSweepTable.Value.Length / 4;
                textBoxPortNumSteps.Text = stepCount.ToString();
            }
            else
            {
                // An empty table shows 0 here; a table of length 1 to 3 takes the other branch and
                // also shows 0 through integer division.
                textBoxPortNumSteps.Text = 0.ToString();
            }

        }





        #region IColumnControl
        public int ColumnCount => tableLayoutPanel1.ColumnCount;

        public int GetColumnWidth(int col)
        {
            // Out-of-range columns give -1 instead of throwing.
            if (col >= ColumnCount)
                return -1;
            // Widths come from the table's current layout, not from the column styles.
            int[] colWidths = tableLayoutPanel1.GetColumnWidths();
            return colWidths[col];
        }

        public void SetColumnWidth(int col, int width)
        {
            // A column index at or past ColumnCount is ignored without error; a column that is set
            // stops autosizing.
            if (col < ColumnCount)
            {
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-column, three-row table with the label in column 0 and the text box and
        /// button panel in column 1, both on row 2, so rows 0 and 1 hold no controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new ApTableLayoutPanel();
            this.panelPortEdit = new System.Windows.Forms.Panel();
            this.textBoxPortNumSteps = new ReadingTextBox();
            this.buttonEditPortSweep = new System.Windows.Forms.Button();
            this.labelPortPoints = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelPortEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.panelPortEdit, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelPortPoints, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(191, 35);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panelPortEdit
            // 
            this.panelPortEdit.AutoSize = true;
            this.panelPortEdit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPortEdit.Controls.Add(this.textBoxPortNumSteps);
            this.panelPortEdit.Controls.Add(this.buttonEditPortSweep);
            this.panelPortEdit.Location = new System.Drawing.Point(52, 3);
            this.panelPortEdit.Name = "panelPortEdit";
            this.panelPortEdit.Size = new System.Drawing.Size(136, 29);
            this.panelPortEdit.TabIndex = 14;
            // 
            // textBoxPortNumSteps
            // 
            this.textBoxPortNumSteps.Location = new System.Drawing.Point(3, 3);
            this.textBoxPortNumSteps.Name = "textBoxPortNumSteps";
            this.textBoxPortNumSteps.ReadOnly = true;
            this.textBoxPortNumSteps.Size = new System.Drawing.Size(52, 23);
            this.textBoxPortNumSteps.TabIndex = 14;
            // 
            // buttonEditPortSweep
            // 
            this.buttonEditPortSweep.Location = new System.Drawing.Point(63, 3);
            this.buttonEditPortSweep.Name = "buttonEditPortSweep";
            this.buttonEditPortSweep.Size = new System.Drawing.Size(70, 23);
            this.buttonEditPortSweep.TabIndex = 13;
            this.buttonEditPortSweep.Text = "Edit...";
            this.buttonEditPortSweep.UseVisualStyleBackColor = true;
            this.buttonEditPortSweep.Click += new System.EventHandler(this.buttonEditPortSweep_Click);
            // 
            // labelPortPoints
            // 
            this.labelPortPoints.AutoSize = true;
            this.labelPortPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPortPoints.Location = new System.Drawing.Point(3, 0);
            this.labelPortPoints.Name = "labelPortPoints";
            this.labelPortPoints.Size = new System.Drawing.Size(43, 35);
            this.labelPortPoints.TabIndex = 15;
            this.labelPortPoints.Text = "Points:";
            this.labelPortPoints.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DcxSweepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DcxSweepControl";
            this.Size = new System.Drawing.Size(194, 38);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelPortEdit.ResumeLayout(false);
            this.panelPortEdit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
