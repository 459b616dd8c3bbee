/*
 * Shows the analysis settings for an IMD measurement: a combo box for the IMD type, then either a
 * mode combo box or a grey note that the chosen type has no settings. Connect stores the type and
 * mode settings, binds the type combo box and subscribes to the type's ValueChanged event.
 * UpdateControls runs on connection and after each type change, and it decides which row is
 * visible and whether the mode combo box is bound. Disconnect removes the subscription and both
 * bindings, and Dispose calls it. The column members read and set the widths of the two-column
 * table.
 */
using System;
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
    internal class ImdAnalysisControl : UserControl, IConnectableControl, DalleVex.Common.Controls.IColumnControl
    {
        /// <summary>
        /// UpdateControls reads the current type from this field, and Disconnect uses it to remove
        /// the ValueChanged handler. It is null while the control is not connected.
        /// </summary>
        private IEnumSetting<IMDType> _imdType;
        /// <summary>
        /// This is kept apart from the combo box because the mode combo box is bound to it only for
        /// types that use a mode.
        /// </summary>
        private IEnumSetting<IMDMode> _modeSetting;

        private IContainer components;
        private SettingComboBox settingComboBoxMode;
        private Label labelImdMode;
        private Label labelImdType;
        private SettingComboBox settingComboBoxImdType;
        private Label labelNoControls;
        private ApTableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        
        public ImdAnalysisControl()
        {
            InitializeComponent();
        }

        public void Connect(IEnumSetting<IMDType> imdType, IEnumSetting<IMDMode> modeSetting, bool showImdType)
        {
            // Save off the type setting and attach us to the value changed event to update controls when the type changes.
            _imdType = imdType;
            // This handler keeps the mode row in step with later type changes until Disconnect
            // removes it.
            _imdType.ValueChanged += OnImdTypeChanged;

            // Connect the imd type control.
            settingComboBoxImdType.Setting = imdType;
            // When showImdType is false the type row is hidden but its combo box stays bound, so
            // the mode row still follows the type.
            labelImdType.Visible = showImdType;
            settingComboBoxImdType.Visible = showImdType;

            // Save off the mode setting.
            _modeSetting = modeSetting;

            // Set the visibility of the controls.
            UpdateControls();
        }

        #region Private Methods

        /// <summary>
        /// The caller must have connected _imdType first. For SMPTE the mode combo box is unbound
        /// and hidden and the note is shown. For DFD, CCIF and CCIF_Diff the mode combo box is
        /// bound to _modeSetting and shown. Any other value throws ArgumentOutOfRangeException, so
        /// a new IMDType member reaches the default case unless it gets its own case.
        /// </summary>
        private void UpdateControls()
        {
            switch(_imdType.Value)
            {
                case IMDType.SMPTE:
                {
                    // Unbinding as well as hiding means the hidden combo box no longer refers to
                    // the mode setting.
                    settingComboBoxMode.Setting = null;
                    labelImdMode.Visible = false;
                    settingComboBoxMode.Visible = false;
                    labelNoControls.Visible = true;
                    break;
                }
                case IMDType.DFD:
                case IMDType.CCIF:
                {
                    // Connect stores _modeSetting before its first call to this method, so the
                    // binding here gets the caller's setting and not null.
                    settingComboBoxMode.Setting = _modeSetting;
                    labelImdMode.Visible = true;
                    settingComboBoxMode.Visible = true;
                    labelNoControls.Visible = false;
                    break;
                }
                case IMDType.CCIF_Diff:
                {
                    settingComboBoxMode.Setting = _modeSetting;
                    labelImdMode.Visible = true;
                    settingComboBoxMode.Visible = true;
                    labelNoControls.Visible = false;
                    break;
                }
                default:
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// This runs on each ValueChanged of the type setting and re-chooses which row is shown.
        /// </summary>
        private void OnImdTypeChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }


        #endregion
        #region IConnectableControl Members

        /// <summary>
        /// Because of the null check, this can run when the control was never connected or is
        /// already disconnected, as happens when Dispose calls it.
        /// </summary>
        public void Disconnect()
        {
            if (_imdType != null)
            {
                _imdType.ValueChanged -= OnImdTypeChanged;
                _imdType = null;
            }

            settingComboBoxImdType.Setting = null;
            _modeSetting = null;
            settingComboBoxMode.Setting = null;
        }

        #endregion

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
        /// Only indexes below ColumnCount are applied. The column is fixed at width pixels using
        /// Absolute sizing.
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
                if (components != null)
                {
                    components.Dispose();
                }
                Disconnect();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            settingComboBoxMode = new SettingComboBox();
            labelImdMode = new Label();
            tableLayoutPanel1 = new ApTableLayoutPanel();
            labelImdType = new Label();
            settingComboBoxImdType = new SettingComboBox();
            panel1 = new Panel();
            labelNoControls = new Label();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // settingComboBoxMode
            // 
            settingComboBoxMode.CustomIncFunc = null;
            settingComboBoxMode.FormattingEnabled = true;
            settingComboBoxMode.HideTextWhenDisabled = false;
            settingComboBoxMode.Location = new Point(66, 32);
            settingComboBoxMode.Name = "settingComboBoxMode";
            settingComboBoxMode.ShowUpownButtons = false;
            settingComboBoxMode.Size = new Size(140, 23);
            settingComboBoxMode.TabIndex = 16;
            // 
            // labelImdMode
            // 
            labelImdMode.AutoSize = true;
            labelImdMode.Dock = DockStyle.Fill;
            labelImdMode.ImeMode = ImeMode.NoControl;
            labelImdMode.Location = new Point(0, 29);
            labelImdMode.Margin = new Padding(0, 0, 3, 0);
            labelImdMode.Name = "labelImdMode";
            labelImdMode.Size = new Size(60, 27);
            labelImdMode.TabIndex = 15;
            labelImdMode.Text = "Mode:";
            labelImdMode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(labelImdType, 0, 0);
            tableLayoutPanel1.Controls.Add(settingComboBoxMode, 1, 1);
            tableLayoutPanel1.Controls.Add(settingComboBoxImdType, 1, 0);
            tableLayoutPanel1.Controls.Add(labelImdMode, 0, 1);
            tableLayoutPanel1.Controls.Add(panel1, 0, 2);
            tableLayoutPanel1.Location = new Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(209, 104);
            tableLayoutPanel1.TabIndex = 17;
            // 
            // labelImdType
            // 
            labelImdType.AutoSize = true;
            labelImdType.Dock = DockStyle.Fill;
            labelImdType.ImeMode = ImeMode.NoControl;
            labelImdType.Location = new Point(0, 0);
            labelImdType.Margin = new Padding(0, 0, 3, 0);
            labelImdType.Name = "labelImdType";
            labelImdType.Size = new Size(60, 29);
            labelImdType.TabIndex = 1;
            labelImdType.Text = "IMD Type:";
            labelImdType.TextAlign = ContentAlignment.MiddleRight;
            // 
            // settingComboBoxImdType
            // 
            settingComboBoxImdType.CustomIncFunc = null;
            settingComboBoxImdType.FormattingEnabled = true;
            settingComboBoxImdType.HideTextWhenDisabled = false;
            settingComboBoxImdType.Location = new Point(66, 3);
            settingComboBoxImdType.Name = "settingComboBoxImdType";
            settingComboBoxImdType.ShowUpownButtons = false;
            settingComboBoxImdType.Size = new Size(140, 23);
            settingComboBoxImdType.TabIndex = 2;
            // 
            // panel1
            // 
            panel1.AutoSize = true;
            panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.SetColumnSpan(panel1, 12);
            panel1.Controls.Add(labelNoControls);
            panel1.Location = new Point(3, 59);
            panel1.Name = "panel1";
            panel1.Size = new Size(203, 42);
            panel1.TabIndex = 18;
            // 
            // labelNoControls
            // 
            labelNoControls.ForeColor = SystemColors.GrayText;
            labelNoControls.Location = new Point(17, 0);
            labelNoControls.Name = "labelNoControls";
            labelNoControls.Size = new Size(183, 42);
            labelNoControls.TabIndex = 17;
            labelNoControls.Text = "There are no analysis settings for the selected IMD type.";
            // 
            // ImdAnalysisControl
            // 
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel1);
            Font = new Font("Segoe UI", 9f);
            Name = "ImdAnalysisControl";
            Size = new Size(215, 110);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
