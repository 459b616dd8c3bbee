/*
 * Connects a graph toolbar and its context menu to whichever display control is active and to that
 * control's result. ActivateResult swaps the pair in _control and _activeResult, moving event
 * subscriptions on the result and its three axis models and merging the control's own context menu
 * into this one. SetToolbarState and UpdateUnitCombos set toolbar buttons and unit combos from the
 * result, while ApContextMenuStripOpening recomputes every context-menu item just before it is
 * shown. Most click handlers pass straight through to _activeResult or _control, so they need an
 * active result. Toolbar buttons and menu items that share a toggle stay in step through their
 * Checked state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Controls
{
    partial class GraphToolbar : UserControl
    {
        /// <summary>
        /// Result shown by _control, captured in ActivateResult; most handlers dereference it
        /// without a null check, so they rely on the toolbar and menu being reachable only while a
        /// result is active.
        /// </summary>
        private ResultBase _activeResult;
        private DisplayControl _control;

        /// <summary>
        /// Designer items are built first; the unit combo handlers are wired here in code, not in
        /// InitializeComponent.
        /// </summary>
        public GraphToolbar()
        {
            InitializeComponent();

            // Owner painting with optimized double buffering and full repaint on resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            saveFileDialogGraphImage.AddExtension = true;
            saveFileDialogGraphImage.SupportMultiDottedExtensions = true;

            // The three unit combos share one SelectedIndexChanged handler, which tells them apart
            // by sender.
            toolStripComboBoxXUnit.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            // The hosted ComboBox is checked before hooking the wheel so a missing inner control
            // cannot throw here.
            if (toolStripComboBoxXUnit.ComboBox != null)
            {
                toolStripComboBoxXUnit.ComboBox.MouseWheel += ComboBoxMouseWheel;
            }

            toolStripComboBoxYUnit.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            if (toolStripComboBoxYUnit.ComboBox != null)
            {
                toolStripComboBoxYUnit.ComboBox.MouseWheel += ComboBoxMouseWheel;
            }

            toolStripComboBoxRightUnit.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            if (toolStripComboBoxRightUnit.ComboBox != null)
            {
                toolStripComboBoxRightUnit.ComboBox.MouseWheel += ComboBoxMouseWheel;
            }

            // The project-switch rule is subscribed to only when InstanceMgr.IsRunning is true;
            // Dispose unsubscribes it again.
            if (InstanceMgr.IsRunning)
            {
                OmManager.Instance.Statebase.CanSwitchProjects.ActiveChanged += CanSwitchProjectsOnActiveChanged;
            }

        }

        /// <summary>
        /// Re-evaluates the limit items each time the CanSwitchProjects rule changes state.
        /// </summary>
        void CanSwitchProjectsOnActiveChanged(object sender, EventArgs eventArgs)
        {
            EnableCanSwitchItems(OmManager.Instance.Statebase.CanSwitchProjects.IsActive(ActiveRuleType.Enabled));
        }

        /// <summary>
        /// Enables or disables the limit commands on both the toolbar drop-down and the context
        /// menu, so both entry points follow the same rule.
        /// </summary>
        private void EnableCanSwitchItems(bool enabled)
        {
            toolStripDropDownButtonEditLimits.Enabled = enabled;
            editLimitsToolStripMenuItem.Enabled = enabled;
            drawLimitsToolStripMenuItem.Enabled = enabled;
        }

        /// <summary>
        /// Marks wheel input as handled so scrolling over a unit combo does not change the selected
        /// unit, and with it the axis unit; the cast holds because ComboBox raises MouseWheel with
        /// HandledMouseEventArgs.
        /// </summary>
        private static void ComboBoxMouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Subscribed to DisplayUnitChanged on each axis model of the active result, so a unit
        /// changed elsewhere is shown in the combos.
        /// </summary>
        private void AxisUnitChanged(object sender, EventArgs e)
        {
            UpdateUnitCombos();
        }

        /// <summary>
        /// The display control last passed to ActivateResult, or null when none is active.
        /// </summary>
        internal DisplayControl ActiveDisplayControl
        {
            get
            {
                return _control;
            }
        }

        private bool _toolbarVisible = true;
        /// <summary>
        /// Shows or hides only the tool strip; the control itself and its context menu stay
        /// available.
        /// </summary>
        public bool ToolbarVisible
        {
            get
            {
                return _toolbarVisible;
            }
            set
            {
                _toolbarVisible = value;

                apToolStrip1.Visible = value;
            }
        }

        #region Context Menu

        /// <summary>
        /// set the filter type and supported extensions first time the save image dialog is shown
        /// </summary>
        private void SaveImageActivate(object sender, EventArgs e)
        {
            // The filter is built once, on the first save, because an empty Filter string marks
            // the dialog as not yet set up.
            if (saveFileDialogGraphImage.Filter.Length == 0)
            {
                var sb = new StringBuilder("");
                // Each GraphImageType member adds "label (*.ext)|*.ext|", with the extension being
                // the lower-cased member name; for PNG that is "label (*.png)|*.png|".
                foreach (GraphImageType graphImageType in Enum.GetValues(typeof(GraphImageType)))
                    sb.Append(string.Format("{0} (*.{1})|*.{1}|", Core.ResourceService.GetString(graphImageType), (graphImageType).ToString().ToLower()));

                // Trimming drops the trailing '|' left by the last member, which the Filter
                // property would otherwise reject.
                saveFileDialogGraphImage.Filter = sb.ToString().TrimEnd(new[] { '|' });
                saveFileDialogGraphImage.FilterIndex = 0;
                saveFileDialogGraphImage.DefaultExt = Enum.GetName(typeof(GraphImageType), GraphImageType.PNG).ToLower();
            }

            // The suggested file name is reset from the result's name on every save, with
            // characters invalid in file names stripped.
            saveFileDialogGraphImage.FileName = Core.FilePath.StripInvalidFileChars(_activeResult.Name);
            if (saveFileDialogGraphImage.ShowDialog(this) == DialogResult.OK)
            {
                // The filter the user picked gives the initial image type, read by casting
                // FilterIndex straight to GraphImageType.
                GraphImageType graphImageType = (GraphImageType)saveFileDialogGraphImage.FilterIndex;

                // An extension typed by the user takes priority over the chosen filter when its
                // upper-cased form names a GraphImageType member; for example "plot.png" gives
                // "PNG".
                string ext = System.IO.Path.GetExtension(saveFileDialogGraphImage.FileName);
                if (!string.IsNullOrEmpty(ext))
                {
                    string sExt = ext.TrimStart(new[] { '.' }).ToUpper();
                    try
                    {
                        if ( sExt.Length > 0 )
                        {
                            graphImageType = (GraphImageType)Enum.Parse(typeof(GraphImageType), sExt);
                        }
                    }
                    catch (ArgumentException)
                    {
                        saveFileDialogGraphImage.FileName += string.Format(".{0}", graphImageType);
                        graphImageType = (GraphImageType)saveFileDialogGraphImage.FilterIndex;
                    }
                }


                try
                {
                    // The dialog remembers the type actually saved so the next save offers the
                    // same filter and default extension.
                    saveFileDialogGraphImage.FilterIndex = (int)graphImageType;
                    saveFileDialogGraphImage.DefaultExt = graphImageType.ToString();
                    _activeResult.Save(saveFileDialogGraphImage.FileName, graphImageType);
                    saveFileDialogGraphImage.FileName = System.IO.Path.GetFileNameWithoutExtension(saveFileDialogGraphImage.FileName);
                }
                catch (APException apex)
                {
                    ErrorService.ReportError(apex, false);
                }
                catch (Exception ex)
                {
                    ErrorService.ReportError(ApiExtensions.MakeException(APError.FailedToSaveImageFile, ex), false);
                }
            }

            // The main form is brought to the front after the dialog, whether or not anything was
            // saved.
            InstanceMgr.MainForm.BringToFront();

        }

        /// <summary>
        /// Copy handler
        /// </summary>
        private void CopyActivate(object sender, EventArgs e)
        {
            _activeResult.CopyToClipboard();
        }

        /// <summary>
        /// Zoom handler
        /// </summary>
        private void ZoomInMenuActivate(object sender, EventArgs e)
        {
            // The menu item toggles its own check and mirrors it onto the toolbar zoom button,
            // whose CheckedChanged then reaches ZoomActivate, so both paths end in one place.
            zoomInToolStripMenuItem.Checked = !zoomInToolStripMenuItem.Checked;
            toolStripButtonZoom.Checked = zoomInToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Zoom handler
        /// </summary>
        private void ZoomActivate(object sender, EventArgs e)
        {
            // Runs on CheckedChanged of the toolbar zoom button, so the control's zoom mode
            // follows the button state.
            _control.IsZoomActive = toolStripButtonZoom.Checked;
        }

        /// <summary>
        /// Zoom Out handler
        /// </summary>
        private void ZoomOutActivate(object sender, EventArgs e)
        {
            // Undoing pan and zoom also unchecks the zoom button, which through ZoomActivate turns
            // zoom mode off on the control.
            _control.UndoPanZoom();
            toolStripButtonZoom.Checked = false;
        }

        /// <summary>
        /// Show Data handler
        /// </summary>
        private void ShowDataActivate(object sender, EventArgs e)
        {
            _control.ResultModel.ShowDataGrid();
        }

        /// <summary>
        /// Edit Limits Handler
        /// </summary>
        private void EditLimitsActivate(object sender, EventArgs e)
        {
            _control.ShowLimitsDialog();
        }

        /// <summary>
        /// Draw Limits Handler
        /// </summary>
        private void DrawLimitsActivate(object sender, EventArgs e)
        {
            _control.ShowDrawLimitToolbox();
        }

        /// <summary>
        /// Properties Handler
        /// </summary>
        private void PropertiesActivate(object sender, EventArgs e)
        {
            _control.ShowResultPropertiesDialog(Resources.General);
        }

        /// <summary>
        /// Undock Handler
        /// </summary>
        private void UndockActivate(object sender, EventArgs e)
        {
            _activeResult.Undock();
        }

        /// <summary>
        /// Annotate Handler
        /// </summary>
        private void EditAnnotationsActivate(object sender, EventArgs e)
        {
            // The annotation editor is given the context menu's location as its position.
            _control.EditAnnotation_Activate(apContextMenuStrip1.Location);
        }

        /// <summary>
        /// X AutoScale Handler
        /// </summary>
        private void XAutoScaleActivate(object sender, EventArgs e)
        {
            // The menu item has no CheckOnClick, so its Checked value is the state set when the
            // menu opened; passing its negation toggles autoscale on the X axis.
            _activeResult.SetAutoScaleAxis(AxisType.X, !autoscaleXAxisToolStripMenuItem.Checked);
        }

        /// <summary>
        /// Y Autoscale Handler
        /// </summary>
        private void YAutoScaleActivate(object sender, EventArgs e)
        {
            // Toggles left-axis autoscale, using the state shown when the menu opened.
            _activeResult.SetAutoScaleAxis(AxisType.Left, !autoscaleYAxisToolStripMenuItem.Checked);
        }

        /// <summary>
        /// Right Autoscale Handler
        /// </summary>
        private void RightAutoScaleActivate(object sender, EventArgs e)
        {
            // Toggles right-axis autoscale, using the state shown when the menu opened.
            _activeResult.SetAutoScaleAxis(AxisType.Right, !autoscaleRightAxisToolStripMenuItem.Checked);
        }

        /// <summary>
        /// Help Handler
        /// </summary>
        private void HelpActivate(object sender, EventArgs e)
        {
            // The help file and context id are taken from the active result at click time,
            // replacing the ResultToolbar id the designer set on this control.
            helpContextProvider.CustomHelpFile = _activeResult.CustomHelpFile;
            helpContextProvider.SetContextId(this, _activeResult.HelpId);
            helpContextProvider.ShowHelp(this, null);
        }

        /// <summary>
        /// set dynamic values before showing context menu based on what the result has
        /// </summary>
        private void ApContextMenuStripOpening(object sender, CancelEventArgs e)
        {
            // Read once here because many visibility rules below hide editing commands while the
            // project is locked.
            var projectIsLocked = OmManager.Instance.Statebase.ProjectLocked.Value;
            // The display control can take the right-click itself at the cursor position; when it
            // does, this menu is cancelled and nothing else is recomputed.
            if (_control.ActivateContextMenu(Cursor.Position))
            {
                e.Cancel = true;
                return;
            }

            copySelectionToolStripMenuItem.Visible = _activeResult.CanCopySelection;

            // The limit commands and their separator appear together, only when the result allows
            // limit editing and the project is unlocked.
            var canEditLimits = _activeResult.CanEditLimits && !projectIsLocked;
            editLimitsToolStripMenuItem.Visible = canEditLimits;
            drawLimitsToolStripMenuItem.Visible = canEditLimits;
            toolStripSeparatorLimits.Visible = canEditLimits;

            graphPropertiesToolStripMenuItem.Visible = _activeResult.HasGraphProperties && !projectIsLocked;
            toolStripSeparatorProperties.Visible = _activeResult.HasGraphProperties && !projectIsLocked;

            // Each assignment returns the value it set, so showTools is true when any tool item is
            // shown or zoom is checked, and the tools separator follows it.
            bool showTools = false;
            showTools |= cursorsToolStripMenuItem.Visible = _activeResult.CursorsAvailable;
            showTools |= zoomToolStripMenuItem.Visible = _activeResult.PanZoomVisible;
            showTools |= zoomInToolStripMenuItem.Checked = _control.IsZoomActive;
            showTools |= fitToolStripMenuItem.Visible = _activeResult.PanZoomVisible;
            showTools |= editAnnotationsToolStripMenuItem.Visible = _control.AnnotationsVisible;
            toolStripSeparatorTools.Visible = showTools;

            // The right-axis submenu is rebuilt from the result, and the item stays hidden when
            // the rebuild adds no entries.
            Common.Controls.Utility.BuildRightAxisMenu(rightAxisDataToolStripMenuItem.DropDownItems, _activeResult);
            rightAxisDataToolStripMenuItem.Visible = rightAxisDataToolStripMenuItem.DropDownItems.Count > 0;


            bool showUnits = false;
            // The units separator is shown when any of the three axis unit menus is visible.
            showUnits |= xAxisUnitToolStripMenuItem.Visible = UnitSelectionXVisible;
            showUnits |= yAxisUnitToolStripMenuItem.Visible = UnitSelectionYVisible;
            showUnits |= rightAxisUnitToolStripMenuItem.Visible = UnitSelectionRightVisible;
            
            xAxisUnitToolStripMenuItem.Text = "&" + Resources.XAxisUnitLabel;

            toolStripSeparatorUnits.Visible = showUnits;

            bool showAutoscales = false;
            // The right-axis autoscale item does not count toward showAutoscales, so the Autoscale
            // submenu shows only when an X, Y or combined item does.
            autoscaleRightAxisToolStripMenuItem.Visible = AutoScaleRightVisible;
            showAutoscales |= autoscaleXAxisToolStripMenuItem.Visible = AutoScaleXVisible;
            showAutoscales |= autoscaleYAxisToolStripMenuItem.Visible = AutoScaleYVisible;
            // The combined item needs both X and Y autoscale to be offered.
            showAutoscales |= autoscaleAllToolStripMenuItem.Visible = AutoScaleXVisible && AutoScaleYVisible;
            autoscaleToolStripMenuItem.Visible = showAutoscales;

            if (!UnitSelectionXVisible)
            {
                yAxisUnitToolStripMenuItem.Text = "&" + Resources.UnitLabel;
            }

            // With no Y unit selection, the X unit menu takes the generic unit label, so a single
            // visible unit menu has a neutral caption.
            if (!UnitSelectionYVisible)
            {
                xAxisUnitToolStripMenuItem.Text = "&" + Resources.UnitLabel;
            }

            // The final caption of the Y unit menu comes from this branch: it is called the left
            // axis when a right axis has units too, and the Y axis otherwise.
            if (UnitSelectionRightVisible)
            {
                yAxisUnitToolStripMenuItem.Text = "&" + UserModelResources.LeftAxisLabel + " " + Resources.UnitLabel;
            }
            else
            {
                yAxisUnitToolStripMenuItem.Text = "&" + Resources.YAxisUnitLabel;
            }


            if (AutoScaleXVisible)
            {
                autoscaleXAxisToolStripMenuItem.Checked = AutoScaleX;
            }

            // The combined check starts as X and Y; when a right axis is offered it is recomputed
            // below to need all three axes.
            if (AutoScaleYVisible)
            {
                autoscaleYAxisToolStripMenuItem.Checked = AutoScaleY;
                autoscaleAllToolStripMenuItem.Checked = AutoScaleX && AutoScaleY;
            }

            if (AutoScaleRightVisible)
            {
                // With a right axis present, the Y autoscale item is relabelled as the left axis.
                autoscaleYAxisToolStripMenuItem.Text = "&" + UserModelResources.LeftAxisLabel;

                autoscaleRightAxisToolStripMenuItem.Checked = AutoScaleRight;
                autoscaleAllToolStripMenuItem.Checked = AutoScaleX && AutoScaleY && AutoScaleRight;
            }
            else
            {
                autoscaleYAxisToolStripMenuItem.Text = "&" + Resources.YAxisLabel;
            }

            interpolationToolStripMenuItem.Visible = _activeResult.InterpolationSettingActive && !projectIsLocked;
            // The On and Off items are set as opposites, so exactly one of them is checked.
            interpolationOffToolStripMenuItem.Checked = !_activeResult.InterpolationOn;
            interpolationOnToolStripMenuItem.Checked = _activeResult.InterpolationOn;

            cursorsToolStripMenuItem.Checked = _activeResult.CursorsVisible;

            // Source and derived result submenus are rebuilt before the derived section's
            // visibility is decided, because that visibility depends on how many items they end up
            // with.
            BuildGoToSourceResultsMenu(goToSourceToolStripMenuItem.DropDownItems, _activeResult);


            BuildGoToDerivedResultsMenu(goToDerivedToolStripMenuItem.DropDownItems, _activeResult);


            bool showData = false;
            // Importing also needs the CanSwitchProjects rule; exporting needs data to export
            // under the all-data selection.
            bool projectStateIsValid = OmManager.Instance.Statebase.CanSwitchProjects.IsActive(ActiveRuleType.Enabled);
            showData |= dataToolStripMenuItem.Visible = _activeResult.DataVisible && !projectIsLocked;
            showData |= importGraphDataToolStripMenuItem.Visible = _activeResult.CanImportData && !projectIsLocked && projectStateIsValid;
            showData |= exportGraphDataToolStripMenuItem.Visible = _activeResult.CanExportData && _activeResult.HasDataToExport(Resources.AllData);
            // Saving wave files is offered only when the result's measurement has saved waveform
            // file settings, and the null-conditional hides it when there is no measurement.
            saveWaveFilesContextMenuStripMenuItem.Visible = _activeResult.Measurement?.SavedWaveformFileSettings != null;
            if (!projectIsLocked)
            {
                if (_activeResult.CanClearData || _activeResult.IsCustomData)
                {
                    // Clear Data is visible for custom data or a result with an active
                    // acquisition, and enabled only when AcquisitionCount is above zero.
                    showData |= clearDataToolStripMenuItem.Visible = _activeResult.IsCustomData || _activeResult.HasActiveAcquisition;
                    clearDataToolStripMenuItem.Enabled = _activeResult.AcquisitionCount > 0;

                    // The clear submenu is rebuilt on each opening; custom data gets no
                    // per-dataset entries, so a click on the item itself runs
                    // clearDataToolStripMenuItem_Click.
                    Common.Controls.Utility.ClearToolStripItems(clearDataToolStripMenuItem.DropDownItems, menuButtonItemClearData_Activate, null, null);
                    if (!_activeResult.IsCustomData)
                    {
                        PopulateClearDataToolStripDropDown();
                    }
                }
                else
                {
                    clearDataToolStripMenuItem.Visible = false;
                }
            }
            else
            {
                clearDataToolStripMenuItem.Visible = false;
            }
            toolStripSeparatorData.Visible = showData;


            // Result settings is offered only for custom data in an unlocked project.
            resultSettingsToolStripMenuItem.Visible = !projectIsLocked && _activeResult.IsCustomData;
            toolStripSeparatorCustomSettings.Visible = !projectIsLocked && _activeResult.IsCustomData;


            bool showDerived = false;
            // Derived-result settings is offered for results with data properties that are not
            // custom data; adding a derived result needs a measurement.
            showDerived |= derivedResultSettingsToolStripMenuItem.Visible = _activeResult.HasDataProperties && !projectIsLocked &&!_activeResult.IsCustomData;
            showDerived |= addDerivedResultToolStripMenuItem.Visible = !projectIsLocked && _activeResult.Measurement != null;
            showDerived |= goToDerivedToolStripMenuItem.Visible = goToDerivedToolStripMenuItem.DropDownItems.Count > 0;
            showDerived |= goToSourceToolStripMenuItem.Visible = goToSourceToolStripMenuItem.DropDownItems.Count > 0;
            toolStripSeparatorDerived.Visible = showDerived;

            // Applied last so the limit items end up enabled or disabled by the project-switch
            // rule.
            EnableCanSwitchItems(projectStateIsValid);

            // Subscribers run after all items are set, so they can make further changes to this
            // menu before it shows.
            if (BeforeContextMenuPopup != null)
            {
                BeforeContextMenuPopup(sender, e);
            }
        }

        /// <summary>
        /// Open the add derived result dialog
        /// </summary>
        private void addDerivedResultToolStripMenuItem_OnClick(object sender, EventArgs eventArgs)
        {
            // Opens the add-derived-result dialog for the active result and its parent collection.
            DialogService.Instance.ShowAddNewDerivedResultDialog(_activeResult.ParentCollection, _activeResult, true);
        }

        /// <summary>
        /// build the drop down menu of source results
        /// </summary>
        private void BuildGoToSourceResultsMenu(ToolStripItemCollection goToSourceMenuItems, ResultBase result)
        {
            // Both builders pass the result's own result collection to the shared utility, which
            // fills the given item collection.
            Common.Controls.Utility.BuildGoToSourceResultsMenu(result,result.ResultParameters.ResultCollection, goToSourceMenuItems);
        }

        /// <summary>
        /// build the drop down menu of derived results
        /// </summary>
        private void BuildGoToDerivedResultsMenu(ToolStripItemCollection goToDerivedMenuItems, ResultBase result)
        {
            Common.Controls.Utility.BuildGoToDerivedResultsMenu(result, result.ResultParameters.ResultCollection, goToDerivedMenuItems);
        }

        /// <summary>
        /// Axis-state properties read and write through the active result, so each read reflects
        /// the current model state rather than a cached value.
        /// </summary>
        protected bool AutoScaleY
        {
            get { return _activeResult.GetAutoScaleAxis(AxisType.Left); }
            set { _activeResult.SetAutoScaleAxis(AxisType.Left, value); }
        }

        protected bool AutoScaleRight
        {
            get { return _activeResult.GetAutoScaleAxis(AxisType.Right); }
            set { _activeResult.SetAutoScaleAxis(AxisType.Right, value); }
        }

        protected bool AutoScaleX
        {
            get { return _activeResult.GetAutoScaleAxis(AxisType.X); }
            set { _activeResult.SetAutoScaleAxis(AxisType.X, value); }
        }

        protected bool UnitSelectionXVisible
        {
            get { return _activeResult.UnitSelectionVisible(AxisType.X); }
        }

        protected bool UnitSelectionYVisible
        {
            get { return _activeResult.UnitSelectionVisible(AxisType.Left); }
        }

        protected bool UnitSelectionRightVisible
        {
            get { return _activeResult.UnitSelectionVisible(AxisType.Right); }
        }

        protected bool AutoScaleYVisible
        {
            get { return _activeResult.AutoScaleVisible(AxisType.Left); }
        }

        /// <summary>
        /// show the 'autoscale right axis' context menu item
        /// </summary>
        protected bool AutoScaleRightVisible
        {
            get { return _activeResult.AutoScaleVisible(AxisType.Right); }
        }

        /// <summary>
        /// show the 'autoscale X axis' context menu item
        /// </summary>
        protected bool AutoScaleXVisible
        {
            get { return _activeResult.AutoScaleVisible(AxisType.X); }
        }

        #endregion

        #region Toolbar

        /// <summary>
        /// A second call with the same control and the same result only refreshes the toolbar and
        /// skips the unhook and rehook steps.
        /// </summary>
        internal void ActivateResult(DisplayControl control)
        {
            if (control!=null && control == _control && control.Result == _activeResult)
            {
                SetToolbarState();
                return;
            }

            // The old result's handlers are removed before _control and _activeResult are
            // overwritten, since these removals need the old references.
            if (_activeResult != null)
            {
                _activeResult.SecondaryResultCreated -= ActiveResultOnSecondaryResultCreated;
                _activeResult.SecondaryResultDisposing -= ActiveResultOnSecondaryResultDisposing;

                if (_control != null)
                {
                    _control.CloseDialogs();
                }

                _activeResult.XAxisModel.DisplayUnitChanged -= AxisUnitChanged;
                _activeResult.LeftAxisModel.DisplayUnitChanged -= AxisUnitChanged;
                _activeResult.RightAxisModel.DisplayUnitChanged -= AxisUnitChanged;

                _activeResult.XAxisModel.ConnectionChanged -= AxisConnectionChanged;
                _activeResult.LeftAxisModel.ConnectionChanged -= AxisConnectionChanged;
                _activeResult.RightAxisModel.ConnectionChanged -= AxisConnectionChanged;


                // Items merged in from the previous control's menu are returned to it before the
                // new control's menu is merged.
                if (_control != null && _control.MergedContextMenu != null)
                {
                    ToolStripManager.RevertMerge(ContextMenuStrip, _control.MergedContextMenu);
                }
            }
            
            _control = control;
            // With no control, the strip is hidden and _activeResult becomes null, and no new
            // subscriptions are made.
            ToolbarVisible = _control != null;

            _activeResult = _control != null ? _control.Result : null;

            if (_activeResult != null)
            {
                _activeResult.SecondaryResultCreated += ActiveResultOnSecondaryResultCreated;
                _activeResult.SecondaryResultDisposing += ActiveResultOnSecondaryResultDisposing;
                SetToolbarState();

                _activeResult.XAxisModel.DisplayUnitChanged += AxisUnitChanged;
                _activeResult.LeftAxisModel.DisplayUnitChanged += AxisUnitChanged;
                _activeResult.RightAxisModel.DisplayUnitChanged += AxisUnitChanged;

                _activeResult.XAxisModel.ConnectionChanged += AxisConnectionChanged;
                _activeResult.LeftAxisModel.ConnectionChanged += AxisConnectionChanged;
                _activeResult.RightAxisModel.ConnectionChanged += AxisConnectionChanged;

                // Adding derived results needs a measurement, so both entry points are hidden when
                // there is none.
                if (_activeResult.Measurement == null)
                {
                    addDerivedResultToolStripMenuItem.Visible = false;
                    toolStripButtonAddDerived.Visible = false;
                }

                if (_control.MergedContextMenu != null)
                {
                    // Every merged item receives the index of toolStripSeparatorProperties in this
                    // menu as its MergeIndex; IndexOfKey returns -1 if that key is missing.
                    int i = ContextMenuStrip.Items.IndexOfKey("toolStripSeparatorProperties");

                    foreach (ToolStripItem item in _control.MergedContextMenu.Items)
                    {
                        item.MergeIndex = i;
                    }

                    ToolStripManager.Merge(_control.MergedContextMenu, ContextMenuStrip);
                }

                // The display control shares this control's context menu, so right-clicking the
                // graph opens the same menu.
                _control.ContextMenuStrip = ContextMenuStrip;
            }
        }

        /// <summary>
        /// Creating or disposing a secondary result can change which commands apply, so the toolbar
        /// is recomputed in both cases.
        /// </summary>
        private void ActiveResultOnSecondaryResultDisposing(object sender, EventArgs eventArgs)
        {
            SetToolbarState();
        }

        private void ActiveResultOnSecondaryResultCreated(object sender, EventArgs eventArgs)
        {
            SetToolbarState();
        }

        /// <summary>
        /// Every toolbar item is enabled exactly when a result is active; with none, the method
        /// stops after disabling them.
        /// </summary>
        public void SetToolbarState()
        {
            foreach (var element in apToolStrip1.Items)
            {
                ((ToolStripItem)element).Enabled = _activeResult != null;
            }

            if (_activeResult == null) return;

            bool showTools = false;
            // The zoom, zoom-out and fit buttons and their separator follow the result's
            // PanZoomVisible flag together.
            showTools |= toolStripButtonZoom.Visible = _activeResult.PanZoomVisible;
            showTools |= toolStripButtonZoomOut.Visible = _activeResult.PanZoomVisible;
            showTools |= toolStripButtonFitToView.Visible = _activeResult.PanZoomVisible;
            toolStripSeparatorToolsToolbar.Visible = showTools;

            toolStripButtonCursors.Visible = _activeResult.CursorsAvailable;
            toolStripSeparatorCursors.Visible = _activeResult.CursorsAvailable;

            // The check states are copied from the control and result so they match after
            // switching results.
            toolStripButtonZoom.Checked = _control.IsZoomActive;

            toolStripButtonCursors.Checked = _activeResult.CursorsVisible;

            bool showData = false;
            showData |= toolStripButtonData.Visible = _activeResult.DataVisible;
            showData |= toolStripDropDownButtonEditLimits.Visible = _activeResult.CanEditLimits && !OmManager.Instance.Statebase.ProjectLocked.Value;
            showData |= toolStripButtonGraphProperties.Visible = _activeResult.HasGraphProperties && !OmManager.Instance.Statebase.ProjectLocked.Value;
            // Derived result types keep the data separator visible even when the data, limits and
            // properties buttons are hidden.
            showData |= _activeResult.DerivedResultTypes.Length != 0;
            toolStripSeparatorDataToolbar.Visible = showData;

            saveWavFilesToolStripMenuItem.Visible = _activeResult.Measurement?.SavedWaveformFileSettings != null;

            // Runs after the enabling loop above, which would otherwise leave the limits drop-down
            // enabled regardless of the project-switch rule.
            EnableCanSwitchItems(OmManager.Instance.Statebase.CanSwitchProjects.IsActive(ActiveRuleType.Enabled));

            UpdateUnitCombos();

            if (_activeResult.Measurement != null)
            {
                // The add-derived button depends on whether the shared utility allows derived
                // results for the measurement's context record and this result kind.
                toolStripButtonAddDerived.Visible = Common.Controls.Utility.CanAddDerivedResults(_activeResult.Measurement.ContextRecord, _activeResult.ResultKind);
            }
            else
            {
                toolStripButtonAddDerived.Visible = false;
            }
        
            // Undock is offered only while the result is docked.
            toolStripButtonUndock.Visible = _activeResult.IsDocked;
        }

        /// <summary>
        /// Combos are refreshed only when the axis reports a connection, which is when the event
        /// argument is true.
        /// </summary>
        private void AxisConnectionChanged(object sender, Core.EventArgs<bool> e)
        {
            if (e.Arg)
            {
                UpdateUnitCombos();
            }
        }

        /// <summary>
        /// Needs an active result; it reaches _activeResult and its axis models without a null
        /// check.
        /// </summary>
        private void UpdateUnitCombos()
        {
            toolStripLabelXUnit.Text = Resources.XLabel;
            toolStripLabelYUnit.Text = Resources.YLabel;

            // When only one of X and Y has unit selection, its label becomes the generic unit
            // label; with a right axis, Y is called left and the right label is set.
            if (!UnitSelectionXVisible)
            {
                toolStripLabelYUnit.Text = Resources.UnitLabel;
            }

            if (!UnitSelectionYVisible)
            {
                toolStripLabelXUnit.Text = Resources.UnitLabel;
            }

            if (UnitSelectionRightVisible)
            {
                toolStripLabelYUnit.Text = UserModelResources.LeftLabel;
                toolStripLabelRightUnit.Text = UserModelResources.RightLabel;
            }

            // The separator depends on the X and Y labels only, so a right-axis combo alone does
            // not show it.
            bool showDisplayUnits = false;
            showDisplayUnits |= toolStripLabelXUnit.Visible = UnitSelectionXVisible;
            toolStripComboBoxXUnit.Visible = UnitSelectionXVisible;

            showDisplayUnits |= toolStripLabelYUnit.Visible = UnitSelectionYVisible;
            toolStripComboBoxYUnit.Visible = UnitSelectionYVisible;

            toolStripComboBoxRightUnit.Visible = UnitSelectionRightVisible;
            toolStripLabelRightUnit.Visible = UnitSelectionRightVisible;

            toolStripSeparatorToolbarUnits.Visible = showDisplayUnits;


            // Each combo is filled from its axis's unit list and current unit, including combos
            // that are hidden.
            Common.Controls.Utility.PopulateComboBoxEnforceMinimumWidth(toolStripComboBoxXUnit, _activeResult.XAxisModel.UnitList,_activeResult.XAxisModel.Unit);
            Common.Controls.Utility.PopulateComboBoxEnforceMinimumWidth(toolStripComboBoxYUnit, _activeResult.LeftAxisModel.UnitList, _activeResult.LeftAxisModel.Unit);
            Common.Controls.Utility.PopulateComboBoxEnforceMinimumWidth(toolStripComboBoxRightUnit, _activeResult.RightAxisModel.UnitList, _activeResult.RightAxisModel.Unit);
        }

        public int ContextMenuItemCount
        {
            // Counts every item, separators included, plus any items merged in from the active
            // control's menu while the merge is in place.
            get { return this.apContextMenuStrip1.Items.Count; }
        }

        /// <summary>
        /// Needs a selected item; the selected unit text is written to the axis that matches the
        /// sender.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == toolStripComboBoxXUnit)
            {
                _activeResult.SetUnitString(AxisType.X, toolStripComboBoxXUnit.SelectedItem.ToString());
            }
            else if (sender == toolStripComboBoxYUnit)
            {
                _activeResult.SetUnitString(AxisType.Left, toolStripComboBoxYUnit.SelectedItem.ToString());
            }
            else if (sender == toolStripComboBoxRightUnit)
            {
                _activeResult.SetUnitString(AxisType.Right, toolStripComboBoxRightUnit.SelectedItem.ToString());
            }
        }

        #endregion

        #region Unit Menu

        /// <summary>
        /// set the unit of the axis whose menu holds the clicked item
        /// </summary>
        private void UnitMenu_Activate(object sender, EventArgs e)
        {
            // The axis is found through the owning menu of the clicked item, and the item's text
            // is used as the unit string.
            ToolStripItem tsi = (ToolStripItem)sender;
            if (tsi.OwnerItem == xAxisUnitToolStripMenuItem)
            {
                _activeResult.SetUnitString(AxisType.X, tsi.Text);
            }
            else if (tsi.OwnerItem == yAxisUnitToolStripMenuItem)
            {
                _activeResult.SetUnitString(AxisType.Left, tsi.Text);
            }
            else if (tsi.OwnerItem == rightAxisUnitToolStripMenuItem)
            {
                _activeResult.SetUnitString(AxisType.Right, tsi.Text);
            }
        }

        /// <summary>
        /// Adds one checkable item per unit in the axis's UnitList, tags it with the unit string
        /// and checks the one equal to the axis's current Unit.
        /// </summary>
        private void PopulateMenuUnits(ResultBase result, AxisType axisType, ToolStripMenuItem menu, EventHandler clicked)
        {
            AxisModel axis = result.GetAxis(axisType);
            foreach (string unit in axis.UnitList)
            {
                var item = (ToolStripMenuItem)menu.DropDownItems.Add(unit, null, clicked);
                item.Tag = unit;
                item.Checked = unit == axis.Unit;
            }
        }
        #endregion

        /// <summary>
        /// Unit submenus are rebuilt on each opening so the list and the check mark match the
        /// axis's current units.
        /// </summary>
        private void xAxisUnitToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            Utility.ClearToolStripItems(xAxisUnitToolStripMenuItem.DropDownItems, UnitMenu_Activate, null, null);
            PopulateMenuUnits(_activeResult, AxisType.X, xAxisUnitToolStripMenuItem, UnitMenu_Activate);
        }

        private void yAxisUnitToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            Utility.ClearToolStripItems(yAxisUnitToolStripMenuItem.DropDownItems, UnitMenu_Activate, null, null);
            PopulateMenuUnits(_activeResult, AxisType.Left, yAxisUnitToolStripMenuItem, UnitMenu_Activate);
        }


        private void rightAxisUnitToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            Utility.ClearToolStripItems(rightAxisUnitToolStripMenuItem.DropDownItems, UnitMenu_Activate, null, null);
            PopulateMenuUnits(_activeResult, AxisType.Right, rightAxisUnitToolStripMenuItem, UnitMenu_Activate);
        }

        /// <summary>
        /// Raised at the end of ApContextMenuStripOpening, after all items have been set.
        /// </summary>
        public event EventHandler BeforeContextMenuPopup;

        private void buttonItemPrint_Activate(object sender, EventArgs e)
        {
            _control.PrintMiniReport();
        }

        /// <summary>
        /// The same handler serves both the parent Interpolation item and its On item.
        /// </summary>
        private void menuButtonItemInterpolationOn_Activate(object sender, EventArgs e)
        {
            _activeResult.InterpolationOn = true;
        }

        private void menuButtonItemInterpolationOff_Activate(object sender, EventArgs e)
        {
            _activeResult.InterpolationOn = false;
        }

        /// <summary>
        /// Show the dialog to select a file to import.
        /// </summary>
        private void menuButtonItemImport_Activate(object sender, EventArgs e)
        {
            global::FenmeVio.UiModel.Common.DialogUtilities.DialogService.ShowImportDataDialog(_activeResult.ParentCollection.ImportExportResultsList, _activeResult.ParentCollection.ImportData);
        }

        /// <summary>
        /// Show the dialog to select export options and a file to export to.
        /// </summary>
        private void menuButtonItemExport_Activate(object sender, EventArgs e)
        {
            // With a parent collection, every result in it is offered for export; otherwise only
            // this result, with its first data set or DataSet.None when it has none.
            var results = _activeResult.ParentCollection != null ?
                (IEnumerable<ImportExportResult>)_activeResult.ParentCollection.ImportExportResultsList :
                new[] { new ImportExportResult(_activeResult, _activeResult.DataSets.Count>0? _activeResult.DataSets[0]:DataSet.None) };

            global::FenmeVio.UiModel.Common.DialogUtilities.DialogService.ShowExportDataDialog(results);
        }

        /// <summary>
        /// Adds an All entry and then one entry per data set, each tagged with its DataSet; two
        /// data sets give three entries, and none gives an empty submenu.
        /// </summary>
        private void PopulateClearDataToolStripDropDown()
        {
            var dataSets = _activeResult.DataSets;
            if (dataSets.Count > 0)
            {
                var tsi = clearDataToolStripMenuItem.DropDownItems.Add(DataSet.All.Name, null, menuButtonItemClearData_Activate);
                tsi.Tag = DataSet.All;

                foreach (DataSet dataSet in dataSets)
                {
                    var tsi2 = clearDataToolStripMenuItem.DropDownItems.Add(dataSet.Name, null, menuButtonItemClearData_Activate);
                    tsi2.Tag = dataSet;
                }
            }
        }

        /// <summary>
        /// The clicked item's Tag, set in PopulateClearDataToolStripDropDown, names the data set to
        /// clear; API errors are reported instead of being thrown.
        /// </summary>
        private void menuButtonItemClearData_Activate(object sender, EventArgs e)
        {
            try
            {
                ToolStripItem item = (ToolStripItem)sender;
                Utility.ClearResultData(_activeResult, (DataSet)item.Tag, this);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        private void menuButtonItemSelectData_Activate(object sender, EventArgs e)
        {
            DialogService.Instance.ShowDerivedResultPropertiesDialog(_activeResult, false);
        }

        /// <summary>
        /// Refreshes the checks when the submenu opens; here the combined item needs X, Y and right
        /// autoscale together.
        /// </summary>
        private void autoscaleToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            autoscaleXAxisToolStripMenuItem.Checked = AutoScaleX;
            autoscaleYAxisToolStripMenuItem.Checked = AutoScaleY;
            autoscaleRightAxisToolStripMenuItem.Checked = AutoScaleRight;
            autoscaleAllToolStripMenuItem.Checked = AutoScaleX && AutoScaleY && AutoScaleRight;
        }

        private void menuButtonItemAutoScaleXAndY_Activate(object sender, EventArgs e)
        {
            // The new state is the opposite of the combined check, and it is applied to all three
            // axes.
            var newState = !autoscaleAllToolStripMenuItem.Checked;
            // The three setter calls run inside OmManager's MultipleChangeWrapper scope, which is
            // disposed at the end of the using block.
            using (var wrapper = OmManager.Instance.MultipleChangeWrapper)
            {
                AutoScaleX = newState;
                AutoScaleY = newState;
                AutoScaleRight = newState;
            }
        }

        /// <summary>
        /// The toolbar button's CheckedChanged drives cursor visibility on the result.
        /// </summary>
        private void CursorLegend_Activate(object sender, EventArgs e)
        {
            _activeResult.CursorsVisible = toolStripButtonCursors.Checked;
        }

        /// <summary>
        /// The menu item uses CheckOnClick and forwards its state to the toolbar button, whose
        /// CheckedChanged runs CursorLegend_Activate.
        /// </summary>
        private void CursorMenu_Activate(object sender, EventArgs e)
        {
            toolStripButtonCursors.Checked = cursorsToolStripMenuItem.Checked;
        }

        public void SetToolbarColors(Color startColor, Color endColor, Color foreColor)
        {
            apToolStrip1.GradientStartColor = startColor;
            apToolStrip1.GradientEndColor = endColor;

            // Only labels, buttons and drop-down buttons take the fore color; separators and combo
            // boxes keep their own.
            foreach (ToolStripItem item in apToolStrip1.Items)
            {
                ToolStripLabel label = item as ToolStripLabel;
                if (label != null)
                {
                    label.ForeColor = foreColor;
                }

                ToolStripButton button = item as ToolStripButton;
                if (button != null)
                {
                    button.ForeColor = foreColor;
                }

                ToolStripDropDownButton dropDownButton = item as ToolStripDropDownButton;
                if (dropDownButton != null)
                {
                    dropDownButton.ForeColor = foreColor;
                }
            }
        }

        private void clearDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the clear directly only when the item has no submenu, as for custom data or a
            // result with no data sets; otherwise the submenu entries handle clearing.
            if (clearDataToolStripMenuItem.DropDownItems.Count == 0)
            {
                Utility.ClearResultData(_activeResult, DataSet.All, this);
            }
        }

        private void fitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _activeResult.FitDataToView();
        }

        private void toolStripButtonFitToView_Click(object sender, EventArgs e)
        {
            _activeResult.FitDataToView();
        }

        private void copySelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _control.CopySelection();
        }

        private void ToolStripButtonAddDerived_Click(object sender, EventArgs e)
        {
	        // Checked again here because the button can be clicked without the context menu's
	        // visibility rules running first.
	        if (_activeResult.Measurement != null)
	        {
		        DialogService.Instance.ShowAddNewDerivedResultDialog(_activeResult.ParentCollection, _activeResult, true);
	        }
        }

        private void saveWavFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogService.Instance.ShowExportResultsToWavDialog(_activeResult);
        }
        #region " IDisposable Support "

        /// <summary>
        /// Set once disposal has run so that a repeated Dispose call does nothing.
        /// </summary>
        private bool disposed;

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // base.Dispose sits in the finally block so it runs even if an unsubscribe step
                // throws.
                try
                {
                    if (disposing)
                    {
                        #region " Standard Dispose pattern "

                        if (components != null)
                        {
                            components.Dispose();
                            components = null;
                        }

                        #endregion
                        // Removes the handlers added in the constructor and in ActivateResult so
                        // the shared state objects and the result stop referring to this control.
                        OmManager.Instance.Statebase.CanSwitchProjects.ActiveChanged -= CanSwitchProjectsOnActiveChanged;

                        toolStripComboBoxXUnit.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
                        toolStripComboBoxXUnit.ComboBox.MouseWheel -= ComboBoxMouseWheel;

                        toolStripComboBoxYUnit.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
                        toolStripComboBoxYUnit.ComboBox.MouseWheel -= ComboBoxMouseWheel;
                        
                        if (_activeResult != null)
                        {
                            _activeResult.SecondaryResultCreated -= ActiveResultOnSecondaryResultCreated;
                            _activeResult.SecondaryResultDisposing -= ActiveResultOnSecondaryResultDisposing;

                            _activeResult.XAxisModel.DisplayUnitChanged -= AxisUnitChanged;
                            _activeResult.LeftAxisModel.DisplayUnitChanged -= AxisUnitChanged;
                            _activeResult.RightAxisModel.DisplayUnitChanged -= AxisUnitChanged;

                            _activeResult.XAxisModel.ConnectionChanged -= AxisConnectionChanged;
                            _activeResult.LeftAxisModel.ConnectionChanged -= AxisConnectionChanged;
                            _activeResult.RightAxisModel.ConnectionChanged -= AxisConnectionChanged;
                        }

                        _activeResult = null;
                        _control = null;

                        if (saveFileDialogGraphImage != null)
                        {
                            saveFileDialogGraphImage.Dispose();
                        }

                    }
                    disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}
