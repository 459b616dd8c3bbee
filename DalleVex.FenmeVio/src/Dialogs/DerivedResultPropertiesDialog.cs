/*
 * Edits the list of data configurations behind a derived result, along with its name and its
 * optional comparison target and operation settings. Every change to the list works on a copy of
 * the collection's array and writes it back whole through SetConfigArray; the collection's
 * ConfigArrayChanged event and CommitNewList both rebuild the grid from the collection, so the
 * grid always mirrors it. A named Blocker scope marks grid rebuilds, which lets column auto-sizing
 * through and cancels label edits raised during them. Values cached when the dialog opens are
 * committed again when the user cancels, after confirming if anything changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using static DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results.ResultKindBase;

namespace DalleVex.FenmeVio.Dialogs
{
    internal partial class DerivedResultPropertiesDialog : Form
    {
        /// <summary>
        /// Holds the result being edited and its settings; set to null in Dispose after the event
        /// handlers are detached.
        /// </summary>
        private DerivedResultProperties _resultProperties;
        /// <summary>
        /// Blocker key shared by LoadGrid, OnResize and the label-edit and column-width handlers to
        /// tell a programmatic grid rebuild from user input.
        /// </summary>
        private const string BLOCK_STRING = "DerivedResultTraceProperties";
        private const int COLUMN_NAME = 0;
        private const int COLUMN_SPEC = 1;

        /// <summary>
        /// Snapshot taken from the result kind in the constructor; OnFormClosing compares against
        /// it and commits it when the dialog is cancelled.
        /// </summary>
        private readonly List<StatebaseChange> _cachedValues = new List<StatebaseChange>();

        public DerivedResultPropertiesDialog(DerivedResultProperties resultProps)
        {
            InitializeComponent();
            errorProvider1.Icon = Common.Controls.StaticResources.Warning;
            errorProvider1.SetIconAlignment(panelComparison, ErrorIconAlignment.MiddleRight);
            errorProvider1.SetIconPadding(panelComparison, 3);

            // Meter graphs get their own help topic in place of the designer's
            // DerivedResultProperties topic.
            if(resultProps.Result.IsMeterGraph)
            {
                helpContextProvider1.SetContextId(this, HelpContextId.Metersetup);    
            }
            
            _resultProperties =  resultProps;
            // Subscribing here and connecting the list view to the same collection means edits
            // made by drag and drop, label edits or the editor dialogs all come back through
            // TraceConfigs_ValueChanged as a grid reload.
            _resultProperties.TraceConfigs.ConfigArrayChanged += TraceConfigs_ValueChanged;
            listViewTraces.Connect(_resultProperties.TraceConfigs);
            if (_resultProperties.TargetResultSetting != null)
            {
                labelSource.Text = Resources.ReferenceData;
            }

            // Cached before any control is bound, so the snapshot holds the state from before the
            // user could change anything.
            _resultProperties.Result.ResultKind.CacheValues(_cachedValues);
            // With no target setting, the comparison row is hidden and no warning is tracked; with
            // one, warning changes are followed for as long as the dialog exists.
            if (_resultProperties.TargetResultSetting!=null)
            {
                settingComboBoxComparisonResult.Setting = _resultProperties.TargetResultSetting;
                if (_resultProperties.TargetResultSetting is IWarning warning)
                {
                    warning.WarningChanged += WarningOnWarningChanged;
                    UpdateWarning();
                }
            }
            else
            {
                labelComparisonResult.Visible = false;
                panelComparison.Visible = false;
            }

            // A null operation setting hides the calculation row instead of leaving an empty combo
            // box.
            if (_resultProperties.OperationSetting != null)
            {
                settingComboBoxOperation.Setting = _resultProperties.OperationSetting;
            }
            else
            {
                labelCalculation.Visible = false;
                settingComboBoxOperation.Visible = false;
            }

            textBoxSource.Text = resultProps.Result.SourceName;

            settingTextBoxResultName.Setting = _resultProperties.Result.NameSetting;
            LoadGrid();
        }

        /// <summary>
        /// Settings that do not implement IWarning leave the error text empty, which clears the
        /// error icon on panelComparison. A non-empty warning also colours the panel red, and an
        /// empty one resets it to Color.Empty.
        /// </summary>
        private void UpdateWarning()
        {
            string error = string.Empty;
            if (_resultProperties.TargetResultSetting is IWarning warning)
            {
                error = warning.Warning;
                bool hasWarning = !string.IsNullOrEmpty(error);
                panelComparison.BackColor = hasWarning ? Color.Red : Color.Empty;
            }
            errorProvider1.SetError(panelComparison, error);
        }

        private void WarningOnWarningChanged(object sender, EventArgs e)
        {
            UpdateWarning();
        }
        #region UI Event handlers
        private void TraceConfigs_ValueChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Session);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Returns -1 when nothing is selected; MultiSelect is off, so at most one index is
        /// present.
        /// </summary>
        private int GetSelectedRowIndex()
        {
            if (listViewTraces.SelectedIndices.Count > 0) 
                return listViewTraces.SelectedIndices[0];
            return -1;
        }

        /// <summary>
        /// Rebuilds every row from the collection while keeping the selection position. For
        /// example, with three rows and the third selected, deleting one leaves two rows; index 2
        /// is then out of range and falls back to 0. An empty list selects nothing.
        /// </summary>
        private void LoadGrid()
        {
            using (new Blocker(BLOCK_STRING))
            {
                // Read before Clear, because clearing the items drops the selection.
                var selectedRowIndex = GetSelectedRowIndex();
                listViewTraces.Items.Clear();

                foreach (var config in _resultProperties.TraceConfigs.GetConfigArray())
                {
                    AddRow(config);
                }

                if (listViewTraces.Items.Count > 0)
                {
                    if (selectedRowIndex >= listViewTraces.Items.Count || selectedRowIndex <0)
                    {
                        selectedRowIndex = 0;
                    }
                    listViewTraces.Items[selectedRowIndex].Selected = true;
                }
                // Called explicitly as well, since an empty list selects no row and so raises no
                // selection change to refresh the buttons.
                EnableDisableButtons();
                ResizeColumns();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // As in LoadGrid, the block lets the auto-size through the column width guard.
            using (new Blocker(BLOCK_STRING))
            {
                ResizeColumns();
            }
        }

        /// <summary>
        /// Both columns are auto-sized; callers wrap this in the Blocker scope, otherwise
        /// listViewTraces_ColumnWidthChanging would reset the widths.
        /// </summary>
        private void ResizeColumns()
        {
            listViewTraces.BeginUpdate();
            Utility.AutoSizeListViewColumn(listViewTraces, COLUMN_NAME);
            Utility.AutoSizeListViewColumn(listViewTraces, COLUMN_SPEC);
            listViewTraces.EndUpdate();
        }

        /// <summary>
        /// The config is kept in Tag, and the label-edit, properties and drag handlers read it back
        /// from there; the second column shows the config's ToString text.
        /// </summary>
        private void AddRow(IDataConfig tc)
        {
            ListViewItem item = new ListViewItem(tc.Name) {Tag = tc};
            item.SubItems.Add(tc.ToString());
            listViewTraces.Items.Add(item);
        }

        /// <summary>
        /// Adds a new config to the end of the list, then opens its editor. If the editor is not
        /// confirmed with OK, the list saved before creation is committed again, so the new entry
        /// disappears.
        /// </summary>
        private void buttonItemAddSeries_Activate(object sender, EventArgs e)
        {
            List<IDataConfig> oldTraces = new List<IDataConfig>(_resultProperties.TraceConfigs.GetConfigArray());
            // CreateNewConfig may already have put the new config into the collection, so the
            // fresh copy is checked before appending to avoid adding it twice.
            IDataConfig toEdit = _resultProperties.TraceConfigs.CreateNewConfig();

            List<IDataConfig> traces = new List<IDataConfig>(_resultProperties.TraceConfigs.GetConfigArray());
            if (!traces.Contains(toEdit))
            {
                traces.Add(toEdit);
            }
            if (!CommitNewList(traces))
            {
                return;                
            }
            // CommitNewList has just rebuilt the grid, so the last row is the new config;
            // selecting it keeps the selection on that row across later reloads.
            listViewTraces.Items[listViewTraces.Items.Count-1].Selected = true;
            if (!ShowTraceEditorDialog(toEdit, config => CommitNewTrace(config, oldTraces, traces)))
            {
                CommitNewList(oldTraces);
            }
        }

        /// <summary>
        /// Callback for the editor opened by buttonItemAddSeries_Activate: the last entry of traces
        /// is the config added there, and it is replaced by the edited one. A null config commits
        /// oldTraces, which removes the new entry.
        /// </summary>
        private bool CommitNewTrace(IDataConfig dataConfig, List<IDataConfig> oldTraces, List<IDataConfig> traces)
        {
            if (dataConfig != null)
            {
                var placeholder = traces[traces.Count-1];
                traces.RemoveAt(traces.Count-1);
                traces.Add(dataConfig);
                var changed = CommitNewList(traces);
                // If the commit is rejected, the edited config is swapped back for the placeholder
                // in the local list so a later retry does not carry it.
                if(!changed)
                    traces[traces.Count-1] = placeholder;
                return changed;
            }
            return CommitNewList(oldTraces);
        }

        /// <summary>
        /// Callback for editing an existing row: the edited config replaces the entry at the
        /// selected row in a copy of the array. A null config commits nothing and reports success.
        /// </summary>
        private bool CommitEditExistingTrace(IDataConfig dataConfig)
        {
            if (dataConfig != null)
            {
                var traceConfigs =
                    new List<IDataConfig>(_resultProperties.TraceConfigs.GetConfigArray()) {[listViewTraces.SelectedIndices[0]] = dataConfig};
                return CommitNewList(traceConfigs);
            }
            return true;
        }

        /// <summary>
        /// Returns the harmonic label when any source result type is LevelAndDistortion, and the
        /// generic trace label otherwise.
        /// </summary>
        private static string GetTraceSelectionLabel(CompareResultKind resultKind)
        {
            if (resultKind.SourceResultTypes.Any(r=>r.Equals(MeasurementResultType.LevelAndDistortion)))
            {
                return Resources.HarmonicLabel;
            }

            return Resources.TraceLabel;
        }

        /// <summary>
        /// Opens the editor matching the config type and returns true only when it closes with OK.
        /// Each case casts Result to the result type that goes with that config type. Every case
        /// except EqXy passes commitChanges, so the editor itself decides when edits are written
        /// back.
        /// </summary>
        private bool ShowTraceEditorDialog(IDataConfig dataConfig, Func<IDataConfig, bool> commitChanges)
       {
            switch (dataConfig.ConfigType)
            {
                case DataConfigType.Meter:
                    var  meterResult = _resultProperties.Result as DerivedMeterResultBase;
                    using (DerivedResultMeterDataBuilderDialog tie = new DerivedResultMeterDataBuilderDialog(meterResult, dataConfig,  commitChanges))
                    {
                        return tie.ShowDialog(this) == DialogResult.OK;
                    }
                case DataConfigType.Trace:
                    var  appendedGraphResult = _resultProperties.Result as AppendedGraphResultBase;
                    // Data source selection is offered only when the first source has no data
                    // selector of its own; First throws if the result kind has no sources.
                    var canSelectDataSource = !appendedGraphResult.ResultKind.Sources.First().HasDataSelector;
                    using (
                        var tie = new DerivedResultTraceBuilderDialog(appendedGraphResult.Name,
                            appendedGraphResult.SourceName, (TraceConfig) dataConfig,
                            canSelectDataSource, commitChanges))
                    {
                        return tie.ShowDialog(this) == DialogResult.OK;
                    }
                case DataConfigType.Compare:
                    var compareResult = _resultProperties.Result as CompareResult;
                    // Results that allow choosing a trace type get the multiple-trace builder,
                    // with a label from GetTraceSelectionLabel; all other compare results get the
                    // single builder.
                    if (compareResult.CanSelectTraceType)
                    {
                        using (
                            var tie = new DerivedResultCompareMultipleTraceBuilderDialog(compareResult.Name,
                                compareResult.SourceName, (CompareTraceConfig) dataConfig, 
                                GetTraceSelectionLabel(compareResult.ResultKind), compareResult.TraceSelections,
                                commitChanges))
                        {
                            return tie.ShowDialog(this) == DialogResult.OK;
                        }
                    }
                    else
                    {
                        var sensitivityResult = compareResult as SensitivityXyResult;
                        // Only sensitivity XY results supply a target name; for any other compare
                        // result this is null.
                        var targetResultName = sensitivityResult?.TargetResultName;
                        var canSelectDataSourceForAny = !compareResult.ResultKind.Sources.First().HasDataSelector;
                        using (
                            var tie = new DerivedResultCompareBuilderDialog(compareResult.Name,
                                compareResult.SourceName, targetResultName, (CompareTraceConfig) dataConfig,
                                canSelectDataSourceForAny,
                                commitChanges))
                        {
                            return tie.ShowDialog(this) == DialogResult.OK;
                        }
                    }
                case DataConfigType.EqXy:
                    var eqResult = _resultProperties.Result as EqXyResult;
                    var eqTraceConfigKind = (EqTraceConfigKind) dataConfig;
                    using (
                        var tie = new DerivedEqResultTraceBuilderDialog(eqResult.Name,
                            eqResult.SourceName, eqTraceConfigKind, eqResult.GetTraceConfig(eqTraceConfigKind), eqResult.SetupContext.UnitReferences))
                    {
                        return tie.ShowDialog(this) == DialogResult.OK;
                    }
                case DataConfigType.SensitivityMeter:
                    var sensitivityMeterResult = _resultProperties.Result as SensitivityMeterResult;
                    using (
                        var sensitivityMeterResultPropertiesDialog = new DerivedResultCompareBuilderDialog(sensitivityMeterResult.Name, sensitivityMeterResult.SourceName, sensitivityMeterResult.TargetResultName, (SensitivityMeterDataConfig)dataConfig, commitChanges))
                    {
                        return sensitivityMeterResultPropertiesDialog.ShowDialog(this) == DialogResult.OK;
                    }
                // An invalid config opens no editor, and returning false makes
                // buttonItemAddSeries_Activate roll back the addition.
                case DataConfigType.Invalid:
                    return false;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Requires a selected row. EnableDisableButtons enables delete only when there is more
        /// than one row, so this path cannot empty the list.
        /// </summary>
        private void buttonItemDeleteData_Activate(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(Resources.ConfirmDeleteDerivedTrace,
                Resources.DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res ==
                DialogResult.Yes)
            {
                List<IDataConfig> traces = new List<IDataConfig>(_resultProperties.TraceConfigs.GetConfigArray());
                traces.RemoveAt(listViewTraces.SelectedIndices[0]);
                CommitNewList(traces);

            }
        }

        private void buttonItemProperties_Activate(object sender, EventArgs e)
        {
            ShowPropertiesDialog();
        }

        private void ShowPropertiesDialog()
        {
            var configToModify = (IDataConfig) listViewTraces.SelectedItems[0].Tag;
            ShowTraceEditorDialog(configToModify, CommitEditExistingTrace);
        }

        /// <summary>
        /// Writes the whole list to the collection and reloads the grid. An APException is
        /// reported, the grid is not reloaded, and false tells callers to roll back or stop.
        /// </summary>
        private bool CommitNewList(List<IDataConfig> traces)
        {
            try
            {
                _resultProperties.TraceConfigs.SetConfigArray(traces.ToArray());
                LoadGrid();
            }
            catch (APException exc)
            {
                ErrorService.ReportError(exc, false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// For example, with three rows and row 0 selected, Move Up is off while Move Down, Delete
        /// and Properties are on. With a single row, Delete is also off. Toolbar buttons and
        /// context menu items are kept in step.
        /// </summary>
        private void EnableDisableButtons()
        {
            int selectedRowIndex = GetSelectedRowIndex();
            toolStripButtonProperties.Enabled = selectedRowIndex != -1;
            propertiesToolStripMenuItem.Enabled = (selectedRowIndex != -1);

            if (selectedRowIndex == -1 || listViewTraces.Items.Count == 0)
            {
                moveDownToolStripMenuItem.Enabled = false;
                moveUpToolStripMenuItem.Enabled = false;
                toolStripButtonMoveUp.Enabled = false;
                toolStripButtonMoveDown.Enabled = false;
                toolStripButtonDeleteData.Enabled = false;
                deleteDataToolStripMenuItem.Enabled = false;
            }
            else
            {
                toolStripButtonMoveUp.Enabled = selectedRowIndex > 0;
                moveUpToolStripMenuItem.Enabled = selectedRowIndex > 0;
                toolStripButtonMoveDown.Enabled = selectedRowIndex < listViewTraces.Items.Count - 1;
                moveDownToolStripMenuItem.Enabled = selectedRowIndex < listViewTraces.Items.Count - 1;
                toolStripButtonDeleteData.Enabled = selectedRowIndex != -1 && listViewTraces.Items.Count > 1;
                deleteDataToolStripMenuItem.Enabled = selectedRowIndex != -1 && listViewTraces.Items.Count > 1;
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// A target outside the row range does nothing, which covers moving the first row up or the
        /// last row down.
        /// </summary>
        private void MoveRow(int from, int to)
        {
            if (to < 0 || to >= listViewTraces.Items.Count)
            {
                return;
            }

            List<IDataConfig> traces = new List<IDataConfig>(_resultProperties.TraceConfigs.GetConfigArray());
            IDataConfig trace = traces[from];
            traces.RemoveAt(from);
            traces.Insert(to, trace);
            // The target row is selected before the commit, so the rebuild in LoadGrid reads that
            // index and keeps the selection on the moved config. For example, moving row 2 up
            // selects row 1, then reloads with row 1 selected.
            listViewTraces.Items[to].Selected = true;
            CommitNewList(traces);
        }

        private void buttonItemMoveUp_Activate(object sender, EventArgs e)
        {
            MoveUp();
        }

        private void MoveUp()
        {
            var selectedRowIndex = GetSelectedRowIndex();
            if (selectedRowIndex == -1)
            {
                return;
            }

            var destIndex = selectedRowIndex - 1;
            MoveRow(selectedRowIndex, destIndex);
        }


        private void buttonItemMoveDown_Activate(object sender, EventArgs e)
        {
            MoveDown();
        }

        private void MoveDown()
        {
            var selectedRowIndex = GetSelectedRowIndex();
            if (selectedRowIndex == -1)
            {
                return;
            }

            var destIndex = selectedRowIndex + 1;
            MoveRow(selectedRowIndex, destIndex);
        }

        /// <summary>
        /// Edits raised during a grid rebuild, and edits the user abandoned (Label is null), are
        /// cancelled without touching the collection.
        /// </summary>
        private void listViewTraces_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (Blocker.IsBlocked(BLOCK_STRING) || e.Label == null)
            {
                e.CancelEdit = true;
                return;
            }

            IDataConfig g = (IDataConfig)listViewTraces.Items[e.Item].Tag;
            try
            {
                if (e.Label != g.Name)
                {
                    List<IDataConfig> tmpList = new List<IDataConfig>(_resultProperties.TraceConfigs.GetConfigArray());

                    // Matches by reference and swaps in a renamed clone at the same position:
                    // inserting at i pushes the old entry to i + 1, where it is removed.
                    for (int i = 0; i < tmpList.Count; i++)
                    {
                        if (tmpList[i] == g)
                        {
                            tmpList.Insert(i, g.CloneWithNewName(e.Label));
                            tmpList.RemoveAt(i + 1);
                            break;
                        }
                    }
                    _resultProperties.TraceConfigs.SetConfigArray(tmpList.ToArray());
                }
            }
            catch (APException exc)
            {
                ErrorService.ReportError(exc, false);
            }

            // The edit is always cancelled, so the row text comes only from the collection; a
            // rejected or unchanged name leaves the old text in place.
            e.CancelEdit = true;
        }

        private void listViewTraces_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableButtons();
        }

        /// <summary>
        /// Only a double click on a column other than the first (the specification column) opens
        /// the editor. The name column is left to label editing.
        /// </summary>
        private void listViewTraces_DoubleClick(object sender, EventArgs e)
        {
            var ptTest = listViewTraces.PointToClient(Cursor.Position);
            ListViewItem lvi = listViewTraces.GetItemAt(ptTest.X, ptTest.Y);
            if (lvi != null)
            {
                ListViewItem.ListViewSubItem lvsi = lvi.GetSubItemAt(ptTest.X, ptTest.Y);

                if (lvsi != null && lvi.SubItems.IndexOf(lvsi) != 0)
                {
                    ShowPropertiesDialog();
                }
            }
        }

        /// <summary>
        /// Column widths are pinned to their current value unless LoadGrid or OnResize is sizing
        /// them. This keeps the user from dragging column borders.
        /// </summary>
        private void listViewTraces_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (!Blocker.IsBlocked(BLOCK_STRING))
            {
                e.Cancel = true;
                e.NewWidth = listViewTraces.Columns[e.ColumnIndex].Width;
            }
        }

        /// <summary>
        /// Label editing is cancelled when the pointer is over a column other than the first, so
        /// only the name column can be renamed in place.
        /// </summary>
        private void listViewTraces_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            var ptTest = listViewTraces.PointToClient(Cursor.Position);
            ListViewItem lvi = listViewTraces.GetItemAt(ptTest.X, ptTest.Y);
            if (lvi != null)
            {
                ListViewItem.ListViewSubItem lvsi = lvi.GetSubItemAt(ptTest.X, ptTest.Y);

                if (lvsi != null && lvi.SubItems.IndexOf(lvsi) != 0)
                {
                    e.CancelEdit = true;
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// List view that reorders configs by dragging a row onto another. Connect must be called
        /// before any drop, since DoDrop writes into the connected collection.
        /// </summary>
        private class DerivedResultTracessListView : DragDropListView
        {
            private IDataConfigCollection _traceConfigs;
            private const string DATA_FORMAT = "DragDropDerivedResultTraces";

            public void Connect(IDataConfigCollection config)
            {
                _traceConfigs = config;
            }		

            /// <summary>
            /// Copying is never offered; the payload is the dragged row's config, stored under a
            /// private format name.
            /// </summary>
            protected override DataObject CreateDragDropDataObject(out bool canCopy)
            {
                canCopy = false;
                if (SelectedItems.Count <= 0)
                    return null;

                return new DataObject(DATA_FORMAT, SelectedItems[0].Tag);
            }

            /// <summary>
            /// Only data carrying the private format is accepted, so drops from other sources are
            /// refused.
            /// </summary>
            protected override bool CanDrop(IDataObject dataObj)
            {
                return dataObj.GetDataPresent(DATA_FORMAT);
            }

            /// <summary>
            /// Moves the dragged config to the target row's index. For example, in [A, B, C],
            /// dropping A onto C gives target index 2: removing A leaves [B, C], and inserting at 2
            /// gives [B, C, A].
            /// </summary>
            protected override void DoDrop(DragDropEffects effect, IDataObject dataObj,
                ListViewItem lviTarget)
            {
                var targetIndex = lviTarget.Index;

                var tmpList = new List<IDataConfig>(_traceConfigs.GetConfigArray());
                var toMove = (IDataConfig) dataObj.GetData(DATA_FORMAT);

                for (var i = 0; i < tmpList.Count; i++)
                {
                    // Matching is by reference against the config placed in the drag data; if
                    // nothing matches, the collection is left unchanged.
                    if (tmpList[i] != toMove) continue;

                    tmpList.RemoveAt(i);
                    tmpList.Insert(targetIndex, toMove);
                    _traceConfigs.SetConfigArray(tmpList.ToArray());
                    Items[targetIndex].Selected = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Checks only for closes the user started. The close box and the Cancel button both leave
        /// DialogResult as Cancel, and an OK close keeps the edits.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                if (DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        // With no changes the confirmation is skipped and the cached values are
                        // committed directly. Answering No keeps the dialog open, and answering
                        // Yes commits the cached values.
                        if (_resultProperties.Result.ResultKind.AnyChanges(_cachedValues) &&
                            MessageBox.Show(Owner, Resources.AreYouSureCancelChanges, 
                                Resources.CancelChangesTitle, MessageBoxButtons.YesNo, 
                                MessageBoxIcon.Question) == DialogResult.No)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            OmManager.Instance.CommitMultipleChanges(_cachedValues, false);
                        }
                    }
                    catch (APException exception)
                    {
                        // A failed commit is reported and the dialog stays open, so the user can
                        // try again or keep editing.
                        ErrorService.ReportError(exception, false);
                        e.Cancel = true;
                    }
                }
            }
            base.OnFormClosing(e);
        }
        /// <summary>
        /// Detaches the two handlers attached in the constructor and clears the operation combo's
        /// setting before the base class disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (_resultProperties != null)
                {
                    if (_resultProperties.TargetResultSetting is IWarning warning)
                    {
                        warning.WarningChanged -= WarningOnWarningChanged;
                    }
                    _resultProperties.TraceConfigs.ConfigArrayChanged -= TraceConfigs_ValueChanged;
                    _resultProperties = null;
                }
                settingComboBoxOperation.Setting = null;
            }
            base.Dispose(disposing);
        }
    }
}
