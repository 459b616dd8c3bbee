/*
 * Hosts an ActiveReports report in a borderless form that stays off the taskbar, and other
 * processes reach the form through .NET Remoting. When the form is first shown, it becomes the
 * invoker control for InvokeServices, publishes itself under the URI "FenmeVio.ReportViewer",
 * hides itself and releases the mutex it was given. It also starts a watcher that kills this
 * process once no process named "DalleVex.FenmeVio" remains. Remote calls such as RunReport, the
 * exports and printing run on the UI thread through InvokeServices. Viewer events go to the
 * connected IReportCallbacks under a lock on the form, and the viewer control can be handed out by
 * window handle and reparented back later.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.Remoting;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using DalleVex.FenmeVio.Reports;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.ReportViewer {
	public class ReportViewerForm : Form, IReportProcess, IInvoker {
		#region Variables
		/// <summary>
		/// Stays false until the watcher sees the parent process gone, and OnFormClosing cancels
		/// every close while it is false.
		/// </summary>
		bool _canClose;
		/// <summary>
		/// Released in OnShown on the UI thread, which must own it or ReleaseMutex throws.
		/// </summary>
		readonly System.Threading.Mutex _mutex;
		Cursor _prevCursor;
		ActiveReportWrapper _rpt;
		bool _projectLocked;
		IReportCallbacks _callbacks;
		/// <summary>
		/// Zero until the first PrepareForHosting call captures the viewer's native parent, and
		/// never overwritten after that.
		/// </summary>
		IntPtr _originalParentHandle;
		bool _isHosted;

		#endregion

		#region Init

		/// <summary>
		/// Runs ReportPackage.Initialize(true) once, before the first form is constructed.
		/// </summary>
		static ReportViewerForm() {
			ReportPackage.Initialize(true);
		}

		[SecurityCritical, SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.Infrastructure)]
		public override Object InitializeLifetimeService() {	// Never expire this object
			return null;
		}

		public ReportViewerForm(Mutex mutex) {
			InitializeComponent();
			_mutex = mutex;
			// Must follow InitializeComponent, because the offscreen position is computed from the
			// Width and Height applied there.
			MoveWindowOffscreen();
		}

		public void SetWaitingCursor() {
			// Calls must pair with RestoreCursor, because a second call saves WaitCursor as the
			// previous cursor and restoring would then leave the wait cursor in place.
			_prevCursor = Cursor;
			Cursor = Cursors.WaitCursor;
		}

		public void RestoreCursor() {
			Cursor = _prevCursor;
			_prevCursor = null;
		}

		public void ShowPrintDialog() {
			// BeginInvoke returns at once, so the caller does not wait for the dialog. Activating
			// the form and selecting the viewer first gives the dialog a focused owner.
			InvokeServices.BeginInvoke((InvokeServices.NoArgumentDelegate)(() => {
																			   Activate();
																			   reportViewer1.Select();
																			   reportViewer1.ShowPrintDialog();
																		   }));
		}

		public void Print() {
			// Blocks until printing returns and needs a report built by RunReport, because _rpt is
			// null before that.
			InvokeServices.DoInvoke<bool>(() => _rpt.ActiveReportObject.Document.Print(false, false, true));
		}

		public void ShowFindDialog() {
			InvokeServices.BeginInvoke((InvokeServices.NoArgumentDelegate)(() => {
																			   Activate();
																			   reportViewer1.Select();
																			   reportViewer1.ShowFindDialog();
																		   }));
		}


		protected override void OnShown(EventArgs e) {
			base.OnShown(e);

			Application.DoEvents();

			// The invoker is set before the form is published, so remote calls arriving right
			// after Marshal can already be sent to the UI thread.
			InvokeServices.SetInvokerControl(this);

			RemotingServices.Marshal(this, "FenmeVio.ReportViewer");

			// Hiding triggers OnVisibleChanged, which closes the other visible forms.
			Visible = false;

			var monitorThread = new BackgroundWorker();
			monitorThread.DoWork += monitorThread_DoWork;
			monitorThread.RunWorkerAsync();
			_mutex.ReleaseMutex();
		}

		private void monitorThread_DoWork(object sender, DoWorkEventArgs e) {
			// Polls every 250 ms until no process named "DalleVex.FenmeVio" is left.
			while (Process.GetProcessesByName("DalleVex.FenmeVio").Length != 0) {
				Thread.Sleep(250);
			}
			// Set before Shutdown so that OnFormClosing no longer cancels the close.
			_canClose = true;

			Program.Shutdown();

			// Kill ends the process even if Shutdown returns with threads still alive.
			Process.GetCurrentProcess().Kill();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Finds the smallest left and top over all screens, starting from 0, then moves past them
		/// by the form size plus 10. For example, with screens at (0,0) and (-1920,0) and an
		/// 800x600 form, the form goes to (-2730,-610).
		/// </summary>
		private void MoveWindowOffscreen() {
			int xDist = 0;
			int yDist = 0;
			foreach (Screen screen in Screen.AllScreens) {
				xDist = Math.Min(xDist, screen.Bounds.Left);
				yDist = Math.Min(yDist, screen.Bounds.Top);
			}
			xDist -= Width + 10;
			yDist -= Height + 10;

			//The 10 is just to ensure that there is a pathway around the outside of the window if needed for the user to be able to drag it.
			Location = new Point(xDist, yDist);
		}

		public void ConnectCallbacks(IReportCallbacks callbacks) {
			// The same lock guards the event handlers, so a swap waits until any callback being
			// forwarded has returned.
			lock (this) {
				_callbacks = callbacks;
			}
		}

		public void DisconnectCallbacks() {
			lock (this) {
				_callbacks = null;
			}
		}

		public void RunReport(bool projectLockedState) {
			InvokeServices.DoInvoke(() => {
										// The old report is disposed and the viewer cleared before
										// the new wrapper is built. ClosePackage runs in finally,
										// so it runs even when Run or InitializeReport throws.
										InternalReset();
										_rpt = new ActiveReportWrapper(ReportPackage.Instance.GetReportOptions());
										_projectLocked = projectLockedState;
										using (new InvokeServices.WaitingCursor()) {
											try {
												_rpt.Run();
												reportViewer1.InitializeReport(_rpt.ActiveReportObject, _projectLocked);
											} finally {
												ReportPackage.ClosePackage();
											}
										}
									});
		}

		public void OnLockedChanged(bool projectLocked) {
			InvokeServices.DoInvoke(() => reportViewer1.OnLockedChanged(projectLocked));
		}

		public void ExportPdf(string fileName) {
			InvokeServices.DoInvoke(() => {
										Application.DoEvents();
										PdfExport.Export(_rpt.ActiveReportObject, _rpt.Title,
														 fileName);
									});
		}

		public void ExportRtf(string fileName) {
			InvokeServices.DoInvoke(() => {
										Application.DoEvents();
										RtfExport.Export(_rpt.ActiveReportObject, fileName);
									});
		}

		public void ExportHtml(string fileName) {
			InvokeServices.DoInvoke(() => {
										Application.DoEvents();
										HtmlExport.Export(_rpt.ActiveReportObject, _rpt.Title,
														  fileName);
									});
		}

		/// <summary>
		/// Hides the form, reparents the viewer back if it is hosted, disposes the report and
		/// clears the viewer. The clear passes the previous run's lock state.
		/// </summary>
		private void InternalReset() {
			Hide();
			HostInProcess();

			if (_rpt != null) {
				_rpt.Dispose();
				_rpt = null;
			}
			reportViewer1.InitializeReport((ActiveReport)null, _projectLocked);
			GCUtil.Collect("ResetReportViewer");
		}

		public void Reset() {
			// The cast picks the DoInvoke overload for a method with no return value.
			InvokeServices.DoInvoke((InvokeServices.MethodInvoke2)InternalReset);
		}

		public void MoveWindow(int x, int y, int width, int height) {
			// Moves and sizes the viewer control, not the form, which is useful while the viewer
			// is hosted elsewhere.
			InvokeServices.BeginInvoke((InvokeServices.NoArgumentDelegate)(() => {
																			   reportViewer1.Location = new Point(x, y);
																			   reportViewer1.Size = new Size(width, height);
																			   Application.DoEvents();
																		   }));
		}

		public bool ReportEnabled {
			get {
				// True only when a report exists and its document has at least one page.
				return InvokeServices.DoInvoke(() => {
												   if (_rpt != null) {
													   var doc = _rpt.ActiveReportObject.Document;
													   return doc != null && doc.Pages.Count > 0;
												   }

												   return false;
											   });
			}
		}

		public void HostInProcess() {
			InvokeServices.DoInvoke(() => {
										// Only the native parent is restored: the control stays
										// out of Controls and keeps Dock None.
										if (_isHosted) {
											UiServices.Win32ImportMethods.SetParentAndUpdateWindow(reportViewer1.Handle, _originalParentHandle);
										}
										_isHosted = false;
									});
		}

		/// <summary>
		/// Detaches the viewer from the form's Controls, undocks it, marks it hosted and returns
		/// its window handle as a decimal string.
		/// </summary>
		public string PrepareForHostingInTelviRixAndReturnWindowHandle() {
			return InvokeServices.DoInvoke(() => {
											   if (_originalParentHandle == IntPtr.Zero) {
												   _originalParentHandle = UiServices.Win32ImportMethods.GetParent(reportViewer1.Handle);
											   }

											   if (Controls.Contains(reportViewer1)) {
												   Controls.Remove(reportViewer1);
											   }

											   reportViewer1.Dock = DockStyle.None;
											   reportViewer1.Anchor = AnchorStyles.None;
											   _isHosted = true;

											   return reportViewer1.Handle.ToString();
										   });
		}

		#endregion

		#region Public Properties

		public bool IsHosted {
			get { return _isHosted; }
		}

		#endregion

		#region Private Methods

		private void reportViewer1_ShowExportRequested(object sender, EventArgs e) {
			lock (this) {
				if (_callbacks != null) {
					_callbacks.ShowExportRequested();
				}
			}
		}

		private void reportViewer1_ShowPropertiesRequested(object sender, EventArgs e) {
			lock (this) {
				if (_callbacks != null) {
					_callbacks.ShowPropertiesRequested();
				}
			}
		}

		private void reportViewer1_PrintDialogClosed(object sender, EventArgs e) {
			lock (this) {
				if (_callbacks != null) {
					_callbacks.PrintDialogClosed();
				}
			}
		}

		private void reportViewer1_PrintDialogRequested(object sender, EventArgs e) {
			lock (this) {
				if (_callbacks != null) {
					_callbacks.PrintDialogRequested();
				}
			}
		}

		#endregion

		#region Events

		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			// There can be issues with the report (mainly related to tool windows in the TelviRix instance) if other TelviRix forms remain open when this form is showing
			if (!Visible) {
				// Forms are gathered first, because closing them while enumerating
				// Application.OpenForms would change that collection.
				var formsToClose = new System.Collections.Generic.List<Form>();
				foreach (Form frm in Application.OpenForms) {
					if (frm != this && frm.Visible) {
						formsToClose.Add(frm);
					}
				}

				foreach (Form frm in formsToClose) {
					frm.Close();
				}
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e) {
			e.Cancel = !_canClose;
			base.OnFormClosing(e);
		}

		private void helpToolStripMenuItem_Click(object sender, EventArgs e) {
			lock (this) {
				if (_callbacks != null) {
					_callbacks.ShowHelpRequested();
				}
			}
		}

		#region Interface Disposable
		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#endregion

		#region Interface IInvoker
		#region Explicit Interface Properties
		/// <summary>
		/// These explicit members let InvokeServices check the form's handle and disposal state.
		/// </summary>
		bool IInvoker.IsHandleCreated {
			get { return IsHandleCreated; }
		}

		bool IInvoker.Disposing {
			get { return Disposing; }
		}
		#endregion
		#region Explicit Interface Methods
		object IInvoker.Invoke(Delegate invokerDelegate) {
			// Control.Invoke runs the delegate on the UI thread and blocks until it returns its
			// result.
			return Invoke(invokerDelegate);
		}
		#endregion
		#endregion

		#region InitializeComponent
		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportViewerForm));
			this.imageList1 = new ImageList(this.components);
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.helpToolStripMenuItem = new ToolStripMenuItem();
			this.reportViewer1 = new global::DalleVex.FenmeVio.Reports.ReportViewer();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Refresh.png");
			this.imageList1.Images.SetKeyName(1, "Designer.png");
			this.imageList1.Images.SetKeyName(2, "save.png");
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
			this.helpToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
			// 
			// reportViewer1
			// 
			this.reportViewer1.ContextMenuStrip = this.contextMenuStrip1;
			resources.ApplyResources(this.reportViewer1, "reportViewer1");
			this.reportViewer1.ManagePrintDialog = true;
			this.reportViewer1.Name = "reportViewer1";
			this.reportViewer1.ShowPropertiesRequested += new System.EventHandler(this.reportViewer1_ShowPropertiesRequested);
			this.reportViewer1.ShowExportRequested += new System.EventHandler(this.reportViewer1_ShowExportRequested);
			this.reportViewer1.PrintDialogRequested += new System.EventHandler(this.reportViewer1_PrintDialogRequested);
			this.reportViewer1.PrintDialogClosed += new System.EventHandler(this.reportViewer1_PrintDialogClosed);
			// 
			// ReportViewerForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.reportViewer1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "ReportViewerForm";
			this.ShowInTaskbar = false;
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private ImageList imageList1;
		/// <summary>
		/// The viewer control that PrepareForHosting hands out by handle and whose events are
		/// forwarded to the callbacks.
		/// </summary>
		private global::DalleVex.FenmeVio.Reports.ReportViewer reportViewer1;
		private System.ComponentModel.IContainer components;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem helpToolStripMenuItem;
	}
}
