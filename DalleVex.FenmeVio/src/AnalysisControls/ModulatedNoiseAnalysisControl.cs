/*
 * Shows acquisition time, high-pass filter and line rejection inputs in a three-row, two-column
 * table. Connect binds them to the matching settings of a ModulatedNoiseMeasurement, and
 * Disconnect unbinds them. Dispose also calls Disconnect, so disposing the control releases the
 * bindings. The IColumnControl members read and set the table's column widths.
 */
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.AnalysisControls;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common.Controls;
using DalleVex.Components;

namespace DalleVex.FenmeVio.AnalysisControls
{
    internal partial class ModulatedNoiseAnalysisControl : UserControl, IConnectableControl, IColumnControl
    {
        /// <summary>
        /// Holds the measurement given to the last Connect call. Disconnect does not clear it.
        /// </summary>
        private ModulatedNoiseMeasurement measurement;

        public ModulatedNoiseAnalysisControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// meas must not be null, because its three settings are read at once. Each input is given
        /// its matching setting, and a repeated call replaces the bindings.
        /// </summary>
        public void Connect(ModulatedNoiseMeasurement meas)
        {
            measurement = meas;

            settingTextBoxAcquisitionTime.Setting = measurement.AcquisitionTimeSetting;
            settingHIghpassFilter.Setting = measurement.HighpassFilterSetting;
            settingLineRejectionComboBox.Setting = measurement.LineRejectionSetting;
        }

        /// <summary>
        /// Only the three control bindings are cleared.
        /// </summary>
        public void Disconnect()
        {
            settingTextBoxAcquisitionTime.Setting = null;
            settingHIghpassFilter.Setting = null;
            settingLineRejectionComboBox.Setting = null;
        }

        public Control UserControl => this;

        public int ColumnCount => tableLayoutPanel1.ColumnCount;
        /// <summary>
        /// Returns -1 for col 2 or higher, since the table has two columns. Otherwise it returns
        /// the laid-out width.
        /// </summary>
        public int GetColumnWidth(int col)
        {
            if (col >= ColumnCount) return -1;
            else return tableLayoutPanel1.GetColumnWidths()[col];
        }

        /// <summary>
        /// The size type is set to Absolute because the designer's default column styles are
        /// AutoSize, which ignores Width. Out-of-range columns are skipped.
        /// </summary>
        public void SetColumnWidth(int col, int width)
        {
            if (col < ColumnCount)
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
            // Both steps run only on an explicit dispose. Here components holds the error
            // provider's container created in InitializeComponent.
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


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelAcquitionTime = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.settingTextBoxAcquisitionTime = new DalleVex.Components.SettingTextBox();
            this.settingHIghpassFilter = new DalleVex.Components.SettingTextBox();
            this.labelHighpassFilter = new System.Windows.Forms.Label();
            this.labelLineRejection = new System.Windows.Forms.Label();
            this.settingLineRejectionComboBox = new DalleVex.Components.SettingComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // labelAcquitionTime
            // 
            this.labelAcquitionTime.AutoSize = true;
            this.labelAcquitionTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAcquitionTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAcquitionTime.Location = new System.Drawing.Point(3, 0);
            this.labelAcquitionTime.Name = "labelAcquitionTime";
            this.labelAcquitionTime.Size = new System.Drawing.Size(99, 29);
            this.labelAcquitionTime.TabIndex = 0;
            this.labelAcquitionTime.Text = "Acquisition Time:";
            this.labelAcquitionTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxAcquisitionTime, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelAcquitionTime, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingHIghpassFilter, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelHighpassFilter, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelLineRejection, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingLineRejectionComboBox, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(232, 85);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // settingTextBoxAcquisitionTime
            // 
            this.settingTextBoxAcquisitionTime.HideTextWhenDisabled = false;
            this.settingTextBoxAcquisitionTime.Location = new System.Drawing.Point(108, 3);
            this.settingTextBoxAcquisitionTime.Name = "settingTextBoxAcquisitionTime";
            this.settingTextBoxAcquisitionTime.Size = new System.Drawing.Size(121, 23);
            this.settingTextBoxAcquisitionTime.TabIndex = 1;
            this.settingTextBoxAcquisitionTime.UseDefaultWindowEditingRules = false;
            // 
            // settingHIghpassFilter
            // 
            this.settingHIghpassFilter.HideTextWhenDisabled = false;
            this.settingHIghpassFilter.Location = new System.Drawing.Point(108, 32);
            this.settingHIghpassFilter.Name = "settingHIghpassFilter";
            this.settingHIghpassFilter.Size = new System.Drawing.Size(121, 23);
            this.settingHIghpassFilter.TabIndex = 3;
            this.settingHIghpassFilter.UseDefaultWindowEditingRules = false;
            // 
            // labelHighpassFilter
            // 
            this.labelHighpassFilter.AutoSize = true;
            this.labelHighpassFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHighpassFilter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelHighpassFilter.Location = new System.Drawing.Point(3, 29);
            this.labelHighpassFilter.Name = "labelHighpassFilter";
            this.labelHighpassFilter.Size = new System.Drawing.Size(99, 29);
            this.labelHighpassFilter.TabIndex = 2;
            this.labelHighpassFilter.Text = "High-pass Filter:";
            this.labelHighpassFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelLineRejection
            // 
            this.labelLineRejection.AutoSize = true;
            this.labelLineRejection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLineRejection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLineRejection.Location = new System.Drawing.Point(3, 58);
            this.labelLineRejection.Name = "labelLineRejection";
            this.labelLineRejection.Size = new System.Drawing.Size(99, 27);
            this.labelLineRejection.TabIndex = 4;
            this.labelLineRejection.Text = "Line Rejection:";
            this.labelLineRejection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingLineRejectionComboBox
            // 
            this.settingLineRejectionComboBox.CustomIncFunc = null;
            this.settingLineRejectionComboBox.FormattingEnabled = true;
            this.settingLineRejectionComboBox.HideTextWhenDisabled = false;
            this.settingLineRejectionComboBox.Location = new System.Drawing.Point(108, 61);
            this.settingLineRejectionComboBox.Name = "settingLineRejectionComboBox";
            this.settingLineRejectionComboBox.ShowUpownButtons = false;
            this.settingLineRejectionComboBox.Size = new System.Drawing.Size(121, 23);
            this.settingLineRejectionComboBox.TabIndex = 5;
            // 
            // ModulatedNoiseAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Name = "ModulatedNoiseAnalysisControl";
            this.Size = new System.Drawing.Size(238, 91);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
