namespace DalleVex.FenmeVio.Controls
{
    partial class AnalogSineModeControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonHighPerformance = new System.Windows.Forms.RadioButton();
            this.radioButtonDacSine = new System.Windows.Forms.RadioButton();
            this.settingCheckBoxPrecisionTune = new DalleVex.Components.SettingCheckBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.radioButtonHighPerformance, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonDacSine, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxPrecisionTune, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(150, 69);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // radioButtonHighPerformance
            // 
            this.radioButtonHighPerformance.AutoSize = true;
            this.radioButtonHighPerformance.Location = new System.Drawing.Point(3, 3);
            this.radioButtonHighPerformance.Name = "radioButtonHighPerformance";
            this.radioButtonHighPerformance.Size = new System.Drawing.Size(55, 17);
            this.radioButtonHighPerformance.TabIndex = 5;
            this.radioButtonHighPerformance.TabStop = true;
            this.radioButtonHighPerformance.Text = "HPSG";
            this.radioButtonHighPerformance.UseVisualStyleBackColor = true;
            this.radioButtonHighPerformance.CheckedChanged += new System.EventHandler(this.sineModeControlChanged);
            // 
            // radioButtonDacSine
            // 
            this.radioButtonDacSine.AutoSize = true;
            this.radioButtonDacSine.Location = new System.Drawing.Point(3, 49);
            this.radioButtonDacSine.Name = "radioButtonDacSine";
            this.radioButtonDacSine.Size = new System.Drawing.Size(47, 17);
            this.radioButtonDacSine.TabIndex = 6;
            this.radioButtonDacSine.TabStop = true;
            this.radioButtonDacSine.Text = "DAC";
            this.radioButtonDacSine.UseVisualStyleBackColor = true;
            this.radioButtonDacSine.CheckedChanged += new System.EventHandler(this.sineModeControlChanged);
            // 
            // settingCheckBoxPrecisionTune
            // 
            this.settingCheckBoxPrecisionTune.AutoSize = true;
            this.settingCheckBoxPrecisionTune.Location = new System.Drawing.Point(30, 26);
            this.settingCheckBoxPrecisionTune.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.settingCheckBoxPrecisionTune.Name = "settingCheckBoxPrecisionTune";
            this.settingCheckBoxPrecisionTune.Size = new System.Drawing.Size(97, 17);
            this.settingCheckBoxPrecisionTune.TabIndex = 7;
            this.settingCheckBoxPrecisionTune.Text = "Precision Tune";
            this.settingCheckBoxPrecisionTune.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // AnalogSineModeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Name = "AnalogSineModeControl";
            this.Size = new System.Drawing.Size(153, 69);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButtonHighPerformance;
        private System.Windows.Forms.RadioButton radioButtonDacSine;
        private DalleVex.Components.SettingCheckBox settingCheckBoxPrecisionTune;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
