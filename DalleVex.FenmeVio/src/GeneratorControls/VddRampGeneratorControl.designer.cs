namespace DalleVex.FenmeVio.GeneratorControls
{
    partial class VddRampGeneratorControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Releases all resources used by this control.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new FenmeVio.Controls.ApTableLayoutPanel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            pictureBoxVdd = new System.Windows.Forms.PictureBox();
            labelVdd = new System.Windows.Forms.Label();
            settingComboBoxRampTime = new Components.SettingComboBox();
            settingComboBoxStopLevel = new Components.SettingComboBox();
            labelStopLevel = new System.Windows.Forms.Label();
            labelRampTime = new System.Windows.Forms.Label();
            labelStartLevel = new System.Windows.Forms.Label();
            settingComboBoxStartLevel = new Components.SettingComboBox();
            tableLayoutPanel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxVdd).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 0);
            tableLayoutPanel1.Controls.Add(settingComboBoxRampTime, 1, 3);
            tableLayoutPanel1.Controls.Add(settingComboBoxStopLevel, 1, 2);
            tableLayoutPanel1.Controls.Add(labelStopLevel, 0, 2);
            tableLayoutPanel1.Controls.Add(labelRampTime, 0, 3);
            tableLayoutPanel1.Controls.Add(labelStartLevel, 0, 1);
            tableLayoutPanel1.Controls.Add(settingComboBoxStartLevel, 1, 1);
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(239, 109);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.SetColumnSpan(flowLayoutPanel1, 2);
            flowLayoutPanel1.Controls.Add(pictureBoxVdd);
            flowLayoutPanel1.Controls.Add(labelVdd);
            flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(201, 22);
            flowLayoutPanel1.TabIndex = 0;
            // 
            // pictureBoxVdd
            // 
            pictureBoxVdd.Dock = System.Windows.Forms.DockStyle.Left;
            pictureBoxVdd.Image = FenmeVio.Properties.Resources.Bnc;
            pictureBoxVdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            pictureBoxVdd.Location = new System.Drawing.Point(3, 3);
            pictureBoxVdd.Name = "pictureBoxVdd";
            pictureBoxVdd.Size = new System.Drawing.Size(16, 16);
            pictureBoxVdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxVdd.TabIndex = 14;
            pictureBoxVdd.TabStop = false;
            // 
            // labelVdd
            // 
            labelVdd.AutoSize = true;
            labelVdd.Dock = System.Windows.Forms.DockStyle.Fill;
            labelVdd.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            labelVdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelVdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelVdd.Location = new System.Drawing.Point(25, 0);
            labelVdd.Name = "labelVdd";
            labelVdd.Size = new System.Drawing.Size(173, 22);
            labelVdd.TabIndex = 0;
            labelVdd.Text = "Use Vdd BNC On PDM Module";
            labelVdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // settingComboBoxRampTime
            // 
            settingComboBoxRampTime.CustomIncFunc = null;
            settingComboBoxRampTime.FormattingEnabled = true;
            settingComboBoxRampTime.HideTextWhenDisabled = false;
            settingComboBoxRampTime.Location = new System.Drawing.Point(96, 85);
            settingComboBoxRampTime.Name = "settingComboBoxRampTime";
            settingComboBoxRampTime.ShowUpownButtons = false;
            settingComboBoxRampTime.Size = new System.Drawing.Size(140, 23);
            settingComboBoxRampTime.TabIndex = 5;
            // 
            // settingComboBoxStopLevel
            // 
            settingComboBoxStopLevel.CustomIncFunc = null;
            settingComboBoxStopLevel.HideTextWhenDisabled = false;
            settingComboBoxStopLevel.Location = new System.Drawing.Point(96, 58);
            settingComboBoxStopLevel.Name = "settingComboBoxStopLevel";
            settingComboBoxStopLevel.ShowUpownButtons = false;
            settingComboBoxStopLevel.Size = new System.Drawing.Size(140, 23);
            settingComboBoxStopLevel.TabIndex = 3;
            // 
            // labelStopLevel
            // 
            labelStopLevel.AutoSize = true;
            labelStopLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            labelStopLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelStopLevel.Location = new System.Drawing.Point(3, 55);
            labelStopLevel.Name = "labelStopLevel";
            labelStopLevel.Size = new System.Drawing.Size(87, 27);
            labelStopLevel.TabIndex = 2;
            labelStopLevel.Text = "Stop Vdd Level:";
            labelStopLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRampTime
            // 
            labelRampTime.AutoSize = true;
            labelRampTime.Dock = System.Windows.Forms.DockStyle.Fill;
            labelRampTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelRampTime.Location = new System.Drawing.Point(3, 82);
            labelRampTime.Name = "labelRampTime";
            labelRampTime.Size = new System.Drawing.Size(87, 27);
            labelRampTime.TabIndex = 4;
            labelRampTime.Text = "Ramp Time:";
            labelRampTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStartLevel
            // 
            labelStartLevel.AutoSize = true;
            labelStartLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            labelStartLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelStartLevel.Location = new System.Drawing.Point(3, 28);
            labelStartLevel.Name = "labelStartLevel";
            labelStartLevel.Size = new System.Drawing.Size(87, 27);
            labelStartLevel.TabIndex = 0;
            labelStartLevel.Text = "Start Vdd Level:";
            labelStartLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxStartLevel
            // 
            settingComboBoxStartLevel.CustomIncFunc = null;
            settingComboBoxStartLevel.FormattingEnabled = true;
            settingComboBoxStartLevel.HideTextWhenDisabled = false;
            settingComboBoxStartLevel.Location = new System.Drawing.Point(96, 31);
            settingComboBoxStartLevel.Name = "settingComboBoxStartLevel";
            settingComboBoxStartLevel.ShowUpownButtons = false;
            settingComboBoxStartLevel.Size = new System.Drawing.Size(140, 23);
            settingComboBoxStartLevel.TabIndex = 1;
            // 
            // VddRampGeneratorControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel1);
            Name = "VddRampGeneratorControl";
            Size = new System.Drawing.Size(242, 112);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxVdd).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Components.SettingComboBox settingComboBoxRampTime;
        private Components.SettingComboBox settingComboBoxStopLevel;
        private System.Windows.Forms.Label labelStopLevel;
        private System.Windows.Forms.Label labelRampTime;
        private System.Windows.Forms.Label labelStartLevel;
        private Components.SettingComboBox settingComboBoxStartLevel;
        private Controls.ApTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBoxVdd;
        private System.Windows.Forms.Label labelVdd;
    }
}
