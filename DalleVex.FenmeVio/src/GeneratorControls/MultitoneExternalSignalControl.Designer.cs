using DalleVex.FenmeVio.Controls;

namespace DalleVex.FenmeVio.GeneratorControls
{
    internal partial class MultitoneExternalSignalControl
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.flowLayoutPanelExternalSignal = new System.Windows.Forms.FlowLayoutPanel();
            this.readingTextBoxTones = new DalleVex.FenmeVio.Controls.ReadingTextBox();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.labelAnalysisSignal = new System.Windows.Forms.Label();
            this._signalSelectorComboBox1 = new DalleVex.FenmeVio.GeneratorControls.SignalSelectorComboBox();
            this.readingTextBoxMinFreq = new DalleVex.FenmeVio.Controls.ReadingTextBox();
            this.labelTonesDescription = new System.Windows.Forms.Label();
            this.labelMinFreq = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanelExternalSignal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelExternalSignal, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelAnalysisSignal, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._signalSelectorComboBox1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.readingTextBoxMinFreq, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelTonesDescription, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelMinFreq, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(255, 93);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanelExternalSignal
            // 
            this.flowLayoutPanelExternalSignal.AutoSize = true;
            this.flowLayoutPanelExternalSignal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelExternalSignal.Controls.Add(this.readingTextBoxTones);
            this.flowLayoutPanelExternalSignal.Controls.Add(this.buttonEdit);
            this.flowLayoutPanelExternalSignal.Location = new System.Drawing.Point(107, 61);
            this.flowLayoutPanelExternalSignal.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.flowLayoutPanelExternalSignal.Name = "flowLayoutPanelExternalSignal";
            this.flowLayoutPanelExternalSignal.Size = new System.Drawing.Size(145, 29);
            this.flowLayoutPanelExternalSignal.TabIndex = 5;
            // 
            // readingTextBoxTones
            // 
            this.readingTextBoxTones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(56)))), ((int)(((byte)(66)))));
            this.readingTextBoxTones.ForeColor = System.Drawing.Color.Lime;
            this.readingTextBoxTones.Location = new System.Drawing.Point(3, 3);
            this.readingTextBoxTones.Name = "readingTextBoxTones";
            this.readingTextBoxTones.ReadOnly = true;
            this.readingTextBoxTones.ShowDisabled = false;
            this.readingTextBoxTones.Size = new System.Drawing.Size(42, 23);
            this.readingTextBoxTones.TabIndex = 0;
            // 
            // buttonEdit
            // 
            this.buttonEdit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonEdit.Location = new System.Drawing.Point(51, 3);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(91, 23);
            this.buttonEdit.TabIndex = 1;
            this.buttonEdit.Text = "Edit...";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // labelAnalysisSignal
            // 
            this.labelAnalysisSignal.AutoSize = true;
            this.labelAnalysisSignal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAnalysisSignal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAnalysisSignal.Location = new System.Drawing.Point(3, 0);
            this.labelAnalysisSignal.Name = "labelAnalysisSignal";
            this.labelAnalysisSignal.Size = new System.Drawing.Size(101, 29);
            this.labelAnalysisSignal.TabIndex = 0;
            this.labelAnalysisSignal.Text = "Signal Definition:";
            this.labelAnalysisSignal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _signalSelectorComboBox1
            // 
            this._signalSelectorComboBox1.FormattingEnabled = true;
            this._signalSelectorComboBox1.Location = new System.Drawing.Point(110, 3);
            this._signalSelectorComboBox1.Name = "_signalSelectorComboBox1";
            this._signalSelectorComboBox1.Size = new System.Drawing.Size(140, 23);
            this._signalSelectorComboBox1.TabIndex = 1;
            // 
            // readingTextBoxMinFreq
            // 
            this.readingTextBoxMinFreq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(56)))), ((int)(((byte)(66)))));
            this.readingTextBoxMinFreq.ForeColor = System.Drawing.Color.Lime;
            this.readingTextBoxMinFreq.Location = new System.Drawing.Point(110, 32);
            this.readingTextBoxMinFreq.Name = "readingTextBoxMinFreq";
            this.readingTextBoxMinFreq.ReadOnly = true;
            this.readingTextBoxMinFreq.ShowDisabled = false;
            this.readingTextBoxMinFreq.Size = new System.Drawing.Size(140, 23);
            this.readingTextBoxMinFreq.TabIndex = 3;
            // 
            // labelTonesDescription
            // 
            this.labelTonesDescription.AutoSize = true;
            this.labelTonesDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTonesDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTonesDescription.Location = new System.Drawing.Point(3, 58);
            this.labelTonesDescription.Name = "labelTonesDescription";
            this.labelTonesDescription.Size = new System.Drawing.Size(101, 35);
            this.labelTonesDescription.TabIndex = 4;
            this.labelTonesDescription.Text = "Tones:";
            this.labelTonesDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMinFreq
            // 
            this.labelMinFreq.AutoSize = true;
            this.labelMinFreq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMinFreq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMinFreq.Location = new System.Drawing.Point(3, 29);
            this.labelMinFreq.Name = "labelMinFreq";
            this.labelMinFreq.Size = new System.Drawing.Size(101, 29);
            this.labelMinFreq.TabIndex = 2;
            this.labelMinFreq.Text = "Frequency Range:";
            this.labelMinFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "mtdef";
            this.openFileDialog1.Filter = "Multitone Definition Files (*.mtdef)|*.mtdef";
            this.openFileDialog1.Title = "Choose Multitone Definition  File";
            // 
            // MultitoneExternalSignalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MultitoneExternalSignalControl";
            this.Size = new System.Drawing.Size(258, 96);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanelExternalSignal.ResumeLayout(false);
            this.flowLayoutPanelExternalSignal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private ApTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelExternalSignal;
        protected System.Windows.Forms.Label labelAnalysisSignal;
        private SignalSelectorComboBox _signalSelectorComboBox1;
        private ReadingTextBox readingTextBoxTones;
        private ReadingTextBox readingTextBoxMinFreq;
        private System.Windows.Forms.Label labelTonesDescription;
        private System.Windows.Forms.Label labelMinFreq;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
