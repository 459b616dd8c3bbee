/*
 * Lets the user edit the points, units and display channel of a graph result's limits in a
 * spreadsheet, with one sheet per limit. The constructor builds the left-axis sheets, then the
 * right-axis sheets when the secondary result can edit limits, and snapshots each limit so a
 * non-OK close can undo every edit. Toolbar handlers act on the active sheet through XYLimitView
 * and then call EnableDisableButtons, which also refills the unit combos. LimitChanged events keep
 * the OK button in step with the left-axis limits' validity. OnClosing commits or restores the
 * limits, and Dispose unhooks every handler the constructor attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Graphs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using static DalleVex.Common.InvokeServices;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using XYGraph = DalleVex.FenmeVio.Graphs.XYGraph;
using Appearance = FarPoint.Win.Spread.Appearance;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
	/// <summary>
	/// Summary description for LimitEditorDialog.
	/// </summary>
	internal class LimitEditorDialog : TelviRixDialog, ISheetViewParent
	{
		/// <summary>
		/// Text-cell style with general alignment, built once in the constructor from the shared
		/// textCellType.
		/// </summary>
		private readonly StyleInfo spreadStyle;
		/// <summary>
		/// This class only checks this Blocker key and never sets it.
		/// </summary>
		private const string BLOCKER_KEY = "LimitEditorLoadGrid";
		/// <summary>
		/// Left-axis result; its limits fill the first sheets, its validity alone drives OK, and
		/// its track-first flag is put back on Cancel.
		/// </summary>
		private readonly AppendedGraphResult result;
		/// <summary>
		/// Null unless the secondary result is an AppendedGraphResult with CanEditLimits; it
		/// decides which import control is shown and which result Compute and the right-axis import
		/// use.
		/// </summary>
		private readonly AppendedGraphResult _rightResult;
		/// <summary>
		/// Value of result.TrackFirstLimitChannel when the dialog opened.
		/// </summary>
		private readonly bool prevTrackFirst;
		/// <summary>
		/// Used only after the dialog closes, to open the draw-limit toolbox.
		/// </summary>
		private XYGraph _graph;
		/// <summary>
		/// Handed to ImportLimitsDialog so imported data can resolve units.
		/// </summary>
		private readonly ICustomKind_ReadOnly<ReferencedValues> _unitReferences;
		/// <summary>
		/// Snapshot of one limit's enabled flag, data, and units taken when the dialog opens. Reset
		/// writes them back; it restores the same Data reference that was read, so it relies on the
		/// limit replacing rather than mutating that collection.
		/// </summary>
		private class GraphLimitCache
		{
			/// <summary>
			/// Every field is read once in the constructor and never changed.
			/// </summary>
			private readonly bool _enabled;
			private readonly OmDataChannelCollection _data;
			private readonly GraphLimit _limit;
			private readonly Unit _xunit;
			private readonly Unit _yunit;

			/// <summary>
			/// Takes values and references from the limit as it is when the dialog opens.
			/// </summary>
			public GraphLimitCache(GraphLimit limit)
			{
				_enabled=limit.Enabled;
				_data=limit.Data;
				_limit=limit;
				_xunit=limit.XUnit;
				_yunit=limit.YUnit;
			}

			/// <summary>
			/// Data is set before the units, so the units are restored last and are not changed by
			/// SetData.
			/// </summary>
			public void Reset()
			{
				// Enabled is restored first, then the data, then the units.
				_limit.Enabled=_enabled;
				_limit.SetData(_data);
				_limit.XUnit=_xunit;
				_limit.YUnit=_yunit;
			}
		}
		/// <summary>
		/// Holds one cache per sheet, in the same order the sheets were added. OnClosing resets
		/// them all on any result other than OK, and Dispose clears the list.
		/// </summary>
		private List<GraphLimitCache> _previous;
		#region Windows Form Designer generated code
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonHelp;
		/// <summary>
		/// Holds one XYLimitView sheet per limit; each sheet's Tag is its GraphLimit.
		/// </summary>
		private APSpread fpSpread2;
		private OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label labelMeasurement;
		private System.Windows.Forms.Label labelMeasurementName;
		private System.Windows.Forms.Panel panelGrid;
		private ImageManager imageManager1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private HelpContextProvider helpContextProvider1;
		private System.Windows.Forms.ErrorProvider errorProviderInvalid;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonCancel;
		private APToolStrip apToolStrip1;
		private ToolStripLabel toolStripLabelXUnit;
		private ToolStripComboBox toolStripComboBoxXUnit;
		private ToolStripLabel toolStripLabelYUnit;
		private ToolStripComboBox toolStripComboBoxYUnit;
		private ToolStripButton toolStripButtonAddPoint;
		private ToolStripButton toolStripButtonDeletePoint;
		private ToolStripButton toolStripButtonClear;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripButtonImport;
		private ToolStripButton toolStripButtonExport;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton toolStripButtonOffset;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton toolStripButtonDrawLimit;
		private ToolStripSeparator toolStripSeparatorChannel;
		private ToolStripLabel toolStripLabelChannel;
		private ToolStripComboBox toolStripComboBoxLimitChannel;
		
		/// <summary>
		/// Settings panel bound to the result and to whichever limit's sheet is active.
		/// </summary>
		private LimitEditorSettings limitEditorSettings;
		private ApTableLayoutPanel tableLayoutPanel1;
		private FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Shown instead of toolStripButtonImport when a right-axis result exists; its left-axis
		/// item shares buttonImport_Click.
		/// </summary>
		private ToolStripDropDownButton toolStripDropDownButtonImportCopyData;
		private ToolStripMenuItem importCopyLeftAxisToolStripMenuItem;
		private ToolStripMenuItem importCopyRightAxisToolStripMenuItem;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components=new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(LimitEditorDialog));
			FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1=new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1=new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2=new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			
			
			this.buttonOK=new System.Windows.Forms.Button();
			this.buttonHelp=new System.Windows.Forms.Button();
			this.fpSpread2=new APSpread();
			this.openFileDialog1=new System.Windows.Forms.OpenFileDialog();
			this.labelMeasurement=new System.Windows.Forms.Label();
			this.labelMeasurementName=new System.Windows.Forms.Label();
			this.panelGrid=new System.Windows.Forms.Panel();
			this.apToolStrip1=new APToolStrip();
			this.toolStripLabelXUnit=new ToolStripLabel();
			this.toolStripComboBoxXUnit=new ToolStripComboBox();
			this.toolStripLabelYUnit=new ToolStripLabel();
			this.toolStripComboBoxYUnit=new ToolStripComboBox();
			this.toolStripButtonAddPoint=new ToolStripButton();
			this.toolStripButtonDeletePoint=new ToolStripButton();
			this.toolStripButtonClear=new ToolStripButton();
			this.toolStripSeparator1=new ToolStripSeparator();
			this.toolStripButtonImport=new ToolStripButton();
			this.toolStripButtonExport=new ToolStripButton();
			this.toolStripSeparator2=new ToolStripSeparator();
			this.toolStripButtonOffset=new ToolStripButton();
			this.toolStripSeparator3=new ToolStripSeparator();
			this.toolStripButtonDrawLimit=new ToolStripButton();
			this.toolStripSeparatorChannel=new ToolStripSeparator();
			this.toolStripLabelChannel=new ToolStripLabel();
			this.toolStripComboBoxLimitChannel=new ToolStripComboBox();
			this.saveFileDialog1=new System.Windows.Forms.SaveFileDialog();
			this.imageManager1=new ImageManager(this.components);
			this.buttonCancel=new System.Windows.Forms.Button();
			this.helpContextProvider1=new DalleVex.Components.HelpContextProvider(this.components);
			this.limitEditorSettings=new LimitEditorSettings();
			this.tableLayoutPanel1=new ApTableLayoutPanel();
			this.flowLayoutPanel1=new FlowLayoutPanel();
			this.panel1=new System.Windows.Forms.Panel();
			this.errorProviderInvalid=new System.Windows.Forms.ErrorProvider(this.components);
			this.toolStripDropDownButtonImportCopyData=new ToolStripDropDownButton();
			this.importCopyLeftAxisToolStripMenuItem=new ToolStripMenuItem();
			this.importCopyRightAxisToolStripMenuItem=new ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).BeginInit();
			this.panelGrid.SuspendLayout();
			this.apToolStrip1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderInvalid)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK,"buttonOK");
			this.imageManager1.SetAPImageList(this.buttonOK,"(none)");
			this.helpContextProvider1.SetContextId(this.buttonOK,((DalleVex.FenmeVio.UserModel.HelpContextId)(0)));
			this.buttonOK.DialogResult=System.Windows.Forms.DialogResult.OK;
			this.errorProviderInvalid.SetIconAlignment(this.buttonOK,((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOK.IconAlignment"))));
			this.buttonOK.Name="buttonOK";
			// 
			// buttonHelp
			// 
			resources.ApplyResources(this.buttonHelp,"buttonHelp");
			this.imageManager1.SetAPImageList(this.buttonHelp,"(none)");
			this.helpContextProvider1.SetContextId(this.buttonHelp,((DalleVex.FenmeVio.UserModel.HelpContextId)(0)));
			this.buttonHelp.Name="buttonHelp";
			this.buttonHelp.Click+=new EventHandler(this.buttonHelp_Click);
			// 
			// fpSpread2
			// 
			resources.ApplyResources(this.fpSpread2,"fpSpread2");
			this.fpSpread2.AllowUserZoom=false;
			this.fpSpread2.BorderStyle=System.Windows.Forms.BorderStyle.None;
			this.fpSpread2.ColumnSplitBoxPolicy=FarPoint.Win.Spread.SplitBoxPolicy.Never;
						
			this.helpContextProvider1.SetContextId(this.fpSpread2,((DalleVex.FenmeVio.UserModel.HelpContextId)(0)));
			this.fpSpread2.EditModeReplace=true;
			this.fpSpread2.FocusRenderer=defaultFocusIndicatorRenderer1;
			this.fpSpread2.HorizontalScrollBar.Buttons=new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.fpSpread2.HorizontalScrollBar.Name="";
			this.fpSpread2.HorizontalScrollBar.Renderer=defaultScrollBarRenderer1;
			this.fpSpread2.HorizontalScrollBar.TabIndex=((int)(resources.GetObject("resource.TabIndex")));
			this.fpSpread2.HorizontalScrollBarPolicy=FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpSpread2.Name="fpSpread2";
			this.fpSpread2.RetainSelectionBlock=false;
			this.fpSpread2.RowSplitBoxPolicy=FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpread2.Skin=FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			this.fpSpread2.TabStripInsertTab=false;
			this.fpSpread2.TabStripPlacement=FarPoint.Win.Spread.TabStripPlacement.Bottom;
			this.fpSpread2.TabStripPolicy=FarPoint.Win.Spread.TabStripPolicy.AsNeeded;
			this.fpSpread2.VerticalScrollBar.Buttons=new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.fpSpread2.VerticalScrollBar.Name="";
			this.fpSpread2.VerticalScrollBar.Renderer=defaultScrollBarRenderer2;
			this.fpSpread2.VerticalScrollBar.TabIndex=((int)(resources.GetObject("resource.TabIndex1")));
			this.fpSpread2.VerticalScrollBarPolicy=FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpSpread2.VisualStyles=FarPoint.Win.VisualStyles.Off;
			this.fpSpread2.SelectionChanged+=new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpSpread2_SelectionChanged);
			this.fpSpread2.CellClick+=new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread2_CellClick);
			this.fpSpread2.CellDoubleClick+=new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread2_CellClick);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt="xls";
			resources.ApplyResources(this.openFileDialog1,"openFileDialog1");
			// 
			// labelMeasurement
			// 
			this.imageManager1.SetAPImageList(this.labelMeasurement,"(none)");
			resources.ApplyResources(this.labelMeasurement,"labelMeasurement");
			this.helpContextProvider1.SetContextId(this.labelMeasurement,((DalleVex.FenmeVio.UserModel.HelpContextId)(0)));
			this.labelMeasurement.Name="labelMeasurement";
			// 
			// labelMeasurementName
			// 
			this.imageManager1.SetAPImageList(this.labelMeasurementName,"(none)");
			this.labelMeasurementName.BorderStyle=System.Windows.Forms.BorderStyle.Fixed3D;
			this.helpContextProvider1.SetContextId(this.labelMeasurementName,((DalleVex.FenmeVio.UserModel.HelpContextId)(0)));
			resources.ApplyResources(this.labelMeasurementName,"labelMeasurementName");
			this.labelMeasurementName.Name="labelMeasurementName";
			// 
			// panelGrid
			// 
			this.panelGrid.BorderStyle=System.Windows.Forms.BorderStyle.Fixed3D;
			this.helpContextProvider1.SetContextId(this.panelGrid,((DalleVex.FenmeVio.UserModel.HelpContextId)(0)));
			this.panelGrid.Controls.Add(this.fpSpread2);			
			this.panelGrid.Controls.Add(this.apToolStrip1);			
			resources.ApplyResources(this.panelGrid,"panelGrid");
			this.panelGrid.Name="panelGrid";
			// 
			// apToolStrip1
			// 
			this.imageManager1.SetAPImageList(this.apToolStrip1,null);
			this.apToolStrip1.CheckedGradientEndColor=System.Drawing.Color.FromArgb(((int)(((byte)(218)))),((int)(((byte)(226)))),((int)(((byte)(230)))));
			this.apToolStrip1.CheckedGradientStartColor=System.Drawing.Color.FromArgb(((int)(((byte)(218)))),((int)(((byte)(226)))),((int)(((byte)(230)))));
			this.apToolStrip1.ClickThrough=true;
			this.apToolStrip1.ColorMode=DalleVex.Components.APColorMode.GradientPrimary;
			this.helpContextProvider1.SetContextId(this.apToolStrip1,((DalleVex.FenmeVio.UserModel.HelpContextId)(0)));
			this.apToolStrip1.CustomImageList=null;
			this.apToolStrip1.GradientEndColor=System.Drawing.Color.FromArgb(((int)(((byte)(218)))),((int)(((byte)(226)))),((int)(((byte)(230)))));
			this.apToolStrip1.GradientStartColor=System.Drawing.Color.FromArgb(((int)(((byte)(218)))),((int)(((byte)(226)))),((int)(((byte)(230)))));
			this.apToolStrip1.GripStyle=ToolStripGripStyle.Hidden;
			this.apToolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripLabelXUnit,this.toolStripComboBoxXUnit,this.toolStripLabelYUnit,this.toolStripComboBoxYUnit,this.toolStripButtonAddPoint,this.toolStripButtonDeletePoint,this.toolStripButtonClear,this.toolStripSeparator1,this.toolStripDropDownButtonImportCopyData,this.toolStripButtonImport,this.toolStripButtonExport,this.toolStripSeparator2,this.toolStripButtonOffset,this.toolStripSeparator3,this.toolStripButtonDrawLimit,this.toolStripSeparatorChannel,this.toolStripLabelChannel,this.toolStripComboBoxLimitChannel});
			resources.ApplyResources(this.apToolStrip1,"apToolStrip1");
			this.apToolStrip1.Name="apToolStrip1";
			this.apToolStrip1.SelectedGradientEndColor=System.Drawing.Color.FromArgb(((int)(((byte)(60)))),((int)(((byte)(88)))),((int)(((byte)(104)))));
			this.apToolStrip1.SelectedGradientStartColor=System.Drawing.Color.FromArgb(((int)(((byte)(60)))),((int)(((byte)(88)))),((int)(((byte)(104)))));
			// 
			// toolStripLabelXUnit
			// 
			this.toolStripLabelXUnit.ForeColor=System.Drawing.Color.Black;
			this.apToolStrip1.SetImageIndex(this.toolStripLabelXUnit,-1);
			this.toolStripLabelXUnit.Name="toolStripLabelXUnit";
			resources.ApplyResources(this.toolStripLabelXUnit,"toolStripLabelXUnit");
			// 
			// toolStripComboBoxXUnit
			// 
			resources.ApplyResources(this.toolStripComboBoxXUnit,"toolStripComboBoxXUnit");
			this.toolStripComboBoxXUnit.DropDownStyle=ComboBoxStyle.DropDownList;
			this.apToolStrip1.SetImageIndex(this.toolStripComboBoxXUnit,-1);
			this.toolStripComboBoxXUnit.Name="toolStripComboBoxXUnit";
			// 
			// toolStripLabelYUnit
			// 
			this.toolStripLabelYUnit.ForeColor=System.Drawing.Color.Black;
			this.apToolStrip1.SetImageIndex(this.toolStripLabelYUnit,-1);
			this.toolStripLabelYUnit.Name="toolStripLabelYUnit";
			resources.ApplyResources(this.toolStripLabelYUnit,"toolStripLabelYUnit");
			// 
			// toolStripComboBoxYUnit
			// 
			resources.ApplyResources(this.toolStripComboBoxYUnit,"toolStripComboBoxYUnit");
			this.toolStripComboBoxYUnit.DropDownStyle=ComboBoxStyle.DropDownList;
			this.apToolStrip1.SetImageIndex(this.toolStripComboBoxYUnit,-1);
			this.toolStripComboBoxYUnit.Name="toolStripComboBoxYUnit";
			// 
			// toolStripButtonAddPoint
			// 
			this.toolStripButtonAddPoint.DisplayStyle=ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAddPoint.ForeColor=System.Drawing.Color.Black;
			resources.ApplyResources(this.toolStripButtonAddPoint,"toolStripButtonAddPoint");
			this.apToolStrip1.SetImageIndex(this.toolStripButtonAddPoint,83);
			this.toolStripButtonAddPoint.Name="toolStripButtonAddPoint";
			this.toolStripButtonAddPoint.Click+=new EventHandler(this.buttonItemAddPoint_Activate);
			// 
			// toolStripButtonDeletePoint
			// 
			this.toolStripButtonDeletePoint.DisplayStyle=ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDeletePoint.ForeColor=System.Drawing.Color.Black;
			resources.ApplyResources(this.toolStripButtonDeletePoint,"toolStripButtonDeletePoint");
			this.apToolStrip1.SetImageIndex(this.toolStripButtonDeletePoint,82);
			this.toolStripButtonDeletePoint.Name="toolStripButtonDeletePoint";
			this.toolStripButtonDeletePoint.Click+=new EventHandler(this.buttonItemDeletePoint_Activate);
			// 
			// toolStripButtonClear
			// 
			this.toolStripButtonClear.ForeColor=System.Drawing.Color.Black;
			resources.ApplyResources(this.toolStripButtonClear,"toolStripButtonClear");
			this.apToolStrip1.SetImageIndex(this.toolStripButtonClear,79);
			this.toolStripButtonClear.Name="toolStripButtonClear";
			this.toolStripButtonClear.Click+=new EventHandler(this.buttonItemClear_Activate);
			// 
			// toolStripSeparator1
			// 
			this.apToolStrip1.SetImageIndex(this.toolStripSeparator1,-1);
			this.toolStripSeparator1.Name="toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1,"toolStripSeparator1");
			// 
			// toolStripButtonImport
			// 
			this.toolStripButtonImport.ForeColor=System.Drawing.Color.Black;
			resources.ApplyResources(this.toolStripButtonImport,"toolStripButtonImport");
			this.apToolStrip1.SetImageIndex(this.toolStripButtonImport,77);
			this.toolStripButtonImport.Name="toolStripButtonImport";
			this.toolStripButtonImport.Click+=new EventHandler(this.buttonImport_Click);
			// 
			// toolStripButtonExport
			// 
			this.toolStripButtonExport.ForeColor=System.Drawing.Color.Black;
			resources.ApplyResources(this.toolStripButtonExport,"toolStripButtonExport");
			this.apToolStrip1.SetImageIndex(this.toolStripButtonExport,70);
			this.toolStripButtonExport.Name="toolStripButtonExport";
			this.toolStripButtonExport.Click+=new EventHandler(this.buttonExport_Click);
			// 
			// toolStripSeparator2
			// 
			this.apToolStrip1.SetImageIndex(this.toolStripSeparator2,-1);
			this.toolStripSeparator2.Name="toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2,"toolStripSeparator2");
			// 
			// toolStripButtonOffset
			// 
			this.toolStripButtonOffset.ForeColor=System.Drawing.Color.Black;
			resources.ApplyResources(this.toolStripButtonOffset,"toolStripButtonOffset");
			this.apToolStrip1.SetImageIndex(this.toolStripButtonOffset,48);
			this.toolStripButtonOffset.Name="toolStripButtonOffset";
			this.toolStripButtonOffset.Click+=new EventHandler(this.buttonItemCompute_Activate);
			// 
			// toolStripSeparator3
			// 
			this.apToolStrip1.SetImageIndex(this.toolStripSeparator3,-1);
			this.toolStripSeparator3.Name="toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3,"toolStripSeparator3");
			// 
			// toolStripButtonDrawLimit
			// 
			this.toolStripButtonDrawLimit.ForeColor=System.Drawing.Color.Black;
			resources.ApplyResources(this.toolStripButtonDrawLimit,"toolStripButtonDrawLimit");
			this.apToolStrip1.SetImageIndex(this.toolStripButtonDrawLimit,85);
			this.toolStripButtonDrawLimit.Name="toolStripButtonDrawLimit";
			this.toolStripButtonDrawLimit.Click+=new EventHandler(this.buttonDrawLimit_Click);
			// 
			// toolStripSeparatorChannel
			// 
			this.apToolStrip1.SetImageIndex(this.toolStripSeparatorChannel,-1);
			this.toolStripSeparatorChannel.Name="toolStripSeparatorChannel";
			resources.ApplyResources(this.toolStripSeparatorChannel,"toolStripSeparatorChannel");
			// 
			// toolStripLabelChannel
			// 
			this.toolStripLabelChannel.ForeColor=System.Drawing.Color.Black;
			this.apToolStrip1.SetImageIndex(this.toolStripLabelChannel,-1);
			this.toolStripLabelChannel.Name="toolStripLabelChannel";
			resources.ApplyResources(this.toolStripLabelChannel,"toolStripLabelChannel");
			// 
			// toolStripComboBoxLimitChannel
			// 
			this.apToolStrip1.SetImageIndex(this.toolStripComboBoxLimitChannel,-1);
			this.toolStripComboBoxLimitChannel.Name="toolStripComboBoxLimitChannel";
			resources.ApplyResources(this.toolStripComboBoxLimitChannel,"toolStripComboBoxLimitChannel");
			this.toolStripComboBoxLimitChannel.SelectedIndexChanged+=new EventHandler(this.toolStripComboBoxLimitChannel_SelectedIndexChanged);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt="xls";
			resources.ApplyResources(this.saveFileDialog1,"saveFileDialog1");
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel,"buttonCancel");
			this.imageManager1.SetAPImageList(this.buttonCancel,"(none)");
			this.helpContextProvider1.SetContextId(this.buttonCancel,((DalleVex.FenmeVio.UserModel.HelpContextId)(0)));
			this.buttonCancel.DialogResult=System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name="buttonCancel";
			// 
			// limitEditorSettings
			// 
			resources.ApplyResources(this.limitEditorSettings,"limitEditorSettings");
			this.helpContextProvider1.SetContextId(this.limitEditorSettings,((DalleVex.FenmeVio.UserModel.HelpContextId)(0)));
			this.limitEditorSettings.Name="limitEditorSettings";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1,"tableLayoutPanel1");
			this.helpContextProvider1.SetContextId(this.tableLayoutPanel1,((DalleVex.FenmeVio.UserModel.HelpContextId)(0)));
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1,0,0);
			this.tableLayoutPanel1.Controls.Add(this.limitEditorSettings,0,1);
			this.tableLayoutPanel1.Controls.Add(this.panelGrid,0,2);
			this.tableLayoutPanel1.Controls.Add(this.panel1,0,3);
			this.tableLayoutPanel1.Name="tableLayoutPanel1";
			// 
			// flowLayoutPanel1
			// 
			resources.ApplyResources(this.flowLayoutPanel1,"flowLayoutPanel1");
			this.helpContextProvider1.SetContextId(this.flowLayoutPanel1,((DalleVex.FenmeVio.UserModel.HelpContextId)(0)));
			this.flowLayoutPanel1.Controls.Add(this.labelMeasurement);
			this.flowLayoutPanel1.Controls.Add(this.labelMeasurementName);
			this.flowLayoutPanel1.Name="flowLayoutPanel1";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1,"panel1");
			this.helpContextProvider1.SetContextId(this.panel1,((DalleVex.FenmeVio.UserModel.HelpContextId)(0)));
			this.panel1.Controls.Add(this.buttonHelp);
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Controls.Add(this.buttonOK);
			this.panel1.Name="panel1";
			// 
			// errorProviderInvalid
			// 
			this.errorProviderInvalid.BlinkStyle=System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProviderInvalid.ContainerControl=this;
			// 
			// toolStripDropDownButtonImportCopyData
			// 
			this.toolStripDropDownButtonImportCopyData.DropDownItems.AddRange(new ToolStripItem[] { this.importCopyLeftAxisToolStripMenuItem,this.importCopyRightAxisToolStripMenuItem});
			this.toolStripDropDownButtonImportCopyData.ForeColor=System.Drawing.Color.Black;
			this.apToolStrip1.SetImageIndex(this.toolStripDropDownButtonImportCopyData,77);
			resources.ApplyResources(this.toolStripDropDownButtonImportCopyData,"toolStripDropDownButtonImportCopyData");
			this.toolStripDropDownButtonImportCopyData.Name="toolStripDropDownButtonImportCopyData";
			// 
			// importCopyLeftAxisToolStripMenuItem
			// 
			this.apToolStrip1.SetImageIndex(this.importCopyLeftAxisToolStripMenuItem,-1);
			this.importCopyLeftAxisToolStripMenuItem.Name="importCopyLeftAxisToolStripMenuItem";
			resources.ApplyResources(this.importCopyLeftAxisToolStripMenuItem,"importCopyLeftAxisToolStripMenuItem");
			this.importCopyLeftAxisToolStripMenuItem.Click+=new EventHandler(this.buttonImport_Click);
			// 
			// importCopyRightAxisToolStripMenuItem
			// 
			this.apToolStrip1.SetImageIndex(this.importCopyRightAxisToolStripMenuItem,-1);
			this.importCopyRightAxisToolStripMenuItem.Name="importCopyRightAxisToolStripMenuItem";
			resources.ApplyResources(this.importCopyRightAxisToolStripMenuItem,"importCopyRightAxisToolStripMenuItem");
			this.importCopyRightAxisToolStripMenuItem.Click+=new EventHandler(this.importCopyRightAxisToolStripMenuItem_Click);
			// 
			// LimitEditorDialog
			// 
			resources.ApplyResources(this,"$this");
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton=this.buttonCancel;
			this.helpContextProvider1.SetContextId(this,HelpContextId.GraphLimitEditor);
			this.Controls.Add(this.tableLayoutPanel1);
			this.KeyPreview=true;
			this.Name="LimitEditorDialog";
			this.ShowIcon=false;
			this.ShowInTaskbar=false;
			((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).EndInit();
			this.panelGrid.ResumeLayout(false);
			this.panelGrid.PerformLayout();
			this.apToolStrip1.ResumeLayout(false);
			this.apToolStrip1.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProviderInvalid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Static, so every dialog instance shares this one cell type.
		/// </summary>
		private static readonly TextCellType textCellType=new TextCellType();

		/// <summary>
		/// Builds one sheet per limit of the result, then of the secondary result when it can edit
		/// limits, and snapshots each limit so Cancel can restore it. Sheet order is fixed here:
		/// left-axis limits first, right-axis limits after, which UpperLimit, LowerLimit and
		/// GetLimit rely on.
		/// </summary>
		public LimitEditorDialog(AppendedGraphResult result, XYGraph graph, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
		{
			// Must run first, because every control used below is created here.
			InitializeComponent();
      _graph=graph;
      _unitReferences=unitReferences;
			this.result=result;
			// Unhooked in Dispose along with the other result events.
			this.result.TrackFirstLimitChannelChanged+=Limits_TrackFirstChannelChanged;
			this.Icon=StaticResources.AppIcon;
			// When the secondary result can edit limits, the buffer help topic replaces the plain
			// limit-editor topic set by InitializeComponent.
			helpContextProvider1.SetContextId(this,result.SecondaryResult!=null&&result.SecondaryResult.CanEditLimits ? HelpContextId.BufferGraphLimitEditor : HelpContextId.GraphLimitEditor);
			
			// The unit combos are wired here rather than in InitializeComponent, and the wheel
			// hook goes on the inner ComboBox control.
			toolStripComboBoxXUnit.SelectedIndexChanged+=ComboBox_SelectedIndexChanged;
      toolStripComboBoxXUnit.ComboBox.MouseWheel += ComboBox_MouseWheel;
			toolStripComboBoxYUnit.SelectedIndexChanged+=ComboBox_SelectedIndexChanged;
      toolStripComboBoxYUnit.ComboBox.MouseWheel += ComboBox_MouseWheel;

			var appearance=new Appearance
			               {
				               HorizontalAlignment=CellHorizontalAlignment.General,
				               VerticalAlignment=CellVerticalAlignment.General,
			               };
			spreadStyle=new StyleInfo
			            {
				            CellType=textCellType,
			            };
			spreadStyle.SetAppearance(appearance);

			// Locked cells show the No cursor, and editable cells show an I-beam.
			fpSpread2.SetCursor(FarPoint.Win.Spread.CursorType.LockedCell,Cursors.No);
			fpSpread2.SetCursor(FarPoint.Win.Spread.CursorType.Normal,Cursors.IBeam);
			_previous=new List<GraphLimitCache>();

			// Subscribed before the sheets are built. GraphLimitsChanged reads only result's
			// limits, whichever collection raised the event.
			result.GraphLimits.LimitChanged+=GraphLimitsChanged;
			foreach(var limit in result.GraphLimits.Items)
			{
				// For some reason, SheetViews are one big object graph, so we can't simply add/clear them out when the explicit/selected limit changes.
				// We have to add them all, and then allow users to active the one they want.
				fpSpread2.Sheets.Add(GetSheetView(result, limit));
				// The cache list grows in step with the sheets, so they share indices.
				_previous.Add(new GraphLimitCache(limit));
			}
			var rightResult=result.SecondaryResult as AppendedGraphResult;
			// A secondary result that cannot edit limits is treated as absent: it gets no sheets,
			// no caches and no subscription.
			_rightResult=rightResult!=null&&rightResult.CanEditLimits ? rightResult : null;
			if(_rightResult!=null)
			{
				_rightResult.GraphLimits.LimitChanged+=GraphLimitsChanged;
				foreach(var limit in _rightResult.GraphLimits.Items)
				{
					fpSpread2.Sheets.Add(GetSheetView(_rightResult, limit));
					_previous.Add(new GraphLimitCache(limit));
				}
			}
			// Exactly one import control is visible. The plain button imports into the left axis,
			// and the drop-down lets the user pick an axis.
			toolStripButtonImport.Visible=_rightResult==null;
			toolStripDropDownButtonImportCopyData.Visible=_rightResult!=null;

			// Hooked before sheet 0 is made the active sheet below.
			fpSpread2.ActiveSheetChanged+=ActiveSheetChanged;
			// Sheet 0 must exist before this line; the constructor assumes the result has at least
			// one graph limit, otherwise the indexer throws.
			fpSpread2.ActiveSheet=fpSpread2.Sheets[0];

			// The open dialog's filter is set once here, while the save dialog's filter is set
			// again on each export.
			Utility.InitializeFileDialogFilter(openFileDialog1, ResourceService.GetString(FileFilter.LimitFile));
			labelMeasurementName.Text=result.Name;
			// Connect needs the active sheet's Tag, so it must run after ActiveSheet is assigned
			// above.
			limitEditorSettings.Connect(result, (GraphLimit)fpSpread2.ActiveSheet.Tag);
			// EnableDisableButtons fills the unit combos, so it must run before
			// MaybeHideUnitCombo, which decides visibility from the items and text in those
			// combos.
			EnableDisableButtons();
			MaybeHideUnitCombo(toolStripComboBoxXUnit, toolStripLabelXUnit);
			MaybeHideUnitCombo(toolStripComboBoxYUnit, toolStripLabelYUnit);
			// Captured after wiring so Cancel in OnClosing can put TrackFirstLimitChannel back to
			// its value at open.
			prevTrackFirst=result.TrackFirstLimitChannel;
			if(result.HasDisplayChannel)
			{
				// Unhooked in Dispose only if DisplayChannelSetting is still non-null then.
				result.DisplayChannelSetting.ValueChanged+=DisplayChannelChanged;
				toolStripSeparatorChannel.Visible=true;
				toolStripLabelChannel.Visible=true;
				toolStripComboBoxLimitChannel.Visible=true;
				// Combo positions match channel indices, because the two channel handlers copy
				// SelectedIndex and Value directly into each other.
				foreach(string s in result.DisplayChannelSetting.Values) 
					toolStripComboBoxLimitChannel.Items.Add(s);
				// Selecting index 0 raises SelectedIndexChanged, which pushes channel 0 into
				// DisplayChannelSetting when it differs.
				toolStripComboBoxLimitChannel.SelectedIndex=0; // This needs to be here for new limits to work correctly.
			}
			else
			{
				// Without a display channel the whole channel group is hidden, and the channel
				// handlers never get items to act on.
				toolStripSeparatorChannel.Visible=false;
				toolStripLabelChannel.Visible=false;
				toolStripComboBoxLimitChannel.Visible=false;
			}
		}

		/// <summary>
		/// Tag is set before UpdateValues, so the view is already tied to its limit when it fills
		/// its grid. SetParent gives the view this dialog as its ISheetViewParent, which answers
		/// its visible-row and layout calls.
		/// </summary>
		XYLimitView GetSheetView(AppendedGraphResult result, GraphLimit limit)
		{
			var view=new XYLimitView(limit);
			view.SetParent(this);
			view.Initialize(result);
			view.Tag=limit;
			view.UpdateValues();
			return view;
		}

		/// <summary>
		/// Example: a combo with zero items is hidden along with its label; one with three units
		/// but empty Text is hidden as well; one showing a unit stays visible.
		/// </summary>
		private static void MaybeHideUnitCombo(ToolStripComboBox combo, ToolStripLabel label)
		{
			if(combo.Items.Count==0)
			{
				combo.Visible=false;
				label.Visible=false;
				return;
			}
			// With items present, the combo stays visible only when it shows text, so a list with
			// no current unit is hidden too.
			var visible=combo.Items.Count>=1 && !string.IsNullOrEmpty(combo.Text);
			combo.Visible=visible;
			label.Visible=visible;
		}

		/// <summary>
		/// The "as" cast gives the settings panel null for a sheet whose Tag is not a GraphLimit.
		/// </summary>
		private void ActiveSheetChanged(object sender, EventArgs e)
		{
			limitEditorSettings.SelectedLimit=fpSpread2.ActiveSheet.Tag as GraphLimit;
			EnableDisableButtons();
		}

		/// <summary>
		/// Fixed key this dialog reports to its TelviRixDialog base.
		/// </summary>
		protected override string WindowPrefsKey
		{
			get { return "LimitEditorDialog"; }
		}

		/// <summary>
		/// Checks only the left-axis result's limits, even when raised by the right-axis
		/// collection, so OK tracks the primary limits' validity.
		/// </summary>
		private void GraphLimitsChanged(object sender, EventArgs e)
		{
			// AllValid is read from the left-axis collection even when a right-axis limit changed.
			buttonOK.Enabled=result.GraphLimits.AllValid;
			// An empty error string clears the icon; a non-empty one shows the incomplete-limits
			// message next to OK.
			errorProviderInvalid.SetError(buttonOK,buttonOK.Enabled?string.Empty:Resources.IncompleteLimits);
		}

		/// <summary>
		/// Called after every edit, selection change and sheet switch, so the toolbar always
		/// reflects the active sheet.
		/// </summary>
		private void EnableDisableButtons()
		{
			// A sheet with no rows disables every row-dependent tool; Delete also needs a
			// selection block or an active cell.
			var valid=fpSpread2.ActiveSheet.RowCount>0;
			toolStripButtonOffset.Enabled=valid;									
			toolStripButtonExport.Enabled=valid;
			toolStripComboBoxXUnit.Enabled=valid;
			toolStripComboBoxYUnit.Enabled=valid;			
			toolStripButtonClear.Enabled=valid;
      // GetSelection(0) asks for the first selection block. A null block with a null active cell
      // leaves Delete disabled even when rows exist.
      toolStripButtonDeletePoint.Enabled = valid && (fpSpread2.ActiveSheet.GetSelection(0) != null || fpSpread2.ActiveSheet.ActiveCell != null);
			// The unit combos are refilled on every selection change; the load blocker key is what
			// keeps ComboBox_SelectedIndexChanged from writing units back while they repopulate.
			if(limitEditorSettings.SelectedLimit!=null)
			{
				// Each combo gets the selected limit's unit list, with its current unit passed in
				// as well.
				Utility.PopulateComboBoxEnforceMinimumWidth(toolStripComboBoxXUnit, SelectedLimit.XAxis.UnitList, SelectedLimit.XAxis.Unit);
				Utility.PopulateComboBoxEnforceMinimumWidth(toolStripComboBoxYUnit, SelectedLimit.YAxis.UnitList, SelectedLimit.YAxis.Unit);
			}
		}

		/// <summary>
		/// Uses a direct cast, so it expects every sheet's Tag to be a GraphLimit, as GetSheetView
		/// sets it.
		/// </summary>
		private GraphLimit SelectedLimit
		{
			get { return (GraphLimit)fpSpread2.ActiveSheet.Tag; }
		}

		/// <summary>
		/// Sheets 0 and 1 are the left-axis upper and lower limits, 2 and 3 the right-axis ones;
		/// the selected sheet's IsSecondary picks the pair.
		/// </summary>
		private GraphLimit UpperLimit
		{
			get
			{
				if(!SelectedLimit.IsSecondary)
					return GetLimit(0);
				else
					return GetLimit(2);
			}
		}
		private GraphLimit LowerLimit
		{
			get
			{
				if(!SelectedLimit.IsSecondary)
					return GetLimit(1);
				else
					return GetLimit(3);
			}
		}

		/// <summary>
		/// Returns null for an index beyond the sheet count, for example 2 or 3 when no right-axis
		/// result was added.
		/// </summary>
		private GraphLimit GetLimit(int i)
		{
			// Example: with only two left-axis sheets, GetLimit(2) returns null rather than
			// throwing.
			if (i<0 || i>=fpSpread2.Sheets.Count)
				return null;
			return (GraphLimit)fpSpread2.Sheets[i].Tag;
		}

		/// <summary>
		/// Handle units selection
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skipped while the grid is loading so repopulating the combo does not reassign the
			// limit's unit.
			if(!Blocker.IsBlocked(BLOCKER_KEY))
			{
				// The sender is compared with the ToolStripComboBox itself, which is the object
				// wired in the constructor. SelectedItem is assumed non-null once unblocked.
				if(sender==toolStripComboBoxXUnit)
				{
					// The unit is written by its string form through the axis, not as a Unit
					// value.
					SelectedLimit.XAxis.Unit=toolStripComboBoxXUnit.SelectedItem.ToString();
				}
				else if(sender==toolStripComboBoxYUnit)
				{
					SelectedLimit.YAxis.Unit=toolStripComboBoxYUnit.SelectedItem.ToString();
				}
			}
		}

    /// <summary>
    /// Swallows wheel scrolling so the pointer passing over a unit combo cannot change the unit.
    /// </summary>
    private static void ComboBox_MouseWheel(object sender, MouseEventArgs e){
      ((HandledMouseEventArgs)e).Handled=true;
    }

		/// <summary>
		/// Matches the combo text against the unit strings in the source unit's family; returns
		/// Unit.None when nothing is selected or no family member matches.
		/// </summary>
		private static Unit GetSelectedUnit(ComboBox combo, Unit srcUnit)
		{
			// Example: the combo shows a unit string; each unit in srcUnit's family is converted
			// to its string, and the first match is returned.
			if(combo.SelectedItem!=null)
			{
				string strUnit=combo.SelectedItem.ToString();
				foreach(Unit unit in UnitServices.GetUnitFamily(srcUnit))
					if(UnitServices.GetUnitString(unit)==strUnit)
						return unit;
			}
			return Unit.None;
		}

		/// <summary>
		/// Does nothing when the result has no display channel.
		/// </summary>
		private void Limits_TrackFirstChannelChanged(object sender, EventArgs e)
		{
			if(result.HasDisplayChannel) 
			{
				// The channel picker is enabled only while the first channel is not being tracked.
				toolStripComboBoxLimitChannel.Enabled=!result.TrackFirstLimitChannel;
				// When tracking the first channel, the display is forced to channel 0 and the
				// channel picker is locked.
				if(result.TrackFirstLimitChannel) 
					result.DisplayChannelSetting.Value=0;
			}
		}

		/// <summary>
		/// Asks before overwriting existing points; a decline leaves the limit untouched.
		/// </summary>
		private void CopyLimitPoints(OmDataChannelCollection data,GraphLimit limit)
		{
			// The waiting cursor lasts for the prompt and the copy, and is removed when the using
			// block ends.
			using(new WaitingCursor())
			{
				try 
				{
					// The true flag picks the import wording for the overwrite prompt.
					if(ConfirmCopyData(limit.HasData, true)) 
					{
						// The buttons are refreshed afterward because the copy can change the row
						// count from zero or to zero.
						limit.SetData(data);
						EnableDisableButtons();
					}
				}
				catch(APException apexc)
				{
					ErrorService.ReportError(apexc, false);
				}
			}
		}

		/// <summary>
		/// Copies graph trace data into the active sheet's limit, using the graph-data wording for
		/// the overwrite prompt.
		/// </summary>
		private void CopyGraphPoints(SourceDataType dataType, int dataIndex, NumberOfGraphPoints graphPoints, int pointcount)
		{
			using(new WaitingCursor()) 
			{
				try 
				{
					GraphLimit limit=SelectedLimit;
					if(ConfirmCopyData(limit.HasData, false)) 
					{
						limit.CopyFromGraphData(dataType, dataIndex, graphPoints, pointcount);
						EnableDisableButtons();
					}
				}
				catch(APException apexc)
				{
					ErrorService.ReportError(apexc, false);
				}
			}
		}

		/// <summary>
		/// Returns true without prompting when the target has no data.
		/// </summary>
		private static bool ConfirmCopyData(bool hasData, bool isImport)
		{
			// The default of true lets an empty limit be filled without asking.
			var result=true;
			if(hasData)
				result=MessageBox.Show(isImport ? Resources.ConfirmOverwriteLimitDataImport : Resources.ConfirmOverwriteLimitDataCopyGraphData, Resources.ConfirmOverwriteLimitDataTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes;
			return result;
		}

		/// <summary>
		/// Shows the help for this dialog's context, which the constructor set.
		/// </summary>
		private void buttonHelp_Click(object sender, EventArgs e)
		{
			helpContextProvider1.ShowHelp(this);		
		}

		/// <summary>
		/// Compute limit dialog
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonItemCompute_Activate(object sender, EventArgs e)
		{
			// Compute always targets the active sheet's limit, on whichever axis it lies.
			var graphLimit=SelectedLimit;
			// Limits not owned by the left-axis result are assumed to belong to the right-axis
			// result.
			var graphResult=(graphLimit==result.UpperLimitInternal || graphLimit==result.LowerLimitInternal) ? result : _rightResult;
			var yUnit=Unit.None;
			// The y unit comes from the latest acquisition, falling back to the upper, then lower,
			// limit's data; with none of them it stays Unit.None.
			var data=graphResult.GetData(graphResult.AcquisitionCount-1, false);
			if(data!=null)
				yUnit=GetSelectedUnit(toolStripComboBoxYUnit.ComboBox, data.YUnit);
			else if(graphResult.UpperLimitInternal.Data!=null)
				yUnit=GetSelectedUnit(toolStripComboBoxYUnit.ComboBox, graphResult.UpperLimitInternal.Data.YUnit);
			else if(graphResult.LowerLimitInternal.Data!=null)
				yUnit=GetSelectedUnit(toolStripComboBoxYUnit.ComboBox, graphResult.LowerLimitInternal.Data.YUnit);
			// The track-first flag is passed only when there is one trace per channel; otherwise
			// null.
			using(ComputeLimitDataDialog owsDlg=new ComputeLimitDataDialog(graphLimit, graphResult.SetupContext.UnitReferences, graphResult.Name, yUnit, graphResult.NumTracesPerChannel==1 ? (bool?)graphResult.TrackFirstLimitChannel : null))
			{
				// Modal and owned by the dialog's Owner; the using block disposes it once it
				// closes.
				owsDlg.ShowDialog(Owner);
			}
		}

		/// <summary>
		/// Clears the active sheet's selected limit data, with the same selection hold as Delete.
		/// </summary>
		private void buttonItemClear_Activate(object sender, EventArgs e)
		{
			try
			{
				// RetainSelectionBlock is held true for the operation and always reset in finally,
				// even if it throws.
				fpSpread2.RetainSelectionBlock=true;
				// The buttons are refreshed only when DeleteSelectedLimit returns true.
				if(((XYLimitView)fpSpread2.ActiveSheet).DeleteSelectedLimit())
					EnableDisableButtons();
			}
			catch(APException apexc)
			{
				ErrorService.ReportError(apexc, false);
			}
			finally
			{
				fpSpread2.RetainSelectionBlock=false;
			}
		}

		/// <summary>
		/// Each limit the import dialog supplies is copied separately, with its own overwrite
		/// prompt, so the user may accept the upper limit and decline the lower one.
		/// </summary>
		private void ImportLimits(AppendedGraphResult targetResult, GraphLimit upperLimit, GraphLimit lowerLimit)
		{
			using(var dlg=new ImportLimitsDialog(targetResult, _unitReferences))
			{
				if(dlg.ShowDialog(Owner)==DialogResult.OK)
				{
					try 
					{
            // A null side from the import dialog leaves that limit untouched.
            if (dlg.UpperLimit != null)
              CopyLimitPoints(dlg.UpperLimit, upperLimit);
            if (dlg.LowerLimit != null)
              CopyLimitPoints(dlg.LowerLimit, lowerLimit);
					}
					catch(APException apexc)
					{
						ErrorService.ReportError(apexc, false);
					}
					catch(Exception exc)
					{
						ErrorService.ReportError(new APException(ResourceService.GetString(APError.ExceptionOccurred), APError.ExceptionOccurred, exc), false);
					}
					// The buttons are refreshed after an accepted import, even if a copy failed.
					EnableDisableButtons();
				}
				// Called whether the import dialog was accepted or cancelled.
				BringToFront();
			}
		}

		private void buttonImport_Click(object sender, EventArgs e)
		{
			// Always imports into the left-axis pair, whichever sheet is active.
			ImportLimits(result, result.UpperLimitInternal, result.LowerLimitInternal);
		}

		private void importCopyRightAxisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Reached only from the menu item, which is visible only when _rightResult is
			// non-null.
			ImportLimits(_rightResult, _rightResult.UpperLimitInternal, _rightResult.LowerLimitInternal);
		}

		private void buttonExport_Click(object sender, EventArgs e)
		{
			// The view is captured before the save dialog opens, so the export uses the sheet that
			// was active on click.
			XYLimitView limitView=ActiveLimitView;
			Utility.InitializeFileDialogFilter(saveFileDialog1, ResourceService.ToResourceString(FileFilter.GraphLimitFiles));
			if(saveFileDialog1.ShowDialog(Owner)==DialogResult.OK)
			{
				try
				{
					limitView.Export(saveFileDialog1.FileName);
				}
				catch(APException apexc)
				{
					ErrorService.ReportError(apexc, false);
				}
				catch(OutOfMemoryException exc)
				{
					ErrorService.ReportError(new APException(ResourceService.GetString(APError.OutOfMemoryException), APError.OutOfMemoryException, exc), false);
				}
				catch(Exception exc)
				{
					ErrorService.ReportError(new APException(ResourceService.GetString(APError.ExceptionOccurred), APError.ExceptionOccurred, exc), false);
				}
			}
		}

		private void buttonDrawLimit_Click(object sender, EventArgs e)
		{
			// The result is set to OK before closing so OnClosing commits the limits rather than
			// restoring them, then the graph's draw tool opens.
			DialogResult=DialogResult.OK;
			Close();
			// Runs after Close, so the toolbox opens with the limits already committed by
			// OnClosing.
			_graph.ShowDrawLimitToolbox();
		}

		private void fpSpread2_CellClick(object sender, CellClickEventArgs e)
		{
			// Reads the sender's active sheet, not the view behind fpSpread2 directly.
			var view=(XYLimitView)((FpSpread)sender).ActiveSheet;
			if(view!=null && e.ColumnHeader)
			{
				// Columns come in pairs, so a header click on an odd column selects the even
				// column before it: 3 selects 2, 4 selects 4.
				var column=(e.Column%2==0) ? e.Column : e.Column-1;
				// Cancelling stops the spread's own header selection, so only SelectColumn's pair
				// selection applies.
				e.Cancel=true;
				view.SelectColumn(column);
			}
		}

		/// <summary>
		/// After adding a point, the grid scrolls to the new active cell and takes focus so typing
		/// goes into it.
		/// </summary>
		private void buttonItemAddPoint_Activate(object sender, EventArgs e)
		{
			try
			{
				var view=ActiveLimitView;
				view.AddPoint();
				fpSpread2.ShowActiveCell(VerticalPosition.Nearest, HorizontalPosition.Center);
				fpSpread2.Focus();
				EnableDisableButtons();
			}
			catch(APException apexc)
			{
				ErrorService.ReportError(apexc, false);
			}
		}

		private void buttonItemDeletePoint_Activate(object sender, EventArgs e)
		{
			try
			{
				// The selection block is kept while the confirmation box has focus, so the points
				// the user chose are still selected when they are deleted.
				fpSpread2.RetainSelectionBlock=true;
        if(MessageBox.Show(Owner, Resources.ConfirmDeleteLimitPoints, Resources.DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
				{
					var view=ActiveLimitView;
					view.DeleteSelectedPoints();
					EnableDisableButtons();
				}
			}
			catch(APException apexc)
			{
				ErrorService.ReportError(apexc, false);
			}
			finally
			{
				fpSpread2.RetainSelectionBlock=false;
			}
		}

		/// <summary>
		/// Direct cast, so it expects every sheet to be an XYLimitView, as GetSheetView creates
		/// them.
		/// </summary>
		private XYLimitView ActiveLimitView
		{
			get
			{
				return (XYLimitView)fpSpread2.ActiveSheet;
			}
		}

		/// <summary>
		/// Delete depends on the selection, so every selection change re-evaluates the buttons.
		/// </summary>
		private void fpSpread2_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			EnableDisableButtons();
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{			
			// OK keeps the edits and marks valid points on the left-axis limits; any other result
			// restores track-first and every cached limit, including right-axis ones.
			if(DialogResult==DialogResult.OK) 
			{
				foreach(var limit in result.GraphLimits.Items)
				{
					// Only the left-axis limits get SetValidPoints on OK, and right-axis limits
					// keep their edits as they are.
					limit.SetValidPoints();
				}
			}
			else 
			{
				// The track-first flag is restored before the limit data and units.
				result.TrackFirstLimitChannel=prevTrackFirst;
				foreach(var cache in _previous)
				{
					cache.Reset();
				}
			}
				
			// The base OnClosing runs after the limits are committed or restored, in both cases.
			base.OnClosing(e);
		}

		/// <summary>
		/// IndexOf gives the sheet's position in the spread, or -1 if it is not there, and viewport
		/// 0 is queried for that sheet.
		/// </summary>
		public int GetFirstVisibleRow(SheetView sheet)
		{
			var index=fpSpread2.Sheets.IndexOf(sheet);
			return fpSpread2.GetViewportTopRow(index, 0);
		}

		public int GetLastVisibleRow(SheetView sheet)
		{
			var index=fpSpread2.Sheets.IndexOf(sheet);
			return fpSpread2.GetViewportBottomRow(index, 0);
		}

		/// <summary>
		/// This ISheetViewParent callback does nothing in this dialog.
		/// </summary>
		public void UpdateDataControls(APSheetView view)
		{
		}

		private void DisplayChannelChanged(object sender, EventArgs e)
		{
			// The index check prevents the two channel handlers from re-raising each other
			// indefinitely.
			if (toolStripComboBoxLimitChannel.SelectedIndex!=result.DisplayChannelSetting.Value)
				toolStripComboBoxLimitChannel.SelectedIndex = result.DisplayChannelSetting.Value;
		}

		/// <summary>
		/// Skipped when there is no display channel setting, or when the value already matches the
		/// combo.
		/// </summary>
		private void toolStripComboBoxLimitChannel_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(result.DisplayChannelSetting!=null && result.DisplayChannelSetting.Value != toolStripComboBoxLimitChannel.SelectedIndex)
				result.DisplayChannelSetting.Value=toolStripComboBoxLimitChannel.SelectedIndex;
		}

		/// <summary>
		/// Font size requests from the sheet views are ignored.
		/// </summary>
		public void SetFontSize(float size)
		{
		}

		/// <summary>
		/// These explicit interface members pass the sheet views' requests straight to the form's
		/// own members.
		/// </summary>
		bool ISheetViewParent.Visible
		{
			get{ return Visible; }
		}

		void ISheetViewParent.SuspendLayout()
		{
      SuspendLayout();
		}

		void ISheetViewParent.ResumeLayout()
		{
      ResumeLayout();
		}

		Graphics ISheetViewParent.CreateGraphics()
		{
			return CreateGraphics();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Handlers are removed only on an explicit dispose, not on a finalizer pass.
			if(disposing)
			{
				if(components!=null)
					components.Dispose();

				if(result!=null)
				{
					// Unsubscribes whenever the secondary result is an AppendedGraphResult,
					// whether or not it was subscribed.
					if(result.SecondaryResult is AppendedGraphResult)
						((AppendedGraphResult)result.SecondaryResult).GraphLimits.LimitChanged-=GraphLimitsChanged;
					// Removes the handlers the constructor added to the left-axis result.
					result.TrackFirstLimitChannelChanged-=Limits_TrackFirstChannelChanged;
					result.GraphLimits.LimitChanged-=GraphLimitsChanged;
					if(result.DisplayChannelSetting!=null) 
						result.DisplayChannelSetting.ValueChanged-=DisplayChannelChanged;
				}
				// The snapshots are dropped, so no Reset can run after disposal.
				_previous.Clear();
				fpSpread2.ActiveSheetChanged-=ActiveSheetChanged;
				// Pairs with the Connect call in the constructor.
				limitEditorSettings.Disconnect();
				toolStripComboBoxXUnit.SelectedIndexChanged-=ComboBox_SelectedIndexChanged;
				toolStripComboBoxYUnit.SelectedIndexChanged-=ComboBox_SelectedIndexChanged;
        toolStripComboBoxXUnit.ComboBox.MouseWheel -= ComboBox_MouseWheel;
        toolStripComboBoxYUnit.ComboBox.MouseWheel -= ComboBox_MouseWheel;
				// Sheets are disposed one by one and then cleared, since clearing the collection
				// alone does not dispose them.
				foreach(SheetView sheet in fpSpread2.Sheets)
				{
					sheet.Dispose();
				}
				fpSpread2.Sheets.Clear();
			}
			base.Dispose(disposing);
		}
	}
}
