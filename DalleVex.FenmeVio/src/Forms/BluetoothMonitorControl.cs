/*
 * Shows Bluetooth link details as a two-column field/value grid, with a toolbar and context menu
 * of connection, profile and clipboard actions. Connect wires the control to a
 * BluetoothMonitorModel, the Bluetooth statebase variables and the active setup's connectors. A
 * change in any of these runs LoadGrid, which refills the grid, resizes columns and calls
 * EnableToolbarButtons so that menu state follows the live Bluetooth state. One set of menu items
 * is shared between the toolbar's Actions drop-down and the context menu, and each opening handler
 * moves the items to the menu being shown. When the monitor is inactive, the grid's paint handler
 * draws a status message over it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.FenmeVio.UserModel.Monitors;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.UserModel.Properties;
using FarPoint.Win.Spread;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Forms
{
	internal partial class BluetoothMonitorControl : FloatableSignalMeterControl
	{
		#region Private Fields

		/// <summary>
		/// Every label the grid can show: the three fixed device fields plus one per
		/// BluetoothLinkStatusField value. MinWidth sizes the control from these strings.
		/// </summary>
		private readonly List<string> fieldNames;
		private BluetoothMonitorModel _model;
		private BluetoothSettings _settings;
		private BluetoothKind _bluetooth;
		private IBoolKind_ReadOnly _monitorActive;
		private ISignalPathSetupStateVars _setup;

		#endregion

		#region Construction



		public BluetoothMonitorControl()
			: base(UserModelResources.SignalMonitor_Bluetooth, "BluetoothMonitor")
		{
			// Filled before InitializeComponent, so it is complete before any layout or MinWidth
			// query can use it.
			fieldNames = new List<string> {
                UserModelResources.BluetoothMonitor_DeviceName,
                UserModelResources.BluetoothMonitor_DeviceAddress,
                UserModelResources.BluetoothMonitor_LinkKey };
			foreach (BluetoothLinkStatusField v in Enum.GetValues(typeof(BluetoothLinkStatusField)))
			{
				fieldNames.Add(ResourceService.GetString(v));
			}
			InitializeComponent();

			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		/// <summary>
		/// Order matters: _bluetooth, _monitorActive and _settings must be set before LoadGrid
		/// runs, because LoadGrid and EnableToolbarButtons read them. Handlers added here are
		/// removed in Dispose.
		/// </summary>
		public void Connect(BluetoothSettings settings, BluetoothMonitorModel model, IInputSignalMonitorDockHost host)
		{
			_model = model;
			_model.PropertyChanged += ModelOnPropertyChanged;
			_settings = settings;
			Connect(model, host);
			_bluetooth = OmManager.Instance.Statebase.Bluetooth;
			_monitorActive = OmManager.Instance.Statebase.BluetoothMonitorActive;
			_monitorActive.ValueChanged += BluetoothMonitorActive_ValueChanged;
			// The connectors are the active signal path's.
			_setup = OmManager.Instance.Statebase.ActiveSetup;
			// The active setup may be null, in which case connector changes are not followed.
			if (_setup != null)
				_setup.InputOrOutputConnectorChanged += Connectors_ValueChanged;
			LoadGrid();
			AdjustFontSizeToFit();
		}

		private void ModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			LoadGrid();
		}

		private void Connectors_ValueChanged(object sender, EventArgs e)
		{
			LoadGrid();
		}

		/// <summary>
		/// Recomputes the Enabled and Visible state of every action from the current statebase
		/// values. It runs after each grid load and each time either menu opens.
		/// </summary>
		private void EnableToolbarButtons()
		{
			bool connected = _monitorActive.Value;
			BluetoothProfileSet profiles = _bluetooth.Profiles.Value;
			BTDeviceInfo device = _bluetooth.ConnectedDevice.Value;
			bool deviceConnected = device != null;
			// Connect also needs a non-empty submenu, which is filled only by LoadDeviceMenus
			// while the monitor is active.
			connectToolStripMenuItem.Enabled = connected && profiles != 0 && connectToolStripMenuItem.DropDownItems.Count > 0;
			disconnetToolStripMenuItem.Enabled = connected && deviceConnected;
			copyLinkKeyToolStripMenuItem.Enabled = deviceConnected;
			copyBluetoothAddressToolStripMenuItem.Enabled = deviceConnected;
			copyDeviceNameToolStripMenuItem.Enabled = deviceConnected;
			bluetoothSettingsToolStripMenuItem.Enabled = connected;
			toolStripDropDownButtonActions.Enabled = connected;

			toolStripButtonAvrcpLog.Enabled = connected && (uint)profiles != 0;
			toolStripButtonAtCommandLog.Enabled = connected && (uint)profiles != 0;
			toolStripButtonAtCommandLog.Visible = _model.AtCommandsLogEnabled;

			// Each profile submenu is shown only when the profile set equals one of the exact
			// values tested. Any other value, including zero, hides all of them.
			a2DPSourceToolStripMenuItem.Visible = (profiles == BluetoothProfileSet.A2dpSource || profiles == BluetoothProfileSet.A2dpSourceAvrcp);
			a2DPSinkAVRCPToolStripMenuItem.Visible = (profiles == BluetoothProfileSet.A2dpSinkAvrcp || profiles == BluetoothProfileSet.Avrcp);
			hFPAudioGatewayToolStripMenuItem.Visible = profiles == BluetoothProfileSet.A2dpSource;
			hSPAudioGatewayToolStripMenuItem.Visible = profiles == BluetoothProfileSet.A2dpSourceAvrcp;
			hFPHandsFreeToolStripMenuItem.Visible = profiles == BluetoothProfileSet.A2dpSinkAvrcp;
			hSPHeadsetToolStripMenuItem.Visible = profiles == BluetoothProfileSet.Avrcp;
			toolStripSeparatorProfiles.Visible = (uint)profiles != 0;

			// Start and Stop swap visibility on the streaming flag, so only one shows at a time.
			// Both are disabled until A2DP is connected.
			startStreamingToolStripMenuItem.Visible = !_bluetooth.IsA2dpStreamingStarted.Value;
			startStreamingToolStripMenuItem.Enabled = _bluetooth.IsA2dpConnected.Value;
			stopStreamingToolStripMenuItem.Visible = _bluetooth.IsA2dpStreamingStarted.Value;
			stopStreamingToolStripMenuItem.Enabled = _bluetooth.IsA2dpConnected.Value;

			bool sco = _bluetooth.CanOpenSco.Value;
			hfpAgOpenSCOToolStripMenuItem.Enabled = sco;
			hspAgOpenSCOToolStripMenuItem.Enabled = sco;

			bool call = _bluetooth.CanMakeCall.Value;
			hfpAgDialToolStripMenuItem.Enabled = call;
			hfpAgRingToolStripMenuItem.Enabled = call;
			hspAgRingToolStripMenuItem.Enabled = call;

			bool closeSco = _bluetooth.CanCloseSco.Value;
			hfpAgCloseSCOToolStripMenuItem.Enabled = closeSco;
			hspAgCloseSCOToolStripMenuItem.Enabled = closeSco;

			aVRCPToolStripMenuItem.Enabled = _bluetooth.IsA2dpConnected.Value || _bluetooth.IsAvrcpConnected.Value;
			hfpAgATCommandToolStripMenuItem.Enabled = _bluetooth.IsHfpConnected.Value;

			hfpAgHangupToolStripMenuItem.Enabled = _bluetooth.IsCall.Value;
			hfpHfHangupToolStripMenuItem.Enabled = _bluetooth.IsCall.Value;

			hspHsbuttonToolStripMenuItem.Enabled = _bluetooth.IsHspConnected.Value;

			bool ring = _bluetooth.IsCallRinging.Value;
			hfpHfAnswerToolStripMenuItem.Enabled = ring;
			hfpHfRejectCallToolStripMenuItem.Enabled = ring;

			hfpHfOpenSCOToolStripMenuItem.Enabled = sco;
			hspHsOpenSCOToolStripMenuItem.Enabled = sco;

			hfpHfCloseSCOToolStripMenuItem.Enabled = closeSco;
			hspHsCloseSCOToolStripMenuItem.Enabled = closeSco;

		}

		/// <summary>
		/// The grid's text colour and the paint overlay both depend on this flag, so the grid is
		/// reloaded and the control repainted.
		/// </summary>
		private void BluetoothMonitorActive_ValueChanged(object sender, EventArgs e)
		{
			LoadGrid();
			Invalidate();
		}


		#endregion

		#region Overrides

		/// <summary>
		/// Column 0 takes the larger of its preferred width and its header label width, each padded
		/// by 10%, capped at half the client width. Column 1 takes its preferred width, capped at
		/// the padded width of MaxWidthString, or the remaining client width if that is larger.
		/// Example: a 691-pixel client caps column 0 at 345.5. If column 0 ends up at 200, column 1
		/// gets at least 691 - 200 - 4 = 487.
		/// </summary>
		protected override void ResizeColumns()
		{
			float width = apSpreadA_Sheet1.GetPreferredColumnWidth(0) * 1.1f;
			float labelWidth, valueWidth;
			using (var g = Graphics.FromHwnd(apSpreadA.Handle))
			{
				labelWidth = g.MeasureString(apSpreadA_Sheet1.Columns[0].Label, apSpreadA.Font).Width * 1.1f;
				valueWidth = g.MeasureString(MaxWidthString, apSpreadA.Font).Width * 1.1f;
			}
			width = Math.Min(ClientSize.Width / 2f, Math.Max(width, labelWidth));
			apSpreadA_Sheet1.Columns[0].Width = width;
			width = apSpreadA_Sheet1.GetPreferredColumnWidth(1);
			width = Math.Min(width, valueWidth);
			apSpreadA_Sheet1.Columns[1].Width = Math.Max(
				width,
				ClientSize.Width - apSpreadA_Sheet1.Columns[0].Width - 4);
		}

		protected override Control PrimaryControl { get { return apSpreadA; } }

		protected override IEnumerable<FpSpread> SpreadControls
		{
			get
			{
				yield return apSpreadA;
			}
		}

		protected override bool UsePreferredColumnWidthForCalculations { get { return true; } }

		/// <summary>
		/// Its measured width is the upper limit for the value column's content-based width in
		/// ResizeColumns.
		/// </summary>
		private const string MaxWidthString = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
		private string lastStatusMessage;
		/// <summary>
		/// Holds the font size passed by ref to Utility.DrawInvalidText between paints. It is reset
		/// to -1, its starting value, whenever the message text changes or the control is resized.
		/// </summary>
		private float messageFontSize = -1;

		private void apSpreadA_Paint(object sender, PaintEventArgs e)
		{
			// Paints while the application is not running skip the overlay entirely.
			if (!InstanceMgr.IsRunning)
			{
				return;
			}
			string statusMessage = null;
			// A message is drawn only while the monitor is inactive, and a required firmware
			// update takes priority over the generic not-available text.
			if (!_monitorActive.Value)
			{
				statusMessage = _settings.IsFirmwareUpdateRequired
					? ResourceService.GetString(BluetoothProfileValidFlags.FirmwareUpgradeNeeded)
					: Resources.BluetoothMonitorNotAvailable;
			}

			if (statusMessage != null)
			{
				var spread = (APSpread)sender;
				// The drawing rectangle is inset by one scrollbar width on the left and one
				// column-header height at the top. It is shrunk by twice each amount, so the same
				// margin is also left on the right and bottom.
				Rectangle rect = spread.ClientRectangle;
				rect.X += spread.GetVerticalScrollBarWidth();
				rect.Y += (int)spread.Sheets[0].ColumnHeader.Rows[0].Height;
				rect.Width -= spread.GetVerticalScrollBarWidth() * 2;
				rect.Height -= (int)spread.Sheets[0].ColumnHeader.Rows[0].Height * 2;

				if (statusMessage != lastStatusMessage)
				{
					messageFontSize = -1;
				}
				Utility.DrawInvalidText(rect, Font.FontFamily, statusMessage, e.Graphics, ref messageFontSize);
			}
			// Recorded every paint, including null, so the next non-null message counts as changed
			// and its font size is recomputed.
			lastStatusMessage = statusMessage;
		}

		public override bool IsValid
		{
			// The monitor counts as valid only when the hardware reports a version greater than
			// zero.
			get { return OmManager.Instance.HardwareInfo.AzulVersion > 0; }
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			// A floating monitor always shows the vertical scrollbar, while a docked one shows it
			// only when needed. The view is scrolled back to the top after each parent change.
			apSpreadA.VerticalScrollBarPolicy = IsDocked ? ScrollBarPolicy.AsNeeded : ScrollBarPolicy.Always;
			apSpreadA.SetViewportTopRow(0, 0);
		}

		protected override ToolStrip MonitorToolbar { get { return apToolStrip1; } }

		/// <summary>
		/// The toolbar is hidden before the base undock logic runs.
		/// </summary>
		protected override void AfterUndock()
		{
			apToolStrip1.Visible = false;
			base.AfterUndock();
		}

		/// <summary>
		/// Docking refreshes the Connect submenu and shows the toolbar before reloading the grid,
		/// so that the final EnableToolbarButtons call sees the refreshed submenu.
		/// </summary>
		protected override void AfterDock()
		{
			base.AfterDock();
			LoadDeviceMenus(_monitorActive.Value);
			apToolStrip1.Visible = true;
			LoadGrid();
		}

		#endregion

		#region Grid

		/// <summary>
		/// Replaces the grid contents with the model's data while keeping the scroll position when
		/// possible.
		/// </summary>
		private void LoadGrid()
		{
			int topRow = apSpreadA.GetViewportTopRow(0);
			int n0 = apSpreadA_Sheet1.RowCount;
			object[,] data = _model.GetGridData();
			// The row count comes from the array's first dimension: an upper bound of 9 gives 10
			// rows. An empty first dimension gives an upper bound of -1 and therefore 0 rows.
			apSpreadA_Sheet1.RowCount = data.GetUpperBound(0) + 1;
			bool connected = _monitorActive.Value;
			Color color = connected ? SystemColors.WindowText : SystemColors.GrayText;
			apSpreadA_Sheet1.Columns[0].ForeColor = color;
			apSpreadA_Sheet1.Columns[1].ForeColor = color;
			apSpreadA_Sheet1.SetArray(0, 0, data);
			ResizeColumns();
			// If the new data has fewer rows than the saved top row, scrolling restarts at row 0.
			if (apSpreadA_Sheet1.RowCount < topRow)
			{
				topRow = 0;
			}
			apSpreadA.ShowRow(topRow, 0, VerticalPosition.Top);
			// Listeners are told about the minimum height only when the row count changed, since
			// MinHeight depends on the rows shown.
			if (n0 != apSpreadA_Sheet1.RowCount)
			{
				FireMinHeightChanged();
			}
			ForceResize();
			EnableToolbarButtons();
		}

		/// <summary>
		/// The Connect submenu is rebuilt from a copy of the device list together with the current
		/// profile set. While the monitor is inactive it is left unchanged.
		/// </summary>
		private void LoadDeviceMenus(bool isBluetoothActive)
		{
			if (isBluetoothActive)
			{
				var connectedDevice = new List<BTDeviceInfo>(_bluetooth.DeviceList.Value);
				var profiles = _bluetooth.Profiles.Value;
				Utility.LoadBluetoothConnectMenu(
					_settings,
					_model,
					connectToolStripMenuItem.DropDownItems,
					connectedDevice,
					profiles);
			}
		}

		/// <summary>
		/// A resize invalidates the cached message font size and refits the grid font.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			messageFontSize = -1;
			AdjustFontSizeToFit();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Docked, the toolbar's height is added; floating, the toolbar is hidden and only 4 pixels
		/// are added.
		/// </summary>
		public override int MinHeight { get { return base.MinHeight + (IsDocked ? apToolStrip1.Height : 4); } }

		public override int MinWidth
		{
			get
			{
				float width = 0;
				using (var g = CreateGraphics())
				{
					foreach (var fieldName in fieldNames)
					{
						width = Math.Max(width,
							g.MeasureString(fieldName, apSpreadA.Font).Width * 1.1f);
					}
				}
				// Both columns are assumed as wide as the widest padded field name. A widest name
				// of 100 pixels becomes 110, giving 2 × 110 + 4 = 224, or the base minimum if
				// larger, plus the system scrollbar width.
				return (int)Math.Max((width * 2) + 4, base.MinWidth) + SystemInformation.VerticalScrollBarWidth;
			}
		}
		#endregion

		#region Events


		private void menuButtonItemHelp_Activate(object sender, EventArgs e)
		{
			helpContextProvider1.ShowHelp(this, null);
		}

		private void buttonItemSendAvrcp_Activate(object sender, EventArgs e)
		{
			InstanceMgr.MainForm.ShowAvrcpDialog();
		}

		private void buttonItemSendATCommand_Activate(object sender, EventArgs e)
		{
			InstanceMgr.MainForm.ShowAtCommandDialog();
		}

		private void buttonItemDisconnect_Activate(object sender, EventArgs e)
		{
			_settings.Disconnect();
		}

		/// <summary>
		/// Any failure while copying is reported as a clipboard copy error, shown without ending
		/// the operation. When no device is connected, the handler does nothing.
		/// </summary>
		private void menuButtonItemCopyBluetoothAddress_Activate(object sender, EventArgs e)
		{
			try
			{
				var connectedDevice = _bluetooth.ConnectedDevice.Value;
				if (connectedDevice != null)
				{
					AppUtils.CopyAddressToClipboard(connectedDevice);
				}
			}
			catch (Exception exc)
			{
				ErrorService.ReportError(APError.ErrcDisplayClipboardCopy.MakeException(exc), false);
			}
		}

		private void buttonItemCopyLinkKey_Activate(object sender, EventArgs e)
		{
			try
			{
				var connectedDevice = _bluetooth.ConnectedDevice.Value;
				if (connectedDevice != null)
				{
					AppUtils.CopyLinkKeyToClipboard(connectedDevice);
				}
			}
			catch (Exception exc)
			{
				ErrorService.ReportError(APError.ErrcDisplayClipboardCopy.MakeException(exc), false);
			}
		}

		private void buttonItemSettings_Activate(object sender, EventArgs e)
		{
			// The dialog is built from the main form's project settings and monitor rather than
			// this control's fields, and it is disposed once the modal call returns.
			using (var frm = new BluetoothSettingsDialogWpf(InstanceMgr.MainForm.Project.bluetoothSettings, InstanceMgr.MainForm.Project.BluetoothMonitor))
			{
				frm.ShowDialog(InstanceMgr.MainForm);
			}
		}

		/// <summary>
		/// The drop-down and the context menu share one set of items, and a ToolStripItem belongs
		/// to only one owner at a time. A single item here is the "Temp" placeholder left by
		/// apContextMenuStrip1_Opening. It signals that the real items now sit in the context menu,
		/// so they are moved back here, leaving Help and its separator behind.
		/// </summary>
		private void toolStripDropDownButtonActions_DropDownOpening(object sender, EventArgs e)
		{
			if (toolStripDropDownButtonActions.DropDownItems.Count == 1)
			{
				toolStripDropDownButtonActions.DropDownItems.Clear();
				// Iterates over a snapshot because adding an item to another collection removes it
				// from the one being enumerated.
				foreach (ToolStripItem item in new ArrayList(apContextMenuStrip1.Items))
				{
					if (item != helpToolStripMenuItem && item != toolStripSeparatorHelp)
						toolStripDropDownButtonActions.DropDownItems.Add(item);
				}
			}
			LoadDeviceMenus(_monitorActive.Value);
			EnableToolbarButtons();
		}

		private void apContextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			// Exactly two items means the context menu holds only Help and its separator, so the
			// action items must be fetched from the drop-down.
			if (apContextMenuStrip1.Items.Count == 2)
			{
				foreach (ToolStripItem item in new ArrayList(toolStripDropDownButtonActions.DropDownItems))
				{
					apContextMenuStrip1.Items.Add(item);
				}
				// Removing and re-adding Help and its separator moves them below the newly added
				// action items.
				apContextMenuStrip1.Items.Remove(toolStripSeparatorHelp);
				apContextMenuStrip1.Items.Add(toolStripSeparatorHelp);
				apContextMenuStrip1.Items.Remove(helpToolStripMenuItem);
				apContextMenuStrip1.Items.Add(helpToolStripMenuItem);
				// The placeholder keeps the Actions drop-down non-empty, so the button can still
				// open and trigger the move back.
				toolStripDropDownButtonActions.DropDownItems.Add("Temp");
			}
			EnableToolbarButtons();
		}

		private void menuButtonItemStreamingStart_Activate(object sender, EventArgs e)
		{
			_settings.StartA2dpStreaming();
		}

		private void menuButtonItemStreamingStop_Activate(object sender, EventArgs e)
		{
			_settings.StopA2dpStreaming();
		}

		/// <summary>
		/// Each command handler below reports an APException without rethrowing; any other
		/// exception type passes through unhandled.
		/// </summary>
		private void menuButtonItemHfpDial_Activate(object sender, EventArgs e)
		{
			try
			{
				_settings.HfpAudioGatewayCommand(BluetoothHfpAgCommand.Dial);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
			}
		}

		private void menuButtonItemHfpRing_Activate(object sender, EventArgs e)
		{
			try
			{
				_settings.HfpAudioGatewayCommand(BluetoothHfpAgCommand.Ring);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
			}
		}

		private void menuButtonItemHfpOpenSco_Activate(object sender, EventArgs e)
		{
			try
			{
				_settings.HfpAudioGatewayCommand(BluetoothHfpAgCommand.OpenAudio);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
			}
		}

		private void menuButtonItemHfpHangup_Activate(object sender, EventArgs e)
		{
			try
			{
				_settings.HfpAudioGatewayCommand(BluetoothHfpAgCommand.HangUp);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
			}
		}

		private void menuButtonItemHfpCloseSco_Activate(object sender, EventArgs e)
		{
			try
			{
				_settings.HfpAudioGatewayCommand(BluetoothHfpAgCommand.CloseAudio);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
			}
		}

		private void menuButtonItemHspOpenSco_Activate(object sender, EventArgs e)
		{
			try
			{
				_settings.HspAudioGatewayCommand(BluetoothHspAgCommand.OpenAudio);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
			}
		}

		private void menuButtonItemHspCloseSco_Activate(object sender, EventArgs e)
		{
			try
			{
				_settings.HspAudioGatewayCommand(BluetoothHspAgCommand.CloseAudio);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
			}
		}

		private void menuButtonItemHspButton_Activate(object sender, EventArgs e)
		{
			try
			{
				_settings.HspHsCommand(BluetoothHspHsCommand.Button);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
			}
		}

		private void menuButtonItemOpenScoHs_Activate(object sender, EventArgs e)
		{
			try
			{
				_settings.HspHsCommand(BluetoothHspHsCommand.OpenAudio);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
			}
		}

		private void menuButtonItemCloseScoHS_Activate(object sender, EventArgs e)
		{
			try
			{
				_settings.HspHsCommand(BluetoothHspHsCommand.CloseAudio);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
			}
		}

		private void menuButtonItemAnswerHfp_Activate(object sender, EventArgs e)
		{
			try
			{
				_settings.HfpHfpCommand(BluetoothHfpHfCommand.Answer);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
			}
		}

		private void menuButtonItemHangup_Activate(object sender, EventArgs e)
		{
			try
			{
				_settings.HfpHfpCommand(BluetoothHfpHfCommand.HangUp);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
			}
		}

		private void menuButtonItemReject_Activate(object sender, EventArgs e)
		{
			try
			{
				_settings.HfpHfpCommand(BluetoothHfpHfCommand.Reject);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
			}
		}

		private void menuButtonItemOpenScoHf_Activate(object sender, EventArgs e)
		{
			try
			{
				_settings.HfpHfpCommand(BluetoothHfpHfCommand.OpenAudio);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
			}
		}

		private void menuButtonItemCloseScoHf_Activate(object sender, EventArgs e)
		{
			try
			{
				_settings.HfpHfpCommand(BluetoothHfpHfCommand.CloseAudio);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
			}
		}

		private void menuButtonItemRingHsp_Activate(object sender, EventArgs e)
		{
			try
			{
				_settings.HspAudioGatewayCommand(BluetoothHspAgCommand.Ring);
			}
			catch (APException exc)
			{
				ErrorService.ReportError(exc, false);
			}
		}

		private void menuButtonItemHspHsATCommand_Activate(object sender, EventArgs e)
		{
			InstanceMgr.MainForm.ShowAtCommandDialog();
		}

		private void menuButtonItemHfpAgAtCommand_Activate(object sender, EventArgs e)
		{
			InstanceMgr.MainForm.ShowAtCommandDialog();
		}

		private void menuButtonItemHspAgAtCommand_Activate(object sender, EventArgs e)
		{
			InstanceMgr.MainForm.ShowAtCommandDialog();
		}

		private void toolStripButtonAvrcpLog_Click(object sender, EventArgs e)
		{
			InstanceMgr.MainForm.ShowAvrcpLogWindow();
		}

		private void toolStripButtonAtCommandLog_Click(object sender, EventArgs e)
		{
			InstanceMgr.MainForm.ShowAtCommandLogWindow();
		}

		private void copyDeviceNameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				var connectedDevice = _bluetooth.ConnectedDevice.Value;
				if (connectedDevice != null)
				{
					AppUtils.CopyNameToClipboard(connectedDevice);
				}
			}
			catch (Exception exc)
			{
				ErrorService.ReportError(APError.ErrcDisplayClipboardCopy.MakeException(exc), false);
			}
		}

		#endregion

		/// <summary>
		/// Undoes every subscription made in Connect and calls the model's Disconnect before the
		/// references are cleared. Null checks let Dispose run safely even if Connect was never
		/// called.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_model != null)
				{
					_model.Disconnect();
					_model.PropertyChanged -= ModelOnPropertyChanged;
					_model = null;
				}
				_bluetooth = null;
				if (_monitorActive != null)
				{
					_monitorActive.ValueChanged -= BluetoothMonitorActive_ValueChanged;
					_monitorActive = null;
				}
				if (_setup != null)
				{
					_setup.InputOrOutputConnectorChanged -= Connectors_ValueChanged;
					_setup = null;
				}
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
