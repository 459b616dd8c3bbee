/*
 * Runs the main window's project commands: it activates a newly opened project, opens, saves and
 * creates projects, and keeps the menus, toolbar, status bar and context help in step with the
 * project and the shared state. Opening goes through OpenProject, which guards against re-entry
 * with a Blocker, closes the current project and loads the new one through the user model.
 * ActivateProject wires the project's events and the state events to handlers here, which later
 * show or hide menu items, refresh the title and status bar, and raise the pass/fail and
 * production test dialogs. Many of these steps are deferred with InvokeServices.BeginInvoke so
 * that they run after the current message finishes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Services;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.API.Internal;
using DalleVex.FenmeVio.Controls;
using static DalleVex.FenmeVio.Controls.EventBindings;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UiModel;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.AppServices;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.PpcLib;

namespace DalleVex.FenmeVio.Forms
{
    internal partial class MainForm : Form, IStatusBar, IMenuBar, IToolBar, IInvoker
    {
        /// <summary>
        /// Menu strip and toolbar are disabled for the whole activation and enabled again near the
        /// end, so no command can run against a project whose events and bindings are only half
        /// wired. On the first activation only, each hardware-dependent monitor is either removed
        /// (toolbar button, menu item and both fields nulled) or made visible, based on HwInfo.
        /// Removal is permanent for the life of the form, which is why _firstProject is cleared
        /// once the checks are done.
        /// </summary>
        private void ActivateProject(ProjectFile newProject)
        {
            apMenuStrip1.Enabled = false;
            apToolStrip1.Enabled = false;

            // Hardware does not change between projects, so the monitor trimming happens once, on
            // the first project.
            if (_firstProject)
            {
                HwInfo info = OmManager.Instance.HardwareInfo;

                // Removing the item and nulling the field means later code must not touch these
                // fields on hardware without status bits.
                if (!info.HasStatusBits)
                {
                    RemoveToolStripItemFromCollection(toolStripButtonStatusBitsMonitor, toolStripButtonStatusBitsMonitor_Click);
                    toolStripButtonStatusBitsMonitor = null;
                    RemoveToolStripItemFromCollection(metadataMonitorStatusBitsUserBitsToolStripMenuItem, toolStripButtonStatusBitsMonitor_Click);
                    metadataMonitorStatusBitsUserBitsToolStripMenuItem = null;
                }
                else
                {
                    toolStripButtonStatusBitsMonitor.Visible = true;
                    metadataMonitorStatusBitsUserBitsToolStripMenuItem.Visible = true;
                }

                // The HDMI metadata monitor stays if either video variant is present; it goes only
                // when both flags are false.
                if (!info.IsViderePresent && !info.IsVidere2Present)
                {
                    RemoveToolStripItemFromCollection(toolStripButtonHdmiAudioInfoFramesMonitor, toolStripButtonHdmiAudioInfoFramesMonitor_Click);
                    toolStripButtonHdmiAudioInfoFramesMonitor = null;
                    RemoveToolStripItemFromCollection(hDMIMetadataAndCECToolStripMenuItem, toolStripButtonHdmiAudioInfoFramesMonitor_Click);
                    hDMIMetadataAndCECToolStripMenuItem = null;
                }
                else
                {
                    toolStripButtonHdmiAudioInfoFramesMonitor.Visible = true;
                    hDMIMetadataAndCECToolStripMenuItem.Visible = true;
                }

                // An AzulVersion of zero or below counts as no Bluetooth hardware, so the classic
                // Bluetooth monitor is removed.
                if (info.AzulVersion <= 0)
                {
                    RemoveToolStripItemFromCollection(toolStripButtonBluetoothMonitor, toolStripButtonBluetoothMonitor_Click);
                    toolStripButtonBluetoothMonitor = null;
                    RemoveToolStripItemFromCollection(bluetoothMonitorToolStripMenuItem, toolStripButtonBluetoothMonitor_Click);
                    bluetoothMonitorToolStripMenuItem = null;
                }
                else
                {
                    toolStripButtonBluetoothMonitor.Visible = true;
                    bluetoothMonitorToolStripMenuItem.Visible = true;
                }

                // Either PDM flag keeps the PDM monitor; it goes only when both are false.
                if (!info.IsPdmPresent && !info.IsMultiChPdmPresent)
                {
                    RemoveToolStripItemFromCollection(toolStripButtonPdmMonitor, toolStripButtonPdmMonitor_Click);
                    toolStripButtonPdmMonitor = null;
                    RemoveToolStripItemFromCollection(pDMControlCodesVDDToolStripMenuItem, toolStripButtonPdmMonitor_Click);
                    pDMControlCodesVDDToolStripMenuItem = null;
                }
                else
                {
                    toolStripButtonPdmMonitor.Visible = true;
                    pDMControlCodesVDDToolStripMenuItem.Visible = true;
                }

                // The serial reference clock monitor depends only on IsSiriusPresent.
                if (!info.IsSiriusPresent)
                {
                    RemoveToolStripItemFromCollection(toolStripButtonSerialRefClock, toolStripButtonSerialRefClock_Click);
                    toolStripButtonSerialRefClock = null;
                    RemoveToolStripItemFromCollection(serialReferenceClockToolStripMenuItem, toolStripButtonSerialRefClock_Click);
                    serialReferenceClockToolStripMenuItem = null;
                }
                else
                {
                    toolStripButtonSerialRefClock.Visible = true;
                    serialReferenceClockToolStripMenuItem.Visible = true;
                }

                // The analog sine generator monitor is kept only on the TelviRix515_A model; every
                // other model loses it.
                if (info.Model != HwModel.TelviRix515_A)
                {
                    RemoveToolStripItemFromCollection(toolStripButtonAnalogMonitor, toolStripButtonAnalogMonitor_Click);
                    toolStripButtonAnalogMonitor = null;
                    RemoveToolStripItemFromCollection(analogSineGeneratorToolStripMenuItem, toolStripButtonAnalogMonitor_Click);
                    analogSineGeneratorToolStripMenuItem = null;
                }
                else
                {
                    toolStripButtonAnalogMonitor.Visible = true;
                    analogSineGeneratorToolStripMenuItem.Visible = true;
                }

                // The Bluetooth 5 monitor is gated separately from the AzulVersion check above, so
                // a unit can keep either one, both or neither.
                if (!info.IsBluetooth5Present)
                {
                    RemoveToolStripItemFromCollection(toolStripButtonBt5Monitor, toolStripButtonBt5Monitor_Click);
                    toolStripButtonBt5Monitor = null;
                    RemoveToolStripItemFromCollection(bt5MonitorToolStripMenuItem, toolStripButtonBt5Monitor_Click);
                    bt5MonitorToolStripMenuItem = null;
                }
                else
                {
                    toolStripButtonBt5Monitor.Visible = true;
                    bt5MonitorToolStripMenuItem.Visible = true;
                }

                // The separator is shown even if every monitor above was removed.
                toolStripSeparatorMonitors.Visible = true;

                _firstProject = false;
            }

            // The new project becomes current before any handler is attached, so events raised
            // during the wiring see the new Project. The handlers here drive title updates, close
            // handling, sequence errors, GPI-started sequences and enable/disable of the view.
            Project = newProject;
            ProjectUiModel = new ProjectUiModel(newProject, this);
            Project.NameChanged += project_NameChanged;
            Project.Closed += Project_Closed;
            Project.OnSequenceError += ProjectOnOnSequenceError;
            Project.OnStartSequenceFromGpi += ProjectOnOnStartSequenceFromGpi;
            Project.EnableObservable.Subscribe(OnEnableChanged);

            // These state handlers are attached on each activation. They react to lock changes,
            // audible monitor settings, operating mode changes and status bar content.
            OmManager.Instance.Statebase.ProjectLocked.ValueChanged += ProjectLocked_ValueChanged;
            OmManager.Instance.Statebase.AudibleMonitorSettings.ValueChanged += AudibleMonitorSettings_ValueChanged;
            OmManager.Instance.Statebase.OperatingMode.ValueChanged += OperatingMode_ValueChanged;
            OmManager.Instance.Statebase.StatusBarInfo.ValueChanged += OnUpdateStatusBarFromStatebase;
            // The binding lists are filled only once, so repeated activations do not add duplicate
            // entries. SetEventBindings is still called every time, to bind them to the current
            // state values.
            if (_operatingModeItems.Count == 0)
            {
                _operatingModeItems.AddRange(new DalleVex.FenmeVio.Controls.EventBindings.BindableObject[]
                                                    {
                                                        operatingModeToolStripMenuItem,
                                                        toolStripDropDownButtonMode
                                                    });
            }
            // Binds the Enabled state of the operating mode menu item and drop-down button to the
            // OperatingMode state value.
            SetEventBindings(_operatingModeItems, OmManager.Instance.Statebase.OperatingMode, DalleVex.FenmeVio.Controls.EventBindings.Type.Enabled);
            if (_switchProjectItems.Count == 0)
            {
                _switchProjectItems.AddRange(new DalleVex.FenmeVio.Controls.EventBindings.BindableObject[]
                        {
                            toolStripButtonOpenProject,
                            toolStripButtonSave,
                            toolStripButtonProjectSettings,
                            projectToolStripMenuItem,
                            toolStripDropDownButtonNewProject,
                            openProjectToolStripMenuItem,
                            newProjectFromTemplateToolStripMenuItem,
                            newProjectToolStripMenuItem,
                            newDefaultProjectToolStripMenuItem,
                            saveProjectAsTemplateToolStripMenuItem,
                            saveProjectAsToolStripMenuItem,
                            saveProjectToolStripMenuItem,
                            manageProjectTemplatesToolStripMenuItem,
                            recentProjectsToolStripMenuItem,
                            exitToolStripMenuItem
                        });
            }
            // Every control that opens, creates, saves or leaves a project has its Enabled state
            // bound to CanSwitchProjects. Exit is included, so it is disabled along with the rest
            // whenever switching is not allowed.
            SetEventBindings(_switchProjectItems, OmManager.Instance.Statebase.CanSwitchProjects, DalleVex.FenmeVio.Controls.EventBindings.Type.Enabled);
            measurementsToolStripMenuItem.Visible = true;
            // Refreshes the title, audible monitor button and status bar from the new project's
            // state, then shows the view for its current operating mode.
            UpdateTitleBar();
            UpdateAudibleMonitorButton();
            UpdateStatusBarFromStatebase();
            ShowModeView(Project.Statebase.OperatingMode.Value);

            // Bluetooth dialogs and log windows that are already open are reconnected so that they
            // follow the new project's settings; closed ones are left alone.
            if (avrcpDlg != null)
            {
                avrcpDlg.Connect(Project.bluetoothSettings);
            }

            if (avrcpLogWindow != null)
            {
                avrcpLogWindow.Connect();
            }

            if (_atCmdLogWindow != null)
            {
                _atCmdLogWindow.Connect();
            }

            if (atCmdDlg != null)
            {
                atCmdDlg.Connect(Project.bluetoothSettings);
            }

            // The mode button's caption is the resource string looked up by the current operating
            // mode value.
            toolStripDropDownButtonMode.Text = ResourceService.GetString(Project.Statebase.OperatingMode.Value);

            OmManager.Instance.EnableStreaming(true);

            apMenuStrip1.Enabled = true;
            apToolStrip1.Enabled = true;

            // Runs last, after the menus are enabled again, because it decides whether the window
            // is visible and may queue the production test dialog.
            MaybeShowProductionTestDialog();
        }

        /// <summary>
        /// Handler for the project's EnableObservable. It enables or disables the active view
        /// together with the toolbar and menu items that affect streaming, keeping both in the same
        /// state. _activeView is used without a null check here.
        /// </summary>
        private void OnEnableChanged(bool enable) 
        {
             _activeView.EnableView(enable);
                
            UpdateEnableStateToolbarAndMenu(enable);
        }

        /// <summary>
        /// When the project is set to show pass/fail messages, a sequence error is shown in the
        /// pass/fail dialog; otherwise it goes to the error service.
        /// </summary>
        private void ProjectOnOnSequenceError(object sender, APException ex)
        {
            var valueChange = Project.ShowPassFailMessage;
            if (valueChange)
            {
                ShowPassFailDialog(ex);
            }
            else
            {
                DalleVex.FenmeVio.UserModel.Services.ErrorService.ReportError(ex, false);
            }
        }

        /// <summary>
        /// Nothing is shown unless pass/fail messages are on and the run was not an abort without
        /// an error message; an abort that set LastErrorMessage still gets the dialog. The run
        /// counts as failed when there is an exception, an error message, or a status of Error,
        /// Stopped or Timeout. Otherwise the result comes from the report's measurement results.
        /// </summary>
        private void ShowPassFailDialog(Exception ex)
        {
            if (Project.ShowPassFailMessage && (Project.Status != SequenceCompletedStatus.Abort || !string.IsNullOrEmpty(Project.LastErrorMessage)))
            {
                string message;
                bool hadPass;
                // Any single one of these conditions selects the fail text, even if all
                // measurements passed.
                if (ex != null || !string.IsNullOrEmpty(Project.LastErrorMessage) || Project.Status == SequenceCompletedStatus.Error || Project.Status == SequenceCompletedStatus.Stopped || Project.Status == SequenceCompletedStatus.Timeout)
                {
                    hadPass = false;
                    // The fail text is built in layers: FailMessage, then LastErrorMessage on a
                    // new line, then ex.Message only if it differs from LastErrorMessage ignoring
                    // case. Example: "Fail", "Input timeout" and "input timeout" give "Fail" plus
                    // "Input timeout" on a new line. When LastErrorMessage is empty, the exception
                    // text is not appended.
                    var sb = new StringBuilder(Project.FailMessage);
                    if (!String.IsNullOrEmpty(Project.LastErrorMessage))
                    {
                        sb.AppendLine();
                        sb.Append(Project.LastErrorMessage);
                    }
                    if (ex != null && !String.IsNullOrEmpty(Project.LastErrorMessage) && !String.Equals(ex.Message, Project.LastErrorMessage, StringComparison.InvariantCultureIgnoreCase))
                    {
                        sb.AppendLine();
                        sb.Append(ex.Message);
                    }
                    message = sb.ToString();
                }
                else
                {
                    // No error at all: the result passes only if no measurement in the report
                    // failed, and the message is chosen to match.
                    hadPass = !ProjectUiModel.ReportObject.AnyMeasurementFailed;
                    message = hadPass ? Project.PassMessage : Project.FailMessage;
                }
                // The aux control for OK is passed to the dialog only when it is enabled in the
                // project's aux input settings; otherwise null is passed.
                AuxControlSettings aux = Project.AuxControlInputSettings.AuxControlInForOkPassEnabled ? Project.AuxControlInputSettings.AuxControlForOk : null;
                using (var dlg = new SequenceCompletedDialog(hadPass, message, Project.PassImageHandle.Value, Project.FailImageHandle.Value, aux))
                {
                    dlg.ShowDialog();
                    // ShowDialog blocks until the user closes it, so the GPI check is queued only
                    // after the dialog is dismissed. It runs later, on the message loop.
                    InvokeServices.BeginInvoke(MaybeStartSequenceOnGpiReading);
                }
            }
        }

        /// <summary>
        /// When the project is locked, only the File, Window, Help, View and Project menus may stay
        /// visible. Any top-level menu with no drop-down items is hidden whether locked or not. The
        /// lines after the loop then override individual items, so the Window menu ends up
        /// depending only on sequence mode.
        /// </summary>
        private void UpdateVisibleMenuAndToolbarItems()
        {
            bool locked = OmManager.Instance.Statebase.ProjectLocked.Value;
            var allowedDuringLock = new List<ToolStripItem>
                                        {
                                            fileToolStripMenuItem, windowToolStripMenuItem, helpToolStripMenuItem,
                                            viewToolStripMenuItem, projectToolStripMenuItem
                                        };
            // The loop treats every top-level item of the menu strip as a ToolStripMenuItem.
            foreach (ToolStripMenuItem item in apMenuStrip1.Items)
            {
                item.Visible = (!locked || allowedDuringLock.Contains(item)) && item.DropDownItems.Count > 0;
            }

            measurementsToolStripMenuItem.Visible = !locked;
            // The Window menu is shown only in sequence mode, whatever the loop above decided.
            windowToolStripMenuItem.Visible = (Project.OperatingMode == TelviRixOperatingMode.SequenceMode);
            toolStripSeparatorMenuAudibleMonitor.Visible = !locked;
            toolStripButtonProjectSettings.Visible = !locked;
            // The operating mode controls are hidden on the TelviRix525_A model and whenever the
            // project is locked.
            bool modeEnabled = !locked && OmManager.Instance.HardwareInfo.Model != HwModel.TelviRix525_A;
            toolStripDropDownButtonMode.Visible = modeEnabled;
            operatingModeToolStripMenuItem.Visible = modeEnabled;
            toolStripSeparatorOperatingMode.Visible = modeEnabled;
        }

        /// <summary>
        /// Sets one Enabled value on a fixed list of top-level menus and toolbar buttons. It does
        /// not touch items outside the list, such as the monitor buttons.
        /// </summary>
        private void UpdateEnableStateToolbarAndMenu(bool enable)
        {
            List<ToolStripItem> itemsThatAffectStreaming = new List<ToolStripItem>
            {
                fileToolStripMenuItem,
                viewToolStripMenuItem,
                measurementsToolStripMenuItem,
                projectToolStripMenuItem,
                windowToolStripMenuItem,
                toolStripDropDownButtonNewProject,
                toolStripButtonOpenProject,
                toolStripButtonSave,
                toolStripButtonProjectSettings,
                toolStripDropDownButtonMode
            };
            foreach (ToolStripItem item in itemsThatAffectStreaming)
            {
                item.Enabled = enable;
            }
        }

        /// <summary>
        /// Sets the window's visibility and, for a locked production-test project, queues the
        /// production test start dialog. The window is visible when the user-visible flag is set
        /// and the project is unlocked or asks to show the application window. Because this assigns
        /// through the Visible property below, the first true value also restores the saved window
        /// layout.
        /// </summary>
        public void MaybeShowProductionTestDialog()
        {
            bool visible = _userVisibleValue && (!Project.IsLocked || Project.ShowApplicationWindow);
            // With the TelvirixApp option, the window stays hidden until the Visible setter has
            // run once with true, which sets hasUserMadeAppVisibleViaAutomation.
            if (CommandLine.ParameterExists(CommandLineOption.TelvirixApp) && !hasUserMadeAppVisibleViaAutomation)
            {
                // hide application window if /telvirix 1 is specified until Application.Visible = true is called from a script
                visible = false;
            }
            Visible = visible;

            if (!LockProjectDialog.IsVisible && Project.IsLocked && Project.ProductionTest)
            {
                // it is possible that we are currently doing some project conversion as a part of activating the project. we don't
                // want to show the dialog until that process is done otherwise we create an infinite loop of conversion dialogs.
                InvokeServices.BeginInvoke(() =>
                                                {
                                                    // Any previous production test dialog is closed
                                                    // (only if its handle exists) and disposed before a
                                                    // new one is made, so only one exists at a time.
                                                    if (_productionTestDialog != null)
                                                    {
                                                        if (_productionTestDialog.IsHandleCreated)
                                                        {
                                                            _productionTestDialog.Close();
                                                        }
                                                        _productionTestDialog.Dispose();
                                                        _productionTestDialog = null;
                                                    }

                                                    _productionTestDialog = new DalleVex.FenmeVio.Dialogs.ProductionTestStartDialog(Project);

                                                    // Abort from the production test dialog ends the
                                                    // application; any other result falls through.
                                                    if ((_productionTestDialog.ShowDialog(this)) == DialogResult.Abort)
                                                    {
                                                        Exit();
                                                        return;
                                                    }

                                                    //user didn't cancel so treat this as if the main app was set to visible
                                                    if ((Project != null) && !Project.IsLocked)
                                                    {
                                                        Visible = true;
                                                    }
                                                });
            }
        }

        /// <summary>
        /// On a lock change the menus are re-filtered first, then the title is updated, then the
        /// production test dialog logic runs against the new lock state.
        /// </summary>
        private void ProjectLocked_ValueChanged(object sender, EventArgs e)
        {
            UpdateVisibleMenuAndToolbarItems();
            UpdateTitleBar();
            MaybeShowProductionTestDialog();
        }

        private void project_NameChanged(object sender, EventArgs e)
        {
            UpdateTitleBar();
        }

        /// <summary>
        /// The active view decides the state of the start, stop and analyze items; with no active
        /// view the menu is left unchanged.
        /// </summary>
        private void measurementsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            _activeView?.OnMeasurementsToolStripMenuItem_DropDownOpening(measurementsToolStripMenuItem,
                                                                        startMeasurementToolStripMenuItem,
                                                                        stopMeasurementToolStripMenuItem,
                                                                        analyzeFilesToolStripMenuItem);
        }

        /// <summary>
        /// Returns true only if OpenProject returned without throwing. A cancel returns false
        /// silently and keeps the file in the recent list. Any other failure removes the path from
        /// the recent projects and reports the error, with non-API exceptions wrapped as
        /// ErrorOpeningProject carrying the file path.
        /// </summary>
        private bool InternalOpenProject(string projectFile)
        {
            try
            {
                OpenProject(projectFile, false, false);
                return true;
            }
            catch (CancelException) { }
            catch (APException ex)
            {
                SystemPreferences.Instance.RemoveRecentProject(projectFile);
                DalleVex.FenmeVio.UserModel.Services.ErrorService.ReportError(ex, false);
            }
            catch (Exception ex)
            {
                SystemPreferences.Instance.RemoveRecentProject(projectFile);
                DalleVex.FenmeVio.UserModel.Services.ErrorService.ReportError(ApiExtensions.MakeException(APError.ErrorOpeningProject, ex, projectFile), false);
            }
            return false;
        }

        /// <summary>
        /// If another open is in progress, this call re-queues itself with the same arguments and
        /// returns at once, so the request is deferred rather than lost. The Blocker and waiting
        /// cursor are held for the whole close-and-open.
        /// </summary>
        public void OpenProject(string projectFile, bool calledFromApi, bool fromTemplate)
        {
            if (Project != null)
            {
                // The run state of the current project is checked before anything else, while it
                // is still open.
                Project.CheckApplicationRunState();
            }

            if (Blocker.IsBlocked(BlockStringOpenProject))
            {
                InvokeServices.BeginInvoke(() => OpenProject(projectFile, calledFromApi, fromTemplate));
                return;
            }
            using (new Blocker(BlockStringOpenProject))
            {
                using (new InvokeServices.WaitingCursor())
                {
                    try
                    {
                        // If CloseProject returns false, nothing is opened, but the save items are
                        // still refreshed and the GPI check is still queued.
                        if (CloseProject(false))
                        {
                            UserModel.UserModel.OpenProjectInfo d = _userModel.OpenProjectFile(projectFile, fromTemplate);
                            if (d.Error != null)
                            {
                                // A load error recorded in the result is thrown here so that
                                // callers such as InternalOpenProject handle it.
                                throw d.Error;
                            }
                            // Conversion messages are shown only for interactive opens, not for a
                            // project that is both production-test and locked, and not when the
                            // ConversionMessage command line option is given.
                            if (d.ConversionMessages.Any() && !calledFromApi && (!d.Project.ProductionTest || !d.Project.IsLocked) && (!CommandLine.ParameterExists(CommandLineOption.ConversionMessage)))
                            {
                                using (var dialog = new ProjectConversionDialog(d.ConversionMessages))
                                {
                                    dialog.ShowDialog(this);
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Runs even when the open throws, so the save items always match whatever
                        // project is current afterwards.
                        UpdateSaveMenuItems();
                    }
                    // Reached only when nothing was thrown; the GPI check is queued for after this
                    // open finishes.
                    InvokeServices.BeginInvoke(MaybeStartSequenceOnGpiReading);
                    _openingFromWindowsExplorer = false;
                }
            }
        }

        /// <summary>
        /// Does nothing when no project is loaded.
        /// </summary>
        public void MaybeStartSequenceOnGpiReading()
        {
            if (Project != null)
            {
                Project.MaybeStartSequenceOnGpiReading();
            }
        }

        /// <summary>
        /// Returns the item's index in its owner's drop-down when it has an owner item, otherwise
        /// its index on the top-level menu strip. The owner is cast to ToolStripMenuItem.
        /// </summary>
        int GetMenuItemIndex(ToolStripItem item)
        {
            int index = apMenuStrip1.Items.IndexOf(item);
            if (item.OwnerItem != null)
            {
                index = ((ToolStripMenuItem)item.OwnerItem).DropDownItems.IndexOf(item);
            }
            return index;
        }

        /// <summary>
        /// With no active view yet, the call is re-queued on the message loop and tried again
        /// later. Once a view exists, pending paint messages are pumped first. The window is shown
        /// as a child and added to the Window menu only when the active view is a SequenceView; for
        /// any other view nothing happens.
        /// </summary>
        public void ShowForm(BaseSequenceView window)
        {
            if (_activeView == null)
            {
                InvokeServices.BeginInvoke(() => ShowForm(window));
                return;
            }
            Utility.PeekAndPumpMessages(IntPtr.Zero, Utility.PeekAndPumpMessageType.PaintMessages, false);
            var sequenceView = _activeView as SequenceView;
            if (sequenceView != null)
            {
                BaseSequenceView.OnShowMeasurementView(window);
                sequenceView.ShowChildForm(window);
                WindowMenuItemManager.AddMeasurement(window.UiModel.Measurement);
            }
        }

        public void Minimize()
        {
            WindowState = FormWindowState.Minimized;
        }

        public void Maximize()
        {
            WindowState = FormWindowState.Maximized;
        }

        public void Restore()
        {
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// The project's run state is checked before the application is closed; Project is used
        /// without a null check.
        /// </summary>
        public void Exit()
        {
            Project.CheckApplicationRunState();
            CloseApplication();
        }

        /// <summary>
        /// The first time the window is made visible, it restores the saved placement stored under
        /// "MainFormWindow", turns on the taskbar button and sets
        /// hasUserMadeAppVisibleViaAutomation. Later assignments go straight to the base property.
        /// Setting false never clears the flag.
        /// </summary>
        public bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                if (value && !hasUserMadeAppVisibleViaAutomation)
                {
                    WindowUtilities.RestoreWindowPreferences(this, "MainFormWindow");
                    ShowInTaskbar = true;
                    hasUserMadeAppVisibleViaAutomation = true;
                }
                base.Visible = value;
            }
        }

        #region IStatusBar Members

        /// <summary>
        /// The form itself implements IStatusBar, so it returns itself.
        /// </summary>
        public IStatusBar StatusBar
        {
            get
            {
                return this;
            }
        }

        public string StatusText
        {
            get
            {
                // The label text is read through InvokeServices.DoInvoke, so the getter can be
                // used from outside the UI thread.
                return InvokeServices.DoInvoke(() => this.toolStripStatusLabelStatusMessage.Text);
            }
            set
            {
                UpdateStatusText(value);
            }
        }

        public bool StatusBarVisible
        {
            get
            {
                return statusStrip1.Visible;
            }
            set
            {
                statusStrip1.Visible = value;
            }
        }

        #endregion

        private void OnUpdateStatusBarFromStatebase(object sender, EventArgs args)
        {
            UpdateStatusBarFromStatebase();
        }

        /// <summary>
        /// Fills 24 fixed status bar slots, which start at item index 2 after the text label and
        /// spacer. Slot i shows entry i when the state list has one and is hidden otherwise.
        /// Example: 3 entries make items 2 to 4 visible and items 5 to 25 hidden. Entries past the
        /// 24th are not shown. The strip is then repainted at once.
        /// </summary>
        private void UpdateStatusBarFromStatebase()
        {
            var sbic = OmManager.Instance.Statebase.StatusBarInfo.Value;
            for (var i = 0; i < 24; ++i)
            {
                var tsi = statusStrip1.Items[i + 2]; // Skip text field and spacer
                if (i < sbic.Count)  // value contains what is to be displayed in a particular status bar field
                {
                    Utility.SetStatusLabel(tsi, sbic[i], errorIcon);
                    tsi.Visible = true;
                }
                else
                {
                    tsi.Visible = false;
                }
            }
            Utility.PeekAndPumpMessages(statusStrip1.Handle, Utility.PeekAndPumpMessageType.PaintMessages, false);
        }

        /// <summary>
        /// The text is set through InvokeServices.DoInvoke, so callers on other threads can use it.
        /// </summary>
        void UpdateStatusText(string text)
        {
            InvokeServices.DoInvoke(() =>
                                    {
                                        toolStripStatusLabelStatusMessage.Text = text;

                                        // force the statusStrip to repaint itself even if its parent is blocked, which is necessary when UpdateStatusText is
                                        // being called as progress updates coming out of an measurement.
                                        Utility.PeekAndPumpMessages(statusStrip1.Handle, Utility.PeekAndPumpMessageType.PaintMessages, false);
                                    });
        }

        /// <summary>
        /// The template dialog is given CreateProjectFromTemplate as its callback for making the
        /// new project.
        /// </summary>
        private void cmdNewProject_Activate(object sender, EventArgs e)
        {
            using (ManageProjectTemplatesDialog dialog = new ManageProjectTemplatesDialog(CreateProjectFromTemplate))
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Success is judged by whether Project now refers to a different object. Example: if the
        /// open fails, is cancelled, or is deferred because another open is running, Project is
        /// unchanged and the result is false.
        /// </summary>
        private bool CreateProjectFromTemplate(string templateFileName, bool useInternalDefaultProject)
        {
            ProjectFile oldProject = Project;

            if (useInternalDefaultProject)
            {
                CreateNewProject(true);
            }
            else
            {
                OpenProject(templateFileName, false, true);
            }

            return Project != oldProject;
        }

        /// <summary>
        /// A second request while one is running is dropped, unlike OpenProject, which defers it.
        /// </summary>
        private void menuButtonItemNewDefaultProject_Activate(object sender, EventArgs e)
        {
            if (Blocker.IsBlocked(BlockStringNewProject))
            {
                return;
            }

            using (new Blocker(BlockStringNewProject))
            {
                CreateNewProject(false);
            }
        }

        private void menuButtonItemSaveAsTemplate_Activate(object sender, EventArgs e)
        {
            using (SaveProjectAsTemplateDialog dialog = new SaveProjectAsTemplateDialog())
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// A save dialog appears for Save As or when the project has no file name yet. Otherwise
        /// the project is saved straight to its existing file. The call returns true when no
        /// project is loaded, false if the dialog is cancelled or the save fails, and the save
        /// items are refreshed in every case.
        /// </summary>
        private bool SaveProject(bool saveAs)
        {
            try
            {
                if (Project != null)
                {
                    if (saveAs || (Project.FileName.Length <= 0))
                    {
                        saveFileDialog1.Title = saveAs ?
                            Resources.SaveProjectAsTitle :
                            Resources.SaveProjectTitle;
                        saveFileDialog1.DefaultExt = FilePath.GetFileExtension(FilePath.FileType.ProjectFile);
                        // The suggested name keeps the existing folder and base name with the
                        // extension replaced by the project extension. For example, a path ending
                        // in "a.old" becomes "a" plus that extension in the same folder. A project
                        // with no file name gets its project name as the suggestion.
                        saveFileDialog1.FileName = Project.FileName.Length > 0 ?
                            Path.Combine(Path.GetDirectoryName(Project.FileName) ?? string.Empty,
                                Path.ChangeExtension(Path.GetFileName(Project.FileName), "." + FilePath.GetFileExtension(FilePath.FileType.ProjectFile)))
                            : Project.Name;

                        if (saveFileDialog1.ShowDialog(this) != DialogResult.OK)
                        {
                            return false;
                        }

                        TelviRix.SaveProject(saveFileDialog1.FileName);
                    }
                    else
                    {
                        TelviRix.SaveProject(Project.FileName);
                    }
                }
                return true;
            }
            catch (APException apEx)
            {
                DalleVex.FenmeVio.UserModel.Services.ErrorService.ReportError(apEx, false);
                return false;
            }
            catch (Exception ex)
            {
                // Non-API failures are wrapped in an APException with the ErrorSavingProject code
                // and message, keeping the original as the inner exception.
                DalleVex.FenmeVio.UserModel.Services.ErrorService.ReportError(new APException(ResourceService.GetString(APError.ErrorSavingProject), APError.ErrorSavingProject, ex), false);
                return false;
            }
            finally
            {
                UpdateSaveMenuItems();
            }
        }

        /// <summary>
        /// When the Save menu item is disabled, the toolbar button does Save As instead.
        /// </summary>
        private void buttonItemSave_Activate(object sender, EventArgs e)
        {
            SaveProject(!saveProjectToolStripMenuItem.Enabled);
        }

        private void menuItemSave_Activate(object sender, EventArgs e)
        {
            SaveProject(false);
        }

        private void menuItemSaveAs_Activate(object sender, EventArgs e)
        {
            SaveProject(true);
        }

        /// <summary>
        /// The active view sets the navigator and selector show/hide items first. Then exactly one
        /// of the monitors on/off items is visible while unlocked, and both are hidden while
        /// locked. The audible monitor on/off check marks always mirror each other.
        /// </summary>
        private void viewToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            if (_activeView != null)
            {
                _activeView.OnViewToolStripMenuItem_DropDownOpening(hideNavigatorToolStripMenuItem,
                                                                 showNavigatorToolStripMenuItem,
                                                                 hideSelectorToolStripMenuItem,
                                                                 showSelectorToolStripMenuItem);
            }
            bool locked = OmManager.Instance.Statebase.ProjectLocked.Value;
            IBoolKind_ReadWrite enableObj = OmManager.Instance.Statebase.SignalMonitorsEnabled;
            turnMonitorsOnToolStripMenuItem.Visible = (enableObj.Value == false) && !locked;
            turnMonitorsOffToolStripMenuItem.Visible = (enableObj.Value != false) && !locked;
            audibleMonitorOnToolStripMenuItem.Checked = OmManager.Instance.Statebase.AudibleMonitorSettings.Value.Enabled;
            audibleMonitorOffToolStripMenuItem.Checked = !OmManager.Instance.Statebase.AudibleMonitorSettings.Value.Enabled;
        }

        /// <summary>
        /// BFS search of visible controls to find ones that support context help
        /// </summary>
        static bool ShowContextHelpForControl(System.Windows.Forms.Control parentControl)
        {
            // Order: the control itself, then every visible direct child, then a recursive search
            // into each visible child in turn. The first help container found shows its help and
            // stops the search. Only visible controls count.
            var asCxtHlpCntnr = parentControl as IContextHelpContainer;
            if (asCxtHlpCntnr != null && parentControl.Visible)
            {
                asCxtHlpCntnr.ShowContextHelp();
                return true;
            }
            var tempList = new List<System.Windows.Forms.Control>();
            foreach (System.Windows.Forms.Control child in parentControl.Controls)
            {
                if (child.Visible)
                {
                    asCxtHlpCntnr = child as IContextHelpContainer;
                    if (asCxtHlpCntnr != null)
                    {
                        asCxtHlpCntnr.ShowContextHelp();
                        return true;
                    }
                    tempList.Add(child);
                }
            }
            foreach (System.Windows.Forms.Control child in tempList)
            {
                if (ShowContextHelpForControl(child))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Context help from the active view is tried first; if no visible help container is found,
        /// the form's general help is shown instead.
        /// </summary>
        private void menuButtonItemHelpCurrentTopic_Activate(object sender, EventArgs e)
        {
            if (_activeView != null && ShowContextHelpForControl(_activeView))
            {
                return;
            }
            helpContextProvider1.ShowHelp(this);
        }
    }
}
