/*
 * Hosts sequence mode: a navigator pane on the left of a split container and one measurement view
 * filling the right panel. The constructor wires project events so that changes of the active
 * context, navigator visibility and lock state update the layout, and ShowActiveContext finds the
 * measurement whose context record matches the statebase's current record and shows it through a
 * shared view for its type. Menu handlers called by the main form rebuild the Measurements, add,
 * result and delete menu items from the active signal path and the navigator, and start or stop
 * the active measurement. Dispose saves layout preferences and detaches every project event
 * handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Threading;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UiModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Jobs;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Components.WPF;
using DalleVex.Components.WPF.SignalPathSetup;
using DalleVex.Core;
using DalleVex.Core.Services;
using Microsoft.Win32;

namespace DalleVex.FenmeVio.Forms
{
    /// <summary>
    /// View for displaying the view (navigator, projects, sequence steps, and selected measurement view) during standard sequence
    /// mode. 
    /// </summary>
    internal class SequenceView : BaseModeView
    {
        /// <summary>
        /// Project wrapper passed to the full constructor; its ReportObject is used to close the
        /// report window on lock and on dispose.
        /// </summary>
        private readonly ProjectUiModel _projectUiModel;
        /// <summary>
        /// Measurement view now docked in the right panel; null until ShowChildForm first runs,
        /// which makes CanImport and CanClearOrExport false.
        /// </summary>
        private BaseSequenceView _activeView;
        /// <summary>
        /// Static, so the lazily created controls behind the properties near the end are shared by
        /// every instance of this view.
        /// </summary>
        private static ChirpMeasurementControl _chirpControl;
        private static TransferFunctionMeasurementControl _transferFuncControl;
        private static DelayMeasurementControl _dutDelayControl;
        private static SpsControl _spsControl;

        /// <summary>
        /// This constructor is included for code safety.
        /// </summary>
        public SequenceView()
        {
            // This constructor neither connects the navigator nor subscribes to project events,
            // and TelviRix stays null.
            InitializeComponent();
        }

        /// <summary>
        /// Set only by the full constructor; SetNavigatorVisibleState reads its operating mode to
        /// decide whether the collapsed-navigator strip appears.
        /// </summary>
        public IApplication TelviRix { get; }

        /// <summary>
        /// Create a new instance of this class. 
        /// </summary>
        public SequenceView(ProjectUiModel project, IApplication telvirix, ToolStripMenuItem addPrimaryResultToolStripMenuItem, ToolStripMenuItem addDerivedResultToolStripMenuItem, 
            ToolStripMenuItem goToSourceToolStripMenuItem, ToolStripMenuItem goToDerivedToolStripMenuItem) : base(project.Project)
        {
            // Designer setup must come first because every later line touches navPane1,
            // splitContainer or the strip it creates.
            InitializeComponent();
            TelviRix = telvirix;
            _projectUiModel = project;
            // Layout is suspended while the navigator is connected and the initial view is chosen,
            // then resumed once at the end.
            SuspendLayout();
            navPane1.RegisterMainMenuResultItems(addPrimaryResultToolStripMenuItem, addDerivedResultToolStripMenuItem, goToSourceToolStripMenuItem, goToDerivedToolStripMenuItem);
            navPane1.Connect(project);
            // Registers the preference key for the splitter distance; OnParentChanged restores it
            // and Dispose saves it.
            splitContainer.SetPreferenceParams("MainFormWindow/MainSplitter", PreferencesType.SplitterDistance);

            // Listen for child changed events and attach listener for each child view
            Project.IsLockedChanged += ProjectOnIsLockedChanged;
            // These handlers keep the view in step with the project after construction; Dispose
            // removes exactly these four.
            Project.IsNavigatorVisibleChanged += ProjectOnIsNavigatorVisibleChanged;
            Project.ActiveContextChanged += ProjectOnActiveContextChanged;
            Project.OnShowActiveMeasurement += ProjectOnOnShowActiveMeasurement;
            // Shows the current context and applies navigator visibility once now, since the
            // events above fire only on later changes.
            ShowActiveContext();
            SetNavigatorVisibleState();
            ResumeLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Keeps the splitter from making the navigator panel narrower than the navigator's own
            // minimum width.
            splitContainer.Panel1MinSize = navPane1.MinimumSize.Width;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // splitContainer is null until InitializeComponent assigns it, so the null check
            // covers size changes raised before then.
            splitContainer?.PerformLayout();
        }

        private void ProjectOnOnShowActiveMeasurement(object sender, EventArgs eventArgs)
        {
            // Only moves focus; if no view has been shown yet nothing happens.
            _activeView?.Focus();
        }

        /// <summary>
        /// Called to disable all controls within this control suite.  Used when an external dialog is active that may change the 
        /// underlying measurement. 
        /// </summary>
        public override void EnableView(bool enable)
        {
            // Disabling greys out the navigator and the measurement panel and shows a wait cursor
            // over the panel, so the user sees the view is busy.
            navPane1.EnableView(enable);
            splitContainer.Panel2.Enabled = enable;
            splitContainer.Panel2.Cursor = enable ? Cursors.Default : Cursors.WaitCursor;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Preferences are restored only when the view is placed into a parent; removal from a
            // parent skips this.
            if (Parent == null)
                return;
            navPane1.RestoreSplitterPreference();
            splitContainer.RestoreSplitterPreference();
        }

        /// <summary>
        /// Scans every signal path of the active project and shows the first measurement context
        /// whose record equals the statebase's current record, then stops. If no item matches, the
        /// view shown before is left as it is.
        /// </summary>
        internal static void ShowActiveContext()
        {
            var contextRecord = OmManager.Instance.Statebase.CurrentContextRecord.Value;
            foreach (SignalPathProxy signalPath in ProjectFile.ActiveProject.SignalPaths)
            {
                foreach (var measurementContextItemProxy in signalPath.MeasurementContextItems)
                {
                    if (measurementContextItemProxy.ContextRecord == contextRecord)
                    {
                        var measurement = measurementContextItemProxy.GetMeasurement(true);
                        ShowMeasurementView(measurement);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the shared view for the measurement's type, switches it to this measurement and
        /// only then shows it, so the view never appears with the previous measurement's data.
        /// </summary>
        private static void ShowMeasurementView(BaseMeasurement measurement)
        {
            var viewType = GetViewType(measurement);
            var view = BaseSequenceView.GetCurrentView(viewType);
            view.SwitchContext(measurement);
            view.ShowView();
        }

        /// <summary>
        /// Re-shows the context only if no view is active, the active view has no measurement, or
        /// its record differs; a change back to the record already shown leaves the view untouched.
        /// </summary>
        private void ProjectOnActiveContextChanged(object sender, EventArgs eventArgs)
        {
            var contextRecord = OmManager.Instance.Statebase.CurrentContextRecord.Value;
            if (_activeView?.Measurement == null || _activeView.Measurement.ContextRecord != contextRecord)
                ShowActiveContext();
        }

        private void ProjectOnIsNavigatorVisibleChanged(object sender, EventArgs eventArgs)
        {
            SetNavigatorVisibleState();
        }

        private void ProjectOnIsLockedChanged(object sender, EventArgs eventArgs)
        {
            // Only the locked-and-production-test case closes the report window; unlocking does
            // nothing here.
            if (Project.IsLocked && Project.ProductionTest)
            {
                _projectUiModel.ReportObject.MaybeCloseReportWindow();
            }
        }

        /// <summary>
        /// The three handlers differ only in where the new measurement is inserted relative to the
        /// navigator's selection.
        /// </summary>
        private void AddMeasurementEventHandler(object sender, EventArgs args)
        {
            var menuItem = (ToolStripItem)sender;
            AddMeasurement(InsertMeasType.AtEnd, menuItem.Tag);
        }

        private void InsertMeasurementBeforeEventHandler(object sender, EventArgs args)
        {
            var menuItem = (ToolStripItem)sender;
            AddMeasurement(InsertMeasType.BeforeSelection, menuItem.Tag);
        }

        private void InsertMeasurementAfterEventHandler(object sender, EventArgs args)
        {
            var menuItem = (ToolStripItem)sender;
            AddMeasurement(InsertMeasType.AfterSelection, menuItem.Tag);
        }

        private void AddMeasurement(InsertMeasType insertType, object tag)
        {
            // The menu item's Tag must hold an AddMeasurementParams, otherwise the cast throws;
            // the measurement goes into the project's active signal path.
            Utility.AddMeasurement(Project.GetActiveSignalPath(), insertType, (AddMeasurementParams)tag);
        }

        /// <summary>
        /// Both capabilities defer to the docked measurement view and are false while none is
        /// docked.
        /// </summary>
        public override bool CanImport => _activeView != null && _activeView.CanImport;
        public override bool CanClearOrExport => _activeView != null && _activeView.CanClearOrExport;

        /// <summary>
        /// Makes the given view the one in the right panel. A different view replaces the control
        /// keyed by the BaseSequenceView name before the new one is docked to fill the panel; the
        /// same view is left in place. Either way the window list is reordered for its measurement
        /// and the view is brought to the front.
        /// </summary>
        public void ShowChildForm(BaseSequenceView f)
        {
            f.Visible = true;
            if (_activeView != f)
            {
                // RemoveByKey matches a control's Name, so only a child named after
                // BaseSequenceView is taken out here.
                if (splitContainer.Panel2.Controls.ContainsKey(nameof(BaseSequenceView)))
                {
                    splitContainer.Panel2.Controls.RemoveByKey(nameof(BaseSequenceView));
                }
                f.Dock = DockStyle.Fill;
                splitContainer.Panel2.Controls.Add(f);
                _activeView = f;

            }
            WindowMenuItemManager.ReorderWindowList(f.UiModel.Measurement);
            f.BringToFront();
        }



        public bool IsNavigatorVisible
        {
            // Reads and writes the shared statebase rather than navPane1, so the project events
            // and SetNavigatorVisibleState decide what is actually drawn.
            get => OmManager.Instance.Statebase.NavigatorVisible.Value;
            set => OmManager.Instance.Statebase.SetNavigatorVisible(value);
        }

        /// <summary>
        /// A visible navigator expands panel 1; a hidden one collapses it. The narrow Show
        /// Navigator strip appears only when the navigator is hidden and the application is in
        /// sequence mode; in other modes the navigator can disappear with no strip to bring it
        /// back.
        /// </summary>
        private void SetNavigatorVisibleState()
        {
            var isVisible = OmManager.Instance.Statebase.NavigatorVisible.Value;
            navPane1.Visible = isVisible;
            splitContainer.Panel1Collapsed = !isVisible;
            var isShowNavVisible = !isVisible && TelviRix.OperatingMode == TelviRixOperatingMode.SequenceMode;
                    apToolStripShowNavigator.Visible = isShowNavVisible;
        }

        public void UpdateProjectMenuItems(ToolStripMenuItem addMeasurementToolStripMenuItem,
            ToolStripMenuItem insertMeasurementBeforeSelectionToolStripMenuItem,
            ToolStripMenuItem insertMeasurementAfterSelectionToolStripMenuItem,
            ToolStripMenuItem addCustomResultToolStripMenuItem)
        {
            // Each of the three menus gets its items wired to its own handler, and
            // ClearProjectMenuItems detaches those same handlers.
            Utility.BuildAddMeasurementsMenu(addMeasurementToolStripMenuItem, AddMeasurementEventHandler);
            Utility.BuildAddMeasurementsMenu(insertMeasurementBeforeSelectionToolStripMenuItem, InsertMeasurementBeforeEventHandler);
            Utility.BuildAddMeasurementsMenu(insertMeasurementAfterSelectionToolStripMenuItem, InsertMeasurementAfterEventHandler);
            navPane1.SetCustomResultState(addCustomResultToolStripMenuItem);
        }

        public void ClearProjectMenuItems(ToolStripMenuItem addMeasurementToolStripMenuItem,
        ToolStripMenuItem insertMeasurementBeforeSelectionToolStripMenuItem,
        ToolStripMenuItem insertMeasurementAfterSelectionToolStripMenuItem)
        {
            // Handlers passed here must match those used in UpdateProjectMenuItems so the items
            // are unhooked before they are cleared.
            Utility.ClearToolStripItems(addMeasurementToolStripMenuItem.DropDownItems, AddMeasurementEventHandler, null, null);
            Utility.ClearToolStripItems(insertMeasurementBeforeSelectionToolStripMenuItem.DropDownItems, InsertMeasurementBeforeEventHandler, null, null);
            Utility.ClearToolStripItems(insertMeasurementAfterSelectionToolStripMenuItem.DropDownItems,  InsertMeasurementAfterEventHandler, null, null);
        }

        public bool UpdateProjectResultsMenuItems(ToolStripMenuItem addPrimaryResultToolStripMenuItem,
            ToolStripMenuItem addCustomResultToolStripMenuItem,
            ToolStripMenuItem addDerivedResultToolStripMenuItem,
            ToolStripMenuItem goToSourceToolStripMenuItem,
            ToolStripMenuItem goToDerivedToolStripMenuItem)
        {
            // The non-short-circuit |= makes every navigator setter run and update its item; the
            // result is true if any of them returned true.
            var state = false;
            state |= navPane1.SetAddResultState(addPrimaryResultToolStripMenuItem, addCustomResultToolStripMenuItem);
            state |= navPane1.SetAddDerivedResultState(addDerivedResultToolStripMenuItem);
            state |= navPane1.SetGoToSourceResultState(goToSourceToolStripMenuItem);
            state |= navPane1.SetGoToDerivedResultState(goToDerivedToolStripMenuItem);
            return state;
        }

        public bool UpdateProjectDeleteMenuItems(bool isLocked, ToolStripMenuItem deleteUncheckedSignalPathsToolStripMenuItem,
            ToolStripMenuItem deleteMeasurementToolStripMenuItem,
            ToolStripMenuItem deleteUncheckedMeasurementsToolStripMenuItem,
            ToolStripMenuItem deleteUncheckedResultsToolStripMenuItem,
            ToolStripMenuItem deleteResultToolStripMenuItem,
            ToolStripMenuItem deleteUncheckedSequenceStepsToolStripMenuItem,
            ToolStripMenuItem delteSequenceStepToolStripMenuItem)
        {
            // Starts as true whenever the project is unlocked, so then the result is true whatever
            // the setters return; when locked it is true only if some setter returns true. Every
            // setter runs either way because |= on bools evaluates both sides.
            var enable = !isLocked;
            enable |= navPane1.SetDeleteUncheckdSignalPathsState(deleteUncheckedSignalPathsToolStripMenuItem);
            enable |= navPane1.SetDeleteMeasurementState(deleteMeasurementToolStripMenuItem);
            enable |= navPane1.SetDeleteUncheckedMeasurementState(deleteUncheckedMeasurementsToolStripMenuItem);
            enable |= navPane1.SetDeleteUnusedResultsState(deleteUncheckedResultsToolStripMenuItem);
            enable |= navPane1.SetDeleteResultState(deleteResultToolStripMenuItem);
            enable |= navPane1.SetDeleteUnusedSequenceStepsState(deleteUncheckedSequenceStepsToolStripMenuItem);
            enable |= navPane1.SetDeleteSequenceStepState(delteSequenceStepToolStripMenuItem);
            return enable;
        }

        /// <summary>
        /// Run the start action. 
        /// </summary>
        public override void OnStartMenuClick(ToolStripMenuItem startItem, ToolStripMenuItem stopItem)
        {
            var measurement = Project.ActiveMeasurement;
            try
            {
                // A continuous generator is toggled on and the start and stop items are swapped;
                // otherwise only a batch measurement is started, and any other kind does nothing.
                if (measurement.HasValidContinuousGenerator)
                {
                    measurement.SetGeneratorOn(true);
                    stopItem.Enabled = true;
                    startItem.Enabled = false;
                }
                else
                {
                    var batchMeasurement = measurement as IBatchMeasurement;
                    if (batchMeasurement != null)
                    {
                        batchMeasurement.Start();
                    }
                }
            }
            catch (APException ex)
            {
                // Application errors are reported as they are; any other exception is wrapped in
                // an unknown-error APException first so the same reporting path handles it.
                DalleVex.FenmeVio.UserModel.Services.ErrorService.ReportError(ex, false);
            }
            catch (Exception ex)
            {
                var ep = new APException(ResourceService.GetString(APError.ApUnknownError), APError.ApUnknownError, ex);
                DalleVex.FenmeVio.UserModel.Services.ErrorService.ReportError(ep, false);
            }
        }

        /// <summary>
        /// Run the stop action. 
        /// </summary>
        public override void OnStopMenuClick(ToolStripMenuItem startItem, ToolStripMenuItem stopItem)
        {
            var measurement = Project.ActiveMeasurement;
            // Mirrors the start path: a continuous generator is switched off and the items swapped
            // back; otherwise a cancel request goes to the running blocking operation.
            if (measurement.HasValidContinuousGenerator)
            {
                measurement.SetGeneratorOn(false);
                stopItem.Enabled = false;
                startItem.Enabled = true;
            }
            else
            {
                WaitForBlockingContextDialog.RequestCancelFromApi();
            }
        }

        /// <summary>
        /// Analyze any files assocaited with the active measurement. 
        /// </summary>
        public override void OnAnalyzeMenuClick()
        {
            var measurement = Project.ActiveMeasurement;
            // Runs analysis on the active measurement directly; LoadMeasurementsMenu shows this
            // item only for file input whose context can analyze files.
            measurement.AnalyzeFiles();
        }

        /// <summary>
        /// Recursively unsubscribe the click event handler from the given tool strip item and any descendent tool strip
        /// items that derive from ToolStripDropDownItem.
        /// </summary>
        private void UnsubscribeMeasurementMenuItems(ToolStripDropDownItem parent)
        {
            // Removing a handler that was never attached does nothing, so the walk can also pass
            // the fixed items that were never given this handler.
            parent.Click -= MeasurementMenuItem_Activate;
            // Only ToolStripDropDownItem children can hold sub-items, so other item kinds end the
            // recursion.
            foreach (ToolStripItem child in parent.DropDownItems)
            {
                var childDropDown = child as ToolStripDropDownItem;
                if (childDropDown != null)
                    UnsubscribeMeasurementMenuItems(childDropDown);
            }
        }

        /// <summary>
        /// Called when the Measurements menu is about to display. 
        /// </summary>
        public override void OnMeasurementsToolStripMenuItem_DropDownOpening(ToolStripMenuItem measurementsMenuItem,
            ToolStripMenuItem startMeasurementToolStripMenuItem, ToolStripMenuItem stopMeasurementToolStripMenuItem, ToolStripMenuItem analyzeFilesToolStripMenuItem)
        {
            // The menu is rebuilt from the active signal path every time it opens, so it always
            // reflects the current contexts and results.
            LoadMeasurementsMenu(measurementsMenuItem, startMeasurementToolStripMenuItem, stopMeasurementToolStripMenuItem, analyzeFilesToolStripMenuItem,
                Project.SignalPaths.ActiveSignalPath);
            base.OnMeasurementsToolStripMenuItem_DropDownOpening(measurementsMenuItem, startMeasurementToolStripMenuItem, stopMeasurementToolStripMenuItem, analyzeFilesToolStripMenuItem);
        }

        /// <summary>
        /// Call when a selected measurement view has been activated and the menu needs to delete all measurement sub-menus. 
        /// </summary>
        public override void RemoveMeasurementMenuItems(ToolStripMenuItem measurementsMenuItem)
        {
            // Handlers are detached before the items are removed and disposed so no removed item
            // keeps a subscription.
            UnsubscribeMeasurementMenuItems(measurementsMenuItem);
            ClearMeasurementMenuItems(measurementsMenuItem);
            base.RemoveMeasurementMenuItems(measurementsMenuItem);
        }

        /// <summary>
        /// Remove old measurement menu items.  
        /// 
        /// The Start, Stop, Analyze files and Add measurement menu entries must remain, so removal action checks for that condition. 
        /// </summary>
        private void ClearMeasurementMenuItems(ToolStripMenuItem measurementsMenuItem)
        {
            // The first four items are the fixed entries and stay; items are removed from the end.
            // With 9 items, indices 8 down to 4 are removed and disposed, leaving indices 0 to 3.
            while (measurementsMenuItem.DropDownItems.Count > 4)
            {
                var index = measurementsMenuItem.DropDownItems.Count - 1;
                var childMenuItem = measurementsMenuItem.DropDownItems[index];
                measurementsMenuItem.DropDownItems.RemoveAt(index);
                childMenuItem.Dispose();
            }
        }

        /// <summary>
        /// To build the Sequence View's measurement menu, we need to do the following:
        /// - For each SignalPath
        /// -- For each Measurement context in the signal path
        /// 
        /// </summary>
        private void LoadMeasurementsMenu(ToolStripMenuItem menuItem, 
            ToolStripMenuItem startMeasurementToolStripMenuItem, ToolStripMenuItem stopMeasurementToolStripMenuItem, ToolStripMenuItem analyzeFilesToolStripMenuItem,
            SignalPathProxy proxy)
        {
            // Old entries are cleared before the null check, so with no active signal path the
            // menu shows only the fixed entries, whose visibility and text are left as they were.
            UnsubscribeMeasurementMenuItems(menuItem);
            ClearMeasurementMenuItems(menuItem);
            if (proxy == null)
                return;

            var isFileInput = proxy.SignalPathRecord.SignalPathSetup.IsInputFile.Value;
            var measurement = proxy.ActiveMeasurementProxy.GetMeasurement(true);
            // add new menu itmes
            foreach (MeasurementContextItemProxy mcProxy in proxy.MeasurementContextItems)
            {
                // Adding with a click handler hooks MeasurementMenuItem_Activate; the Tag carries
                // the proxy that handler shows, and Checked mirrors whether the context is
                // visible.
                var measurementMenuItem = (ToolStripMenuItem)menuItem.DropDownItems.Add(mcProxy.Name, null, MeasurementMenuItem_Activate);
                measurementMenuItem.Tag = mcProxy;
                measurementMenuItem.Checked = mcProxy.IsVisible;
                // Each context's results form its submenu; a result whose kind has sources gets
                // the derived-measurement image.
                foreach (var rProxy in mcProxy.Results)
                {
                    var resultMenuItem = (ToolStripMenuItem)measurementMenuItem.DropDownItems.Add(rProxy.Name, null, MeasurementMenuItem_Activate);
                    if (rProxy.ResultKind.Sources != null)
                        resultMenuItem.ImageIndex = (int)ImageDescriptor.DerivedMeasurement;
                    resultMenuItem.Tag = rProxy;
                    resultMenuItem.Checked = rProxy.IsVisible;
                }
            }
            // Stop visibility is first tied to having a generator, but the non-continuous branch
            // below hides it again, so Stop only appears for a valid continuous generator.
            startMeasurementToolStripMenuItem.Visible = measurement.HasGenerator;
            stopMeasurementToolStripMenuItem.Visible = measurement.HasGenerator;
            analyzeFilesToolStripMenuItem.Visible = isFileInput && measurement.ContextRecord.CanAnalyzeFiles;
            // With a continuous generator the items read as generator start and stop and exactly
            // one is enabled, following IsGeneratorOn; otherwise Start is enabled only for a batch
            // measurement.
            if (measurement.HasValidContinuousGenerator)
            {
                startMeasurementToolStripMenuItem.Text = Properties.Resources.StartGeneratorMenuItem;
                stopMeasurementToolStripMenuItem.Text = Properties.Resources.StopGeneratorMenuItem;
                stopMeasurementToolStripMenuItem.Enabled = measurement.IsGeneratorOn;
                startMeasurementToolStripMenuItem.Enabled = !measurement.IsGeneratorOn;
            }
            else
            {
                startMeasurementToolStripMenuItem.Text = Properties.Resources.StartMeasurementMenuItem;
                stopMeasurementToolStripMenuItem.Visible = false;
                startMeasurementToolStripMenuItem.Enabled = measurement is IBatchMeasurement;
            }
        }

        /// <summary>
        /// Find the measurement view that associated with the selected menu item, activate it and load its menu
        /// items
        /// </summary>
        private static void MeasurementMenuItem_Activate(object sender, EventArgs e)
        {
            // Items whose Tag is not a ProjectItemProxy, such as the fixed entries, are ignored.
            var ps = ((ToolStripItem)sender).Tag as ProjectItemProxy;
            if (ps != null)
            {
                ps.Show();
            }
        }

        public override void OnViewToolStripMenuItem_DropDownOpening(ToolStripMenuItem hideNavigatorToolStripMenuItem,
            ToolStripMenuItem showNavigatorToolStripMenuItem, ToolStripMenuItem hideSelectorToolStripMenuItem, ToolStripMenuItem showSelectorToolStripMenuItem)
        {
            // Each hide/show pair has exactly one visible item, chosen from the navigator's and
            // the active measurement's current state.
            hideNavigatorToolStripMenuItem.Visible = navPane1.Visible;
            showNavigatorToolStripMenuItem.Visible = !navPane1.Visible;
            var activeMeasurement = Project.ActiveMeasurement;
            hideSelectorToolStripMenuItem.Visible = activeMeasurement.SelectorVisible;
            showSelectorToolStripMenuItem.Visible = !activeMeasurement.SelectorVisible;
            base.OnViewToolStripMenuItem_DropDownOpening(hideNavigatorToolStripMenuItem, showNavigatorToolStripMenuItem, hideSelectorToolStripMenuItem, showSelectorToolStripMenuItem);
        }

        private void showMeasurementNavigatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both the strip's button and its label are wired here; the click flips the statebase
            // flag rather than the controls.
            OmManager.Instance.Statebase.SetNavigatorVisible(!OmManager.Instance.Statebase.NavigatorVisible.Value);
        }

        public void DeleteSelectedItem(bool deleteSignalPath)
        {
            // Deletion and cleanup requests are passed straight to the navigator, which owns the
            // selection and the checked state.
            navPane1.DeleteSelectedItem(deleteSignalPath);
        }

        public void DeleteUnusedResults(ProjectFile project)
        {
            navPane1.DeleteUnusedResults(null);
        }

        public void DeleteUcheckedSequenceSteps()
        {
            navPane1.DeleteUcheckedSequenceSteps();
        }

        public void DeleteUncheckedMeasurements()
        {
            navPane1.DeleteUncheckedMeasurements();
        }

        public override void OnImportDataMenu()
        {
            var measurement = Project.ActiveMeasurement;
            // The dialog gets the measurement's import/export result list and its import routine,
            // is modal over the main form, and is disposed when closed.
            using (var dlg = new ImportDataDialog(measurement.ResultCollection.ImportExportResultsList,
                measurement.ResultCollection.ImportData))
            {
                dlg.ShowDialog(InstanceMgr.MainForm);
            }
        }

        public override void OnExportDataMenu()
        {
            // Export uses the same result list as import; the dialog is modal and disposed on
            // close.
            using (var dlg = new ExportDataDialog(Project.ActiveMeasurement.ResultCollection.ImportExportResultsList, false))
            {
                dlg.ShowDialog(InstanceMgr.MainForm);
            }
        }

        /// <summary>
        /// Each control is created on first access and then reused; the signal path setup control
        /// also needs the main form's window handle to exist when it is first built.
        /// </summary>
        public static ChirpMeasurementControl ChirpControl => _chirpControl ?? (_chirpControl = new ChirpMeasurementControl());
        public static TransferFunctionMeasurementControl TransferFunctionControl => _transferFuncControl ?? (_transferFuncControl = new TransferFunctionMeasurementControl());
        public static DelayMeasurementControl DutDelayControl => _dutDelayControl ?? (_dutDelayControl = new DelayMeasurementControl());
        public static SpsControl SignalPathSetupControl => _spsControl ?? (_spsControl = new SpsControl(InstanceMgr.MainForm.Handle));

        /// <summary>
        /// Map a given measurement to a view type. 
        /// </summary>
        internal static Type GetViewType(BaseMeasurement measurement)
        {
            // WPF types map to MeasurementControl, pass/fail to PassFailView and everything else
            // to BaseMeasurementView; for example Phase gives MeasurementControl and PassFail
            // gives PassFailView.
            if (IsWpf(measurement.Type))
            {
                return typeof (MeasurementControl);
            }
            return measurement.Type == MeasurementType.PassFail ? typeof(PassFailView)  : typeof (BaseMeasurementView);
        }

        /// <summary>
        /// Test is the given type should be routed to WPF measurement view.
        /// </summary>
        internal static bool IsWpf(MeasurementType type)
        {
            // The seven types listed go to the WPF view; every other type, including PassFail,
            // returns false.
            switch (type)
            {
                case MeasurementType.SignalPathSetup:
                case MeasurementType.Phase:
                case MeasurementType.TransferFunction:
                case MeasurementType.AmplifierEfficiency:
                case MeasurementType.TriLevelAnalyzer:
                case MeasurementType.Generator:
                case MeasurementType.Analyzer:
                    return true;
                default:
                    return false;
            }
        }

        public void CaptureAndSave()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Pending WPF dispatcher work is processed at context-idle priority before the
                // navigator and views are torn down.
                Utility.DoWpfEvents(Handle, Dispatcher.CurrentDispatcher, DispatcherPriority.ContextIdle);

                // Monitor window state, the report window and splitter position are saved or
                // closed while the controls still exist.
                navPane1.SaveMonitorWindowStateAndClose();
                _projectUiModel.ReportObject.MaybeCloseReportWindow();
                splitContainer.SaveSplitterPreference();
                // Event handlers are removed so the project no longer holds or calls this disposed
                // view; the shared views are closed first.
                if (Project != null)
                {
                    BaseSequenceView.CloseAllViews();
                    Project.IsLockedChanged -= ProjectOnIsLockedChanged;
                    Project.IsNavigatorVisibleChanged -= ProjectOnIsNavigatorVisibleChanged;
                    Project.ActiveContextChanged -= ProjectOnActiveContextChanged;
                    Project.OnShowActiveMeasurement -= ProjectOnOnShowActiveMeasurement;


                }
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The navigator fills panel 1, which is fixed in width when resizing, and panel 2 receives
        /// the measurement view. The strip is added after the split container, so it docks to the
        /// left edge first and the fill-docked split container takes the remaining width. The strip
        /// starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.navPane1 = new DalleVex.FenmeVio.Forms.NavPane();
            this.apToolStripShowNavigator = new DalleVex.Components.APToolStrip();
            this.toolStripButtonShowNav = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelShowNavigator = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer = new DalleVex.Components.ApSplitContainer();
            this.apToolStripShowNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // navPane1
            // 
            this.navPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navPane1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.navPane1.Location = new System.Drawing.Point(0, 0);
            this.navPane1.Margin = new System.Windows.Forms.Padding(5);
            this.navPane1.Name = "navPane1";
            this.navPane1.Size = new System.Drawing.Size(280, 528);
            this.navPane1.TabIndex = 0;
            // 
            // apToolStripShowNavigator
            // 
            this.apToolStripShowNavigator.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStripShowNavigator.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStripShowNavigator.ClickThrough = true;
            this.apToolStripShowNavigator.ColorMode = DalleVex.Components.APColorMode.Uninitialized;
            this.apToolStripShowNavigator.CustomImageList = null;
            this.apToolStripShowNavigator.Dock = System.Windows.Forms.DockStyle.Left;
            this.apToolStripShowNavigator.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.apToolStripShowNavigator.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(109)))), ((int)(((byte)(130)))));
            this.apToolStripShowNavigator.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(109)))), ((int)(((byte)(130)))));
            this.apToolStripShowNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStripShowNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonShowNav,
            this.toolStripLabelShowNavigator});
            this.apToolStripShowNavigator.Location = new System.Drawing.Point(0, 0);
            this.apToolStripShowNavigator.Name = "apToolStripShowNavigator";
            this.apToolStripShowNavigator.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStripShowNavigator.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStripShowNavigator.Size = new System.Drawing.Size(32, 528);
            this.apToolStripShowNavigator.TabIndex = 29;
            this.apToolStripShowNavigator.Text = "apToolStrip1";
            this.apToolStripShowNavigator.Visible = false;
            // 
            // toolStripButtonShowNav
            // 
            this.toolStripButtonShowNav.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonShowNav.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButtonShowNav.ImageIndex = 183;
            this.apToolStripShowNavigator.SetImageIndex(this.toolStripButtonShowNav, 183);
            this.toolStripButtonShowNav.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowNav.Name = "toolStripButtonShowNav";
            this.toolStripButtonShowNav.Size = new System.Drawing.Size(21, 20);
            this.toolStripButtonShowNav.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButtonShowNav.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            this.toolStripButtonShowNav.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonShowNav.ToolTipText = "Show Navigator";
            this.toolStripButtonShowNav.Click += new System.EventHandler(this.showMeasurementNavigatorToolStripMenuItem_Click);
            // 
            // toolStripLabelShowNavigator
            // 
            this.toolStripLabelShowNavigator.ForeColor = System.Drawing.Color.White;
            this.apToolStripShowNavigator.SetImageIndex(this.toolStripLabelShowNavigator, -1);
            this.toolStripLabelShowNavigator.Name = "toolStripLabelShowNavigator";
            this.toolStripLabelShowNavigator.Size = new System.Drawing.Size(21, 133);
            this.toolStripLabelShowNavigator.Text = "Show Navigator";
            this.toolStripLabelShowNavigator.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            this.toolStripLabelShowNavigator.Click += new System.EventHandler(this.showMeasurementNavigatorToolStripMenuItem_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(109)))), ((int)(((byte)(130)))));
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Panel1.Controls.Add(this.navPane1);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Size = new System.Drawing.Size(958, 528);
            this.splitContainer.SplitterDistance = 280;
            this.splitContainer.SplitterWidth = 7;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.TabIndex = 31;
            // 
            // SequenceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.apToolStripShowNavigator);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "SequenceView";
            this.Size = new System.Drawing.Size(958, 528);
            this.apToolStripShowNavigator.ResumeLayout(false);
            this.apToolStripShowNavigator.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer-owned fields, assigned in InitializeComponent; components is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Navigator pane that most menu state and delete operations are delegated to.
        /// </summary>
        private NavPane navPane1;
        /// <summary>
        /// Narrow vertical strip shown only while the navigator is hidden in sequence mode; its
        /// button and label both toggle the navigator.
        /// </summary>
        private DalleVex.Components.APToolStrip apToolStripShowNavigator;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowNav;
        private System.Windows.Forms.ToolStripLabel toolStripLabelShowNavigator;
        /// <summary>
        /// Hosts the navigator in panel 1 and the active measurement view in panel 2.
        /// </summary>
        private DalleVex.Components.ApSplitContainer splitContainer;
	}
}
