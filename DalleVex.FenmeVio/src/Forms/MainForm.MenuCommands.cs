/*
 * Handlers for the main window's menus and toolbar. They rebuild the Project menu each time it
 * opens, open a dropped project file, and swap the hosted view and themes when the operating mode
 * changes. They also keep single-instance tool windows in fields until those windows close, report
 * progress in the status strip and taskbar, and install license files. Delete and run commands are
 * passed on to the active SequenceView or to Project. State shared across handlers is _activeView,
 * Project, TelviRix and OmManager.Instance.Statebase. The click handlers only set
 * TelviRix.OperatingMode; the view is replaced by OperatingMode_ValueChanged through ShowModeView.
 */
using DalleVex.API;
using DalleVex.API.Internal;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UiModel;
using DalleVex.FenmeVio.Win32;
using DalleVex.Common;
using DalleVex.Common.Controls;
using static DalleVex.Common.InvokeServices;
using DalleVex.Components;
using DalleVex.Components.Themes;
using DalleVex.Compute;
using DalleVex.Core;
using DalleVex.EDID;
using DalleVex.EDID.Forms;
using DalleVex.Om;
using DalleVex.Om.RealTime;
using DalleVex.Om.SbServices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Forms
{
	// The program has a namespace DalleVex.FenmeVio.Application of its own; inside this namespace the alias is found first.
	using Application = DalleVex.FenmeVio.UserModel.Application;

	internal partial class MainForm : Form, IStatusBar, IMenuBar, IToolBar, IInvoker
	{
		#region Private Methods

		/// <summary>
		/// Rebuilds the Project menu's visibility each time it drops down. It first hides every
		/// item except sequencePropertiesToolStripMenuItem. Only when the active view is a
		/// SequenceView does it show items again, based on the lock flag, the active signal path
		/// and the view's own answers. In any other view the menu shows just that one item.
		/// </summary>
		private void projectToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			foreach (ToolStripItem item in projectToolStripMenuItem.DropDownItems)
			{
				item.Visible = (item == sequencePropertiesToolStripMenuItem); //      Always show the sequence properties
			}

			// Any view that is not a SequenceView, such as BenchTestView, leaves here after the
			// reset loop, so the sequence commands stay hidden.
			SequenceView sequenceView = _activeView as SequenceView;
			if (sequenceView == null)
			{
				return;
			}

			startSelectedMeasurementToolStripMenuItem.Visible = true;
			startSelectedSignalPathToolStripMenuItem.Visible = true;
			startSequenceFromSelectedMeasurementToolStripMenuItem.Visible = true;
			startSequenceToolStripMenuItem.Visible = true;

			// Read once here; the lock flag hides every editing command below.
			bool projectLocked = OmManager.Instance.Statebase.ProjectLocked.Value;
			addSignalPathToolStripMenuItem.Visible = !projectLocked;
			toolStripSeparatorSignalPath.Visible = !projectLocked;

			Application.SignalPathProxy signalPath = Project.GetActiveSignalPath();

			bool enableInsertBefore;
			bool enableInsertAfter;
			// Both out flags depend on the active signal path. They are ANDed with the unlocked
			// state below, so a locked project hides both insert commands even when the path would
			// allow them.
			Utility.CanEnableInsertMeasurementMenuItems(signalPath, out enableInsertBefore, out enableInsertAfter);

			// The view sets these items first; the assignments that follow then overwrite Visible
			// for the add and insert items.
			sequenceView.UpdateProjectMenuItems(addMeasurementToolStripMenuItem, insertMeasurementBeforeSelectionToolStripMenuItem, insertMeasurementAfterSelectionToolStripMenuItem, addCustomResultToolStripMenuItem);

			// An assignment expression yields the assigned value, so OR-ing them tells whether any
			// of the three items is shown. If the project is locked, all three are false and the
			// measurement separator is hidden.
			var menuItemIsVisible = false;
			menuItemIsVisible |= addMeasurementToolStripMenuItem.Visible = !projectLocked;
			menuItemIsVisible |= insertMeasurementBeforeSelectionToolStripMenuItem.Visible = enableInsertBefore && !projectLocked;
			menuItemIsVisible |= insertMeasurementAfterSelectionToolStripMenuItem.Visible = enableInsertAfter && !projectLocked;
			toolStripSeparatorMeasurement.Visible = menuItemIsVisible;

			projectSequencePropertiesToolStripMenuItem.Visible = !projectLocked;
			sequencePropertiesToolStripMenuItem.Visible = !projectLocked;
			editReportPropertiesToolStripMenuItem.Visible = !projectLocked;
			editDataOutputPropertiesToolStripMenuItem.Visible = !projectLocked; // hide edit data output option in the locked state.
			toolStripSeparatorProperties.Visible = !projectLocked;

			deleteSignalPathToolStripMenuItem.Visible = true; // Always show so we don't break the toolstrip.
			// The item is disabled rather than hidden and needs at least two signal paths, so the
			// last path cannot be deleted. With no project it is disabled, e.g. Count 1 gives
			// false and Count 2 gives true.
			deleteSignalPathToolStripMenuItem.Enabled = Project != null ? Project.SignalPaths.Count > 1 : false;

			// A whole-sequence run needs only a project. The other three also need an active
			// measurement, because their click handlers read
			// Project.ActiveMeasurement.ContextRecord.
			startSequenceToolStripMenuItem.Enabled = Project != null;
			startSelectedMeasurementToolStripMenuItem.Enabled = Project != null && Project.ActiveMeasurement != null;
			startSequenceFromSelectedMeasurementToolStripMenuItem.Enabled = Project != null && Project.ActiveMeasurement != null;
			startSelectedSignalPathToolStripMenuItem.Enabled = Project != null && Project.ActiveMeasurement != null;
			toolStripSeparatorStart.Visible = !projectLocked;

			// Show/Hide Add Result
			bool isResultVisble = sequenceView.UpdateProjectResultsMenuItems(addPrimaryResultToolStripMenuItem, addCustomResultToolStripMenuItem, addDerivedResultToolStripMenuItem, goToSourceToolStripMenuItem, goToDerivedToolStripMenuItem);
			// The separator follows the view's return value, which reports whether any result item
			// is shown.
			toolStripSeparatorResult.Visible = isResultVisble;

			// Show/Hide Delete (must be done after adding Measurement and Result menus, first "get" may alter state of 2nd "get")
			bool isDeleteMenuItemVisible = deleteSignalPathToolStripMenuItem.Visible = !projectLocked;
			// The Delete group shows when the signal-path delete item is visible (the project is
			// unlocked) or the view reports any visible delete item. The parent Delete item and
			// its separator follow that combined flag.
			isDeleteMenuItemVisible |= sequenceView.UpdateProjectDeleteMenuItems(projectLocked, deleteUncheckedSignalPathsToolStripMenuItem, deleteMeasurementToolStripMenuItem, deleteUncheckedMeasurementsToolStripMenuItem, deleteUncheckedResultsToolStripMenuItem, deleteResultToolStripMenuItem, deleteUncheckedSequenceStepsToolStripMenuItem, delteSequenceStepToolStripMenuItem);

			deleteToolStripMenuItem.Visible = isDeleteMenuItemVisible;
			toolStripSeparatorDelete.Visible = isDeleteMenuItemVisible;
		}

		/// <summary>
		/// Acts only when the drop carries a file list and InstanceMgr.IsRunning is true. Only the
		/// first file is opened as a project and any others are ignored. An APException raised
		/// while opening is reported through ErrorService instead of escaping the drag-drop event;
		/// other exceptions are not caught here.
		/// </summary>
		private void MainForm_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop) && InstanceMgr.IsRunning)
			{
				try
				{
					string[] files = (string[]) e.Data.GetData(DataFormats.FileDrop);
					if (files.Length > 0)
					{
						OpenProject(files[0], false, false);
					}
				}
				catch (APException ex)
				{
					DalleVex.FenmeVio.UserModel.Services.ErrorService.ReportError(ex, false);
				}
			}
		}

		/// <summary>
		/// Offers a Copy effect only when the first dragged path's extension matches either the
		/// preferred or the deprecated file type. The comparison adds a leading dot and ignores
		/// case, so if GetFileExtension returned "x", both ".x" and ".X" would match. For any other
		/// file, Effect is left as it was.
		/// </summary>
		private void MainForm_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] files = (string[]) e.Data.GetData(DataFormats.FileDrop);
				string ext = System.IO.Path.GetExtension(files[0]);
				if ((files.Length > 0) && (string.Compare(ext, "." + FilePath.GetFileExtension(FilePath.FileType.TelvirixPreferredFile), true) == 0 || string.Compare(ext, "." + FilePath.GetFileExtension(FilePath.FileType.TelvirixDeprecatedFile), true) == 0))
				{
					e.Effect = DragDropEffects.Copy;
				}
			}
		}

		private void menuButtonItemStartSignalMonitors_Activate(object sender, EventArgs e)
		{
			// Writes the shared monitor-enabled state, then updates the on/off menu items to
			// match.
			OmManager.Instance.Statebase.SignalMonitorsEnabled.Value = true;
			turnMonitorsOffToolStripMenuItem.Enabled = true;
			turnMonitorsOnToolStripMenuItem.Checked = false;
		}

		private void menuButtonItemStopSignalMonitors_Activate(object sender, EventArgs e)
		{
			// Writes the shared monitor-enabled state as off, then updates the on/off menu items.
			OmManager.Instance.Statebase.SignalMonitorsEnabled.Value = false;
			turnMonitorsOffToolStripMenuItem.Checked = false;
			turnMonitorsOnToolStripMenuItem.Checked = true;
		}

		private void menuButtonManageAttachedProjectItems_Activate(object sender, EventArgs e)
		{
			// Modal dialog; the using block disposes it once ShowDialog returns.
			using (var dlg = new ManageAttachmentsDialog(TelviRix))
			{
				dlg.ShowDialog(this);
			}
		}

		private void menuButtonItemManageProjectTemplates_Activate(object sender, EventArgs e)
		{
			// CreateProjectFromTemplate is passed as a delegate, so the dialog can create a
			// project through the main form.
			using (var dlg = new ManageProjectTemplatesDialog(CreateProjectFromTemplate))
			{
				dlg.ShowDialog(this);
			}
		}

		private void menuButtonItemSequenceProperties_Activate(object sender, EventArgs e)
		{
			// Edits the current Project in a modal dialog that is disposed on return.
			using (var dialog = new ProjectSettingsDialog(Project))
			{
				dialog.ShowDialog(this);
			}
		}
		/// <summary>
		/// Holds the one modeless audible monitor settings window while it is open; null means none
		/// is open.
		/// </summary>
		private FenmeVio.Dialogs.AudibleMonitorDialog audibleMonitorDialog;
		/// <summary>
		/// The first activation creates the window, hooks FormClosed and shows it owned by the main
		/// form. Later activations restore the same instance from minimized and show it, so a
		/// second window is never opened.
		/// </summary>
		private void buttonItemAudibleMonitorSettings_Activate(object sender, EventArgs e)
		{
			if (audibleMonitorDialog == null)
			{
				audibleMonitorDialog = new FenmeVio.Dialogs.AudibleMonitorDialog();
				audibleMonitorDialog.FormClosed += audibleMonitorDialog_FormClosed;
				audibleMonitorDialog.Show(this);
			}
			else
			{
				audibleMonitorDialog.WindowState = FormWindowState.Normal;
				audibleMonitorDialog.Show();
			}
		}

		/// <summary>
		/// Unhooks the handler and clears the field, so the next activation builds a new window
		/// instead of reusing the closed one.
		/// </summary>
		private void audibleMonitorDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			audibleMonitorDialog.FormClosed -= this.audibleMonitorDialog_FormClosed;
			audibleMonitorDialog = null;
		}

		private void buttonItemAudibleMonitorOnOff_Activate(object sender, EventArgs e)
		{
			AudibleMonitorHelper.ToggleMonitorState();
		}

		private void AudibleMonitorSettings_ValueChanged(object sender, EventArgs e)
		{
			UpdateAudibleMonitorButton();
		}

		/// <summary>
		/// Chooses the on or off toolbar image from the current AudibleMonitorSettings.Enabled; it
		/// runs whenever those settings change.
		/// </summary>
		private void UpdateAudibleMonitorButton()
		{
			AudibleMonitorSettings settings = OmManager.Instance.Statebase.AudibleMonitorSettings.Value;
            toolStripButtonAudibleMonitorOnOff.Image = settings.Enabled ? Common.Controls.StaticResources.SignMonOn2 : Common.Controls.StaticResources.SignMonOff2;
		}

		/// <summary>
		/// Uses the same single-instance pattern as audibleMonitorDialog: the field is non-null
		/// only while the window is open.
		/// </summary>
		private FenmeVio.Dialogs.BluetoothSendAvrcpCommandDialog avrcpDlg;
		public void ShowAvrcpDialog()
		{
			if (avrcpDlg == null)
			{
				// Built with the project's bluetoothSettings at creation. Later calls only show
				// the existing instance, so it keeps the settings object it was given.
				avrcpDlg = new FenmeVio.Dialogs.BluetoothSendAvrcpCommandDialog(Project.bluetoothSettings);
				avrcpDlg.FormClosed += this.avrcpDlg_FormClosed;
				avrcpDlg.Show(this);
			}
			else
			{
				avrcpDlg.Show();
			}
		}

		private void avrcpDlg_FormClosed(object sender, FormClosedEventArgs e)
		{
			avrcpDlg.FormClosed -= this.avrcpDlg_FormClosed;
			avrcpDlg = null;
		}

		/// <summary>
		/// Close raises FormClosed, and avrcpDlg_FormClosed then clears the field.
		/// </summary>
		public void CloseAvrcpDialog()
		{
			if (avrcpDlg != null)
			{
				this.avrcpDlg.Close();
			}
		}

		/// <summary>
		/// Single-instance log window, created on first show and cleared by its FormClosed handler.
		/// </summary>
		private FenmeVio.Dialogs.BluetoothAvrcpLogWindow avrcpLogWindow;
		public void ShowAvrcpLogWindow()
		{
			if (avrcpLogWindow == null)
			{
				avrcpLogWindow = new FenmeVio.Dialogs.BluetoothAvrcpLogWindow();
				avrcpLogWindow.FormClosed += this.avrcpLogWindow_FormClosed;
				avrcpLogWindow.Show(this);
			}
			else
			{
				avrcpLogWindow.Show();
			}
		}

		private void avrcpLogWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			avrcpLogWindow.FormClosed -= this.avrcpLogWindow_FormClosed;
			avrcpLogWindow = null;
		}

		public void CloseAvrcpLogWindow()
		{
			if (avrcpLogWindow != null)
				avrcpLogWindow.Close();
		}

		/// <summary>
		/// Single-instance log window that follows the same create, show and clear-on-close
		/// pattern.
		/// </summary>
		private FenmeVio.Dialogs.BluetoothAtCommandLogWindow _atCmdLogWindow;
		public void ShowAtCommandLogWindow()
		{
			if (_atCmdLogWindow == null)
			{
				_atCmdLogWindow = new FenmeVio.Dialogs.BluetoothAtCommandLogWindow();
				_atCmdLogWindow.FormClosed += AtCmdLogWindowOnFormClosed;
				_atCmdLogWindow.Show(this);
			}
			else
			{
				_atCmdLogWindow.Show();
			}
		}

		private void AtCmdLogWindowOnFormClosed(object sender, FormClosedEventArgs formClosedEventArgs)
		{
			_atCmdLogWindow.FormClosed -= AtCmdLogWindowOnFormClosed;
			_atCmdLogWindow = null;			
		}

		public void CloseAtCmdLogWindow()
		{
			if (_atCmdLogWindow != null)
				_atCmdLogWindow.Close();
		}

		/// <summary>
		/// Single-instance dialog; unlike the AVRCP dialog, it is built from
		/// TelviRix.BluetoothSettings instead of the project's settings.
		/// </summary>
		private FenmeVio.Dialogs.BluetoothSendATCommandDialog atCmdDlg;
		public void ShowAtCommandDialog()
		{
			if (atCmdDlg == null)
			{
				atCmdDlg = new FenmeVio.Dialogs.BluetoothSendATCommandDialog(this.TelviRix.BluetoothSettings);
				atCmdDlg.FormClosed += this.atCmdDlg_FormClosed;
				atCmdDlg.Show(this);
			}
			else
			{
				atCmdDlg.Show();
			}
		}

		private void atCmdDlg_FormClosed(object sender, FormClosedEventArgs e)
		{
			atCmdDlg.FormClosed -= atCmdDlg_FormClosed;
			atCmdDlg = null;
		}

		public void CloseAtCommandDialog()
		{

		}

		/// <summary>
		/// Exposes the hosted view as an IWin32Window; it is null after CloseActiveModeView and
		/// before a new view is shown.
		/// </summary>
		public IWin32Window ActiveView
		{
			get { return _activeView; }
		}

		/// <summary>
		/// Disables the mode drop-down before switching. The clicked item's Tag must hold a
		/// TelviRixOperatingMode, or the unboxing cast throws.
		/// </summary>
		private void toolStripDropDownOperatingMode_Click(object sender, EventArgs e)
		{
			toolStripDropDownButtonMode.Enabled = false;
			TelviRix.OperatingMode = (TelviRixOperatingMode) ((ToolStripItem) sender).Tag;
			FenmeVio.Controls.EventBindings.ForceUpdate(toolStripDropDownButtonMode);
		}

		/// <summary>
		/// Closes modal dialogs first, then disables the menu and toolbar so no command runs
		/// against the view being replaced. Both strips are enabled again once ShowModeView
		/// returns.
		/// </summary>
		private void OperatingMode_ValueChanged(object sender, EventArgs e)
		{
			DialogService.Instance.CloseModalDialogs();
			apToolStrip1.Enabled = false;
			apMenuStrip1.Enabled = false;
			TelviRixOperatingMode mode = TelviRix.OperatingMode;
			toolStripDropDownButtonMode.Text = ResourceService.GetString(mode);
			ShowModeView(mode);
			apMenuStrip1.Enabled = true;
			apToolStrip1.Enabled = true;
		}

		/// <summary>
		/// The order of steps is: disable the Window menu, dispose the old view, assign the four
		/// themes for the mode, build the new view, then colour the mode button and refresh the
		/// items. A mode other than the two handled throws ArgumentOutOfRangeException from the
		/// first switch, after the old view has already been closed.
		/// </summary>
		private void ShowModeView(TelviRixOperatingMode mode)
		{
			windowToolStripMenuItem.Enabled = false;
			CloseActiveModeView();
			switch (mode)
			{
				case TelviRixOperatingMode.BenchThroughputTest:
					UiThemeManager.Instance.MainTheme = new BenchTestMainUiTheme();
					UiThemeManager.Instance.Panel1Theme = new BenchTestPanel1UiTheme();
					UiThemeManager.Instance.Panel2Theme = new BenchTestPanel2UiTheme();
					UiThemeManager.Instance.Panel3Theme = new BenchTestPanel3UiTheme();
					break;
				case TelviRixOperatingMode.Sequence:
					UiThemeManager.Instance.MainTheme = new TelviRixMainTheme();
					UiThemeManager.Instance.Panel1Theme = new TelviRixPanel1Theme();
					UiThemeManager.Instance.Panel2Theme = new TelviRixPanel2Theme();
					UiThemeManager.Instance.Panel3Theme = new TelviRixPanel3Theme();
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
			switch (mode)
			{
				case TelviRixOperatingMode.BenchThroughputTest:
					ShowBenchTestView();
					break;
				case TelviRixOperatingMode.Sequence:
					ShowSequenceView();
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
			// Reads the MainTheme just assigned. The button gets a white background with the
			// theme's header back colour as its text colour.
			UiThemeBase theme = UiThemeManager.Instance.MainTheme;
			toolStripDropDownButtonMode.BackColor = Color.White;
			toolStripDropDownButtonMode.ForeColor = theme.HeaderBackColor;
			UpdateVisibleMenuAndToolbarItems();
			windowToolStripMenuItem.Enabled = true;
		}

		/// <summary>
		/// Detaches the view's items from the shared menus before removing and disposing it, and a
		/// SequenceView also clears its add and insert items. The field is set to null so later
		/// checks see no view.
		/// </summary>
		private void CloseActiveModeView()
		{
			if (_activeView != null)
			{
				var sequenceView = _activeView as SequenceView;
				sequenceView?.ClearProjectMenuItems(addMeasurementToolStripMenuItem, insertMeasurementBeforeSelectionToolStripMenuItem, insertMeasurementAfterSelectionToolStripMenuItem);
				_activeView.RemoveMeasurementMenuItems(measurementsToolStripMenuItem);
				_activeView.Parent.Controls.Remove(_activeView);
				_activeView.Dispose();
				_activeView = null;
			}
		}

		/// <summary>
		/// Suspends panelFrame redraw by sending WM_SETREDRAW with 0 while the view is added, and
		/// turns it back on with 1. It then invalidates the panel and its children and pumps
		/// pending messages so the new view paints at once. The waiting cursor covers the whole
		/// span.
		/// </summary>
		private void ShowBenchTestView()
		{
			using (new WaitingCursor())
			{
				NativeMethods.SendMessage(panelFrame.Handle, NativeMethods.WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
				// false hides every sequence-only toolbar and menu item.
				UpdateVisibleModeMenusAndToolbarItems(false);
				BenchTestView view = new BenchTestView(Project)
				{
					Dock = DockStyle.Fill,
					Size = panelFrame.ClientSize,
					Visible = true,
					Enabled = true
				};
				_activeView = view;
				panelFrame.Controls.Add(view);
				view.BringToFront();
				NativeMethods.SendMessage(panelFrame.Handle, NativeMethods.WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
				panelFrame.Invalidate(true);
				Utility.PeekAndPumpMessages(panelFrame.Handle, Utility.PeekAndPumpMessageType.AllMessages, false);
				view.Enabled = true;
			}
		}

		/// <summary>
		/// Every listed item follows the flag: shown in Sequence mode and hidden in
		/// BenchThroughputTest mode.
		/// </summary>
		private void UpdateVisibleModeMenusAndToolbarItems(bool isSequenceMode)
		{
			toolStripButtonMetersMonitor.Visible = isSequenceMode;
			toolStripButtonFftMonitor.Visible = isSequenceMode;
			toolStripButtonScopeMonitor.Visible = isSequenceMode;
			scopeMonitorToolStripMenuItem.Visible = isSequenceMode;
			fFTSpectrumMonitorToolStripMenuItem.Visible = isSequenceMode;
			metersMonitorToolStripMenuItem.Visible = isSequenceMode;
			toolStripSeparatorLockUnlock.Visible = isSequenceMode;
			lockProjectToolStripMenuItem.Visible = isSequenceMode;
			unlockProjectToolStripMenuItem.Visible = isSequenceMode;
			hideNavigatorToolStripMenuItem.Visible = isSequenceMode;
			showNavigatorToolStripMenuItem.Visible = isSequenceMode;
			hideSelectorToolStripMenuItem.Visible = isSequenceMode;
			showSelectorToolStripMenuItem.Visible = isSequenceMode;
			toolStripSeparatorHideShowSequenceItems.Visible = isSequenceMode;
		}

		/// <summary>
		/// Follows the same steps as ShowBenchTestView, except that the view is created disabled.
		/// It is enabled only after messages are pumped, and then CaptureAndSave is called on the
		/// view now on screen.
		/// </summary>
		private void ShowSequenceView()
		{
			using (new WaitingCursor())
			{
				NativeMethods.SendMessage(panelFrame.Handle, NativeMethods.WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
				UpdateVisibleModeMenusAndToolbarItems(true);
				SequenceView view = new SequenceView(ProjectUiModel, TelviRix, addPrimaryResultToolStripMenuItem, addDerivedResultToolStripMenuItem, goToSourceToolStripMenuItem, goToDerivedToolStripMenuItem)
				{
					Dock = DockStyle.Fill,
					Visible = true,
					Enabled = false
				};
				_activeView = view;
				panelFrame.Controls.Add(view);
				view.BringToFront();
				NativeMethods.SendMessage(panelFrame.Handle, NativeMethods.WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
				panelFrame.Invalidate(true);
				Utility.PeekAndPumpMessages(panelFrame.Handle, Utility.PeekAndPumpMessageType.AllMessages, false);
				view.Enabled = true;
				view.CaptureAndSave();
			}
		}

		/// <summary>
		/// Updates the check marks from the current mode each time the menu opens.
		/// </summary>
		private void operatingModeToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			benchTestToolStripMenuItem.Checked = TelviRix.OperatingMode == TelviRixOperatingMode.BenchThroughputTest;
			sequenceToolStripMenuItem.Checked = TelviRix.OperatingMode == TelviRixOperatingMode.Sequence;
		}

		private void benchTestToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TelviRix.OperatingMode = TelviRixOperatingMode.BenchThroughputTest;
		}

		private void sequenceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TelviRix.OperatingMode = TelviRixOperatingMode.Sequence;
		}

		internal void UpdateStatusStripProgress(double percent, string message)
		{
			// The bar shows when percent is above 0 or the message is non-empty, e.g. (0, "")
			// hides it and (0, "Saving") shows it.
			bool show = (percent > 0.0) || !string.IsNullOrEmpty(message);
			toolStripProgressBar1.Visible = show;
			toolStripStatusLabelStatusMessage.Text = message;
			toolStripStatusLabelStatusMessage.ToolTipText = toolStripStatusLabelStatusMessage.Text;
			// The value is capped at 100 and then truncated by the cast, e.g. 57.9 gives 57 and
			// 130 gives 100.
			int progress = (int) Math.Min(percent, 100.0);
			toolStripProgressBar1.Value = progress;
			// Runs idle work and pumps paint, mouse and keyboard messages, so the status strip
			// repaints and input is handled before the method returns.
			OmManager.Instance.DoIdleWork();
			Utility.PeekAndPumpMessages(Handle, Utility.PeekAndPumpMessageType.PaintMessages | Utility.PeekAndPumpMessageType.MouseMessages | Utility.PeekAndPumpMessageType.KeyboardMessages, false);
			UpdateWindowsIconProgress(show ? TbpFlag.Normal : TbpFlag.NoProgress, progress);
		}

		/// <summary>
		/// Does anything only when Utility.RunningOnWin7 is true. The taskbar COM object is created
		/// on the first call and kept in _win7TaskBar.
		/// </summary>
		internal void UpdateWindowsIconProgress(TbpFlag state, int progressValue)
		{
			if (Utility.RunningOnWin7)
			{
				if (_win7TaskBar == null)
				{
					_win7TaskBar = (ITaskbarList) new TaskbarList();
				}
				_win7TaskBar.SetProgressState(Handle, state);
				// A value, scaled out of 100, is sent only for states other than NoProgress.
				if (state != TbpFlag.NoProgress)
				{
					_win7TaskBar.SetProgressValue(Handle, Convert.ToUInt32(progressValue), 100);
				}
			}
		}

		private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			this.helpContextProvider1.ShowHelp(this.statusStrip1);
		}

		private void addLicenseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Copies the chosen file into the Licenses application-data folder, creating the
			// folder if needed and overwriting any file of the same name. It then checks the copy.
			if (openFileDialogLicenseFiles.ShowDialog(this) == DialogResult.OK)
			{
				string appDataPath = FilePath.GetApplicationDataPath("Licenses");
				if (!Directory.Exists(appDataPath))
				{
					Directory.CreateDirectory(appDataPath);
				}
				string destFile = Path.Combine(appDataPath, Path.GetFileName(openFileDialogLicenseFiles.FileName));
				File.Copy(openFileDialogLicenseFiles.FileName, destFile, true);
				string result = OmManager.Instance.VerifyLicenseFileInfo(destFile);
				// A null or empty result means the license was accepted, and the message says it
				// applies on the next start. Otherwise the error is reported with the result text
				// and the copied file is deleted.
				if (string.IsNullOrEmpty(result))
				{
					MessageBox.Show(this, Resources.LicenseFileWillBeAppliedNextTime, Resources.LicenseFileUpdateTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					DalleVex.FenmeVio.UserModel.Services.ErrorService.ReportError(ApiExtensions.MakeException(APError.InvalidLicenseFile, null, new object[] { result }), false);
					if (System.IO.File.Exists(destFile))
					{
						System.IO.File.Delete(destFile);
					}
				}
			}
		}

		private void helpToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			// Hides the license command and its separator in demo mode.
			addLicenseToolStripMenuItem.Visible = !OmManager.Instance.IsDemoMode;
			addLicenseSeperator.Visible = !OmManager.Instance.IsDemoMode;
		}

		private void scopeMonitorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Docks the scope monitor and turns the navigator on.
			TelviRix.ScopeSignalMonitor.Dock();
			IsNavigatorVisible = true;
		}

		private void fFTSpectrumMonitorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TelviRix.FftSpectrumSignalMonitor.Dock();
			IsNavigatorVisible = true;
		}

		private void metersMonitorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TelviRix.SignalMeters.Dock();
			IsNavigatorVisible = true;
		}

		private void importGraphDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Passes the command on to whichever mode view is active.
			_activeView.OnImportDataMenu();
		}

		private void exportGraphDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_activeView.OnExportDataMenu();
		}

		private void lockProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (LockProjectDialog dialog = new LockProjectDialog(Project))
			{
				dialog.ShowDialog(this);
			}
			// Reactivates the main form after the dialog closes, unless Project.ProductionTest is
			// set.
			if (!Project.ProductionTest)
			{
				Activate();
			}
		}

		private void unlockProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (UnlockProjectDialog dialog = new UnlockProjectDialog(false))
			{
				dialog.ShowDialog(this);
			}
		}

		private void deleteSignalPathToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Casts _activeView directly to SequenceView.
			SequenceView view = (SequenceView) _activeView;
			view.DeleteSelectedItem(true);
		}

		private void deleteUncheckedSignalPathsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Adds an extra warning line when the project has more than one sequence. The
				// dialog lists the names of every unchecked signal path.
				string extraMessage = (Project.Sequences.Count > 1) ? Resources.ConfirmDeleteUncheckedItemsExtraMessage : string.Empty;
				using (var dlg = new DeleteMeasurementsDialog(Resources.SignalPaths, extraMessage, (from signalPath in Project.SignalPaths.SignalPaths where !signalPath.Checked select signalPath.Name)))
				{
					// Deletes only if the user answers Yes; an APException is reported instead of
					// propagating.
					if (dlg.ShowDialog(this) == DialogResult.Yes)
					{
						TelviRix.DeleteUncheckedItems(true, false, false, false);
					}
				}
			}
			catch (APException exception)
			{
				DalleVex.FenmeVio.UserModel.Services.ErrorService.ReportError(exception, false);
			}
		}

		private void deleteMeasurementToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SequenceView view = (SequenceView) _activeView;
			view.DeleteSelectedItem(false);
		}

		private void deleteUncheckedMeasurementsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SequenceView view = (SequenceView) _activeView;
			view.DeleteUncheckedMeasurements();
		}

		private void deleteResultToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SequenceView view = (SequenceView) _activeView;
			view.DeleteSelectedItem(false);
		}

		private void deleteUncheckedResultsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SequenceView view = (SequenceView) _activeView;
			view.DeleteUnusedResults(Project);
		}

		private void startSequenceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Passes nulls for both the measurement and the signal path.
			Project.RunWithErrorReporting(null, null, false, null);
		}

		private void startSelectedSignalPathToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Passes only the active measurement's signal path.
			Project.RunWithErrorReporting(null, Project.ActiveMeasurement.ContextRecord.SignalPath, false, null);
		}

		private void startSelectedMeasurementToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Passes only the active measurement's ContextRecord.
			Project.RunWithErrorReporting(Project.ActiveMeasurement.ContextRecord, null, false, null);
		}

		private void startSequenceFromSelectedMeasurementToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Passes both the record and its signal path; this is the only run command whose third
			// argument is true.
			Project.RunWithErrorReporting(Project.ActiveMeasurement.ContextRecord, Project.ActiveMeasurement.ContextRecord.SignalPath, true, null);
		}

		private void editReportPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ProjectUiModel.ReportObject.ShowPropertiesDialog(this, false);
		}

		private void editDataOutputPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Edits Project.DataOutputSettings in a modal dialog that is disposed on return.
			using (var dialog = new DataOutputSettingsDialog(Project.DataOutputSettings))
			{
				dialog.ShowDialog(this);
			}
		}

		#endregion Private Methods
	}
}
