namespace DalleVex.FenmeVio.Dialogs
{
	partial class SaveProjectAsTemplateDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveProjectAsTemplateDialog));
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.labelGroup = new System.Windows.Forms.Label();
			this.comboBoxGroups = new System.Windows.Forms.ComboBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.checkBoxMakeDefault = new System.Windows.Forms.CheckBox();
			this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.apTableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelDescription
			// 
			resources.ApplyResources(this.labelDescription, "labelDescription");
			this.helpContextProvider1.SetContextId(this.labelDescription, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelDescription.Name = "labelDescription";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.AcceptsReturn = true;
			this.helpContextProvider1.SetContextId(this.textBoxDescription, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
			this.textBoxDescription.Name = "textBoxDescription";
			// 
			// buttonOK
			// 
			this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			// 
			// buttonHelp
			// 
			this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// labelGroup
			// 
			resources.ApplyResources(this.labelGroup, "labelGroup");
			this.helpContextProvider1.SetContextId(this.labelGroup, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelGroup.Name = "labelGroup";
			// 
			// comboBoxGroups
			// 
			this.helpContextProvider1.SetContextId(this.comboBoxGroups, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.comboBoxGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGroups.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxGroups, "comboBoxGroups");
			this.comboBoxGroups.Name = "comboBoxGroups";
			this.comboBoxGroups.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroups_SelectedIndexChanged);
			// 
			// labelName
			// 
			resources.ApplyResources(this.labelName, "labelName");
			this.helpContextProvider1.SetContextId(this.labelName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelName.Name = "labelName";
			// 
			// textBoxName
			// 
			this.helpContextProvider1.SetContextId(this.textBoxName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.textBoxName, "textBoxName");
			this.textBoxName.Name = "textBoxName";
			// 
			// checkBoxMakeDefault
			// 
			resources.ApplyResources(this.checkBoxMakeDefault, "checkBoxMakeDefault");
			this.helpContextProvider1.SetContextId(this.checkBoxMakeDefault, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.checkBoxMakeDefault.Name = "checkBoxMakeDefault";
			this.checkBoxMakeDefault.UseVisualStyleBackColor = true;
			// 
			// horizontalDivider1
			// 
			this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
			this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
			this.horizontalDivider1.Label = null;
			this.horizontalDivider1.Name = "horizontalDivider1";
			this.horizontalDivider1.TabStop = false;
			// 
			// apTableLayoutPanel1
			// 
			resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
			this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 5);
			this.apTableLayoutPanel1.Controls.Add(this.labelName, 0, 0);
			this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 4);
			this.apTableLayoutPanel1.Controls.Add(this.checkBoxMakeDefault, 1, 3);
			this.apTableLayoutPanel1.Controls.Add(this.textBoxName, 1, 0);
			this.apTableLayoutPanel1.Controls.Add(this.comboBoxGroups, 1, 2);
			this.apTableLayoutPanel1.Controls.Add(this.labelDescription, 0, 1);
			this.apTableLayoutPanel1.Controls.Add(this.labelGroup, 0, 2);
			this.apTableLayoutPanel1.Controls.Add(this.textBoxDescription, 1, 1);
			this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
			this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.panel1.Controls.Add(this.buttonOK);
			this.panel1.Controls.Add(this.buttonHelp);
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Name = "panel1";
			// 
			// SaveProjectAsTemplateDialog
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.SaveProjectAsTemplateDialog);
			this.Controls.Add(this.apTableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveProjectAsTemplateDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.apTableLayoutPanel1.ResumeLayout(false);
			this.apTableLayoutPanel1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label labelDescription;
		private DalleVex.Components.HelpContextProvider helpContextProvider1;
		private System.Windows.Forms.TextBox textBoxDescription;
		private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Label labelGroup;
		private System.Windows.Forms.ComboBox comboBoxGroups;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.CheckBox checkBoxMakeDefault;
		private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
	}
}
