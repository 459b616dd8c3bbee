namespace DalleVex.FenmeVio.Dialogs
{
    partial class AnnotationToolbox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DalleVex.Components.ImageManager imageManager;
        private System.Windows.Forms.ColorDialog colorDialog;
        private Components.APToolStrip apToolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNew;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private Controls.ToolStripFontComboBox toolStripComboBoxFontNames;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFontSize;
        private System.Windows.Forms.ToolStripButton toolStripButtonBold;
        private System.Windows.Forms.ToolStripButton toolStripButtonItalic;
        private System.Windows.Forms.ToolStripButton toolStripButtonUnderline;
        private System.Windows.Forms.ToolStripButton toolStripButtonFontColor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonFillColor;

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
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.imageManager = new DalleVex.Components.ImageManager(this.components);
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBoxFontNames = new DalleVex.FenmeVio.Controls.ToolStripFontComboBox();
            this.toolStripComboBoxFontSize = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonBold = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonItalic = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUnderline = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFontColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFillColor = new System.Windows.Forms.ToolStripButton();
            this.apToolStrip1.SuspendLayout();
            this.SuspendLayout();
            this.colorDialog.AnyColor = true;
            this.colorDialog.FullOpen = true;
            this.imageManager.SetAPImageList(this.apToolStrip1, null);
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = Components.APColorMode.SystemProfessional;
            this.apToolStrip1.CustomImageList = null;
            this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripButtonDelete,
            this.toolStripSeparator1,
            this.toolStripComboBoxFontNames,
            this.toolStripComboBoxFontSize,
            this.toolStripButtonBold,
            this.toolStripButtonItalic,
            this.toolStripButtonUnderline,
            this.toolStripButtonFontColor,
            this.toolStripSeparator2,
            this.toolStripButtonFillColor});
            this.apToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStrip1.Size = new System.Drawing.Size(535, 25);
            this.apToolStrip1.TabIndex = 1;
            this.apToolStrip1.Text = "apToolStrip1";
            this.toolStripButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNew.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonNew.ImageIndex = 30;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonNew, 30);
            this.toolStripButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNew.ToolTipText = "New Annotation";
            this.toolStripButtonNew.Click += new System.EventHandler(this.buttonItemNew_Activate);
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelete.Enabled = false;
            this.toolStripButtonDelete.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonDelete.ImageIndex = 98;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonDelete, 98);
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDelete.ToolTipText = "Delete Annotation";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.buttonItemDelete_Activate);
            this.apToolStrip1.SetImageIndex(this.toolStripSeparator1, -1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripComboBoxFontNames.AutoSize = false;
            this.toolStripComboBoxFontNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFontNames.Enabled = false;
            this.apToolStrip1.SetImageIndex(this.toolStripComboBoxFontNames, -1);
            this.toolStripComboBoxFontNames.MaxDropDownItems = 20;
            this.toolStripComboBoxFontNames.Name = "toolStripComboBoxFontNames";
            this.toolStripComboBoxFontNames.Size = new System.Drawing.Size(174, 24);
            this.toolStripComboBoxFontNames.ToolTipText = "Font Name";
            this.toolStripComboBoxFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFontSize.Enabled = false;
            this.apToolStrip1.SetImageIndex(this.toolStripComboBoxFontSize, -1);
            this.toolStripComboBoxFontSize.Name = "toolStripComboBoxFontSize";
            this.toolStripComboBoxFontSize.Size = new System.Drawing.Size(87, 25);
            this.toolStripComboBoxFontSize.ToolTipText = "Font Size";
            this.toolStripButtonBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBold.Enabled = false;
            this.toolStripButtonBold.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonBold.ImageIndex = 112;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonBold, 112);
            this.toolStripButtonBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBold.Name = "toolStripButtonBold";
            this.toolStripButtonBold.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBold.ToolTipText = "Bold";
            this.toolStripButtonBold.Click += new System.EventHandler(this.buttonItemBold_Activate);
            this.toolStripButtonItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonItalic.Enabled = false;
            this.toolStripButtonItalic.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonItalic.ImageIndex = 113;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonItalic, 113);
            this.toolStripButtonItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonItalic.Name = "toolStripButtonItalic";
            this.toolStripButtonItalic.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonItalic.ToolTipText = "Italic";
            this.toolStripButtonItalic.Click += new System.EventHandler(this.buttonItemItalic_Activate);
            this.toolStripButtonUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUnderline.Enabled = false;
            this.toolStripButtonUnderline.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonUnderline.ImageIndex = 114;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonUnderline, 114);
            this.toolStripButtonUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUnderline.Name = "toolStripButtonUnderline";
            this.toolStripButtonUnderline.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUnderline.ToolTipText = "Underline";
            this.toolStripButtonUnderline.Click += new System.EventHandler(this.buttonItemUnderline_Activate);
            this.toolStripButtonFontColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFontColor.Enabled = false;
            this.toolStripButtonFontColor.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonFontColor.ImageIndex = 115;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonFontColor, 115);
            this.toolStripButtonFontColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFontColor.Name = "toolStripButtonFontColor";
            this.toolStripButtonFontColor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFontColor.ToolTipText = "Font Color";
            this.toolStripButtonFontColor.Click += new System.EventHandler(this.buttonItemFontColor_Activate);
            this.apToolStrip1.SetImageIndex(this.toolStripSeparator2, -1);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            this.toolStripButtonFillColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFillColor.Enabled = false;
            this.toolStripButtonFillColor.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonFillColor.ImageIndex = 116;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonFillColor, 116);
            this.toolStripButtonFillColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFillColor.Name = "toolStripButtonFillColor";
            this.toolStripButtonFillColor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFillColor.ToolTipText = "Fill Color";
            this.toolStripButtonFillColor.Click += new System.EventHandler(this.buttonItemFillColor_Activate);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 50);
            this.Controls.Add(this.apToolStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AnnotationToolbox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Annotation Toolbox";
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
