namespace DalleVex.FenmeVio.Controls
{
	partial class TimeDomainSettlingControl
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeDomainSettlingControl));
			this.tableLayoutPanel1 = new ApTableLayoutPanel();
			this.labelMode = new System.Windows.Forms.Label();
			this.labelSettlingTime = new System.Windows.Forms.Label();
			this.labelFloor = new System.Windows.Forms.Label();
			this.labelChannel = new System.Windows.Forms.Label();
			this.buttonResetToDefault = new System.Windows.Forms.Button();
			this.horizontalDivider1 = new HorizontalDivider();
			this.labelTolerance = new System.Windows.Forms.Label();
			this.labelPoints = new System.Windows.Forms.Label();
			this.labelDelayTime = new System.Windows.Forms.Label();
			this.labelCycles = new System.Windows.Forms.Label();
			this.labelDelayCycles = new System.Windows.Forms.Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanel1.Controls.Add(this.labelMode, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelSettlingTime, 4, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelFloor, 8, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelChannel, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.buttonResetToDefault, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelTolerance, 7, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelPoints, 6, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelDelayTime, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelCycles, 5, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelDelayCycles, 3, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// labelMode
			// 
			resources.ApplyResources(this.labelMode, "labelMode");
			this.labelMode.Name = "labelMode";
			// 
			// labelSettlingTime
			// 
			resources.ApplyResources(this.labelSettlingTime, "labelSettlingTime");
			this.labelSettlingTime.Name = "labelSettlingTime";
			// 
			// labelFloor
			// 
			resources.ApplyResources(this.labelFloor, "labelFloor");
			this.labelFloor.Name = "labelFloor";
			// 
			// labelChannel
			// 
			resources.ApplyResources(this.labelChannel, "labelChannel");
			this.labelChannel.Name = "labelChannel";
			// 
			// buttonResetToDefault
			// 
			resources.ApplyResources(this.buttonResetToDefault, "buttonResetToDefault");
			this.tableLayoutPanel1.SetColumnSpan(this.buttonResetToDefault, 5);
			this.buttonResetToDefault.Name = "buttonResetToDefault";
			this.buttonResetToDefault.UseVisualStyleBackColor = true;
			this.buttonResetToDefault.Click += new System.EventHandler(this.buttonResetToDefault_Click);
			// 
			// horizontalDivider1
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 9);
			resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
			this.horizontalDivider1.Label = null;
			this.horizontalDivider1.Name = "horizontalDivider1";
			this.horizontalDivider1.TabStop = false;
			// 
			// labelTolerance
			// 
			resources.ApplyResources(this.labelTolerance, "labelTolerance");
			this.labelTolerance.Name = "labelTolerance";
			// 
			// labelPoints
			// 
			resources.ApplyResources(this.labelPoints, "labelPoints");
			this.labelPoints.Name = "labelPoints";
			// 
			// labelDelayTime
			// 
			resources.ApplyResources(this.labelDelayTime, "labelDelayTime");
			this.labelDelayTime.Name = "labelDelayTime";
			// 
			// labelCycles
			// 
			resources.ApplyResources(this.labelCycles, "labelCycles");
			this.labelCycles.Name = "labelCycles";
			// 
			// labelDelayCycles
			// 
			resources.ApplyResources(this.labelDelayCycles, "labelDelayCycles");
			this.labelDelayCycles.Name = "labelDelayCycles";
			// 
			// TimeDomainSettlingControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "TimeDomainSettlingControl";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private ApTableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label labelMode;
		private System.Windows.Forms.Label labelSettlingTime;
		private System.Windows.Forms.Label labelDelayTime;
		private System.Windows.Forms.Label labelTolerance;
		private System.Windows.Forms.Label labelFloor;
		private System.Windows.Forms.Label labelChannel;
		private System.Windows.Forms.Button buttonResetToDefault;
		private HorizontalDivider horizontalDivider1;
		private System.Windows.Forms.Label labelPoints;
		private System.Windows.Forms.Label labelCycles;
		private System.Windows.Forms.Label labelDelayCycles;
	}
}
