namespace DalleVex.FenmeVio.Controls
{
	partial class GraphParamsControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button buttonMoreControls;
		private HorizontalDivider horizontalDivider1;
		private System.Windows.Forms.FlowLayoutPanel panelGraphParams;
		private System.Windows.Forms.Label labelAxis;
		private ApTableLayoutPanel apTableLayoutPanel1;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.buttonMoreControls = new System.Windows.Forms.Button();
			this.panelGraphParams = new System.Windows.Forms.FlowLayoutPanel();
			this.labelAxis = new System.Windows.Forms.Label();
			this.horizontalDivider1 = new HorizontalDivider();
			this.apTableLayoutPanel1 = new ApTableLayoutPanel();
			this.apTableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonMoreControls
			// 
			this.buttonMoreControls.AutoSize = true;
			this.buttonMoreControls.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonMoreControls.Location = new System.Drawing.Point(543, 3);
			this.buttonMoreControls.Name = "buttonMoreControls";
			this.buttonMoreControls.Size = new System.Drawing.Size(34, 27);
			this.buttonMoreControls.TabIndex = 1;
			this.buttonMoreControls.Text = ">>";
			this.toolTip1.SetToolTip(this.buttonMoreControls, "Show More Controls");
			this.buttonMoreControls.UseVisualStyleBackColor = true;
			this.buttonMoreControls.VisibleChanged += new System.EventHandler(this.buttonMoreControls_VisibleChanged);
			this.buttonMoreControls.Click += new System.EventHandler(this.buttonMoreControls_Click);
			// 
			// panelGraphParams
			// 
			this.panelGraphParams.AutoSize = true;
			this.panelGraphParams.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelGraphParams.Location = new System.Drawing.Point(69, 3);
			this.panelGraphParams.MinimumSize = new System.Drawing.Size(6, 6);
			this.panelGraphParams.Name = "panelGraphParams";
			this.apTableLayoutPanel1.SetRowSpan(this.panelGraphParams, 2);
			this.panelGraphParams.Size = new System.Drawing.Size(6, 6);
			this.panelGraphParams.TabIndex = 3;
			this.panelGraphParams.WrapContents = false;
			// 
			// labelAxis
			// 
			this.labelAxis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelAxis.Location = new System.Drawing.Point(3, 0);
			this.labelAxis.Name = "labelAxis";
			this.apTableLayoutPanel1.SetRowSpan(this.labelAxis, 2);
			this.labelAxis.Size = new System.Drawing.Size(60, 33);
			this.labelAxis.TabIndex = 4;
			this.labelAxis.Text = "AxisLabel";
			this.labelAxis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// horizontalDivider1
			// 
			this.horizontalDivider1.Dock = System.Windows.Forms.DockStyle.Top;
			this.horizontalDivider1.Label = null;
			this.horizontalDivider1.Location = new System.Drawing.Point(0, 0);
			this.horizontalDivider1.Name = "horizontalDivider1";
			this.horizontalDivider1.Size = new System.Drawing.Size(580, 2);
			this.horizontalDivider1.TabIndex = 2;
			this.horizontalDivider1.TabStop = false;
			// 
			// apTableLayoutPanel1
			// 
			this.apTableLayoutPanel1.AutoSize = true;
			this.apTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.apTableLayoutPanel1.ColumnCount = 3;
			this.apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.apTableLayoutPanel1.Controls.Add(this.buttonMoreControls, 2, 0);
			this.apTableLayoutPanel1.Controls.Add(this.panelGraphParams, 1, 0);
			this.apTableLayoutPanel1.Controls.Add(this.labelAxis, 0, 0);
			this.apTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.apTableLayoutPanel1.Location = new System.Drawing.Point(0, 2);
			this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
			this.apTableLayoutPanel1.RowCount = 2;
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.apTableLayoutPanel1.Size = new System.Drawing.Size(580, 33);
			this.apTableLayoutPanel1.TabIndex = 5;
			this.apTableLayoutPanel1.SizeChanged += new System.EventHandler(this.apTableLayoutPanel1_SizeChanged);
			this.apTableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.apTableLayoutPanel1_Paint);
			// 
			// GraphParamsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.apTableLayoutPanel1);
			this.Controls.Add(this.horizontalDivider1);
			this.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "GraphParamsControl";
			this.Size = new System.Drawing.Size(580, 41);
			this.apTableLayoutPanel1.ResumeLayout(false);
			this.apTableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
