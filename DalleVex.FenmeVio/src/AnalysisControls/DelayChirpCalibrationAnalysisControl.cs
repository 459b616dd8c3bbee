/*
 * Shows an output sample rate combo box and an input-tracks-output-rate check box in a two-column
 * table. Connect binds them to the settings it is given, and Disconnect unbinds them. The
 * IColumnControl members read and set that table's column widths.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.AnalysisControls;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common.Controls;
using DalleVex.Components;

namespace DalleVex.FenmeVio.AnalysisControls
{
    internal partial class DelayChirpCalibrationAnalysisControl : UserControl, IConnectableControl, IColumnControl
    {
        public DelayChirpCalibrationAnalysisControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each setting is assigned to its control's Setting property, so a second call replaces
        /// the earlier bindings.
        /// </summary>
        public void Connect(IIncrementDoubleSetting outputSampleRate,IBoolSetting inputRateTracksOutputRate)
        {
            settingComboBoxOutputSampleRate.Setting = outputSampleRate;
            settingCheckBoxInputTracksOutputRate.Setting = inputRateTracksOutputRate;
        }

        public void Disconnect()
        {
            // Assigning null leaves both controls with no bound setting.
            settingComboBoxOutputSampleRate.Setting =null;
            settingCheckBoxInputTracksOutputRate.Setting = null;
        }

        public Control UserControl => this;

        public int ColumnCount => tableLayoutPanel1.ColumnCount;
        /// <summary>
        /// Returns -1 for a column at or past ColumnCount, such as col 2 in this two-column table.
        /// Otherwise it returns the laid-out width from GetColumnWidths.
        /// </summary>
        public int GetColumnWidth(int col)
        {
            if (col >= ColumnCount) return -1;
            else return tableLayoutPanel1.GetColumnWidths()[col];
        }

        /// <summary>
        /// Out-of-range columns are ignored. The size type must be switched to Absolute first,
        /// because the designer adds default column styles, which are AutoSize, and Width has no
        /// effect under AutoSize.
        /// </summary>
        public void SetColumnWidth(int col, int width)
        {
            if( col < ColumnCount )
            {
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when managed resources are being released and it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.settingCheckBoxInputTracksOutputRate = new DalleVex.Components.SettingCheckBox();
            this.settingComboBoxOutputSampleRate = new DalleVex.Components.SettingComboBox();
            this.labelOutputSampleRate = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // settingCheckBoxInputTracksOutputRate
            // 
            this.settingCheckBoxInputTracksOutputRate.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.settingCheckBoxInputTracksOutputRate, 2);
            this.settingCheckBoxInputTracksOutputRate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.settingCheckBoxInputTracksOutputRate.Location = new System.Drawing.Point(3, 32);
            this.settingCheckBoxInputTracksOutputRate.Name = "settingCheckBoxInputTracksOutputRate";
            this.settingCheckBoxInputTracksOutputRate.Size = new System.Drawing.Size(150, 19);
            this.settingCheckBoxInputTracksOutputRate.TabIndex = 223;
            this.settingCheckBoxInputTracksOutputRate.Text = "Input tracks output rate";
            this.settingCheckBoxInputTracksOutputRate.UseVisualStyleBackColor = true;
            // 
            // settingComboBoxOutputSampleRate
            // 
            this.settingComboBoxOutputSampleRate.CustomIncFunc = null;
            this.settingComboBoxOutputSampleRate.FormattingEnabled = true;
            this.settingComboBoxOutputSampleRate.HideTextWhenDisabled = false;
            this.settingComboBoxOutputSampleRate.Location = new System.Drawing.Point(122, 3);
            this.settingComboBoxOutputSampleRate.Name = "settingComboBoxOutputSampleRate";
            this.settingComboBoxOutputSampleRate.ShowUpownButtons = false;
            this.settingComboBoxOutputSampleRate.Size = new System.Drawing.Size(145, 23);
            this.settingComboBoxOutputSampleRate.TabIndex = 221;
            // 
            // labelOutputSampleRate
            // 
            this.labelOutputSampleRate.AutoSize = true;
            this.labelOutputSampleRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOutputSampleRate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelOutputSampleRate.Location = new System.Drawing.Point(3, 0);
            this.labelOutputSampleRate.Name = "labelOutputSampleRate";
            this.labelOutputSampleRate.Size = new System.Drawing.Size(113, 29);
            this.labelOutputSampleRate.TabIndex = 222;
            this.labelOutputSampleRate.Text = "Output Sample Rate";
            this.labelOutputSampleRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelOutputSampleRate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxInputTracksOutputRate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxOutputSampleRate, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(270, 54);
            this.tableLayoutPanel1.TabIndex = 224;
            // 
            // DelayChirpCalibrationAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "DelayChirpCalibrationAnalysisControl";
            this.Size = new System.Drawing.Size(276, 60);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
