namespace DalleVex.FenmeVio.AnalysisControls
{
	partial class PhaseAnalysisControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.settingComboBoxMeterRange = new DalleVex.Components.SettingComboBox();
			this.labelRefChannel = new System.Windows.Forms.Label();
			this.inputChannelSelectorComboReferenceChannel = new DalleVex.Common.Controls.InputChannelSelectorCombo();
			this.labelMeterRange = new System.Windows.Forms.Label();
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
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.settingComboBoxMeterRange, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelRefChannel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.inputChannelSelectorComboReferenceChannel, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelMeterRange, 0, 1);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(211, 58);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// settingComboBoxMeterRange
			// 
			this.settingComboBoxMeterRange.CustomIncFunc = null;
			this.settingComboBoxMeterRange.FormattingEnabled = true;
			this.settingComboBoxMeterRange.HideTextWhenDisabled = false;
			this.settingComboBoxMeterRange.Location = new System.Drawing.Point(86, 32);
			this.settingComboBoxMeterRange.Name = "settingComboBoxMeterRange";
			this.settingComboBoxMeterRange.ShowUpownButtons = false;
			this.settingComboBoxMeterRange.Size = new System.Drawing.Size(122, 23);
			this.settingComboBoxMeterRange.TabIndex = 7;
			// 
			// labelRefChannel
			// 
			this.labelRefChannel.AutoSize = true;
			this.labelRefChannel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelRefChannel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelRefChannel.Location = new System.Drawing.Point(3, 0);
			this.labelRefChannel.Name = "labelRefChannel";
			this.labelRefChannel.Size = new System.Drawing.Size(77, 29);
			this.labelRefChannel.TabIndex = 4;
			this.labelRefChannel.Text = "Ref Channel:";
			this.labelRefChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// inputChannelSelectorComboReferenceChannel
			// 
			this.inputChannelSelectorComboReferenceChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.inputChannelSelectorComboReferenceChannel.FormattingEnabled = true;
			this.inputChannelSelectorComboReferenceChannel.Location = new System.Drawing.Point(86, 3);
			this.inputChannelSelectorComboReferenceChannel.Name = "inputChannelSelectorComboReferenceChannel";
			this.inputChannelSelectorComboReferenceChannel.Size = new System.Drawing.Size(122, 23);
			this.inputChannelSelectorComboReferenceChannel.TabIndex = 5;
			// 
			// labelMeterRange
			// 
			this.labelMeterRange.AutoSize = true;
			this.labelMeterRange.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMeterRange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelMeterRange.Location = new System.Drawing.Point(3, 29);
			this.labelMeterRange.Name = "labelMeterRange";
			this.labelMeterRange.Size = new System.Drawing.Size(77, 29);
			this.labelMeterRange.TabIndex = 6;
			this.labelMeterRange.Text = "Meter Range:";
			this.labelMeterRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// PhaseAnalysisControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.Name = "PhaseAnalysisControl";
			this.Size = new System.Drawing.Size(217, 64);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Components.SettingComboBox settingComboBoxMeterRange;
		private System.Windows.Forms.Label labelRefChannel;
		private Common.Controls.InputChannelSelectorCombo inputChannelSelectorComboReferenceChannel;
		private System.Windows.Forms.Label labelMeterRange;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private Controls.ApTableLayoutPanel tableLayoutPanel1;
	}
}
