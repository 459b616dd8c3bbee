using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common.Controls;

namespace DalleVex.FenmeVio.AnalysisControls
{
	partial class TedsAnalysisControl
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
			this.tableLayoutPanel1 = new Controls.ApTableLayoutPanel();
			this.settingComboBoxChannel = new Components.SettingComboBox();
			this.labelSource = new System.Windows.Forms.Label();
			this.labelTedsInterface = new System.Windows.Forms.Label();
			this.labelMicChannel = new System.Windows.Forms.Label();
			this.settingComboBoxTedsInterface = new Components.SettingComboBox();
			this.settingNumericUpDownMicChannel = new Components.SettingNumericUpDown();
			this.tableLayoutPanel1.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.settingNumericUpDownMicChannel )).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.settingComboBoxChannel, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelSource, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelTedsInterface, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelMicChannel, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.settingComboBoxTedsInterface, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.settingNumericUpDownMicChannel, 1, 2);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(275, 87);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// settingComboBoxChannel
			// 
			this.settingComboBoxChannel.CustomIncFunc = null;
			this.settingComboBoxChannel.FormattingEnabled = true;
			this.settingComboBoxChannel.HideTextWhenDisabled = false;
			this.settingComboBoxChannel.Location = new System.Drawing.Point(111, 32);
			this.settingComboBoxChannel.Name = "settingComboBoxChannel";
			this.settingComboBoxChannel.ShowUpownButtons = false;
			this.settingComboBoxChannel.Size = new System.Drawing.Size(161, 23);
			this.settingComboBoxChannel.TabIndex = 3;
			// 
			// labelSource
			// 
			this.labelSource.AutoSize = true;
			this.labelSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelSource.Location = new System.Drawing.Point(3, 29);
			this.labelSource.Name = "labelSource";
			this.labelSource.Size = new System.Drawing.Size(102, 29);
			this.labelSource.TabIndex = 2;
			this.labelSource.Text = "TEDS Data Source:";
			this.labelSource.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelTedsInterface
			// 
			this.labelTedsInterface.AutoSize = true;
			this.labelTedsInterface.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelTedsInterface.Location = new System.Drawing.Point(3, 0);
			this.labelTedsInterface.Name = "labelTedsInterface";
			this.labelTedsInterface.Size = new System.Drawing.Size(102, 29);
			this.labelTedsInterface.TabIndex = 0;
			this.labelTedsInterface.Text = "TEDS Interface:";
			this.labelTedsInterface.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelMicChannel
			// 
			this.labelMicChannel.AutoSize = true;
			this.labelMicChannel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMicChannel.Location = new System.Drawing.Point(3, 58);
			this.labelMicChannel.Name = "labelMicChannel";
			this.labelMicChannel.Size = new System.Drawing.Size(102, 29);
			this.labelMicChannel.TabIndex = 4;
			this.labelMicChannel.Text = "Microphone ID:";
			this.labelMicChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// settingComboBoxTedsInterface
			// 
			this.settingComboBoxTedsInterface.CustomIncFunc = null;
			this.settingComboBoxTedsInterface.FormattingEnabled = true;
			this.settingComboBoxTedsInterface.HideTextWhenDisabled = false;
			this.settingComboBoxTedsInterface.Location = new System.Drawing.Point(111, 3);
			this.settingComboBoxTedsInterface.Name = "settingComboBoxTedsInterface";
			this.settingComboBoxTedsInterface.ShowUpownButtons = false;
			this.settingComboBoxTedsInterface.Size = new System.Drawing.Size(161, 23);
			this.settingComboBoxTedsInterface.TabIndex = 1;
			// 
			// settingNumericUpDownMicChannel
			// 
			this.settingNumericUpDownMicChannel.HideTextWhenDisabled = false;
			this.settingNumericUpDownMicChannel.Location = new System.Drawing.Point(111, 61);
			this.settingNumericUpDownMicChannel.Name = "settingNumericUpDownMicChannel";
			this.settingNumericUpDownMicChannel.Size = new System.Drawing.Size(86, 23);
			this.settingNumericUpDownMicChannel.TabIndex = 5;
			// 
			// TedsAnalysisControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.Name = "TedsAnalysisControl";
			this.Size = new System.Drawing.Size(278, 90);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.settingNumericUpDownMicChannel )).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
		private Components.SettingComboBox settingComboBoxChannel;
		private System.Windows.Forms.Label labelSource;
		private System.Windows.Forms.Label labelTedsInterface;
		private System.Windows.Forms.Label labelMicChannel;
		private Components.SettingComboBox settingComboBoxTedsInterface;
		private Components.SettingNumericUpDown settingNumericUpDownMicChannel;
	}
}
