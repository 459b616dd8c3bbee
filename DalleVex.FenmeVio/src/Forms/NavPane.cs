/*
 * Hosts a project tree in the upper panel of a horizontal split container and a set of docked
 * signal monitors and meters in the lower panel, with a toolbar button for each monitor. Connect
 * must run before the control loads: it builds the monitor controls, tags each button with its
 * monitor, and subscribes to the shared signal-monitor-enabled and project-locked flags. OnLoad
 * then restores each monitor's dock state, sizes the panels and re-checks the button saved last
 * session. Monitors call back through IInputSignalMonitorDockHost to dock themselves, while
 * _monitorButtons and _visibleMonitor track which docked monitor is in front.
 * SaveMonitorWindowStateAndClose stores that choice and closes floating monitor windows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UiModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.AppServices;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using Controls = DalleVex.FenmeVio.Controls;

namespace DalleVex.FenmeVio.Forms
{
    class NavPane : UserControl, IInputSignalMonitorDockHost
    {
        #region Internals

        SignalMetersControl signalMetersControl;
        MultiInputMonitorControlContainer signalMonitorControlTimeDomain;
        MultiInputMonitorControlContainer signalMonitorControlFrequencyDomain;
        Controls.SignalMonitorContainerControl monitorContainer;
        /// <summary>
        /// The monitor whose button is checked. OnLoad, SelectMonitor and ShowNextMonitor set it,
        /// and IsMonitorVisible compares against it by reference.
        /// </summary>
        ISignalMonitorWindow _visibleMonitor;
        /// <summary>
        /// Toolbar buttons whose Tag is an ISignalMonitorWindow, in toolbar order. A position in
        /// this list is what gets persisted as the visible monitor.
        /// </summary>
        List<ToolStripButton> _monitorButtons;

        #endregion

        #region Constructors

        public NavPane()
        {
            InitializeComponent();

            // The lower panel's height is stored under this key between sessions.
            // SaveMonitorWindowStateAndClose saves it and RestoreSplitterPreference reads it back.
            splitContainer.SetPreferenceParams("InputMonitorDockedHeight", PreferencesType.PersistBetweenUsage);
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Each monitor control is added to the lower panel with Fill docking, so they overlap and
        /// only the frontmost shows. Each control also becomes its toolbar button's Tag, which is
        /// how MonitorButtonClicked finds what to dock.
        /// </summary>
        private void ConfigureMonitors(ProjectFile projectFile)
        {
            _monitorButtons = new List<ToolStripButton>();

            // Scope Monitor GUI.
            signalMonitorControlTimeDomain = new MultiInputMonitorControlContainer { Dock = DockStyle.Fill };
            signalMonitorControlTimeDomain.Connect(projectFile.ScopeMonitor, this);

            toolStripButtonTimeDomain.Tag = signalMonitorControlTimeDomain;
            toolStripButtonTimeDomain.Click += new EventHandler(MonitorButtonClicked);
            splitContainer.Panel2.Controls.Add(signalMonitorControlTimeDomain);

            // FFT Monitor GUI.
            signalMonitorControlFrequencyDomain = new MultiInputMonitorControlContainer { Dock = DockStyle.Fill };
            signalMonitorControlFrequencyDomain.Connect(projectFile.FftMonitor, this);
            toolStripButtonFFT.Tag = signalMonitorControlFrequencyDomain;
            toolStripButtonFFT.Click += new EventHandler(MonitorButtonClicked);
            splitContainer.Panel2.Controls.Add(signalMonitorControlFrequencyDomain);

            // Meters GUI.
            signalMetersControl = new SignalMetersControl
            {
                Dock = DockStyle.Fill
            };
            signalMetersControl.Connect(projectFile.SignalMeters, this);

            toolStripButtonMeters.Tag = signalMetersControl;
            toolStripButtonMeters.Click += new EventHandler(MonitorButtonClicked);
            splitContainer.Panel2.Controls.Add(signalMetersControl);

            monitorContainer = new Controls.SignalMonitorContainerControl
            {
                DockOnClick = true,
                Visible = false
            };

            monitorContainer.CreateMonitorControls(projectFile, this);
            // The container's own monitor buttons go into the shared toolbar, using the Meters
            // button's position as the insertion index.
            monitorContainer.MergeToolbar(apToolStripSignalMonitors.Items.IndexOf(toolStripButtonMeters), apToolStripSignalMonitors);            
            splitContainer.Panel2.Controls.Add(monitorContainer);

            // Buttons are collected only after the merge, so the container's buttons are included.
            // The separator and the start toggle have no monitor Tag and are left out.
            foreach (ToolStripItem b in apToolStripSignalMonitors.Items)
            {
                ToolStripButton btn = b as ToolStripButton;
                if (btn != null && btn.Tag is ISignalMonitorWindow)
                {
                    _monitorButtons.Add(btn);
                }
            }

            // Monitors read this through the DockOnClose property. It stays true until
            // SaveMonitorWindowStateAndClose clears it before closing floating windows.
            DockOnClose = true;
        }

        /// <summary>
        /// Docks whichever window the clicked button carries in its Tag, then focuses it. Senders
        /// that are not buttons, or whose Tag is not dockable, are ignored.
        /// </summary>
        private void MonitorButtonClicked(object sender, EventArgs e)
        {
            ToolStripButton senderButton = sender as ToolStripButton;
            if (senderButton != null)
            {
                IDockableWindow window = senderButton.Tag as IDockableWindow;

                if (window != null)
                {
                    window.Dock();

                    Control c = window as Control;
                    if (c != null)
                    {
                        c.Focus();
                    }
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // When the application is not running, for example under the forms designer, Connect
            // has not built the monitors, so none of the setup below is attempted.
            if(!InstanceMgr.IsRunning)
            {
                return;
            }

            SetInitialSignalMonitorDockState(signalMetersControl);
            SetInitialSignalMonitorDockState(signalMonitorControlFrequencyDomain);
            SetInitialSignalMonitorDockState(signalMonitorControlTimeDomain);            
            
            // The container's monitor controls join the lower panel filling it, like the three
            // fixed monitors, and get the same dock-state restore.
            foreach (Control c in monitorContainer.MonitorControls)
            {
                c.Dock = DockStyle.Fill;
                splitContainer.Panel2.Controls.Add(c);
                SetInitialSignalMonitorDockState((ISignalMonitorWindow)c);
            }

            // This is the index into _monitorButtons saved by SaveMonitorWindowStateAndClose,
            // defaulting to 0.
            int visibleMonitor = DalleVex.AppServices.SystemPreferences.Instance.GetNamedItemPreferenceInt(
                "SignalMonitors", "VisibleSignalMonitor", 0);

            // The panel is expanded and laid out first so the preferred sizes measured below
            // reflect its children.
            SetISMVisible(true);
            splitContainer.Panel2.PerformLayout();

            Size projectSize = projectTree1.GetPreferredSize(Size.Empty);

            // Takes the larger width and the larger height over every lower-panel child, toolbars
            // included. For example, children preferring (300,25) and (200,180) give (300,180).
            // The pane's minimum height is then 180 + the 7-pixel splitter + the tree's preferred
            // height.
            Size maxsz = new Size(0, 0);
            foreach (Control c in splitContainer.Panel2.Controls)
            {
                (int Width, int Height) tup = ComputeMinSize(c, maxsz);
                int w = tup.Width;
                int h = tup.Height;
                maxsz = new Size(w, h);
            }

            splitContainer.Panel2MinSize = maxsz.Height;

            int minHeight = maxsz.Height + splitContainer.SplitterWidth + projectSize.Height;
            MinimumSize = new Size(Math.Max(maxsz.Width, projectSize.Width), minHeight);

            toolStripButtonStartSignalMonitor.Image =
                        OmManager.Instance.Statebase.SignalMonitorsEnabled.Value ?
                        StaticResources.SignMonOn2 : StaticResources.SignMonOff2;

            // A saved index at or beyond the current button count, such as when fewer monitors
            // exist than last time, falls back to the first button.
            if (visibleMonitor >= _monitorButtons.Count)
            {
                visibleMonitor = 0;
            }

            _monitorButtons[visibleMonitor].Checked = true;
            _visibleMonitor = _monitorButtons[visibleMonitor].Tag as ISignalMonitorWindow;

            // A docked monitor is docked again to bring it to the front. Otherwise the panel
            // collapses unless some other monitor is docked.
            if (_visibleMonitor.IsDocked)
            {                
                _visibleMonitor.Dock();
            }
            else
            {                
                SetISMVisible(IsDockingAreaInUse);
            }
        }

        /// <summary>
        /// While disabled, the tree also shows a wait cursor.
        /// </summary>
        public void EnableView(bool enable)
        {
            projectTree1.Enabled = enable;
            projectTree1.Cursor = enable ? Cursors.Default : Cursors.WaitCursor;
        }

        /// <summary>
        /// Returns the width and height of minsz each raised to the control's preferred size if
        /// that is larger.
        /// </summary>
        private (int Width, int Height) ComputeMinSize(Control control, Size minsz)
        {
            Size prefSz = control.GetPreferredSize(Size.Empty);

            return (Math.Max(minsz.Width, prefSz.Width), Math.Max(minsz.Height, prefSz.Height));
        }

        /// <summary>
        /// Calls Dock or Undock to match the monitor's current IsDocked flag, so its placement
        /// agrees with that flag.
        /// </summary>
        private void SetInitialSignalMonitorDockState(ISignalMonitorWindow monitor)
        {
            bool isDocked = monitor.IsDocked;

            if (isDocked)
            {
                monitor.Dock();
            }
            else
            {
                monitor.Undock();
            }
        }

        /// <summary>
        /// Saves the position of the first checked button, or 0 if none is checked. Then every
        /// monitor shown outside the pane gets its floating window closed.
        /// </summary>
        public void SaveMonitorWindowStateAndClose()
        {
            int i = 0;

            for (; i < _monitorButtons.Count; i++)
            {
                if (_monitorButtons[i].Checked)
                {
                    break;
                }
            }

            if (i == _monitorButtons.Count)
            {
                i = 0;
            }

            DalleVex.AppServices.SystemPreferences.Instance.StoreNamedItemPreferenceInt("SignalMonitors", "VisibleSignalMonitor", i, PreferencesType.PersistBetweenUsage);

            // Cleared before any floating window is closed.
            DockOnClose = false;

            foreach (Control c in monitorContainer.MonitorControls)
            {
                MaybeCloseSignalMonitor((ISignalMonitorWindow)c, c);
            }

            // The scope and FFT containers below close through their own CloseFloatingWindow after
            // their DockOnClose is cleared, rather than through MaybeCloseSignalMonitor.
            MaybeCloseSignalMonitor(signalMetersControl, signalMetersControl);

            signalMonitorControlFrequencyDomain.DockOnClose = false;
            signalMonitorControlFrequencyDomain.CloseFloatingWindow();

            signalMonitorControlTimeDomain.DockOnClose = false;
            signalMonitorControlTimeDomain.CloseFloatingWindow();

            splitContainer.SaveSplitterPreference();
        }

        /// <summary>
        /// Closes only undocked monitors, and only when their hosting form is neither the main form
        /// nor its active view, so a monitor sitting inside those leaves them open.
        /// </summary>
        private void MaybeCloseSignalMonitor(ISignalMonitorWindow dockableWindow, Control control)
        {
            if (!dockableWindow.IsDocked)
            {
                Form floatingWindow = control.FindForm();
                if (floatingWindow != null && floatingWindow != InstanceMgr.MainForm && floatingWindow != InstanceMgr.MainForm.ActiveView)
                {
                    floatingWindow.Close();
                }
            }
        }

        /// <summary>
        /// Disconnect, which Dispose also calls, undoes the two subscriptions made here.
        /// </summary>
        public void Connect(ProjectUiModel projectFile)
        {
            ConfigureMonitors(projectFile.Project);
            _sigMonsEnabled = OmManager.Instance.Statebase.SignalMonitorsEnabled;
            _sigMonsEnabled.ValueChanged += new EventHandler(sigMonsEnabled_ValueChanged);

            _projectLocked = OmManager.Instance.Statebase.ProjectLocked;
            _projectLocked.ValueChanged += new EventHandler(projectLocked_ValueChanged);

            projectTree1.CurrentProject = projectFile;
            toolStripButtonStartSignalMonitor.Image = OmManager.Instance.Statebase.SignalMonitorsEnabled.Value ?
            StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
            // The monitors on/off toggle is hidden while the project is locked;
            // projectLocked_ValueChanged keeps this in step.
            toolStripButtonStartSignalMonitor.Visible = (!_projectLocked.Value);

        }

        /// <summary>
        /// The null checks let this run before Connect or more than once. Removing with a new
        /// delegate works because delegates compare equal by target and method.
        /// </summary>
        public void Disconnect()
        {
            if (_projectLocked != null)
            {
                _projectLocked.ValueChanged -= new EventHandler(projectLocked_ValueChanged);
                _projectLocked = null;
            }
            if (_sigMonsEnabled != null)
            {
                _sigMonsEnabled.ValueChanged -= new EventHandler(sigMonsEnabled_ValueChanged);
                _sigMonsEnabled = null;
            }
        }

        void projectLocked_ValueChanged(object sender, EventArgs e)
        {
            toolStripButtonStartSignalMonitor.Visible = (!_projectLocked.Value);
        }

        void sigMonsEnabled_ValueChanged(object sender, EventArgs e)
        {
            toolStripButtonStartSignalMonitor.Image = OmManager.Instance.Statebase.SignalMonitorsEnabled.Value ?
                 StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
        }

        /// <summary>
        /// This method and those that follow forward to the project tree. Several tree methods take
        /// an extra first argument, passed as null here.
        /// </summary>
        public bool SetDeleteUncheckdSignalPathsState(ToolStripDropDownItem item)
        {
            return projectTree1.SetDeleteUncheckedSignalPathsState(item);
        }

        public void DeleteUncheckedMeasurements()
        {
            projectTree1.DeleteUncheckedMeasurements();
        }

        public bool SetDeleteMeasurementState(ToolStripDropDownItem item)
        {
            return projectTree1.SetDeleteMeasurementState(null, item);
        }

        public bool SetCustomResultState(ToolStripDropDownItem item)
        {
            return projectTree1.SetCustomResultState(null, item);
        }

        public bool SetDeleteUncheckedMeasurementState(ToolStripDropDownItem item)
        {
            return projectTree1.SetDeleteUncheckedMeasurementsState(null, item);
        }

        public bool SetDeleteUnusedResultsState(ToolStripDropDownItem item)
        {
            return projectTree1.SetDeleteUnusedResultsState(null, item);
        }

        public bool SetDeleteResultState(ToolStripDropDownItem item)
        {
            return projectTree1.SetDeleteResultState(null, item);
        }

        public bool SetDeleteUnusedSequenceStepsState(ToolStripDropDownItem item)
        {
            return projectTree1.SetDeleteUnusedSequenceStepsState(null, item);
        }

        public bool SetDeleteSequenceStepState(ToolStripDropDownItem item)
        {
            return projectTree1.SetDeleteSequenceStepState(null, item);
        }

        public bool SetAddResultState(ToolStripDropDownItem primary, ToolStripDropDownItem custom)
        {
            return projectTree1.SetAddResultState(null, primary, custom);
        }

        public bool SetAddDerivedResultState(ToolStripDropDownItem item)
        {
            return projectTree1.SetAddDerivedResultState(null, item);
        }

        public bool SetGoToSourceResultState(ToolStripDropDownItem item)
        {
            return projectTree1.SetGoToSourceResultState(null, item);
        }

        public bool SetGoToDerivedResultState(ToolStripDropDownItem item)
        {
            return projectTree1.SetGoToDerivedResultState(null, item);
        }

        public void DeleteSelectedItem(bool deleteSignalPath)
        {
            projectTree1.DeleteSelectedNode(deleteSignalPath);
        }

        public void DeleteUnusedResults(DalleVex.FenmeVio.UserModel.Application.ProjectFile project)
        {
            projectTree1.DeleteUnusedResults(null);
        }

        public void DeleteUcheckedSequenceSteps()
        {
            projectTree1.DeleteUncheckedSequenceSteps();
        }

        public bool IsSequencePropertiesEnabled
        {
            get
            {
                return projectTree1.IsSequencePropertiesEnabled;
            }
        }

        public void RegisterMainMenuResultItems(ToolStripDropDownItem addResultItem, ToolStripDropDownItem addDerivedItem, ToolStripDropDownItem goToSourceItem, ToolStripDropDownItem goToDerivedItem)
        {
            projectTree1.RegisterMainResultMenuItems(addResultItem, addDerivedItem, goToSourceItem, goToDerivedItem);
        }

        /// <summary>
        /// True when any lower-panel child is a signal monitor reporting itself docked. The two
        /// toolbars are not monitors and drop out at the null check.
        /// </summary>
        private bool IsDockingAreaInUse
        {
            get { return splitContainer.Panel2.Controls.Cast<Control>().Select(c => c as ISignalMonitorWindow).Any(sigMon => sigMon != null && sigMon.IsDocked); }
        }

        /// <summary>
        /// The lower panel and the undock button are shown or hidden together.
        /// </summary>
        private void SetISMVisible(bool visible)
        {
            splitContainer.Panel2Collapsed = !visible;
            toolStripButtonUndock.Visible = visible;
        }

        /// <summary>
        /// Monitors call this when docking. The control is added to the lower panel only if absent,
        /// brought in front of the other Fill-docked monitors, and its button is checked.
        /// </summary>
        void IInputSignalMonitorDockHost.DockSignalMonitor(ISignalMonitorWindow monitor)
        {
            SetISMVisible(true);

            Control c = (Control)monitor;
            if (!splitContainer.Panel2.Controls.Contains(c))
            {
                splitContainer.Panel2.Controls.Add(c);
            }

            c.BringToFront();
            c.Visible = true;

            InstanceMgr.MainForm.BringToFront();

            SelectMonitor(monitor);
        }

        /// <summary>
        /// Picks another docked monitor if the visible one has left, then collapses the panel when
        /// nothing is docked.
        /// </summary>
        public void UpdateSelectedMonitor()
        {
            ShowNextMonitor();
            SetISMVisible(IsDockingAreaInUse);
        }

        public bool DockOnClose { get; private set; }        

        /// <summary>
        /// Membership in the lower panel decides this, not the monitor's own IsDocked flag.
        /// </summary>
        public bool IsMonitorDocked(ISignalMonitorWindow monitor)
        {
            return splitContainer.Panel2.Controls.Contains((Control)monitor);
        }

        public bool IsMonitorVisible(ISignalMonitorWindow monitor)
        {
            return _visibleMonitor == monitor;
        }

        private void menuButtonItemUndock_Activate(object sender, EventArgs e)
        {
            _visibleMonitor.Undock();
        }

        /// <summary>
        /// Every button is unchecked and only the one tagged with monitor is checked. If no button
        /// matches, the first button is checked and _visibleMonitor keeps its old value.
        /// </summary>
        private void SelectMonitor(ISignalMonitorWindow monitor)
        {
            int checkedPos = 0;
            for (int i = 0; i < _monitorButtons.Count; i++)
            {
                if (_monitorButtons[i].Tag == monitor)
                {
                    checkedPos = i;
                    _visibleMonitor = monitor;
                }
                _monitorButtons[i].Checked = false;
            }
            _monitorButtons[checkedPos].Checked = true;
        }

        /// <summary>
        /// Re-syncs the button checks to _visibleMonitor. If that monitor is still docked, it stays
        /// in front. Otherwise the buttons after it are searched in a wraparound, at most one full
        /// cycle, for the next docked monitor. For example, with four buttons, the visible one at
        /// 1, and only 3 docked: 2 is checked and skipped, then 3 is selected and docked. If
        /// nothing is docked, the panel is left as is.
        /// </summary>
        private void ShowNextMonitor()
        {
            if (IsDockingAreaInUse)
            {
                int checkedPos = 0;
                for (int i = 0; i < _monitorButtons.Count; i++)
                {
                    if (_monitorButtons[i].Tag == _visibleMonitor)
                    {
                        checkedPos = i;
                        _monitorButtons[i].Checked = true;
                    }
                    else
                    {
                        _monitorButtons[i].Checked = false;
                    }
                }

                if (_visibleMonitor != null && _visibleMonitor.IsDocked)
                {
                    return;
                }

                checkedPos++;
                if (checkedPos >= _monitorButtons.Count)
                {
                    checkedPos = 0;
                }
                for (int i = 0; i < _monitorButtons.Count; i++)
                {
                    ISignalMonitorWindow monitor = (ISignalMonitorWindow)_monitorButtons[checkedPos].Tag;
                    if (monitor.IsDocked)
                    {
                        _visibleMonitor = monitor;
                        _monitorButtons[checkedPos].Checked = true;
                        monitor.Dock();
                        return;
                    }
                    else
                    {
                        checkedPos++;
                        if (checkedPos >= _monitorButtons.Count)
                        {
                            checkedPos = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the shared flag is flipped here; the button image follows through
        /// sigMonsEnabled_ValueChanged.
        /// </summary>
        private void buttonItemStartSignalMonitor_Activate(object sender, EventArgs e)
        {
            OmManager.Instance.Statebase.SignalMonitorsEnabled.Value = !OmManager.Instance.Statebase.SignalMonitorsEnabled.Value;
        }

        /// <summary>
        /// The pane reports the monitor toolbar's preferred size as its own.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return apToolStripSignalMonitors.GetPreferredSize(proposedSize);
        }

        public void RestoreSplitterPreference()
        {
            splitContainer.RestoreSplitterPreference();
        }

        #endregion        

        #region Components Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        IContainer components;
        private ImageManager imageManager1;
        private ProjectTree projectTree1;
        private APToolStrip apToolStripSignalMonitors;
        private ToolStripButton toolStripButtonTimeDomain;
        private ToolStripButton toolStripButtonFFT;
        private ToolStripButton toolStripButtonMeters;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonStartSignalMonitor;
        private APToolStrip apToolStripMonitorTitle;
        private ToolStripLabel toolStripLabelTools;
        private ToolStripButton toolStripButtonUndock;
        private ApSplitContainer splitContainer;

        /// <summary>
        /// Subscribed in Connect and released in Disconnect.
        /// </summary>
        IBoolKind_ReadWrite _sigMonsEnabled;
        IBoolKind_ReadOnly _projectLocked;

        /// <summary>
        /// Disconnect runs first so the shared state flags no longer hold handlers on this pane.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Disconnect();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panel2 is fixed, so resizing the pane changes only the tree panel's height; the lower
        /// panel holds the title and monitor toolbars.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            this.apToolStripSignalMonitors = new DalleVex.Components.APToolStrip();
            this.toolStripButtonTimeDomain = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFFT = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMeters = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonStartSignalMonitor = new System.Windows.Forms.ToolStripButton();
            this.apToolStripMonitorTitle = new DalleVex.Components.APToolStrip();
            this.toolStripLabelTools = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonUndock = new System.Windows.Forms.ToolStripButton();
            this.projectTree1 = new DalleVex.FenmeVio.Forms.ProjectTree();
            this.splitContainer = new DalleVex.Components.ApSplitContainer();
            this.apToolStripSignalMonitors.SuspendLayout();
            this.apToolStripMonitorTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageManager1
            // 
            this.imageManager1.SetAPImageList(this.apToolStripSignalMonitors, "ImageManager");
            // 
            // apToolStripSignalMonitors
            // 
            this.apToolStripSignalMonitors.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStripSignalMonitors.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStripSignalMonitors.ClickThrough = true;
            this.apToolStripSignalMonitors.ColorMode = DalleVex.Components.APColorMode.MainFormItems;
            this.apToolStripSignalMonitors.CustomImageList = null;
            this.apToolStripSignalMonitors.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStripSignalMonitors.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStripSignalMonitors.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStripSignalMonitors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonTimeDomain,
            this.toolStripButtonFFT,
            this.toolStripButtonMeters,
            this.toolStripSeparator1,
            this.toolStripButtonStartSignalMonitor});
            this.apToolStripSignalMonitors.Location = new System.Drawing.Point(0, 27);
            this.apToolStripSignalMonitors.Name = "apToolStripSignalMonitors";
            this.apToolStripSignalMonitors.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStripSignalMonitors.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStripSignalMonitors.Size = new System.Drawing.Size(352, 25);
            this.apToolStripSignalMonitors.TabIndex = 36;
            this.apToolStripSignalMonitors.Text = "apToolStrip1";
            // 
            // toolStripButtonTimeDomain
            // 
            this.toolStripButtonTimeDomain.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTimeDomain.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonTimeDomain.ImageIndex = 40;
            this.apToolStripSignalMonitors.SetImageIndex(this.toolStripButtonTimeDomain, 40);
            this.toolStripButtonTimeDomain.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTimeDomain.Name = "toolStripButtonTimeDomain";
            this.toolStripButtonTimeDomain.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonTimeDomain.ToolTipText = "Scope Monitor";
            // 
            // toolStripButtonFFT
            // 
            this.toolStripButtonFFT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFFT.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonFFT.ImageIndex = 8;
            this.apToolStripSignalMonitors.SetImageIndex(this.toolStripButtonFFT, 8);
            this.toolStripButtonFFT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFFT.Name = "toolStripButtonFFT";
            this.toolStripButtonFFT.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFFT.ToolTipText = "FFT Spectrum Monitor";
            // 
            // toolStripButtonMeters
            // 
            this.toolStripButtonMeters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMeters.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonMeters.ImageIndex = 9;
            this.apToolStripSignalMonitors.SetImageIndex(this.toolStripButtonMeters, 9);
            this.toolStripButtonMeters.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMeters.Name = "toolStripButtonMeters";
            this.toolStripButtonMeters.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMeters.ToolTipText = "Meters";
            // 
            // toolStripSeparator1
            // 
            this.apToolStripSignalMonitors.SetImageIndex(this.toolStripSeparator1, -1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonStartSignalMonitor
            // 
            this.toolStripButtonStartSignalMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStartSignalMonitor.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonStartSignalMonitor.Image = global::DalleVex.FenmeVio.Properties.Resources.toggle_switch_OFF;
            this.apToolStripSignalMonitors.SetImageIndex(this.toolStripButtonStartSignalMonitor, -1);
            this.toolStripButtonStartSignalMonitor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonStartSignalMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStartSignalMonitor.Name = "toolStripButtonStartSignalMonitor";
            this.toolStripButtonStartSignalMonitor.Click += new System.EventHandler(this.buttonItemStartSignalMonitor_Activate);
            this.toolStripButtonStartSignalMonitor.Size = new System.Drawing.Size(49, 22);
            this.toolStripButtonStartSignalMonitor.ToolTipText = "Turn the Monitors and Meters on or off. System performance is improved when Monito" +
    "rs and Meters are off.";
            // 
            // apToolStripMonitorTitle
            // 
            this.imageManager1.SetAPImageList(this.apToolStripMonitorTitle, "ImageManager");
            this.apToolStripMonitorTitle.CheckedGradientEndColor = System.Drawing.Color.Empty;
            this.apToolStripMonitorTitle.CheckedGradientStartColor = System.Drawing.Color.Empty;
            this.apToolStripMonitorTitle.ClickThrough = true;
            this.apToolStripMonitorTitle.ColorMode = DalleVex.Components.APColorMode.ToolbarTitle;
            this.apToolStripMonitorTitle.CustomImageList = null;
            this.apToolStripMonitorTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.apToolStripMonitorTitle.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(109)))), ((int)(((byte)(130)))));
            this.apToolStripMonitorTitle.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(109)))), ((int)(((byte)(130)))));
            this.apToolStripMonitorTitle.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStripMonitorTitle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelTools,
            this.toolStripButtonUndock});
            this.apToolStripMonitorTitle.Location = new System.Drawing.Point(0, 0);
            this.apToolStripMonitorTitle.Name = "apToolStripMonitorTitle";
            this.apToolStripMonitorTitle.Padding = new System.Windows.Forms.Padding(0, 1, 1, 2);
            this.apToolStripMonitorTitle.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.apToolStripMonitorTitle.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.apToolStripMonitorTitle.Size = new System.Drawing.Size(352, 27);
            this.apToolStripMonitorTitle.TabIndex = 37;
            this.apToolStripMonitorTitle.Text = "apToolStrip1";
            // 
            // toolStripLabelTools
            // 
            this.toolStripLabelTools.ForeColor = System.Drawing.Color.White;
            this.apToolStripMonitorTitle.SetImageIndex(this.toolStripLabelTools, -1);
            this.toolStripLabelTools.Name = "toolStripLabelTools";
            this.toolStripLabelTools.Size = new System.Drawing.Size(138, 21);
            this.toolStripLabelTools.Text = "Monitors/Meters";
            // 
            // toolStripButtonUndock
            // 
            this.toolStripButtonUndock.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonUndock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUndock.ImageIndex = 186;
            this.apToolStripMonitorTitle.SetImageIndex(this.toolStripButtonUndock, 186);
            this.toolStripButtonUndock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUndock.Name = "toolStripButtonUndock";
            this.toolStripButtonUndock.Size = new System.Drawing.Size(23, 21);
            this.toolStripButtonUndock.Text = "toolStripButton1";
            this.toolStripButtonUndock.Click += new System.EventHandler(this.menuButtonItemUndock_Activate);
            this.toolStripButtonUndock.ToolTipText = "Undock";
            // 
            // projectTree1
            // 
            this.projectTree1.CurrentProject = null;
            this.projectTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectTree1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.projectTree1.Location = new System.Drawing.Point(0, 0);
            this.projectTree1.Margin = new System.Windows.Forms.Padding(5);
            this.projectTree1.Name = "projectTree1";
            this.projectTree1.Size = new System.Drawing.Size(352, 514);
            this.projectTree1.TabIndex = 0;
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(109)))), ((int)(((byte)(130)))));
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.projectTree1);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Panel2.Controls.Add(this.apToolStripSignalMonitors);
            this.splitContainer.Panel2.Controls.Add(this.apToolStripMonitorTitle);
            this.splitContainer.Size = new System.Drawing.Size(352, 800);
            this.splitContainer.SplitterDistance = 400;
            this.splitContainer.SplitterWidth = 7;
            this.splitContainer.TabIndex = 7;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            // 
            // NavPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "NavPane";
            this.Size = new System.Drawing.Size(352, 800);
            this.apToolStripSignalMonitors.ResumeLayout(false);
            this.apToolStripSignalMonitors.PerformLayout();
            this.apToolStripMonitorTitle.ResumeLayout(false);
            this.apToolStripMonitorTitle.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
