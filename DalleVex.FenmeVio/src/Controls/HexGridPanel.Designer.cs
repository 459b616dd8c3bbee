namespace DalleVex.FenmeVio.Controls
{
	partial class HexGridPanel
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HexGridPanel));
			FarPoint.Win.Spread.DefaultFocusIndicatorRenderer focusRenderer = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer horizontalScrollRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer verticalScrollRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			this.apSpreadHex = new DalleVex.Common.Controls.APSpread();
			this.apSpreadHex_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.horizontalDivider2 = new HorizontalDivider();
			this.labelHeader = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.apSpreadHex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.apSpreadHex_Sheet1)).BeginInit();
			this.SuspendLayout();
			// 
			// apSpreadHex
			// 
			resources.ApplyResources(this.apSpreadHex, "apSpreadHex");
			this.apSpreadHex.AllowUserZoom = false;
			this.apSpreadHex.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.apSpreadHex.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.apSpreadHex.FocusRenderer = focusRenderer;
			this.apSpreadHex.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.apSpreadHex.HorizontalScrollBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode")));
			this.apSpreadHex.HorizontalScrollBar.Name = "";
			this.apSpreadHex.HorizontalScrollBar.Renderer = horizontalScrollRenderer;
			this.apSpreadHex.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
			this.apSpreadHex.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.apSpreadHex.Name = "apSpreadHex";
			this.apSpreadHex.RetainSelectionBlock = false;
			this.apSpreadHex.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.apSpreadHex.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
			this.apSpreadHex_Sheet1});
			this.apSpreadHex.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			this.apSpreadHex.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.apSpreadHex.VerticalScrollBar.Name = "";
			this.apSpreadHex.VerticalScrollBar.Renderer = verticalScrollRenderer;
			this.apSpreadHex.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
			this.apSpreadHex.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.apSpreadHex.VisualStyles = FarPoint.Win.VisualStyles.Off;
			// 
			// apSpreadHex_Sheet1
			// 
			this.apSpreadHex_Sheet1.Reset();
			this.apSpreadHex_Sheet1.SheetName = "Sheet1";
			this.apSpreadHex_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.apSpreadHex_Sheet1.ColumnCount = NumValues;
			this.apSpreadHex_Sheet1.RowCount = 2;
			this.apSpreadHex_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
			for (int row = 0; row < 2; row++)
			{
				for (int column = 0; column < NumValues; column++)
				{
					this.apSpreadHex_Sheet1.Cells.Get(row, column).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
					this.apSpreadHex_Sheet1.Cells.Get(row, column).Locked = true;
					this.apSpreadHex_Sheet1.Cells.Get(row, column).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
				}
			}
			this.apSpreadHex_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Numbers;
			this.apSpreadHex_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.apSpreadHex_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.apSpreadHex_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.apSpreadHex_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			float[] columnWidths = new float[] {
				24F, 24F, 24F, 24F, 24F, 24F, 24F, 24F,
				24F, 24F, 24F, 24F, 24F, 24F, 24F, 24F,
				23F, 25F, 24F, 23F, 24F, 24F, 24F, 24F };
			for (int column = 0; column < columnWidths.Length; column++)
			{
				this.apSpreadHex_Sheet1.Columns.Get(column).Width = columnWidths[column];
			}
			this.apSpreadHex_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Letters;
			this.apSpreadHex_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.apSpreadHex_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.apSpreadHex_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.apSpreadHex_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.apSpreadHex_Sheet1.Rows.Get(0).BackColor = System.Drawing.Color.Black;
			this.apSpreadHex_Sheet1.Rows.Get(0).ForeColor = System.Drawing.Color.Lime;
			this.apSpreadHex_Sheet1.Rows.Get(1).BackColor = System.Drawing.Color.Black;
			this.apSpreadHex_Sheet1.Rows.Get(1).ForeColor = System.Drawing.Color.Lime;
			this.apSpreadHex_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.apSpreadHex_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			this.apSpreadHex_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// horizontalDivider2
			// 
			resources.ApplyResources(this.horizontalDivider2, "horizontalDivider2");
			this.horizontalDivider2.Label = null;
			this.horizontalDivider2.Name = "horizontalDivider2";
			this.horizontalDivider2.TabStop = false;
			// 
			// labelHeader
			// 
			resources.ApplyResources(this.labelHeader, "labelHeader");
			this.labelHeader.Name = "labelHeader";
			// 
			// HexGridPanel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.horizontalDivider2);
			this.Controls.Add(this.apSpreadHex);
			this.Controls.Add(this.labelHeader);
			this.Name = "HexGridPanel";
			((System.ComponentModel.ISupportInitialize)(this.apSpreadHex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.apSpreadHex_Sheet1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private DalleVex.Common.Controls.APSpread apSpreadHex;
		private FarPoint.Win.Spread.SheetView apSpreadHex_Sheet1;
		private HorizontalDivider horizontalDivider2;
		private System.Windows.Forms.Label labelHeader;
	}
}
