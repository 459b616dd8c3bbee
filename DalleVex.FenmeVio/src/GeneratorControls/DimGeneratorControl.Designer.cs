namespace DalleVex.FenmeVio.GeneratorControls
{
    partial class DimGeneratorControl
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.settingComboBoxWaveform = new DalleVex.Components.SettingComboBox();
            this.labelWaveform = new System.Windows.Forms.Label();
            this.settingComboBoxSineLevel = new DalleVex.Components.SettingComboBox();
            this.labelSineLevel = new System.Windows.Forms.Label();
            this.readingTextSineFreq = new DalleVex.FenmeVio.Controls.ReadingTextBox();
            this.readingTextSquareFreq = new DalleVex.FenmeVio.Controls.ReadingTextBox();
            this.labelSineFreq = new System.Windows.Forms.Label();
            this.labelSquareFreq = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new FenmeVio.Controls.ApTableLayoutPanel();
            this.panelLevel = new System.Windows.Forms.Panel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panelLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // settingComboBoxWaveform
            // 
            this.settingComboBoxWaveform.CustomIncFunc = null;
            this.settingComboBoxWaveform.FormattingEnabled = true;
            this.settingComboBoxWaveform.HideTextWhenDisabled = false;
            this.settingComboBoxWaveform.Location = new System.Drawing.Point(81, 3);
            this.settingComboBoxWaveform.Name = "settingComboBoxWaveform";
            this.settingComboBoxWaveform.ShowUpownButtons = false;
            this.settingComboBoxWaveform.Size = new System.Drawing.Size(140, 23);
            this.settingComboBoxWaveform.TabIndex = 11;

            // 
            // labelWaveform
            // 
            this.labelWaveform.AutoSize = true;
            this.labelWaveform.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWaveform.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelWaveform.Location = new System.Drawing.Point(3, 0);
            this.labelWaveform.Name = "labelWaveform";
            this.labelWaveform.Size = new System.Drawing.Size(72, 29);
            this.labelWaveform.TabIndex = 10;
            this.labelWaveform.Text = "Waveform:";
            this.labelWaveform.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // settingComboBoxSineLevel
            // 
            this.settingComboBoxSineLevel.CustomIncFunc = null;
            this.settingComboBoxSineLevel.FormattingEnabled = true;
            this.settingComboBoxSineLevel.HideTextWhenDisabled = false;
            this.settingComboBoxSineLevel.Location = new System.Drawing.Point(3, 3);
            this.settingComboBoxSineLevel.Name = "settingComboBoxSineLevel";
            this.settingComboBoxSineLevel.ShowUpownButtons = true;
            this.settingComboBoxSineLevel.Size = new System.Drawing.Size(119, 23);
            this.settingComboBoxSineLevel.TabIndex = 17;

            // 
            // labelSineLevel
            // 
            this.labelSineLevel.AutoSize = true;
            this.labelSineLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSineLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSineLevel.Location = new System.Drawing.Point(3, 87);
            this.labelSineLevel.Name = "labelSineLevel";
            this.labelSineLevel.Size = new System.Drawing.Size(72, 35);
            this.labelSineLevel.TabIndex = 16;
            this.labelSineLevel.Text = "Level:";
            this.labelSineLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // readingTextSineFreq
            // 
            this.readingTextSineFreq.BackColor = System.Drawing.Color.Black;
            this.readingTextSineFreq.ForeColor = System.Drawing.Color.Lime;
            this.readingTextSineFreq.Location = new System.Drawing.Point(81, 61);
            this.readingTextSineFreq.Name = "readingTextSineFreq";
            this.readingTextSineFreq.ReadOnly = true;
            this.readingTextSineFreq.ShowDisabled = false;
            this.readingTextSineFreq.Size = new System.Drawing.Size(140, 23);
            this.readingTextSineFreq.TabIndex = 15;

            // 
            // readingTextSquareFreq
            // 
            this.readingTextSquareFreq.BackColor = System.Drawing.Color.Black;
            this.readingTextSquareFreq.ForeColor = System.Drawing.Color.Lime;
            this.readingTextSquareFreq.Location = new System.Drawing.Point(81, 32);
            this.readingTextSquareFreq.Name = "readingTextSquareFreq";
            this.readingTextSquareFreq.ReadOnly = true;
            this.readingTextSquareFreq.ShowDisabled = false;
            this.readingTextSquareFreq.Size = new System.Drawing.Size(140, 23);
            this.readingTextSquareFreq.TabIndex = 13;

            // 
            // labelSineFreq
            // 
            this.labelSineFreq.AutoSize = true;
            this.labelSineFreq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSineFreq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSineFreq.Location = new System.Drawing.Point(3, 58);
            this.labelSineFreq.Name = "labelSineFreq";
            this.labelSineFreq.Size = new System.Drawing.Size(72, 29);
            this.labelSineFreq.TabIndex = 14;
            this.labelSineFreq.Text = "Sine Freq:";
            this.labelSineFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // labelSquareFreq
            // 
            this.labelSquareFreq.AutoSize = true;
            this.labelSquareFreq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSquareFreq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSquareFreq.Location = new System.Drawing.Point(3, 29);
            this.labelSquareFreq.Name = "labelSquareFreq";
            this.labelSquareFreq.Size = new System.Drawing.Size(72, 29);
            this.labelSquareFreq.TabIndex = 12;
            this.labelSquareFreq.Text = "Square Freq:";
            this.labelSquareFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.panelLevel, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelWaveform, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxWaveform, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSquareFreq, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.readingTextSquareFreq, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSineLevel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelSineFreq, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.readingTextSineFreq, 1, 2);

            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(244, 122);
            this.tableLayoutPanel1.TabIndex = 20;
            // 
            // panelLevel
            // 
            this.panelLevel.AutoSize = true;
            this.panelLevel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLevel.Controls.Add(this.settingComboBoxSineLevel);
            this.panelLevel.Location = new System.Drawing.Point(78, 90);
            this.panelLevel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.panelLevel.Name = "panelLevel";
            this.panelLevel.Size = new System.Drawing.Size(143, 29);
            this.panelLevel.TabIndex = 21;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // DimGeneratorControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DimGeneratorControl";
            this.Size = new System.Drawing.Size(247, 125);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelLevel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Components.SettingComboBox settingComboBoxWaveform;
        private System.Windows.Forms.Label labelWaveform;
        private Components.SettingComboBox settingComboBoxSineLevel;
        private System.Windows.Forms.Label labelSineLevel;
        private Controls.ReadingTextBox readingTextSineFreq;
        private Controls.ReadingTextBox readingTextSquareFreq;
        private System.Windows.Forms.Label labelSineFreq;
        private System.Windows.Forms.Label labelSquareFreq;
        private System.Windows.Forms.Panel panelLevel;
        private FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
