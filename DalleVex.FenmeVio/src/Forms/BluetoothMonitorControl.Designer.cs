namespace DalleVex.FenmeVio.Forms
{
	partial class BluetoothMonitorControl
	{
		private System.ComponentModel.IContainer components;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
			imageManager1 = new DalleVex.Components.ImageManager(components);
			apContextMenuStrip1 = new DalleVex.Components.APContextMenuStrip(components);
			toolStripSeparatorHelp = new System.Windows.Forms.ToolStripSeparator();
			helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			apToolStrip1 = new DalleVex.Components.APToolStrip();
			toolStripDropDownButtonActions = new System.Windows.Forms.ToolStripDropDownButton();
			connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			disconnetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparatorConnect = new System.Windows.Forms.ToolStripSeparator();
			a2DPSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			startStreamingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			stopStreamingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			avrcpTargetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hFPAudioGatewayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hfpAgOpenSCOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hfpAgDialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hfpAgRingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			hfpAgCloseSCOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hfpAgHangupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			hfpAgATCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hSPAudioGatewayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hspAgOpenSCOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hspAgCloseSCOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hspAgRingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			hspAgATCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			a2DPSinkAVRCPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			aVRCPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hFPHandsFreeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hfpHfAnswerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hfpHfRejectCallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hfpHfHangupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			hfpHfOpenSCOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hfpHfCloseSCOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			hfpHfATCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hSPHeadsetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hspHsbuttonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hspHsOpenSCOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hspHsCloseSCOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			hspHsATCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparatorProfiles = new System.Windows.Forms.ToolStripSeparator();
			copyDeviceNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			copyBluetoothAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			copyLinkKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparatorCopy = new System.Windows.Forms.ToolStripSeparator();
			bluetoothSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripButtonAvrcpLog = new System.Windows.Forms.ToolStripButton();
			toolStripButtonAtCommandLog = new System.Windows.Forms.ToolStripButton();
			apSpreadA = new DalleVex.Common.Controls.APSpread();
			apSpreadA_Sheet1 = new FarPoint.Win.Spread.SheetView();
			apContextMenuStrip1.SuspendLayout();
			apToolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)apSpreadA).BeginInit();
			((System.ComponentModel.ISupportInitialize)apSpreadA_Sheet1).BeginInit();
			SuspendLayout();
			// 
			// apContextMenuStrip1
			// 
			imageManager1.SetAPImageList(apContextMenuStrip1, "ImageManager");
			helpContextProvider1.SetContextId(apContextMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			apContextMenuStrip1.CustomImageList = null;
			apContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				toolStripSeparatorHelp,
				helpToolStripMenuItem});
			apContextMenuStrip1.Name = "apContextMenuStrip1";
			apContextMenuStrip1.Size = new System.Drawing.Size(100, 32);
			apContextMenuStrip1.Opening += apContextMenuStrip1_Opening;
			// 
			// toolStripSeparatorHelp
			// 
			toolStripSeparatorHelp.Name = "toolStripSeparatorHelp";
			toolStripSeparatorHelp.Size = new System.Drawing.Size(96, 6);
			// 
			// helpToolStripMenuItem
			// 
			apContextMenuStrip1.SetImageIndex(helpToolStripMenuItem, -1);
			helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			helpToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
			helpToolStripMenuItem.Text = "&Help";
			helpToolStripMenuItem.Click += menuButtonItemHelp_Activate;
			// 
			// apToolStrip1
			// 
			imageManager1.SetAPImageList(apToolStrip1, "ImageManager");
			apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
			apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
			apToolStrip1.ClickThrough = true;
			apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Custom;
			helpContextProvider1.SetContextId(apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			apToolStrip1.CustomImageList = null;
			apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
			apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
			apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				toolStripDropDownButtonActions,
				toolStripButtonAvrcpLog,
				toolStripButtonAtCommandLog});
			apToolStrip1.Location = new System.Drawing.Point(0, 0);
			apToolStrip1.Name = "apToolStrip1";
			apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(60, 88, 104);
			apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(60, 88, 104);
			apToolStrip1.Size = new System.Drawing.Size(691, 25);
			apToolStrip1.TabIndex = 210;
			apToolStrip1.Text = "apToolStrip1";
			// 
			// toolStripDropDownButtonActions
			// 
			toolStripDropDownButtonActions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				connectToolStripMenuItem,
				disconnetToolStripMenuItem,
				toolStripSeparatorConnect,
				a2DPSourceToolStripMenuItem,
				hFPAudioGatewayToolStripMenuItem,
				hSPAudioGatewayToolStripMenuItem,
				a2DPSinkAVRCPToolStripMenuItem,
				hFPHandsFreeToolStripMenuItem,
				hSPHeadsetToolStripMenuItem,
				toolStripSeparatorProfiles,
				copyDeviceNameToolStripMenuItem,
				copyBluetoothAddressToolStripMenuItem,
				copyLinkKeyToolStripMenuItem,
				toolStripSeparatorCopy,
				bluetoothSettingsToolStripMenuItem});
			toolStripDropDownButtonActions.ForeColor = System.Drawing.Color.Black;
			apToolStrip1.SetImageIndex(toolStripDropDownButtonActions, 134);
			toolStripDropDownButtonActions.ImageIndex = 134;
			toolStripDropDownButtonActions.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripDropDownButtonActions.MergeAction = System.Windows.Forms.MergeAction.Insert;
			toolStripDropDownButtonActions.MergeIndex = 0;
			toolStripDropDownButtonActions.Name = "toolStripDropDownButtonActions";
			toolStripDropDownButtonActions.Size = new System.Drawing.Size(76, 22);
			toolStripDropDownButtonActions.Text = "Actions";
			toolStripDropDownButtonActions.DropDownOpening += toolStripDropDownButtonActions_DropDownOpening;
			// 
			// connectToolStripMenuItem
			// 
			connectToolStripMenuItem.ImageIndex = 139;
			apToolStrip1.SetImageIndex(connectToolStripMenuItem, 139);
			connectToolStripMenuItem.Name = "connectToolStripMenuItem";
			connectToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			connectToolStripMenuItem.Text = "Connect";
			// 
			// disconnetToolStripMenuItem
			// 
			disconnetToolStripMenuItem.ImageIndex = 141;
			apToolStrip1.SetImageIndex(disconnetToolStripMenuItem, 141);
			disconnetToolStripMenuItem.Name = "disconnetToolStripMenuItem";
			disconnetToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			disconnetToolStripMenuItem.Text = "Disconnect";
			disconnetToolStripMenuItem.Click += buttonItemDisconnect_Activate;
			// 
			// toolStripSeparatorConnect
			// 
			apToolStrip1.SetImageIndex(toolStripSeparatorConnect, -1);
			toolStripSeparatorConnect.Name = "toolStripSeparatorConnect";
			toolStripSeparatorConnect.Size = new System.Drawing.Size(199, 6);
			// 
			// a2DPSourceToolStripMenuItem
			// 
			a2DPSourceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				startStreamingToolStripMenuItem,
				stopStreamingToolStripMenuItem,
				toolStripSeparator1,
				avrcpTargetToolStripMenuItem});
			apToolStrip1.SetImageIndex(a2DPSourceToolStripMenuItem, -1);
			a2DPSourceToolStripMenuItem.Name = "a2DPSourceToolStripMenuItem";
			a2DPSourceToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			a2DPSourceToolStripMenuItem.Text = "A2DP Source/AVRCP";
			// 
			// startStreamingToolStripMenuItem
			// 
			startStreamingToolStripMenuItem.ImageIndex = 145;
			apToolStrip1.SetImageIndex(startStreamingToolStripMenuItem, 145);
			startStreamingToolStripMenuItem.Name = "startStreamingToolStripMenuItem";
			startStreamingToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			startStreamingToolStripMenuItem.Text = "Start Streaming";
			startStreamingToolStripMenuItem.Click += menuButtonItemStreamingStart_Activate;
			// 
			// stopStreamingToolStripMenuItem
			// 
			stopStreamingToolStripMenuItem.ImageIndex = 146;
			apToolStrip1.SetImageIndex(stopStreamingToolStripMenuItem, 146);
			stopStreamingToolStripMenuItem.Name = "stopStreamingToolStripMenuItem";
			stopStreamingToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			stopStreamingToolStripMenuItem.Text = "Stop Streaming";
			stopStreamingToolStripMenuItem.Click += menuButtonItemStreamingStop_Activate;
			// 
			// toolStripSeparator1
			// 
			apToolStrip1.SetImageIndex(toolStripSeparator1, -1);
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(152, 6);
			// 
			// avrcpTargetToolStripMenuItem
			// 
			avrcpTargetToolStripMenuItem.ImageIndex = 133;
			apToolStrip1.SetImageIndex(avrcpTargetToolStripMenuItem, 133);
			avrcpTargetToolStripMenuItem.Name = "avrcpTargetToolStripMenuItem";
			avrcpTargetToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			avrcpTargetToolStripMenuItem.Text = "&AVRCP...";
			avrcpTargetToolStripMenuItem.Click += buttonItemSendAvrcp_Activate;
			// 
			// hFPAudioGatewayToolStripMenuItem
			// 
			hFPAudioGatewayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				hfpAgOpenSCOToolStripMenuItem,
				hfpAgDialToolStripMenuItem,
				hfpAgRingToolStripMenuItem,
				toolStripSeparator4,
				hfpAgCloseSCOToolStripMenuItem,
				hfpAgHangupToolStripMenuItem,
				toolStripSeparator5,
				hfpAgATCommandToolStripMenuItem});
			apToolStrip1.SetImageIndex(hFPAudioGatewayToolStripMenuItem, -1);
			hFPAudioGatewayToolStripMenuItem.Name = "hFPAudioGatewayToolStripMenuItem";
			hFPAudioGatewayToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			hFPAudioGatewayToolStripMenuItem.Text = "HFP Audio Gateway";
			// 
			// hfpAgOpenSCOToolStripMenuItem
			// 
			apToolStrip1.SetImageIndex(hfpAgOpenSCOToolStripMenuItem, -1);
			hfpAgOpenSCOToolStripMenuItem.Name = "hfpAgOpenSCOToolStripMenuItem";
			hfpAgOpenSCOToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hfpAgOpenSCOToolStripMenuItem.Text = "Open SCO";
			hfpAgOpenSCOToolStripMenuItem.Click += menuButtonItemHfpOpenSco_Activate;
			// 
			// hfpAgDialToolStripMenuItem
			// 
			apToolStrip1.SetImageIndex(hfpAgDialToolStripMenuItem, -1);
			hfpAgDialToolStripMenuItem.Name = "hfpAgDialToolStripMenuItem";
			hfpAgDialToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hfpAgDialToolStripMenuItem.Text = "Dial";
			hfpAgDialToolStripMenuItem.Click += menuButtonItemHfpDial_Activate;
			// 
			// hfpAgRingToolStripMenuItem
			// 
			apToolStrip1.SetImageIndex(hfpAgRingToolStripMenuItem, -1);
			hfpAgRingToolStripMenuItem.Name = "hfpAgRingToolStripMenuItem";
			hfpAgRingToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hfpAgRingToolStripMenuItem.Text = "Ring";
			hfpAgRingToolStripMenuItem.Click += menuButtonItemHfpRing_Activate;
			// 
			// toolStripSeparator4
			// 
			apToolStrip1.SetImageIndex(toolStripSeparator4, -1);
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new System.Drawing.Size(153, 6);
			// 
			// hfpAgCloseSCOToolStripMenuItem
			// 
			apToolStrip1.SetImageIndex(hfpAgCloseSCOToolStripMenuItem, -1);
			hfpAgCloseSCOToolStripMenuItem.Name = "hfpAgCloseSCOToolStripMenuItem";
			hfpAgCloseSCOToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hfpAgCloseSCOToolStripMenuItem.Text = "Close SCO";
			hfpAgCloseSCOToolStripMenuItem.Click += menuButtonItemHfpCloseSco_Activate;
			// 
			// hfpAgHangupToolStripMenuItem
			// 
			apToolStrip1.SetImageIndex(hfpAgHangupToolStripMenuItem, -1);
			hfpAgHangupToolStripMenuItem.Name = "hfpAgHangupToolStripMenuItem";
			hfpAgHangupToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hfpAgHangupToolStripMenuItem.Text = "Hangup";
			hfpAgHangupToolStripMenuItem.Click += menuButtonItemHfpHangup_Activate;
			// 
			// toolStripSeparator5
			// 
			apToolStrip1.SetImageIndex(toolStripSeparator5, -1);
			toolStripSeparator5.Name = "toolStripSeparator5";
			toolStripSeparator5.Size = new System.Drawing.Size(153, 6);
			// 
			// hfpAgATCommandToolStripMenuItem
			// 
			hfpAgATCommandToolStripMenuItem.ImageIndex = 135;
			apToolStrip1.SetImageIndex(hfpAgATCommandToolStripMenuItem, 135);
			hfpAgATCommandToolStripMenuItem.Name = "hfpAgATCommandToolStripMenuItem";
			hfpAgATCommandToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hfpAgATCommandToolStripMenuItem.Text = "AT Command...";
			hfpAgATCommandToolStripMenuItem.Click += menuButtonItemHfpAgAtCommand_Activate;
			// 
			// hSPAudioGatewayToolStripMenuItem
			// 
			hSPAudioGatewayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				hspAgOpenSCOToolStripMenuItem,
				hspAgCloseSCOToolStripMenuItem,
				hspAgRingToolStripMenuItem,
				toolStripSeparator6,
				hspAgATCommandToolStripMenuItem});
			apToolStrip1.SetImageIndex(hSPAudioGatewayToolStripMenuItem, -1);
			hSPAudioGatewayToolStripMenuItem.Name = "hSPAudioGatewayToolStripMenuItem";
			hSPAudioGatewayToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			hSPAudioGatewayToolStripMenuItem.Text = "HSP Audio Gateway";
			// 
			// hspAgOpenSCOToolStripMenuItem
			// 
			apToolStrip1.SetImageIndex(hspAgOpenSCOToolStripMenuItem, -1);
			hspAgOpenSCOToolStripMenuItem.Name = "hspAgOpenSCOToolStripMenuItem";
			hspAgOpenSCOToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hspAgOpenSCOToolStripMenuItem.Text = "Open SCO";
			hspAgOpenSCOToolStripMenuItem.Click += menuButtonItemHspOpenSco_Activate;
			// 
			// hspAgCloseSCOToolStripMenuItem
			// 
			apToolStrip1.SetImageIndex(hspAgCloseSCOToolStripMenuItem, -1);
			hspAgCloseSCOToolStripMenuItem.Name = "hspAgCloseSCOToolStripMenuItem";
			hspAgCloseSCOToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hspAgCloseSCOToolStripMenuItem.Text = "Close SCO";
			hspAgCloseSCOToolStripMenuItem.Click += menuButtonItemHspCloseSco_Activate;
			// 
			// hspAgRingToolStripMenuItem
			// 
			apToolStrip1.SetImageIndex(hspAgRingToolStripMenuItem, -1);
			hspAgRingToolStripMenuItem.Name = "hspAgRingToolStripMenuItem";
			hspAgRingToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hspAgRingToolStripMenuItem.Text = "Ring";
			hspAgRingToolStripMenuItem.Click += menuButtonItemRingHsp_Activate;
			// 
			// toolStripSeparator6
			// 
			apToolStrip1.SetImageIndex(toolStripSeparator6, -1);
			toolStripSeparator6.Name = "toolStripSeparator6";
			toolStripSeparator6.Size = new System.Drawing.Size(153, 6);
			// 
			// hspAgATCommandToolStripMenuItem
			// 
			hspAgATCommandToolStripMenuItem.ImageIndex = 135;
			apToolStrip1.SetImageIndex(hspAgATCommandToolStripMenuItem, 135);
			hspAgATCommandToolStripMenuItem.Name = "hspAgATCommandToolStripMenuItem";
			hspAgATCommandToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hspAgATCommandToolStripMenuItem.Text = "AT Command...";
			hspAgATCommandToolStripMenuItem.Click += menuButtonItemHspAgAtCommand_Activate;
			// 
			// a2DPSinkAVRCPToolStripMenuItem
			// 
			a2DPSinkAVRCPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				aVRCPToolStripMenuItem});
			apToolStrip1.SetImageIndex(a2DPSinkAVRCPToolStripMenuItem, -1);
			a2DPSinkAVRCPToolStripMenuItem.Name = "a2DPSinkAVRCPToolStripMenuItem";
			a2DPSinkAVRCPToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			a2DPSinkAVRCPToolStripMenuItem.Text = "A2DP Sink/AVRCP";
			// 
			// aVRCPToolStripMenuItem
			// 
			aVRCPToolStripMenuItem.ImageIndex = 133;
			apToolStrip1.SetImageIndex(aVRCPToolStripMenuItem, 133);
			aVRCPToolStripMenuItem.Name = "aVRCPToolStripMenuItem";
			aVRCPToolStripMenuItem.Click += buttonItemSendAvrcp_Activate;
			aVRCPToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			aVRCPToolStripMenuItem.Text = "AVRCP...";
			// 
			// hFPHandsFreeToolStripMenuItem
			// 
			hFPHandsFreeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				hfpHfAnswerToolStripMenuItem,
				hfpHfRejectCallToolStripMenuItem,
				hfpHfHangupToolStripMenuItem,
				toolStripSeparator7,
				hfpHfOpenSCOToolStripMenuItem,
				hfpHfCloseSCOToolStripMenuItem,
				toolStripSeparator8,
				hfpHfATCommandToolStripMenuItem});
			apToolStrip1.SetImageIndex(hFPHandsFreeToolStripMenuItem, -1);
			hFPHandsFreeToolStripMenuItem.Name = "hFPHandsFreeToolStripMenuItem";
			hFPHandsFreeToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			hFPHandsFreeToolStripMenuItem.Text = "HFP Hands-Free";
			// 
			// hfpHfAnswerToolStripMenuItem
			// 
			hfpHfAnswerToolStripMenuItem.ImageIndex = 153;
			apToolStrip1.SetImageIndex(hfpHfAnswerToolStripMenuItem, 153);
			hfpHfAnswerToolStripMenuItem.Name = "hfpHfAnswerToolStripMenuItem";
			hfpHfAnswerToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hfpHfAnswerToolStripMenuItem.Text = "Answer";
			hfpHfAnswerToolStripMenuItem.Click += menuButtonItemAnswerHfp_Activate;
			// 
			// hfpHfRejectCallToolStripMenuItem
			// 
			hfpHfRejectCallToolStripMenuItem.ImageIndex = 153;
			apToolStrip1.SetImageIndex(hfpHfRejectCallToolStripMenuItem, 153);
			hfpHfRejectCallToolStripMenuItem.Name = "hfpHfRejectCallToolStripMenuItem";
			hfpHfRejectCallToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hfpHfRejectCallToolStripMenuItem.Text = "Reject Call";
			hfpHfRejectCallToolStripMenuItem.Click += menuButtonItemReject_Activate;
			// 
			// hfpHfHangupToolStripMenuItem
			// 
			hfpHfHangupToolStripMenuItem.ImageIndex = 153;
			apToolStrip1.SetImageIndex(hfpHfHangupToolStripMenuItem, 153);
			hfpHfHangupToolStripMenuItem.Name = "hfpHfHangupToolStripMenuItem";
			hfpHfHangupToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hfpHfHangupToolStripMenuItem.Text = "Hangup";
			hfpHfHangupToolStripMenuItem.Click += menuButtonItemHangup_Activate;
			// 
			// toolStripSeparator7
			// 
			apToolStrip1.SetImageIndex(toolStripSeparator7, 153);
			toolStripSeparator7.Name = "toolStripSeparator7";
			toolStripSeparator7.Size = new System.Drawing.Size(153, 6);
			// 
			// hfpHfOpenSCOToolStripMenuItem
			// 
			hfpHfOpenSCOToolStripMenuItem.ImageIndex = 153;
			apToolStrip1.SetImageIndex(hfpHfOpenSCOToolStripMenuItem, 153);
			hfpHfOpenSCOToolStripMenuItem.Name = "hfpHfOpenSCOToolStripMenuItem";
			hfpHfOpenSCOToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hfpHfOpenSCOToolStripMenuItem.Text = "Open SCO";
			hfpHfOpenSCOToolStripMenuItem.Click += menuButtonItemOpenScoHf_Activate;
			// 
			// hfpHfCloseSCOToolStripMenuItem
			// 
			hfpHfCloseSCOToolStripMenuItem.ImageIndex = 153;
			apToolStrip1.SetImageIndex(hfpHfCloseSCOToolStripMenuItem, 153);
			hfpHfCloseSCOToolStripMenuItem.Name = "hfpHfCloseSCOToolStripMenuItem";
			hfpHfCloseSCOToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hfpHfCloseSCOToolStripMenuItem.Text = "Close SCO";
			hfpHfCloseSCOToolStripMenuItem.Click += menuButtonItemCloseScoHf_Activate;
			// 
			// toolStripSeparator8
			// 
			apToolStrip1.SetImageIndex(toolStripSeparator8, -1);
			toolStripSeparator8.Name = "toolStripSeparator8";
			toolStripSeparator8.Size = new System.Drawing.Size(153, 6);
			// 
			// hfpHfATCommandToolStripMenuItem
			// 
			hfpHfATCommandToolStripMenuItem.ImageIndex = 135;
			apToolStrip1.SetImageIndex(hfpHfATCommandToolStripMenuItem, 135);
			hfpHfATCommandToolStripMenuItem.Name = "hfpHfATCommandToolStripMenuItem";
			hfpHfATCommandToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hfpHfATCommandToolStripMenuItem.Text = "AT Command...";
			hfpHfATCommandToolStripMenuItem.Click += buttonItemSendATCommand_Activate;
			// 
			// hSPHeadsetToolStripMenuItem
			// 
			hSPHeadsetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				hspHsbuttonToolStripMenuItem,
				hspHsOpenSCOToolStripMenuItem,
				hspHsCloseSCOToolStripMenuItem,
				hspHsATCommandToolStripMenuItem});
			apToolStrip1.SetImageIndex(hSPHeadsetToolStripMenuItem, -1);
			hSPHeadsetToolStripMenuItem.Name = "hSPHeadsetToolStripMenuItem";
			hSPHeadsetToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			hSPHeadsetToolStripMenuItem.Text = "HSP Headset";
			// 
			// hspHsbuttonToolStripMenuItem
			// 
			hspHsbuttonToolStripMenuItem.ImageIndex = 153;
			apToolStrip1.SetImageIndex(hspHsbuttonToolStripMenuItem, 153);
			hspHsbuttonToolStripMenuItem.Name = "hspHsbuttonToolStripMenuItem";
			hspHsbuttonToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hspHsbuttonToolStripMenuItem.Text = "Button";
			hspHsbuttonToolStripMenuItem.Click += menuButtonItemHspButton_Activate;
			// 
			// hspHsOpenSCOToolStripMenuItem
			// 
			hspHsOpenSCOToolStripMenuItem.ImageIndex = 153;
			apToolStrip1.SetImageIndex(hspHsOpenSCOToolStripMenuItem, 153);
			hspHsOpenSCOToolStripMenuItem.Name = "hspHsOpenSCOToolStripMenuItem";
			hspHsOpenSCOToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hspHsOpenSCOToolStripMenuItem.Text = "Open SCO";
			hspHsOpenSCOToolStripMenuItem.Click += menuButtonItemOpenScoHs_Activate;
			// 
			// hspHsCloseSCOToolStripMenuItem
			// 
			hspHsCloseSCOToolStripMenuItem.ImageIndex = 153;
			apToolStrip1.SetImageIndex(hspHsCloseSCOToolStripMenuItem, 153);
			hspHsCloseSCOToolStripMenuItem.Name = "hspHsCloseSCOToolStripMenuItem";
			hspHsCloseSCOToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hspHsCloseSCOToolStripMenuItem.Text = "Close SCO";
			hspHsCloseSCOToolStripMenuItem.Click += menuButtonItemCloseScoHS_Activate;
			// 
			// hspHsATCommandToolStripMenuItem
			// 
			hspHsATCommandToolStripMenuItem.ImageIndex = 135;
			apToolStrip1.SetImageIndex(hspHsATCommandToolStripMenuItem, 135);
			hspHsATCommandToolStripMenuItem.Name = "hspHsATCommandToolStripMenuItem";
			hspHsATCommandToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			hspHsATCommandToolStripMenuItem.Text = "AT Command...";
			hspHsATCommandToolStripMenuItem.Click += menuButtonItemHspHsATCommand_Activate;
			// 
			// toolStripSeparatorProfiles
			// 
			apToolStrip1.SetImageIndex(toolStripSeparatorProfiles, -1);
			toolStripSeparatorProfiles.Name = "toolStripSeparatorProfiles";
			toolStripSeparatorProfiles.Size = new System.Drawing.Size(199, 6);
			// 
			// copyDeviceNameToolStripMenuItem
			// 
			copyDeviceNameToolStripMenuItem.ImageIndex = 17;
			apToolStrip1.SetImageIndex(copyDeviceNameToolStripMenuItem, 17);
			copyDeviceNameToolStripMenuItem.Name = "copyDeviceNameToolStripMenuItem";
			copyDeviceNameToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			copyDeviceNameToolStripMenuItem.Text = "Copy Device Name";
			copyDeviceNameToolStripMenuItem.Click += copyDeviceNameToolStripMenuItem_Click;
			// 
			// copyBluetoothAddressToolStripMenuItem
			// 
			copyBluetoothAddressToolStripMenuItem.ImageIndex = 134;
			apToolStrip1.SetImageIndex(copyBluetoothAddressToolStripMenuItem, 134);
			copyBluetoothAddressToolStripMenuItem.Name = "copyBluetoothAddressToolStripMenuItem";
			copyBluetoothAddressToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			copyBluetoothAddressToolStripMenuItem.Text = "Copy Bluetooth Address";
			copyBluetoothAddressToolStripMenuItem.Click += menuButtonItemCopyBluetoothAddress_Activate;
			// 
			// copyLinkKeyToolStripMenuItem
			// 
			copyLinkKeyToolStripMenuItem.ImageIndex = 132;
			apToolStrip1.SetImageIndex(copyLinkKeyToolStripMenuItem, 132);
			copyLinkKeyToolStripMenuItem.Name = "copyLinkKeyToolStripMenuItem";
			copyLinkKeyToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			copyLinkKeyToolStripMenuItem.Text = "Copy Link Key";
			copyLinkKeyToolStripMenuItem.Click += buttonItemCopyLinkKey_Activate;
			// 
			// toolStripSeparatorCopy
			// 
			apToolStrip1.SetImageIndex(toolStripSeparatorCopy, -1);
			toolStripSeparatorCopy.Name = "toolStripSeparatorCopy";
			toolStripSeparatorCopy.Size = new System.Drawing.Size(199, 6);
			// 
			// bluetoothSettingsToolStripMenuItem
			// 
			bluetoothSettingsToolStripMenuItem.ImageIndex = 134;
			apToolStrip1.SetImageIndex(bluetoothSettingsToolStripMenuItem, 134);
			bluetoothSettingsToolStripMenuItem.Name = "bluetoothSettingsToolStripMenuItem";
			bluetoothSettingsToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			bluetoothSettingsToolStripMenuItem.Text = "Bluetooth Settings...";
			bluetoothSettingsToolStripMenuItem.Click += buttonItemSettings_Activate;
			// 
			// toolStripButtonAvrcpLog
			// 
			toolStripButtonAvrcpLog.ForeColor = System.Drawing.Color.Black;
			toolStripButtonAvrcpLog.ImageIndex = 133;
			apToolStrip1.SetImageIndex(toolStripButtonAvrcpLog, 133);
			toolStripButtonAvrcpLog.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonAvrcpLog.MergeAction = System.Windows.Forms.MergeAction.Insert;
			toolStripButtonAvrcpLog.MergeIndex = 1;
			toolStripButtonAvrcpLog.Name = "toolStripButtonAvrcpLog";
			toolStripButtonAvrcpLog.Size = new System.Drawing.Size(86, 22);
			toolStripButtonAvrcpLog.Text = "AVRCP Log";
			toolStripButtonAvrcpLog.ToolTipText = "Show log of received AVRCP commands";
			toolStripButtonAvrcpLog.Click += toolStripButtonAvrcpLog_Click;
			// 
			// toolStripButtonAtCommandLog
			// 
			toolStripButtonAtCommandLog.ForeColor = System.Drawing.Color.Black;
			toolStripButtonAtCommandLog.ImageIndex = 135;
			apToolStrip1.SetImageIndex(toolStripButtonAtCommandLog, 135);
			toolStripButtonAtCommandLog.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonAtCommandLog.Name = "toolStripButtonAtCommandLog";
			toolStripButtonAtCommandLog.Size = new System.Drawing.Size(92, 22);
			toolStripButtonAtCommandLog.Text = "AT Cmd Log";
			toolStripButtonAtCommandLog.Click += toolStripButtonAtCommandLog_Click;
			// 
			// apSpreadA
			// 
			apSpreadA.AccessibleDescription = "";
			apSpreadA.AllowUserZoom = false;
			apSpreadA.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			helpContextProvider1.SetContextId(apSpreadA, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			apSpreadA.ContextMenuStrip = apContextMenuStrip1;
			apSpreadA.Dock = System.Windows.Forms.DockStyle.Fill;
			apSpreadA.FocusRenderer = defaultFocusIndicatorRenderer1;
			apSpreadA.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadA.HorizontalScrollBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			apSpreadA.HorizontalScrollBar.Name = "";
			apSpreadA.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
			apSpreadA.HorizontalScrollBar.TabIndex = 0;
			apSpreadA.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			apSpreadA.Location = new System.Drawing.Point(0, 25);
			apSpreadA.Name = "apSpreadA";
			apSpreadA.RetainSelectionBlock = false;
			apSpreadA.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			apSpreadA.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
				apSpreadA_Sheet1});
			apSpreadA.Size = new System.Drawing.Size(691, 148);
			apSpreadA.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			apSpreadA.TabIndex = 6;
			apSpreadA.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadA.VerticalScrollBar.Name = "";
			apSpreadA.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
			apSpreadA.VerticalScrollBar.TabIndex = 3;
			apSpreadA.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			apSpreadA.VisualStyles = FarPoint.Win.VisualStyles.Off;
			apSpreadA.Paint += apSpreadA_Paint;
			// 
			// apSpreadA_Sheet1
			// 
			apSpreadA_Sheet1.Reset();
			apSpreadA_Sheet1.SheetName = "Sheet1";
			apSpreadA_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			apSpreadA_Sheet1.ColumnCount = 2;
			apSpreadA_Sheet1.RowCount = 0;
			apSpreadA_Sheet1.ActiveRowIndex = -1;
			apSpreadA_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
			apSpreadA_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Field";
			apSpreadA_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Value";
			apSpreadA_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			apSpreadA_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			apSpreadA_Sheet1.ColumnHeader.Rows.Default.Height = 23F;
			apSpreadA_Sheet1.Columns.Get(0).CellType = textCellType1;
			apSpreadA_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			apSpreadA_Sheet1.Columns.Get(0).Label = "Field";
			apSpreadA_Sheet1.Columns.Get(0).Locked = true;
			apSpreadA_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			apSpreadA_Sheet1.Columns.Get(1).CellType = textCellType2;
			apSpreadA_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			apSpreadA_Sheet1.Columns.Get(1).Label = "Value";
			apSpreadA_Sheet1.Columns.Get(1).Locked = true;
			apSpreadA_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			apSpreadA_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			apSpreadA_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
			apSpreadA_Sheet1.RowHeader.Visible = false;
			apSpreadA_Sheet1.Rows.Default.Height = 23F;
			apSpreadA_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			apSpreadA_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
			apSpreadA_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			apSpreadA.SetActiveViewport(0, -1, 0);
			// 
			// BluetoothMonitorControl
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.BluetoothMonitor);
			Controls.Add(apSpreadA);
			Controls.Add(apToolStrip1);
			Name = "BluetoothMonitorControl";
			Size = new System.Drawing.Size(691, 173);
			apContextMenuStrip1.ResumeLayout(false);
			apToolStrip1.ResumeLayout(false);
			apToolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)apSpreadA).EndInit();
			((System.ComponentModel.ISupportInitialize)apSpreadA_Sheet1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private DalleVex.Components.ImageManager imageManager1;
		private DalleVex.Common.Controls.APSpread apSpreadA;
		private FarPoint.Win.Spread.SheetView apSpreadA_Sheet1;
		private DalleVex.Components.APContextMenuStrip apContextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private DalleVex.Components.APToolStrip apToolStrip1;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonActions;
		private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem disconnetToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorConnect;
		private System.Windows.Forms.ToolStripMenuItem a2DPSourceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hFPAudioGatewayToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hSPAudioGatewayToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem a2DPSinkAVRCPToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hFPHandsFreeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hSPHeadsetToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorProfiles;
		private System.Windows.Forms.ToolStripMenuItem copyBluetoothAddressToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyLinkKeyToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorCopy;
		private System.Windows.Forms.ToolStripMenuItem bluetoothSettingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startStreamingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stopStreamingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hfpAgOpenSCOToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hfpAgDialToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hfpAgRingToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem hfpAgCloseSCOToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hfpAgHangupToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem hfpAgATCommandToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hspAgOpenSCOToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hspAgCloseSCOToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hspAgRingToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem hspAgATCommandToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aVRCPToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hfpHfAnswerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hfpHfRejectCallToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hfpHfHangupToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem hfpHfOpenSCOToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hfpHfCloseSCOToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem hfpHfATCommandToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hspHsbuttonToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hspHsOpenSCOToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hspHsCloseSCOToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hspHsATCommandToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorHelp;
		private System.Windows.Forms.ToolStripButton toolStripButtonAvrcpLog;
		private System.Windows.Forms.ToolStripButton toolStripButtonAtCommandLog;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem avrcpTargetToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyDeviceNameToolStripMenuItem;
	}
}
