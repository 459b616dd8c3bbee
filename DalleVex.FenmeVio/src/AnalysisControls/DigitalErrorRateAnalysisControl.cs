/*
 * Lets the user edit a digital error rate measurement's Duration setting in a two-column table
 * that holds a label and a text box. Connect binds the setting, Disconnect clears it, and Dispose
 * calls Disconnect. The column members let a caller read and set the table's column widths.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Components;
using DalleVex.Common.Controls;

namespace DalleVex.FenmeVio.AnalysisControls
{
    internal class DigitalErrorRateAnalysisControl : UserControl, IConnectableControl, DalleVex.Common.Controls.IColumnControl
    {
        private IContainer components;
        private Label labelDuration;
        private SettingTextBox settingTextDuration;
        private ApTableLayoutPanel tableLayoutPanel1;

        public DigitalErrorRateAnalysisControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only meas.Duration is bound, and the text box keeps it until Disconnect sets the binding
        /// back to null.
        /// </summary>
        public void Connect(DigitalErrorRateMeasurement meas) 
        {
            settingTextDuration.Setting = meas.Duration;
        }

        public void Disconnect() 
        {
            settingTextDuration.Setting = null;
        }

        #region IControl Members

        public Control UserControl 
        {
            get 
            {
                return this;
            }
        }

        #endregion // IControl Members

        #region IColumnControl Members

        public int ColumnCount
        {
            get
            {
                return tableLayoutPanel1.ColumnCount;
            }
        }

        /// <summary>
        /// Any index at or past ColumnCount gives -1 instead of a width. With the two columns built
        /// in InitializeComponent, col 2 returns -1 and col 1 returns the text box column's width.
        /// </summary>
        public int GetColumnWidth(int col)
        {
            // Verify the column number.  
            if (col >= ColumnCount)
            {
                return -1; // Err.
            }

            // Return the size of the selected column.
            return tableLayoutPanel1.GetColumnWidths()[col];
        }

        /// <summary>
        /// Setting the style to Absolute makes the given pixel width hold instead of the column
        /// sizing to its contents. An index at or past ColumnCount is ignored without error.
        /// </summary>
        public void SetColumnWidth(int col, int width)
        {
            // Verify the column number.
            if (col < ColumnCount)
            {
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = (float)width;
            }
        }
        
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This unbinds the duration setting before the components are disposed.
                Disconnect();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelDuration = new Label();
            settingTextDuration = new SettingTextBox();
            tableLayoutPanel1 = new ApTableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // labelDuration
            // 
            labelDuration.AutoSize = true;
            labelDuration.Dock = DockStyle.Fill;
            labelDuration.ImeMode = ImeMode.NoControl;
            labelDuration.Location = new Point(3, 0);
            labelDuration.Name = "labelDuration";
            labelDuration.Size = new Size(56, 29);
            labelDuration.TabIndex = 3;
            labelDuration.Text = "Duration:";
            labelDuration.TextAlign = ContentAlignment.MiddleRight;
            // 
            // settingTextDuration
            // 
            settingTextDuration.HideTextWhenDisabled = false;
            settingTextDuration.Location = new Point(65, 3);
            settingTextDuration.Name = "settingTextDuration";
            settingTextDuration.Size = new Size(114, 23);
            settingTextDuration.TabIndex = 2;
            settingTextDuration.UseDefaultWindowEditingRules = false;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(labelDuration, 0, 0);
            tableLayoutPanel1.Controls.Add(settingTextDuration, 1, 0);
            tableLayoutPanel1.Location = new Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(182, 29);
            tableLayoutPanel1.TabIndex = 4;
            // 
            // DigitalErrorRateAnalysisControl
            // 
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel1);
            Font = new Font("Segoe UI", 9f);
            Name = "DigitalErrorRateAnalysisControl";
            Size = new Size(188, 35);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
