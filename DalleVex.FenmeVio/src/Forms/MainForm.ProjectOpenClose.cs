/*
 * Handles the main window's visibility, title, closing and project open/close flow, plus the File,
 * Window and Recent Projects menus that drive it. Opening goes through InternalOpenProject, from
 * the open dialog, the recent list or a window message that carries a file name. CloseProject is
 * the single close path for a new project, a user close and the window's own OnClosing. It prompts
 * to save, shuts project windows and processing in a fixed order, then clears the UI model and
 * calls Project.Close. IsProjectClosing and _openingFromWindowsExplorer are flags that are set for
 * the length of an operation and reset in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DalleVex.API;
using DalleVex.API.Internal;
using DalleVex.FenmeVio.Application;
using DalleVex.FenmeVio.Controls;
using static DalleVex.FenmeVio.Controls.EventBindings;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.AppServices;
using DalleVex.AppServices.InternalAPI;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Compute;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.UiServices;
using DialogService = DalleVex.FenmeVio.Dialogs.DialogService;
using SysResources = System.Resources;

namespace DalleVex.FenmeVio.Forms
{
    partial class MainForm : Form, IStatusBar, IMenuBar, IToolBar, IInvoker
    {
        private void TimerExpirationWarningOnTick(object sender, EventArgs eventArgs)
        {
            // This needs to be on the UI thread since it uses a dialog to show the messages.
            OmManager.Instance.DoActionOnUiThread(
                () =>
                    {
                        // Shows a dialog only when there is a message to show; with a null or
                        // empty message a tick does nothing.
                        string message = OmManager.Instance.GetExpirationMessages();
                        if (!string.IsNullOrEmpty(message))
                        {
                            Timer timer = (Timer)sender;
                            // Disabling the timer stops it from raising further ticks while the
                            // dialog call runs, so warnings don't pile up; it is re-enabled
                            // afterwards so later expirations are still reported.
                            timer.Enabled = false;
                            ShowErrorDialog(false, Resources.WarningTitle, string.Empty, SystemIcons.Warning, message);
                            timer.Enabled = true;
                        }
                    });
        }

        private void statusItem_MouseEnter(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            // A ToolStripItem cannot own a ToolTip component hint, so the strip's tooltip is
            // swapped to the hovered item's text; null text becomes empty.
            toolTip1.SetToolTip(statusStrip1, item.ToolTipText ?? string.Empty);
        }

        private void statusItem_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(statusStrip1, string.Empty);
        }

        /// <summary>
        /// Keeps the visibility that was asked for apart from Visible, because OnVisibleChanged and
        /// OnShown may force the form hidden whatever was requested.
        /// </summary>
        public bool UserVisibleValue
        {
            get { return _userVisibleValue; }
            set
            {
                _userVisibleValue = value;
                Visible = value;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // The form is forced hidden in two cases: it became visible while the invisible
            // command-line option is set and automation has not made it visible, or a locked
            // production-test project does not allow the window to be shown. Setting Visible here
            // re-enters this method, but with Visible now false only the project clause can match
            // again, and it sets the same value.
            if ((Visible
                 && !hasUserMadeAppVisibleViaAutomation
                 && CommandLine.ParameterExists(CommandLineOption.INVISIBLE))
                || (Project != null
                    && Project.ProductionTest
                    && Project.IsLocked
                    && !Project.ShowApplicationWindow))
            {
                Visible = false;
            }
            base.OnVisibleChanged(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Shown fires once, so this is where the startup visibility is settled: hidden under
            // the invisible option or a production-test project without a shown window, otherwise
            // marked user-visible and pushed to the front.
            if ((CommandLine.ParameterExists(CommandLineOption.INVISIBLE))
                || (Project != null && Project.ProductionTest && !Project.ShowApplicationWindow))
            {
                // this doesn't set Visible = false, that is used to UserVisibleValue
                Hide();
            }
            else
            {
                // need to make the window visible
                _userVisibleValue = true;
                ForceWindowToFront();
            }
        }

        private void ForceWindowToFront()
        {
            // Show, BringToFront and Activate together raise the window in the z-order and also
            // give it focus.
            Show();
            BringToFront();
            Activate();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Preferences are saved before base.OnFormClosed, while the form's size and position
            // can still be read. DoEvents then handles any pending messages.
            WindowUtilities.SaveWindowPreferences(this, "MainFormWindow", PreferencesType.WindowSize);
            System.Windows.Forms.Application.DoEvents();
            base.OnFormClosed(e);
        }
        internal void OpenProject()
        {
            if (openProjectDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Opens only on OK; a cancelled dialog leaves the current project untouched.
                InternalOpenProject(openProjectDialog.FileName);
            }
        }

        private void UpdateTitleBar()
        {
            // Names the project in the title unless the hide-title option is set. A saved project
            // shows only its file name, e.g. "C:\data\a.proj" gives "a.proj" as format argument 0
            // and baseTitle as argument 1. An unsaved project uses its Name instead.
            if (Project != null && !CommandLine.ParameterExists(CommandLineOption.HIDE_TITLE_UID))
            {
                if (!string.IsNullOrEmpty(Project.FileName))
                {
                    string format = Project.IsReadOnly ? Resources.ProjectTitleReadOnly : Resources.ProjectTitle;
                    Text = string.Format(format, Path.GetFileName(Project.FileName), baseTitle);
                }
                else
                {
                    Text = string.Format(Resources.ProjectTitle, Project.Name, baseTitle);
                }
            }
            else
            {
                Text = baseTitle;
            }
            // The locked suffix is appended in every branch, even when no project is open.
            if (OmManager.Instance.Statebase.ProjectLocked.Value)
            {
                Text += Resources.ProjectLocked;
            }
        }
        /// <summary>
        /// Because of Conditional("DEBUG"), calls to this method are dropped when the build is not
        /// DEBUG, so release titles never show the hardware model.
        /// </summary>
        [Conditional("DEBUG")]
        private void SetTitleHardwareModel(bool isDemo)
        {
            if (!isDemo)
            {
                Text += string.Format(" [{0}]", OmManager.Instance.HardwareInfo.Model);
            }
        }

        private void windowToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The menu is rebuilt each time it opens, because WindowMenuItemManager's list changes
            // as windows come and go.
            windowToolStripMenuItem.DropDownItems.Clear();
            int index = 0;
            foreach (ToolStripItem item in WindowMenuItemManager.MenuItems)
            {
                windowToolStripMenuItem.DropDownItems.Add(item);
                // Caps the list at ten entries: index reaches 10 after the tenth Add and the loop
                // stops. The Windows item added after the separator opens the full list.
                if (++index >= 10)
                {
                    break;
                }
            }
            windowToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
            windowToolStripMenuItem.DropDownItems.Add(windowsToolStripMenuItem);
        }

        private void menuButtonItemWindowsList_Activate(object sender, EventArgs e)
        {
            // The full window list goes into a modal dialog that is disposed once it closes.
            using (WindowList dlg = new WindowList(WindowMenuItemManager.MenuItems))
            {
                dlg.ShowDialog(this);
            }
        }

        private void menuButtonItemOpenProject_Activate(object sender, EventArgs e)
        {
            OpenProject();
        }

        public bool IsProjectClosing { get; private set; }

        /// <summary>
        /// A false return means the user cancelled at a save prompt or the save failed, and the
        /// project is still open.
        /// </summary>
        public bool TryCloseProject()
        {
            return CloseProject(false);
        }

        private bool CloseProject(bool appClosing)
        {
            try
            {
                // Set for the whole close so other code can tell a close is under way; the finally
                // block clears it even if an exception occurs.
                IsProjectClosing = true;

                // Prompts only for a modified project, when add-in services allow dialogs and no
                // remote call is running. Otherwise a modified project is closed without saving.
                if (Project != null && Project.IsModified && AddinServices.ShowDialogs && !RemoteTracking.Instance.IsInARemoteCall)
                {
                    var result = MessageBox.Show(Resources.SaveProjectChanges, Resources.SaveProjectTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Cancel)
                    {
                        return false;
                    }
                    // Yes only continues if SaveProject succeeds; a failed or cancelled save
                    // cancels the close.
                    if (result == DialogResult.Yes && !SaveProject(false))
                    {
                        return false;
                    }

                    // A second prompt appears only when the report has measurement results, is
                    // checked and has not already been saved by the user. Choosing Yes requires
                    // the export dialog to return OK, Cancel aborts, and No goes on without
                    // exporting.
                    if (ProjectUiModel.ReportObject.HasMeasurementResults && Project.Report.Checked && !ProjectUiModel.ReportObject.UserSavedReport)
                    {
                        result = MessageBox.Show(Resources.SaveReport, Resources.SaveReportTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes && ProjectUiModel.ReportObject.ShowExportDialog(this, true) != DialogResult.OK)
                        {
                            return false;
                        }
                        if (result == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                }

                if (Project != null)
                {
                    // Listeners of OnAppClosing hear only a real application shutdown, and not
                    // while the app is in its error state. Their Cancel value is not read.
                    if (!ErrorState.InErrorState && appClosing)
                    {
                        if (OnAppClosing != null)
                        {
                            OnAppClosing(this, new CancelEventArgs());
                        }
                    }

                    // Teardown order: modal dialogs and the active view close first, then
                    // processing is switched off and Bluetooth is forced off in one commit, and
                    // bindings are cleared. Only after that is the UI model disposed and the
                    // project closed.
                    CloseOpenWindows(true);
                    CloseActiveModeView();
                    OmManager.Instance.CommitMultipleChanges(new ScalarChange[]
                                                             {
                                                                 new ScalarChange(OmManager.Instance.Statebase.ProcessingEnabled, false),
                                                                 new ScalarChange(OmManager.Instance.Statebase.Bluetooth.ForceDisabled, true)
                                                             }, false);
                    ClearEventBindings(_operatingModeItems);
                    ClearEventBindings(_switchProjectItems);

                    if (appClosing)
                    {
                        // Add-ins are shut down only when the whole application exits, not when a
                        // project is swapped.
                        AddinManager.ShutdownAddins();
                    }
                    ProjectUiModel.Dispose();
                    ProjectUiModel = null;
                    Project.Close();
                    // Runs after every binding owner has been cleared, so it can check that none
                    // is left.
                    EventBindings.CheckIfAllBindingsCleared(null);
                }

                // Runs even when no project was open, so the title still ends up in its no-project
                // form.
                UpdateTitleBar();

                return true;
            }
            finally
            {
                IsProjectClosing = false;
            }
        }
        public event CancelEventHandler OnAppClosing;

        protected override void OnClosing(CancelEventArgs e)
        {
            // The blocker keeps this method from running again while it is in progress; a nested
            // call skips straight to base.OnClosing.
            if (!Blocker.IsBlocked(BlockStringClosing))
            {
                using (new Blocker(BlockStringClosing))
                {
                    e.Cancel = false;
                    // A disabled Exit item means closing is not allowed at present, so the close
                    // is cancelled before any prompt.
                    if (!exitToolStripMenuItem.Enabled)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (!CloseProject(true))
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        // Once the project has closed, every other open form is closed as well,
                        // not only the modal ones.
                        CloseOpenWindows(false);
                    }
                }
            }

            base.OnClosing(e);
        }

        private void CloseOpenWindows(bool modalDialogsOnly)
        {
            List<Form> openForms = new List<Form>();
            foreach (Form form in System.Windows.Forms.Application.OpenForms)
            {
                if (form != this)
                {
                    // Picks forms other than this one: all of them, or with modalDialogsOnly only
                    // modal forms and SettlingDialogTimeDomain instances. The list is copied first
                    // because closing forms changes OpenForms during the loop.
                    if (!modalDialogsOnly || form.Modal || form is SettlingDialogTimeDomain)
                    {
                        openForms.Add(form);                        
                    }
                }
            }

            // The AVRCP and AT-command windows are disconnected before any form is closed.
            if (avrcpDlg != null)
            {
                avrcpDlg.Disconnect();
            }
            if (avrcpLogWindow != null)
            {
                avrcpLogWindow.Disconnect();
            }
            if (_atCmdLogWindow != null)
            {
                _atCmdLogWindow.Disconnect();
            }
            if (atCmdDlg != null)
            {
                atCmdDlg.Disconnect();
            }

            foreach (Form form in openForms)
            {
                // Forms owned by another thread are closed through Invoke on their own thread;
                // only forms on this thread are also disposed here.
                if (form.InvokeRequired)
                {                    
                    form.Invoke(new MethodInvoker(form.Close));
                }
                else
                {
                    form.Close();
                    if (form.IsHandleCreated)
                    {
                        form.Dispose();
                    }
                }
            }
            // Finally asks DialogService to close the modal dialogs it tracks.
            DialogService.Instance.CloseModalDialogs();
        }

        private void menuButtonItemRecentProject_Activate(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            // Menu text has the form "&N path", so the path starts after the first space. For "&3
            // C:\p\a.proj", IndexOf(' ') is 2 and Substring(3) gives "C:\p\a.proj". Later spaces
            // inside the path are kept.
            string path = item.Text.Substring(item.Text.IndexOf(' ') + 1);
            if (!File.Exists(path))
            {
                // A missing file is reported and taken off the recent list, so it will not appear
                // the next time the menu opens.
                ErrorService.ReportError(new APException(string.Format(ResourceService.GetString(APError.FileNotFound), path), APError.FileNotFound), false);
                SystemPreferences.Instance.RemoveRecentProject(path);
            }
            else
            {
                InternalOpenProject(path);
            }
        }

        private void recentProjectsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Removes the old entries and detaches their click handler before the menu is rebuilt.
            Utility.ClearToolStripItems(recentProjectsToolStripMenuItem.DropDownItems, menuButtonItemRecentProject_Activate, null, null);
            // Drops the reference to the old "none" entry once it no longer has an owner strip.
            if ((noneToolStripMenuItem != null) && (noneToolStripMenuItem.Owner == null))
            {
                noneToolStripMenuItem = null;
            }
            if (SystemPreferences.Instance.RecentProjectFiles.Count == 0)
            {
                ToolStripItem empty = recentProjectsToolStripMenuItem.DropDownItems.Add(Resources.MenuItem_NoRecentProjects);
                empty.Enabled = false;
            }
            else
            {
                int index = 1;
                foreach (string file in SystemPreferences.Instance.RecentProjectFiles)
                {
                    // The "&" makes the index an access key; numbering starts at 1.
                    string text = string.Format("&{0} {1}", index, file);
                    recentProjectsToolStripMenuItem.DropDownItems.Add(text, null, menuButtonItemRecentProject_Activate);
                    index++;
                }
            }
        }

        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Reads Project without a null check, so this handler assumes a project is open.
            bool isIdle = Project.IsIdle;
            bool isLocked = OmManager.Instance.Statebase.ProjectLocked.Value;
            // Managing attached items needs at least one stored blob and an unlocked project.
            // Template saving and locking need the project idle and unlocked, and unlocking needs
            // it idle and locked.
            manageAttachedProjectItemsToolStripMenuItem.Enabled = BlobStore.Instance.GetAllBlobHandles().Any() && !isLocked;
            saveProjectAsTemplateToolStripMenuItem.Enabled = isIdle && !isLocked;
            lockProjectToolStripMenuItem.Enabled = isIdle && !isLocked;
            unlockProjectToolStripMenuItem.Enabled = isIdle && isLocked;

            // Import and export also depend on what the active view supports; with no view, both
            // are off.
            if (_activeView != null)
            {
                importGraphDataToolStripMenuItem.Enabled = _activeView.CanImport && isIdle && !isLocked;
                exportGraphDataToolStripMenuItem.Enabled = _activeView.CanClearOrExport && isIdle && !isLocked;
            }
            else
            {
                importGraphDataToolStripMenuItem.Enabled = false;
                exportGraphDataToolStripMenuItem.Enabled = false;
            }

            UpdateSaveMenuItems();
        }

        private void UpdateSaveMenuItems()
        {
            ForceUpdate(saveProjectToolStripMenuItem);
            // Narrows the state from ForceUpdate: plain Save also needs a project that does not
            // require Save As. The toolbar button is enabled when either Save or Save As is.
            saveProjectToolStripMenuItem.Enabled &= (Project != null) && !Project.RequiresSaveAs;
            toolStripButtonSave.Enabled = saveProjectAsToolStripMenuItem.Enabled || saveProjectToolStripMenuItem.Enabled;
        }

        private void Project_Closed(object sender, EventArgs e)
        {
            measurementsToolStripMenuItem.Visible = false;
            // Unhooks every project and statebase handler hooked up for this project, so the old
            // project raises no more events into the form and no longer holds a reference to it.
            // Project is then set to null before the collection.
            if (Project != null)
            {
                Project.Closed -= Project_Closed;
                Project.NameChanged -= project_NameChanged;
                Project.OnSequenceError -= ProjectOnOnSequenceError;
                Project.OnStartSequenceFromGpi -= ProjectOnOnStartSequenceFromGpi;
                OmManager.Instance.Statebase.ProjectLocked.ValueChanged -= ProjectLocked_ValueChanged;
                OmManager.Instance.Statebase.AudibleMonitorSettings.ValueChanged -= AudibleMonitorSettings_ValueChanged;
                OmManager.Instance.Statebase.OperatingMode.ValueChanged -= OperatingMode_ValueChanged;
                OmManager.Instance.Statebase.StatusBarInfo.ValueChanged -= OnUpdateStatusBarFromStatebase;
                ClearEventBindings(_switchProjectItems);
                Project = null;
                GCUtil.Collect("CloseProject");
            }
        }

        private void ProjectOnOnStartSequenceFromGpi(object sender, CancelEventArgs e)
        {
            // Cancels a sequence start from a GPI while any modal form is open.
            if (IsBlockedByModalDialog)
            {
                e.Cancel = true;
            }
        }

        private bool IsBlockedByModalDialog
        {
            get
            {
                // Reports true as soon as any open form, this one included, is modal.
                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (form.Modal)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0232)
            {
                Left = Left;
                Top = Top;
                Width = Width;
                Height = Height;
            }
            else if (m.Msg == 0x004A)
            {
                // While a message-driven open is pending, further file messages are dropped and
                // are not passed to base.WndProc either.
                if (_openingFromWindowsExplorer)
                {
                    return;
                }
                // The message's LParam points to a COPYDATASTRUCT: lpData holds the file name
                // string, and a dwData value of 1 asks for the project to be run after opening.
                Win32ImportMethods.COPYDATASTRUCT structure = Marshal.PtrToStructure<Win32ImportMethods.COPYDATASTRUCT>(m.LParam);
                string fileName = Marshal.PtrToStringAuto(structure.lpData);
                _openingFromWindowsExplorer = true;
                // The open is posted with BeginInvoke, so WndProc returns at once. The flag is set
                // first so that repeat messages are ignored until OpenAndRunProjectFromMessage
                // clears it.
                InvokeServices.BeginInvoke(() => OpenAndRunProjectFromMessage(fileName, structure.dwData.ToInt32() == 1));
            }
            base.WndProc(ref m);
            // After base handling, the low four bits of wParam are masked off and two system
            // command values are checked; both of them end up in OnResizeEnd so the window-state
            // logic runs.
            if ((m.Msg == 0x0112)
                && ((((int)m.WParam & 0xfff0) == 0xf120) || (((int)m.WParam & 0xfff0) == 0xf030)))
            {
                OnResizeEnd(EventArgs.Empty);
            }
        }

        private void OpenAndRunProjectFromMessage(string fileName, bool runProject)
        {
            try
            {
                // Runs the project only if the open succeeded. The finally block clears the flag
                // even if opening or running throws.
                if (InternalOpenProject(fileName))
                {
                    if (runProject)
                    {
                        Project.RunWithErrorReporting(null, null, false, null);
                    }
                }
            }
            finally
            {
                _openingFromWindowsExplorer = false;
            }
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);

            // Applies only to sizable windows. Restore is called just once, when leaving Minimized
            // or Maximized: a state of Normal with a previous state of Maximized calls Restore,
            // and the next resize, with Normal as the previous state, does not.
            if (FormBorderStyle == FormBorderStyle.Sizable)
            {
                switch (WindowState)
                {
                    case FormWindowState.Minimized:
                        Minimize();
                        break;

                    case FormWindowState.Maximized:
                        Maximize();
                        break;

                    default:
                        if ((previousWindowState == FormWindowState.Minimized)
                            || (previousWindowState == FormWindowState.Maximized))
                        {
                            Restore();
                        }
                        break;
                }
                previousWindowState = WindowState;
            }
        }

        public void CreateNewProject(bool useInternalDefaultProject)
        {
            if (Project != null)
            {
                // The project's run state is checked before the close prompt is shown.
                Project.CheckApplicationRunState();
            }
            // If the user cancels the close, no new project is created.
            if (CloseProject(false))
            {
                UpdateStatusText(ResourceService.GetString(ResourceString.WaitingForHardware));
                string defaultProject = SystemPreferences.Instance.GetPreferenceValue("DefaultProjectTemplate");
                // The saved default template is used when it exists on disk and the internal
                // default was not asked for. File.Exists returns false for a null or empty
                // preference.
                if (File.Exists(defaultProject) && !useInternalDefaultProject)
                {
                    LoadProject(defaultProject);
                }
                else
                {
                    TelviRix.CreateNewProject();
                }
                // The save menu state is refreshed for the new project, and the waiting status
                // text is cleared once loading is done.
                UpdateSaveMenuItems();
                UpdateStatusText(string.Empty);
            }
        }

        /// <summary>
        /// Gives every object the same scalar and binding type through EventBindings.Set.
        /// </summary>
        private static void SetEventBindings(IEnumerable<BindableObject> objects, IScalarKind var, EventBindings.Type bindingType)
        {
            foreach (BindableObject o in objects)
            {
                EventBindings.Set(o, var, bindingType);
            }
        }

        /// <summary>
        /// Removes all bindings from each object through EventBindings.Clear.
        /// </summary>
        private static void ClearEventBindings(IEnumerable<BindableObject> objects)
        {
            foreach (BindableObject o in objects)
            {
                EventBindings.Clear(o);
            }
        }

        private void UserModelOnProjectChanged(object sender, ProjectFile project)
        {
            ActivateProject(project);
        }

        /// <summary>
        /// Requires item.Owner to be non-null. The item is removed from its owner's items and
        /// detached from the given handler, if any, then disposed.
        /// </summary>
        private static void RemoveToolStripItemFromCollection(ToolStripItem item, EventHandler clickHandler)
        {
            item.Owner.Items.Remove(item);
            if (clickHandler != null)
            {
                item.Click -= clickHandler;
            }
            item.Dispose();
        }
    }
}
