using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.Core;
using FarPoint.Win.Spread;

using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Components;
using FarPoint.Win.Spread.CellType;
using UserControl = System.Windows.Forms.UserControl;

namespace DalleVex.FenmeVio.AnalysisControls {
    partial class PesqPolqaAverageControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PesqPolqaAverageControl));
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.panelReferenceFiles = new System.Windows.Forms.Panel();
            this.apSpread1 = new DalleVex.Common.Controls.APSpread();
            this.apSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.toolStripRefFiles = new DalleVex.Components.APToolStrip();
            this.toolStripLabelRefFiles = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSplitButtonAdd = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItemChooseWaveformFromProject = new System.Windows.Forms.ToolStripMenuItem();
            this.browseForFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panelReferenceFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.apSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpread1_Sheet1)).BeginInit();
            this.toolStripRefFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelReferenceFiles
            // 
            resources.ApplyResources(this.panelReferenceFiles, "panelReferenceFiles");
            this.panelReferenceFiles.Controls.Add(this.apSpread1);
            this.panelReferenceFiles.Controls.Add(this.horizontalDivider1);
            this.panelReferenceFiles.Controls.Add(this.toolStripRefFiles);
            this.panelReferenceFiles.Name = "panelReferenceFiles";
            // 
            // apSpread1
            // 
            resources.ApplyResources(this.apSpread1, "apSpread1");
            this.apSpread1.AllowUserZoom = false;
            this.apSpread1.AutoClipboard = false;
            this.apSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.apSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.apSpread1.FocusRenderer = defaultFocusIndicatorRenderer1;
            // 
            // 
            // 
            this.apSpread1.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpread1.HorizontalScrollBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode")));
            this.apSpread1.HorizontalScrollBar.Name = "";
            this.apSpread1.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.apSpread1.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.apSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.apSpread1.Name = "apSpread1";
            this.apSpread1.RetainSelectionBlock = false;
            this.apSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.apSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.apSpread1_Sheet1});
            this.apSpread1.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            // 
            // 
            // 
            this.apSpread1.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpread1.VerticalScrollBar.Name = "";
            this.apSpread1.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.apSpread1.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.apSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.apSpread1.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.apSpread1.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.apSpread1_SelectionChanged);
            // 
            // apSpread1_Sheet1
            // 
            this.apSpread1_Sheet1.Reset();
            this.apSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.apSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.apSpread1_Sheet1.ColumnCount = 2;
            this.apSpread1_Sheet1.RowCount = 64;
            this.apSpread1_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
            this.apSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "File Name";
            this.apSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Hz";
            this.apSpread1_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.apSpread1_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.apSpread1_Sheet1.Columns.Get(0).Label = "File Name";
            this.apSpread1_Sheet1.Columns.Get(0).Locked = true;
            this.apSpread1_Sheet1.Columns.Get(0).Resizable = false;
            this.apSpread1_Sheet1.Columns.Get(0).Width = 155F;
            this.apSpread1_Sheet1.Columns.Get(1).CellType = textCellType2;
            this.apSpread1_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.apSpread1_Sheet1.Columns.Get(1).Label = "Hz";
            this.apSpread1_Sheet1.Columns.Get(1).Locked = true;
            this.apSpread1_Sheet1.Columns.Get(1).Resizable = false;
            this.apSpread1_Sheet1.Columns.Get(1).Width = 40F;
            this.apSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.apSpread1_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpread1_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.apSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // horizontalDivider1
            // 
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // toolStripRefFiles
            // 
            this.toolStripRefFiles.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.toolStripRefFiles.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.toolStripRefFiles.ClickThrough = true;
            this.toolStripRefFiles.ColorMode = DalleVex.Components.APColorMode.RoundedRectangle;
            this.toolStripRefFiles.CustomImageList = null;
            this.toolStripRefFiles.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.toolStripRefFiles.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.toolStripRefFiles.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripRefFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelRefFiles,
            this.toolStripSeparator1,
            this.toolStripSplitButtonAdd,
            this.toolStripButtonDelete,
            this.toolStripButtonMoveUp,
            this.toolStripButtonMoveDown});
            resources.ApplyResources(this.toolStripRefFiles, "toolStripRefFiles");
            this.toolStripRefFiles.Name = "toolStripRefFiles";
            this.toolStripRefFiles.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.toolStripRefFiles.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            // 
            // toolStripLabelRefFiles
            // 
            this.toolStripLabelRefFiles.ForeColor = System.Drawing.Color.Black;
            this.toolStripRefFiles.SetImageIndex(this.toolStripLabelRefFiles, -1);
            this.toolStripLabelRefFiles.Name = "toolStripLabelRefFiles";
            resources.ApplyResources(this.toolStripLabelRefFiles, "toolStripLabelRefFiles");
            // 
            // toolStripSeparator1
            // 
            this.toolStripRefFiles.SetImageIndex(this.toolStripSeparator1, -1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripSplitButtonAdd
            // 
            this.toolStripSplitButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemChooseWaveformFromProject,
            this.browseForFileToolStripMenuItem});
            this.toolStripSplitButtonAdd.Image = global::DalleVex.FenmeVio.Properties.Resources.Folder;
            this.toolStripRefFiles.SetImageIndex(this.toolStripSplitButtonAdd, -1);
            resources.ApplyResources(this.toolStripSplitButtonAdd, "toolStripSplitButtonAdd");
            this.toolStripSplitButtonAdd.Name = "toolStripSplitButtonAdd";
            this.toolStripSplitButtonAdd.ButtonClick += new System.EventHandler(this.toolStripSplitButtonAdd_ButtonClick);
            this.toolStripSplitButtonAdd.DropDownOpening += new System.EventHandler(this.toolStripSplitButtonAdd_DropDownOpening);
            // 
            // toolStripMenuItemChooseWaveformFromProject
            // 
            this.toolStripRefFiles.SetImageIndex(this.toolStripMenuItemChooseWaveformFromProject, -1);
            this.toolStripMenuItemChooseWaveformFromProject.Name = "toolStripMenuItemChooseWaveformFromProject";
            resources.ApplyResources(this.toolStripMenuItemChooseWaveformFromProject, "toolStripMenuItemChooseWaveformFromProject");
            this.toolStripMenuItemChooseWaveformFromProject.Click += new System.EventHandler(this.toolStripMenuItemChooseWaveformFromProject_Click);
            // 
            // browseForFileToolStripMenuItem
            // 
            this.toolStripRefFiles.SetImageIndex(this.browseForFileToolStripMenuItem, -1);
            this.browseForFileToolStripMenuItem.Name = "browseForFileToolStripMenuItem";
            resources.ApplyResources(this.browseForFileToolStripMenuItem, "browseForFileToolStripMenuItem");
            this.browseForFileToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelete.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonDelete.Image = global::DalleVex.FenmeVio.Properties.Resources.delete2_icon;
            this.toolStripRefFiles.SetImageIndex(this.toolStripButtonDelete, -1);
            resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripButtonMoveUp
            // 
            this.toolStripButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMoveUp.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonMoveUp.Image = global::DalleVex.FenmeVio.Properties.Resources.MoveUp;
            this.toolStripRefFiles.SetImageIndex(this.toolStripButtonMoveUp, -1);
            resources.ApplyResources(this.toolStripButtonMoveUp, "toolStripButtonMoveUp");
            this.toolStripButtonMoveUp.Name = "toolStripButtonMoveUp";
            this.toolStripButtonMoveUp.Click += new System.EventHandler(this.toolStripButtonMoveUp_Click);
            // 
            // toolStripButtonMoveDown
            // 
            this.toolStripButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMoveDown.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonMoveDown.Image = global::DalleVex.FenmeVio.Properties.Resources.MoveDown;
            this.toolStripRefFiles.SetImageIndex(this.toolStripButtonMoveDown, -1);
            resources.ApplyResources(this.toolStripButtonMoveDown, "toolStripButtonMoveDown");
            this.toolStripButtonMoveDown.Name = "toolStripButtonMoveDown";
            this.toolStripButtonMoveDown.Click += new System.EventHandler(this.toolStripButtonMoveDown_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "wav";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            this.openFileDialog1.Multiselect = true;
            // 
            // PesqPolqaAverageControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Controls.Add(this.panelReferenceFiles);
            this.Name = "PesqPolqaAverageControl";
            this.panelReferenceFiles.ResumeLayout(false);
            this.panelReferenceFiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.apSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpread1_Sheet1)).EndInit();
            this.toolStripRefFiles.ResumeLayout(false);
            this.toolStripRefFiles.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private Panel panelReferenceFiles;
        private Common.Controls.APSpread apSpread1;
        private SheetView apSpread1_Sheet1;
        private HorizontalDivider horizontalDivider1;
        private Components.APToolStrip toolStripRefFiles;
        private ToolStripSplitButton toolStripSplitButtonAdd;
        private ToolStripMenuItem toolStripMenuItemChooseWaveformFromProject;
        private ToolStripMenuItem browseForFileToolStripMenuItem;
        private ToolStripButton toolStripButtonDelete;
        private ToolStripButton toolStripButtonMoveUp;
        private ToolStripButton toolStripButtonMoveDown;
        private OpenFileDialog openFileDialog1;
        private ToolStripLabel toolStripLabelRefFiles;
        private ToolStripSeparator toolStripSeparator1;
    }
}
