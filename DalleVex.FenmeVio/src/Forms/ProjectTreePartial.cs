/*
 * Drives the project tree's context menus and toolbar: building the sequence-step menu for the
 * node under the cursor, adding, editing, copying, pasting, moving and deleting steps, deleting
 * unchecked signal paths and steps, and keeping the group combo box in step with the project's
 * active sequence group. Opening the steps menu records the clicked node in _contextMenuNode and
 * puts the target step proxy or step collection proxy in apContextMenuStripSteps.Tag. The item
 * click handlers then read those two values, so the Opening handler must run before them. Closing
 * either menu queues the reset of _contextMenuNode. Reloading the group combo runs under a Blocker
 * keyed by the control's Name, so the combo's SelectedIndexChanged handler ignores the selection
 * changes the reload itself causes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DalleVex.API;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UiModel;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModel.Settings;
using DalleVex.Common.Controls;
using DalleVex.Compute;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Common;
using Properties = DalleVex.FenmeVio.Properties;
using UserModelResources = DalleVex.FenmeVio.UserModel.Properties.UserModelResources;
using Resources = DalleVex.FenmeVio.Properties.Resources;

namespace DalleVex.FenmeVio.Forms
{
    internal partial class ProjectTree : UserControl
    {
        #region PartialClassEventHandlers

        /// <summary>
        /// Lists the names of the unchecked signal paths in a confirmation dialog and deletes them
        /// only on Yes. An APException is reported through ErrorService. Any other exception type
        /// is not caught here and propagates to the caller.
        /// </summary>
        private void deleteUncheckedSignalPathsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DalleVex.FenmeVio.UserModel.Application.ProjectFile projectFile = _currentProject.Project;

                // The extra warning text is added only when the project holds more than one
                // sequence. With a single sequence it stays empty.
                string extraMessage = projectFile.Sequences.Count > 1 ? Properties.Resources.ConfirmDeleteUncheckedItemsExtraMessage : string.Empty;
                // This is a lazy query, so the names are read only when the dialog enumerates
                // them, not at this line.
                var selectedPaths = projectFile.SignalPaths.SignalPaths.Where(signalPath => !signalPath.Checked).Select(signalPath => signalPath.Name);
                using (var deleteChannelsDlg = new DeleteMeasurementsDialog(Properties.Resources.SignalPaths, extraMessage, selectedPaths))
                {
                    if (deleteChannelsDlg.ShowDialog(this) == DialogResult.Yes)
                    {
                        TelviRix.DeleteUncheckedItems(true, false, false, false);
                    }
                }
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

		/// <summary>
		/// Reports the largest width and the largest height among the child controls that are not
		/// docked Fill, measuring each child with an empty proposed size; proposedSize itself is
		/// ignored. Example: children of 300x25 and 120x40 give 300x40. With no such children the
		/// result is Size.Empty.
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize)
        {
            Size preferred = Size.Empty;
            foreach (Control ctrl in Controls)
            {
                if (ctrl.Dock != DockStyle.Fill)
                {
                    Size childPreferred = ctrl.GetPreferredSize(Size.Empty);
                    preferred.Width = Math.Max(preferred.Width, childPreferred.Width);
                    preferred.Height = Math.Max(preferred.Height, childPreferred.Height);
                }
            }

            return preferred;
        }

        private void apToolStripActions_DoubleClick(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Fills apContextMenuStripSteps.Tag with the proxy of the clicked step node, or else with
        /// the proxy of the clicked collection node. It cancels the menu whenever no collection can
        /// be found. A step node whose parent is not a SequenceStepCollectionNode therefore still
        /// sets Tag but gets no menu.
        /// </summary>
        private void apContextMenuStripSteps_Opening(object sender, CancelEventArgs e)
        {
            // Hit-tests at the cursor position rather than using the selected node, so a
            // right-click on an unselected node still targets that node.
            Point mousePosition = Cursor.Position;

            Point mouseLocation = treeViewTests.PointToClient(mousePosition);
            ProjectItemTreeNode node = treeViewTests.GetNodeAt(mouseLocation) as ProjectItemTreeNode;
            _contextMenuNode = node;

            SequenceStepItemProxy proxy = null;
            SequenceStepCollectionProxy collection = null;
            int iStep = -1;

            if (node != null)
            {
                SequenceStepNode sequenceStepNode = node as SequenceStepNode;
                if (sequenceStepNode != null)
                {
                    proxy = sequenceStepNode.Proxy;
                    SequenceStepCollectionNode parentNode = node.Parent as SequenceStepCollectionNode;
                    if (parentNode != null)
                    {
                        // Expands the parent so the clicked step stays visible. The step's index
                        // in the collection is needed below to enable the Move Up and Move Down
                        // items.
                        parentNode.Expand();
                        collection = parentNode.Proxy;
                        iStep = collection.IndexOf(proxy);
                    }

                    apContextMenuStripSteps.Tag = proxy;
                }
                else
                {
                    SequenceStepCollectionNode collectionNode = node as SequenceStepCollectionNode;
                    if (collectionNode != null)
                    {
                        collection = collectionNode.Proxy;
                        collectionNode.Expand();
                    }

                    apContextMenuStripSteps.Tag = collection;
                }
            }

            if (collection == null)
            {
                e.Cancel = true;
                return;
            }

            collection.Show();

            // Paste is enabled only when the clipboard holds data in the "SequenceStepData" format
            // and no paste is in progress under the Pasting blocker.
            pasteStepToolStripMenuItem.Enabled = Clipboard.ContainsData("SequenceStepData") && !Blocker.IsBlocked(Pasting);
            pasteStepToolStripMenuItem.Visible = !_projectLocked && !Blocker.IsBlocked(Pasting);
            // Copying multiple steps needs more than one copyable step. This item is offered only
            // on a collection node.
            toolStripMenuItemCopyMultipleSteps.Enabled = collection.GetCanCopyCount(false) > 1;
            toolStripMenuItemCopyMultipleSteps.Visible = !_projectLocked && (node is SequenceStepCollectionNode);
            deleteUncheckedStepsToolStripMenuItem.Enabled = collection.GetUnusedSequenceSteps().Any();
            deleteUncheckedStepsToolStripMenuItem.Visible = !_projectLocked;


            if (proxy != null)
            {
                addStepToolStripMenuItem.Text = Resources.InsertStepMenu;
                editStepPropertiesToolStripMenuItem.Enabled = proxy.CanEdit;
                editStepPropertiesToolStripMenuItem.Visible = !_projectLocked;
                // Moves are bounded by the visible steps. Example with 3 visible steps: index 0
                // disables Up, index 2 disables Down, and index 1 enables both. An index of -1
                // disables both.
                moveUpToolStripMenuItem.Enabled = iStep > 0;
                moveDownToolStripMenuItem.Enabled = iStep > -1 && iStep < collection.VisibleSteps.Count - 1;
                copyStepToolStripMenuItem.Enabled = proxy.CanCopy;
                deleteStepToolStripMenuItem.Enabled = proxy.CanDelete;
                moveUpToolStripMenuItem.Visible = !_projectLocked;
                moveDownToolStripMenuItem.Visible = !_projectLocked;
                copyStepToolStripMenuItem.Visible = !_projectLocked;
                deleteStepToolStripMenuItem.Visible = !_projectLocked;

                // The shared add-step items are re-parented into this drop-down each time the menu
                // opens. Each item's Tag is set to the target proxy so that AddStep can later find
                // the target by walking OwnerItem.
                addStepToolStripMenuItem.DropDownItems.Clear();
                foreach (ToolStripItem item in _sharedMenuItems)
                {
                    SequenceStepType type = sequenceStepMenuProvider1.GetStepType(item);
                    if (proxy.CanAddStep(type))
                    {
                        addStepToolStripMenuItem.DropDownItems.Add(item);
                        item.Tag = proxy;
                    }
                }
                // Hides nested entries whose step type cannot be inserted at this proxy.
                EnableActiveMenuItems(addStepToolStripMenuItem.DropDownItems, proxy.CanAddStep);
            }
            else
            {
                addStepToolStripMenuItem.Text = Resources.AddStepMenu;
                editStepPropertiesToolStripMenuItem.Enabled = false;
                editStepPropertiesToolStripMenuItem.Visible = false;
                moveUpToolStripMenuItem.Visible = false;
                moveDownToolStripMenuItem.Visible = false;
                copyStepToolStripMenuItem.Visible = false;
                deleteStepToolStripMenuItem.Visible = false;

                addStepToolStripMenuItem.DropDownItems.Clear();
                foreach (ToolStripItem item in _sharedMenuItems)
                {
                    SequenceStepType type = sequenceStepMenuProvider1.GetStepType(item);
                    if (collection.CanAddStep(type))
                    {
                        addStepToolStripMenuItem.DropDownItems.Add(item);
                        item.Tag = collection;
                    }
                }
                EnableActiveMenuItems(addStepToolStripMenuItem.DropDownItems, collection.CanAddStep);
            }
            addStepToolStripMenuItem.Visible = !_projectLocked;
        }

        /// <summary>
        /// Walks the item tree recursively and sets Visible from canAddStep for each item's step
        /// type at every nesting level. Items are hidden, not disabled.
        /// </summary>
        private void EnableActiveMenuItems(ToolStripItemCollection items, System.Func<SequenceStepType, bool> canAddStep)
        {
            foreach (ToolStripItem item in items)
            {
                item.Visible = canAddStep(sequenceStepMenuProvider1.GetStepType(item));

                ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
                if (dropDownItem != null)
                {
                    EnableActiveMenuItems(dropDownItem.DropDownItems, canAddStep);
                }
            }
        }

        /// <summary>
        /// Acts only when the menu was opened on a step node. A collection in Tag is ignored.
        /// </summary>
        private void buttonItemEdit_Activate(object sender, EventArgs e)
        {
            SequenceStepItemProxy proxy = apContextMenuStripSteps.Tag as SequenceStepItemProxy;
            if (proxy != null)
            {
                EditStep(proxy.StepKind);
            }
        }

        /// <summary>
        /// Chooses the editor from the measurement. A PassFailMeasurement gets a dialog that
        /// depends on its RunMode, and an unknown RunMode throws ArgumentOutOfRangeException. An
        /// appendable measurement gets the appended-step dialog. Any other measurement returns OK
        /// without showing a dialog. The measurement argument must not be null, because CanAppend
        /// is read from it.
        /// </summary>
        private DialogResult ShowEditMeasurementSequenceStepDialog(IWin32Window parentWindow, string stepName, BaseMeasurement measurement, DataNoteStepSettingsKind noteSettings)
        {
            DialogResult dialogResult;
            PassFailMeasurement passFailMeasurement = measurement as PassFailMeasurement;
            if (passFailMeasurement != null)
            {
                switch (passFailMeasurement.RunMode)
                {
                    case PassFailRunMode.AfterMeasurement:
                        using (var dlg = new PassFailMeasurementPromptDialog(new PassFailMeasurementPromptEditorSettings(passFailMeasurement.ContextRecord)))
                        {
                            dialogResult = dlg.ShowDialog(parentWindow);
                        }
                        break;
                    case PassFailRunMode.AsProgramStep:
                        using(var dlg = new PassFailProgramStepDialog(passFailMeasurement.ContextRecord))
                        {
                            dialogResult = dlg.ShowDialog(parentWindow);
                        }
                        break;
                    case PassFailRunMode.ReadAsTextOrCsvFile:
                        using (var dlg = new PassFailReadFileSettingsDialog(passFailMeasurement.ContextRecord))
                        {
                            dialogResult = dlg.ShowDialog(parentWindow);
                        }
                        break;
                    default:
                        throw new System.ArgumentOutOfRangeException();
                }
            }
            else if (measurement.CanAppend)
            {
                using (var appendDlg = new AppendedMeasurementStepDialog(stepName, null, null, null, noteSettings, stepName))
                {
                    dialogResult = appendDlg.ShowDialog(parentWindow);
                }
            }
            else
            {
                return DialogResult.OK;
            }
            return dialogResult;
        }

        private void deleteStepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteSequenceStep(apContextMenuStripSteps.Tag as SequenceStepItemProxy);
        }

        /// <summary>
        /// Requires a non-null proxy that allows deletion, plus a Yes to a confirmation that names
        /// the step. Otherwise nothing is removed.
        /// </summary>
        private void DeleteSequenceStep(SequenceStepItemProxy proxy)
        {
            if (proxy != null && proxy.CanDelete)
            {
                if (MessageBox.Show(this, string.Format(Resources.AreYouSureDelete, proxy.Name), Resources.DeleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    proxy.StepKind.Delete();
                }
            }
        }

        /// <summary>
        /// Copies the single step to the clipboard. Paste is then enabled or disabled from the
        /// success result that CopyToClipboard returns.
        /// </summary>
        private void copyStepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceStepItemProxy proxy = apContextMenuStripSteps.Tag as SequenceStepItemProxy;
            if (proxy != null && proxy.CanCopy)
            {
                var items = new List<SequenceStepKind> {proxy.StepKind};
                pasteStepToolStripMenuItem.Enabled = SequenceStepCollection.CopyToClipboard(items);
            }
        }

        /// <summary>
        /// Tag holds either a collection, when the menu was opened on a collection node, or a step
        /// proxy, when it was opened on a step node. The paste target follows whichever one is
        /// present. If Tag holds neither, nothing happens.
        /// </summary>
        private void pasteStepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SequenceStepCollectionProxy collection = apContextMenuStripSteps.Tag as SequenceStepCollectionProxy;
                if (collection != null)
                {
                    collection.InsertStepFromClipboardData(SequenceStepCollection.GetClipboardData());
                }
                else
                {
                    SequenceStepItemProxy proxy = apContextMenuStripSteps.Tag as SequenceStepItemProxy;
                    proxy?.InsertStepFromClipboardData(SequenceStepCollection.GetClipboardData());
                }
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceStepItemProxy proxy = apContextMenuStripSteps.Tag as SequenceStepItemProxy;
            // Moves the step one place up. The Opening handler has already disabled this item for
            // the first step.
            proxy?.StepKind.Move(-1);
        }

        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SequenceStepItemProxy proxy = apContextMenuStripSteps.Tag as SequenceStepItemProxy;
            // Moves the step one place down. The Opening handler has already disabled this item
            // for the last visible step.
            proxy?.StepKind.Move(1);
        }

        /// <summary>
        /// Finds the insertion target by climbing the OwnerItem chain from the clicked item until
        /// one Tag holds a collection proxy, or failing that a step proxy. sender must be a
        /// ToolStripItem, since its Tag is read before any null check. When EditStep returns false,
        /// the new step is removed again and the previous tree selection is restored.
        /// </summary>
        private void AddStep(SequenceStepKind step, object sender)
        {
            ToolStripItem item = sender as ToolStripItem;

            SequenceStepCollectionProxy collection = item.Tag as SequenceStepCollectionProxy;
            while (collection == null && item != null)
            {
                item = item.OwnerItem;
                if(item != null)
                {
                    collection = item.Tag as SequenceStepCollectionProxy;
                }
            }

            if (collection != null)
            {
                // Appends at the end of the collection. Example: with 4 steps the new one goes in
                // at index 4.
                int length = collection.Length;
                // The selection is captured before the insert so it can be put back if editing is
                // cancelled.
                var treeNode = treeViewTests.SelectedNode;
                collection.Insert(length, step);
                if (!EditStep(step))
                {
                    collection.Remove(step);
                    treeViewTests.SelectedNode = treeNode;
                }
                return;
            }

            item = sender as ToolStripItem;
            SequenceStepItemProxy proxy = item.Tag as SequenceStepItemProxy;
            while (proxy == null && item != null)
            {
                item = item.OwnerItem;
                if (item != null)
                {
                    proxy = item.Tag as SequenceStepItemProxy;
                }
            }

            if (proxy != null)
            {
                // The insert position relative to the step is left to the proxy's InsertStep.
                var treeNode = treeViewTests.SelectedNode;
                proxy.InsertStep(step);
                if (!EditStep(step))
                {
                    proxy.RemoveStep(step);
                    treeViewTests.SelectedNode = treeNode;
                }
            }
        }

        /// <summary>
        /// Sets the export step's context to the collection's context type name when the menu item
        /// is tagged with a collection. When it is tagged with a step proxy, the context stays
        /// null.
        /// </summary>
        private void ExportResultDataHandler(object sender, EventArgs e)
        {
            string context = null;
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                SequenceStepCollectionProxy collection = item.Tag as SequenceStepCollectionProxy;
                if (collection != null)
                {
                    context = collection.Context.ContextType.ToString();
                }
            }

            var step = new ExportResultDataStepKind(context);
            AddStep(step, sender);
        }

        /// <summary>
        /// When the item is tagged with a step proxy, the collection is taken from the parent of
        /// the node the menu was opened on. No step is added unless that collection allows a CEC
        /// command step and has a context.
        /// </summary>
        private void SendCECPingHandler(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            SequenceStepCollectionProxy collection = item.Tag as SequenceStepCollectionProxy;
            if (collection == null && item.Tag is SequenceStepItemProxy)
            {
                collection = (_contextMenuNode?.Parent as SequenceStepCollectionNode)?.Proxy;
            }
            if (collection != null && collection.CanAddStep(SequenceStepType.StepSendCECCommand))
            {
                MeasurementContextKind ctxKind = collection.Context;
                if (ctxKind != null)
                {
                    var step = SendCecMessageStepKind.CreateStep(ctxKind.SetupContext);
                    AddStep(step, sender);
                }
            }
        }

        private void showReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowReport();
        }

        /// <summary>
        /// An APException is reported as is. Any other exception is wrapped in an APException
        /// carrying UnexpectedError, with the original as the inner exception, so the error service
        /// always receives an APException.
        /// </summary>
        private void ShowReport()
        {
            try
            {
                _currentProject.ReportObject.Show();
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
            catch (System.Exception ex)
            {
                ErrorService.ReportError(new APException(ResourceService.GetString(APError.UnexpectedError), APError.UnexpectedError, ex), false);
            }

        }

        #region Private Methods



        /// <summary>
        /// Rebuilds the group combo from the project's sequence groups and selects the entry at the
        /// collection's ActiveIndex. The Blocker makes toolStripComboBoxGroup_SelectedIndexChanged
        /// ignore the changes made during the rebuild.
        /// </summary>
        private void LoadGroupCombo()
        {
            using (new Blocker(Name))
            {
                DalleVex.FenmeVio.UserModel.Application.ProjectFile projectFile = _currentProject.Project;
                toolStripComboBoxGroup.Items.Clear();
                foreach (SequenceGroup group in projectFile.SequenceCollection)
                {
                    int iItem = toolStripComboBoxGroup.Items.Add(group);
                    if (iItem == projectFile.SequenceCollection.ActiveIndex)
                    {
                        toolStripComboBoxGroup.SelectedIndex = iItem;
                    }
                }

                // Sizes the combo to the owner toolstrip's preferred width minus 120.
                var intProjectWidth = toolStripComboBoxGroup.Owner.GetPreferredSize(Size.Empty).Width - 120;
                DalleVex.AppServices.AppUtils.SetComboBoxAutoSize(toolStripComboBoxGroup.ComboBox, intProjectWidth);

                // The "create new" entry is a string rather than a SequenceGroup, and it is added
                // only when the project is unlocked and has fewer than 32 groups. Example: at 32
                // groups it is left out.
                if (!_projectLocked && projectFile.SequenceCollection.Count < 32)
                {
                    toolStripComboBoxGroup.Items.Add(UserModelResources.CreateNew);
                }
            }
        }

        /// <summary>
        /// Pulls the combo back to the model's active index. The resulting SelectedIndexChanged
        /// then finds the two indices equal and does not write back, so the two handlers do not
        /// loop.
        /// </summary>
        private void GroupCollectionOnActiveIndexChanged(object sender, EventArgs eventArgs)
        {
            if (toolStripComboBoxGroup.SelectedIndex != _currentProject.Project.SequenceCollection.ActiveIndex)
            {
                toolStripComboBoxGroup.SelectedIndex = _currentProject.Project.SequenceCollection.ActiveIndex;
            }
        }

        private void SequenceGroupCollectionOnCollectionChanged(object sender, EventArgs eventArgs)
        {
            LoadGroupCombo();
        }

        private void toolStripComboBoxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Blocker.IsBlocked(Name))
            {
                return;
            }

            // Selecting the "create new" string makes this cast yield null, which the next branch
            // treats as a request to create a group.
            SequenceGroup newGroup = toolStripComboBoxGroup.SelectedItem as SequenceGroup;
            DalleVex.FenmeVio.UserModel.Application.ProjectFile project = _currentProject.Project;
            if (!_projectLocked && newGroup == null)
            {
                // Adds a group with an empty name and opens GroupDialog on it. The combo is
                // reloaded whatever the dialog returns.
                ISequenceSettings sequenceSettingsObject = project.SequenceCollection.Add(string.Empty);
                using (var dlg = new GroupDialog(project.SequenceCollection, (SequenceGroup)sequenceSettingsObject))
                {
                    dlg.ShowDialog(this);
                }

                LoadGroupCombo();
            }
            else if (toolStripComboBoxGroup.SelectedIndex != -1 && toolStripComboBoxGroup.SelectedIndex != project.SequenceCollection.ActiveIndex)
            {
                project.SequenceCollection.ActiveIndex = toolStripComboBoxGroup.SelectedIndex;
            }
        }

        private void toolStripButtonEditGroup_Click(object sender, EventArgs e)
        {
            SequenceGroup selectedGroup = (SequenceGroup)toolStripComboBoxGroup.SelectedItem;

            // The combo is reloaded after the dialog closes, so any edit to the group is shown
            // whatever the dialog result.
            using (var dlg = new GroupDialog(_currentProject.Project.SequenceCollection, selectedGroup))
            {
                dlg.ShowDialog(this);
                LoadGroupCombo();
            }

        }

        private void toolStripButtonLock_Click(object sender, EventArgs e)
        {
            using (var dlg = new LockProjectDialog(_currentProject.Project))
            {
                dlg.ShowDialog(this);
            }
        }

        private void toolStripButtonUnlock_Click(object sender, EventArgs e)
        {
            using (var dlg = new UnlockProjectDialog(false))
            {
                dlg.ShowDialog(this);
            }
        }

        private void sequencerHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the sequencer help topic anchored to the tree view.
            helpContextProvider1.ShowHelp(treeViewTests, HelpContextId.Help_Sequencer);
        }

        private void navigatorHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the measurement navigator panel help topic anchored to the tree view.
            helpContextProvider1.ShowHelp(treeViewTests, HelpContextId.Info_MeasurementNavigatorPanel);
        }

        private void apContextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Queues the reset through InvokeServices.BeginInvoke rather than clearing inline,
            // which keeps _contextMenuNode available to click handlers that read it while the menu
            // closes.
            InvokeServices.BeginInvoke(ClearContextMenuNode);
        }

        private void apContextMenuStripSteps_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Same queued reset as for the other context menu.
            InvokeServices.BeginInvoke(ClearContextMenuNode);
        }

        private void ClearContextMenuNode()
        {
            _contextMenuNode = null;
        }

        /// <summary>
        /// Uses the node the menu was opened on. The collection comes from that node's Tag, or else
        /// from its parent's Tag. Nothing happens if neither holds a collection.
        /// </summary>
        private void toolStripMenuItemCopyMultipleSteps_Click(object sender, EventArgs e)
        {
            ProjectItemTreeNode node = _contextMenuNode;
            if (node == null)
            {
                return;
            }

            SequenceStepCollectionProxy stepCollection = node.Tag as SequenceStepCollectionProxy;
            if (stepCollection == null && node.Parent != null)
            {
                stepCollection = node.Parent.Tag as SequenceStepCollectionProxy;
            }

            if(stepCollection == null)
            {
                return;
            }

            // All copyable steps start checked. Example: 3 copyable steps give [true, true, true],
            // and that length is passed to the dialog as the channel count.
            var defChannels = Enumerable.Repeat(true, stepCollection.GetCanCopyCount(false)).ToArray();

            ChooseChannelsDialog dlg = new ChooseChannelsDialog(
                defChannels,
                defChannels.Length,
                Resources.CopyMultipleSequenceStepsTitle,
                APError.CopyMultipleSequenceStepsWindowMessage,
                false,
                iStep => stepCollection.GetCopyStepName(iStep, false), SequenceStepsWindowPrefName);
            using (dlg)
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // If the dialog returns no selection, the all-true defaults are used. The
                    // toolbar buttons are refreshed after the copy.
                    stepCollection.CopyStepsToClipboard(dlg.ChannelValues ?? defChannels, false);
                    UpdateProjectTreeToolbarButtons();
                }
            }
        }

        private void deleteSequenceStepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Works on the selected tree node, not on the context-menu node.
            if (treeViewTests.SelectedNode != null)
            {
                DeleteSequenceStep(treeViewTests.SelectedNode.Tag as SequenceStepItemProxy);
            }
        }

        private void deleteUncheckedSequenceStepsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteUncheckedSequenceSteps();
        }

        /// <summary>
        /// Takes the context-menu node if there is one, otherwise the selected node. It collects
        /// unused steps according to the node's Tag: the project's SignalPaths object covers every
        /// signal path, a signal path, context item or collection covers itself, and a step covers
        /// its parent collection. After a Yes, the removal is committed as one batch.
        /// </summary>
        public void DeleteUncheckedSequenceSteps()
        {
            TreeNode node = _contextMenuNode ?? treeViewTests.SelectedNode;
            if (node == null)
            {
                return;
            }

            object tag = node.Tag;
            List<SequenceStepKind> selectedNodes = new List<SequenceStepKind>();
            ProjectFile project = _currentProject.Project;
            // This is a reference comparison against the project's signal path collection object,
            // which is the Tag of the signal paths root node.
            if (tag == project.SignalPaths)
            {
                foreach (DalleVex.FenmeVio.UserModel.Application.SignalPathProxy signalPath in project.SignalPaths)
                {
                    selectedNodes.AddRange(signalPath.GetUnusedSequenceSteps());
                }
            }
            else if (tag is DalleVex.FenmeVio.UserModel.Application.SignalPathProxy)
            {
                selectedNodes.AddRange(((DalleVex.FenmeVio.UserModel.Application.SignalPathProxy)tag).GetUnusedSequenceSteps());
            }
            else if (tag is DalleVex.FenmeVio.UserModel.Application.MeasurementContextItemProxy)
            {
                selectedNodes.AddRange(((DalleVex.FenmeVio.UserModel.Application.MeasurementContextItemProxy)tag).GetUnusedSequenceSteps());
            }
            else if (tag is DalleVex.FenmeVio.UserModel.Application.SequenceStepCollectionProxy)
            {
                selectedNodes.AddRange(((DalleVex.FenmeVio.UserModel.Application.SequenceStepCollectionProxy)tag).GetUnusedSequenceSteps());
            }
            else if (tag is DalleVex.FenmeVio.UserModel.Application.SequenceStepItemProxy)
            {
                if (node.Parent is SequenceStepCollectionNode parentTag)
                {
                    DalleVex.FenmeVio.UserModel.Application.SequenceStepCollectionProxy collection = parentTag.Proxy;
                    selectedNodes.AddRange(collection.GetUnusedSequenceSteps());
                }
            }

            var message = new System.Text.StringBuilder();
            message.Append(Resources.ConfirmDeleteUncheckedSequenceSteps);

            // The confirmation is shown even when nothing was collected, and in that case the
            // change list below stays empty.
            if (MessageBox.Show(message.ToString(), Resources.DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var changes = new List<DalleVex.Om.StatebaseServices.StatebaseChange>();
                var psrmHandlers = new List<DalleVex.Om.StatebaseServices.ConcreteKinds.PostRemovedHandler>();
                var steps = new Dictionary<DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepCollectionKind, List<DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepKind>>();
                // Groups the steps by owning collection so each collection prepares its removals
                // once. Example: two steps in A and one in B make two entries, which give two
                // PrepareForRemove calls and a single commit.
                foreach (DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepKind step in selectedNodes)
                {
                    SequenceStepCollectionKind collection = step.StepCollection;
                    if (!steps.ContainsKey(collection))
                    {
                        steps[collection] = new List<DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepKind>();
                    }
                    steps[collection].Add(step);
                }

                foreach (KeyValuePair<SequenceStepCollectionKind, List<DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepKind>> stepPair in steps)
                {
                    DalleVex.Om.StatebaseServices.ConcreteKinds.PostRemovedHandler handler;
                    // Each collection returns its state changes and a handler to run once those
                    // changes are applied.
                    changes.AddRange(stepPair.Key.PrepareForRemove(stepPair.Value, out handler));
                    psrmHandlers.Add(handler);
                }

                try
                {
                    // Every change is committed in a single call. The post-removal handlers run
                    // only if the commit returns without throwing. An APException from the commit
                    // or from a handler is reported.
                    DalleVex.FenmeVio.State.Facade.OmManager.Instance.CommitMultipleChanges(changes, false);
                    foreach (var handler in psrmHandlers)
                    {
                        handler();
                    }
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex, false);
                }
            }
        }

        private void deleteUncheckedStepsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteUncheckedSequenceSteps();
        }

        private void AddMeasurementToolStripMenuItemOnDropDownOpening(object sender, EventArgs eventArgs)
        {
            // Rebuilds the add-measurement submenu each time it opens, wiring its items to
            // AddMeasurementEventHandler.
            DalleVex.Common.Controls.Utility.BuildAddMeasurementsMenu(addMeasurementToolStripMenuItem, AddMeasurementEventHandler);
        }
        #endregion
    }
}
