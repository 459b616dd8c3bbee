/*
 * Lets the user pick a DimMode value from a combo box labelled "Mode:" in a two-column, one-row
 * table. Connect binds the enum setting to the combo box, Disconnect sets the binding to null, and
 * Dispose calls Disconnect before disposing components. ColumnCount, GetColumnWidth and
 * SetColumnWidth read and set the widths of the table's two columns.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Components;
using DalleVex.Common.Controls;

namespace DalleVex.FenmeVio.AnalysisControls
{
    internal class DimAnalysisControl : UserControl, IConnectableControl, DalleVex.Common.Controls.IColumnControl
    {
        private IContainer components;
        private SettingComboBox settingComboBoxMode;
        private Label labelDimMode;
        private ApTableLayoutPanel tableLayoutPanel1;

        public DimAnalysisControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The combo box shows and changes modeSetting until Disconnect or Dispose clears the
        /// binding.
        /// </summary>
        public void Connect(IEnumSetting<DimMode> modeSetting)
        {
            settingComboBoxMode.Setting = modeSetting;
        }

        public void Disconnect()
        {
            settingComboBoxMode.Setting = null;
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
        /// The check only rejects indexes that are too high. For example, col 5 against two columns
        /// returns -1, while col 0 returns the label column's width.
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
        /// The column switches to Absolute sizing, so width is used in pixels from then on. Indexes
        /// at or past ColumnCount change nothing.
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
            settingComboBoxMode = new SettingComboBox();
            labelDimMode = new Label();
            tableLayoutPanel1 = new ApTableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // settingComboBoxMode
            // 
            settingComboBoxMode.CustomIncFunc = null;
            settingComboBoxMode.FormattingEnabled = true;
            settingComboBoxMode.HideTextWhenDisabled = false;
            settingComboBoxMode.Location = new Point(50, 3);
            settingComboBoxMode.Name = "settingComboBoxMode";
            settingComboBoxMode.ShowUpownButtons = false;
            settingComboBoxMode.Size = new Size(140, 23);
            settingComboBoxMode.TabIndex = 10;
            // 
            // labelDimMode
            // 
            labelDimMode.AutoSize = true;
            labelDimMode.Dock = DockStyle.Fill;
            labelDimMode.ImeMode = ImeMode.NoControl;
            labelDimMode.Location = new Point(3, 0);
            labelDimMode.Name = "labelDimMode";
            labelDimMode.Size = new Size(41, 29);
            labelDimMode.TabIndex = 9;
            labelDimMode.Text = "Mode:";
            labelDimMode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(labelDimMode, 0, 0);
            tableLayoutPanel1.Controls.Add(settingComboBoxMode, 1, 0);
            tableLayoutPanel1.Location = new Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.Size = new Size(193, 29);
            tableLayoutPanel1.TabIndex = 11;
            // 
            // DimAnalysisControl
            // 
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel1);
            Font = new Font("Segoe UI", 9f);
            Name = "DimAnalysisControl";
            Size = new Size(199, 35);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
