namespace DalleVex.FenmeVio.Reports
{
	partial class ReportNameDialog
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportNameDialog));
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			textBoxName = new System.Windows.Forms.TextBox();
			buttonOk = new System.Windows.Forms.Button();
			buttonCancel = new System.Windows.Forms.Button();
			errorProviderExists = new System.Windows.Forms.ErrorProvider(components);
			((System.ComponentModel.ISupportInitialize)errorProviderExists).BeginInit();
			SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// textBoxName
			// 
			resources.ApplyResources(textBoxName, "textBoxName");
			textBoxName.Name = "textBoxName";
			textBoxName.TextChanged += new System.EventHandler(textBoxName_TextChanged);
			// 
			// buttonOk
			// 
			resources.ApplyResources(buttonOk, "buttonOk");
			buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonOk.Name = "buttonOk";
			buttonOk.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			resources.ApplyResources(buttonCancel, "buttonCancel");
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.Name = "buttonCancel";
			buttonCancel.UseVisualStyleBackColor = true;
			// 
			// errorProviderExists
			// 
			errorProviderExists.ContainerControl = this;
			// 
			// ReportNameDialog
			// 
			AcceptButton = buttonOk;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ControlBox = false;
			Controls.Add(buttonCancel);
			Controls.Add(buttonOk);
			Controls.Add(textBoxName);
			Controls.Add(label2);
			Controls.Add(label1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Name = "ReportNameDialog";
			((System.ComponentModel.ISupportInitialize)errorProviderExists).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ErrorProvider errorProviderExists;
	}
}
