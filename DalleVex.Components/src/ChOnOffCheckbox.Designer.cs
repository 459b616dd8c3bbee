namespace DalleVex.Components
{
	partial class ChOnOffCheckbox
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

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ChOnOffCheckbox
			// 
			this.Appearance = System.Windows.Forms.Appearance.Button;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.MaximumSize = new System.Drawing.Size(15, 16);
			this.MinimumSize = new System.Drawing.Size(15, 16);
			this.Size = new System.Drawing.Size(15, 16);
			this.ResumeLayout(false);
		}
	}
}
