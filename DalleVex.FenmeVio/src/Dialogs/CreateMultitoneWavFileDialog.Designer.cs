namespace DalleVex.FenmeVio.Dialogs
{
	internal partial class CreateMultitoneWavFileDialog
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Label labelDuration;
		private DalleVex.Components.SettingTextBox settingTextBoxDuration;
		private DalleVex.Components.HelpContextProvider helpContextProvider1;
		private System.Windows.Forms.Label labelBitDepth;
		private System.Windows.Forms.ComboBox comboBoxBitDepth;
		private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonHelp;
		private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateMultitoneWavFileDialog));
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.labelDuration = new System.Windows.Forms.Label();
			this.settingTextBoxDuration = new DalleVex.Components.SettingTextBox();
			this.labelBitDepth = new System.Windows.Forms.Label();
			this.comboBoxBitDepth = new System.Windows.Forms.ComboBox();
			this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
			this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.apTableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// saveFileDialog1
			// 
			resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
			// 
			// labelDuration
			// 
			resources.ApplyResources(this.labelDuration, "labelDuration");
			this.helpContextProvider1.SetContextId(this.labelDuration, ((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(0)))));
			this.labelDuration.Name = "labelDuration";
			// 
			// settingTextBoxDuration
			// 
			this.helpContextProvider1.SetContextId(this.settingTextBoxDuration, ((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(0)))));
			this.settingTextBoxDuration.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingTextBoxDuration, "settingTextBoxDuration");
			this.settingTextBoxDuration.Name = "settingTextBoxDuration";
			this.settingTextBoxDuration.Setting = null;
			this.settingTextBoxDuration.UseDefaultWindowEditingRules = false;
			// 
			// labelBitDepth
			// 
			resources.ApplyResources(this.labelBitDepth, "labelBitDepth");
			this.helpContextProvider1.SetContextId(this.labelBitDepth, ((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(0)))));
			this.labelBitDepth.Name = "labelBitDepth";
			// 
			// comboBoxBitDepth
			// 
			this.helpContextProvider1.SetContextId(this.comboBoxBitDepth, ((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(0)))));
			this.comboBoxBitDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBitDepth.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxBitDepth, "comboBoxBitDepth");
			this.comboBoxBitDepth.Name = "comboBoxBitDepth";
			// 
			// horizontalDivider1
			// 
			this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
			this.helpContextProvider1.SetContextId(this.horizontalDivider1, ((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(0)))));
			resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
			this.horizontalDivider1.Label = null;
			this.horizontalDivider1.Name = "horizontalDivider1";
			this.horizontalDivider1.TabStop = false;
			// 
			// buttonOK
			// 
			this.helpContextProvider1.SetContextId(this.buttonOK, ((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(0)))));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.helpContextProvider1.SetContextId(this.buttonCancel, ((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(0)))));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonHelp
			// 
			this.helpContextProvider1.SetContextId(this.buttonHelp, ((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(0)))));
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// apTableLayoutPanel1
			// 
			resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
			this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, ((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(0)))));
			this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 3);
			this.apTableLayoutPanel1.Controls.Add(this.labelDuration, 0, 0);
			this.apTableLayoutPanel1.Controls.Add(this.settingTextBoxDuration, 1, 0);
			this.apTableLayoutPanel1.Controls.Add(this.labelBitDepth, 0, 1);
			this.apTableLayoutPanel1.Controls.Add(this.comboBoxBitDepth, 1, 1);
			this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 2);
			this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
			this.helpContextProvider1.SetContextId(this.panel1, ((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(0)))));
			this.panel1.Controls.Add(this.buttonOK);
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Controls.Add(this.buttonHelp);
			this.panel1.Name = "panel1";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.helpContextProvider1.SetContextId(this, ((DalleVex.FenmeVio.UserModel.HelpContextId)(((DalleVex.FenmeVio.UserModel.HelpContextId)(233)))));
			this.Controls.Add(this.apTableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateMultitoneWavFileDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.apTableLayoutPanel1.ResumeLayout(false);
			this.apTableLayoutPanel1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
