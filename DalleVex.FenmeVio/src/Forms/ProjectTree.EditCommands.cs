/*
 * Implements the project tree's edit commands: deleting unchecked measurements, signal paths,
 * sequence steps and results; copying and pasting tree items through the clipboard; adding,
 * running and starting measurements; and expanding or collapsing branches. Most handlers read
 * treeViewTests.SelectedNode and branch on the runtime type of its Tag (SignalPathProxy,
 * MeasurementContextItemProxy, ResultItemProxy, sequence step proxies) to choose which record to
 * act on. Destructive actions first ask for a Yes/No confirmation. Bulk deletions build a list of
 * statebase changes, commit them together through OmManager, then call the post-remove handlers
 * that the prepare step returned. APException failures are passed to ErrorService.ReportError
 * rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UiModel;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;
using DalleVex.Common.Controls;
using DalleVex.Compute;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.Forms
{
    internal partial class ProjectTree : UserControl
    {
        /// <summary>
        /// Deletes the measurement contexts of one signal path whose proxies are unchecked and
        /// report CanDelete. With two or more, it shows DeleteMeasurementsDialog listing their
        /// names and removes them in one committed batch. With exactly one, it asks by name and
        /// removes it directly. With none, it does nothing and shows no prompt.
        /// </summary>
        public void DeleteUncheckedMeasurements(SignalPathProxy sigPath)
        {
            // ToList takes a fixed snapshot so the count checks and the dialog see the same items;
            // e.g. three proxies, one checked and two unchecked and deletable, yield a list of two
            // and take the dialog path.
            var measContexts = sigPath.MeasurementContextItems
                    .Where(measProxy => !measProxy.CheckedState && measProxy.CanDelete)
                    .Select(measProxy => measProxy.ContextRecord).ToList();

            try
            {
                if (measContexts.Count > 1)
                {
                    // The dialog carries an extra warning only when more than one sequence exists;
                    // with a single sequence the extra text is empty.
                    string extraMessage = TelviRix.Sequence.Sequences.Count > 1 ? Resources.ConfirmDeleteUncheckedItemsExtraMessage : string.Empty;

                    using (var deleteMeasurementsDialog = new DeleteMeasurementsDialog(Resources.Measurements, extraMessage, measContexts.Select(context => context.Name.Value)))
                    {
                        if (deleteMeasurementsDialog.ShowDialog() == DialogResult.Yes)
                        {
                            try
                            {
                                // PrepareForRemove returns the changes without applying them and
                                // hands back a handler to run afterwards. The changes are
                                // committed as one batch, and the handler is called only after the
                                // commit returns, because an exception from the commit skips it.
                                var changes = sigPath.SignalPathRecord.Contexts.PrepareForRemove(measContexts, out var postRemovedHandler);
                                OmManager.Instance.CommitMultipleChanges(changes, false);
                                postRemovedHandler();
                            }
                            catch (APException ex)
                            {
                                // Commit failures are reported here; the outer catch handles
                                // APException thrown elsewhere in the method, such as from the
                                // single-item removal.
                                ErrorService.ReportError(ex);
                            }
                        }
                    }
                }
                else if (measContexts.Count == 1)
                {
                    // The single-item path skips the batch commit and uses a plain Yes/No prompt
                    // that quotes the context's name.
                    string msg = string.Format(Resources.AreYouSureDeleteQuote, measContexts[0].Name.Value);
                    if (MessageBox.Show(msg, Resources.DeleteTitle, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Removes the one context straight from the signal path's context
                        // collection.
                        sigPath.SignalPathRecord.Contexts.Remove(measContexts[0]);
                    }
                }
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex);
            }
        }

        /// <summary>
        /// Parameterless overload used by the menu commands. A selected signal path narrows the
        /// deletion to that path. Any other selection, or none, falls back to deleting unchecked
        /// items across the whole project through TelviRix.DeleteUncheckedItems, after a
        /// project-level confirmation.
        /// </summary>
        public void DeleteUncheckedMeasurements()
        {
            if (treeViewTests.SelectedNode != null && treeViewTests.SelectedNode.Tag is SignalPathProxy)
            {
                var sigPath = treeViewTests.SelectedNode.Tag as SignalPathProxy;

                DeleteUncheckedMeasurements(sigPath);
            }
            else
            {
                // confirm deletion here because Delete UI action is lower level
                StringBuilder message = new StringBuilder(Resources.ConfirmDeleteAllUncheckedMeasurements);

                // Adds the multi-sequence warning on a new line only when the project has more
                // than one sequence.
                if (_currentProject.Project.Sequences.Count > 1)
                {
                    message.AppendLine();
                    message.Append(Resources.ConfirmDeleteUncheckedItemsExtraMessage);
                }

                if (MessageBox.Show(this, message.ToString(), Resources.DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        // Runs only after the user answers Yes; an APException is reported, not
                        // rethrown.
                        TelviRix.DeleteUncheckedItems(false, true, false, false);
                    }
                    catch (APException ex)
                    {
                        ErrorService.ReportError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// The three menu handlers differ only in the InsertMeasType they pass. Each expects the
        /// sender to be a ToolStripItem whose Tag holds the AddMeasurementParams for the chosen
        /// measurement.
        /// </summary>
        private void AddMeasurementEventHandler(object sender, EventArgs args)
        {
            var menuItem = sender as ToolStripItem;

            AddMeasurement(InsertMeasType.AtEnd, menuItem.Tag);
        }

        private void InsertMeasurementBeforeEventHandler(object sender, EventArgs args)
        {
            var menuItem = sender as ToolStripItem;

            AddMeasurement(InsertMeasType.BeforeSelection, menuItem.Tag);
        }

        private void InsertMeasurementAfterEventHandler(object sender, EventArgs args)
        {
            var menuItem = sender as ToolStripItem;

            AddMeasurement(InsertMeasType.AfterSelection, menuItem.Tag);
        }

        /// <summary>
        /// Resolves the target signal path from the selected node. A measurement node uses its
        /// owning signal path, and a signal path node uses its record directly. Any other Tag type
        /// adds nothing. A tag that is not AddMeasurementParams reaches Utility.AddMeasurement as
        /// null.
        /// </summary>
        private void AddMeasurement(InsertMeasType insertType, object tag)
        {
            var selectedNode = treeViewTests.SelectedNode;

            var measProxy = selectedNode.Tag as MeasurementContextItemProxy;
            var addParams = tag as AddMeasurementParams;
            if(measProxy != null)
            {
                Utility.AddMeasurement(measProxy.SignalPath, insertType, addParams);
                return;
            }
            var sigPath = selectedNode.Tag as SignalPathProxy;
            if(sigPath != null)
            {
                Utility.AddMeasurement(sigPath.SignalPathRecord, insertType, addParams);
            }
        }

        /// <summary>
        /// Walks up from the selected node, starting with the node itself, until it finds a
        /// SignalPathTreeNode, so selecting a measurement below a signal path opens the dialog for
        /// that path. No dialog opens if the selection is not a ProjectItemTreeNode or no ancestor
        /// is a signal path node.
        /// </summary>
        private void buttonItemAddMeasurement_Activate(object sender, EventArgs e)
        {
            if (treeViewTests.SelectedNode is ProjectItemTreeNode sigPathTreeNode)
            {
                var node = treeViewTests.SelectedNode.Parent;
                SignalPathTreeNode selectedSignalPathNode = treeViewTests.SelectedNode as SignalPathTreeNode;
                while (selectedSignalPathNode == null && node != null)
                {
                    selectedSignalPathNode = node as SignalPathTreeNode;
                    node = node.Parent;
                }
                if (selectedSignalPathNode != null)
                {
                    // The dialog is shown modally over the main form and disposed when it closes.
                    using (var addMeasWindow = new AddMeasurementDialog(selectedSignalPathNode.SignalPath))
                    {
                        addMeasWindow.ShowDialog(Services.InstanceMgr.MainForm);
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches on the selected node's Tag. A signal path is deleted only when
        /// deleteSignalPath is true. Otherwise the checks fall through to sequence step, then
        /// measurement, then result, and the first matching type is deleted.
        /// </summary>
        public void DeleteSelectedNode(bool deleteSignalPath)
        {
            try
            {
                if (treeViewTests.SelectedNode == null)
                    return;

                var sigPath = treeViewTests.SelectedNode.Tag as SignalPathProxy;

                if ((sigPath != null) && (deleteSignalPath == true))
                {
                    DeleteSignalPath(sigPath);
                }
                else
                {
                    var sequenceSetpProxy = treeViewTests.SelectedNode.Tag as SequenceStepItemProxy;
                    if (sequenceSetpProxy != null)
                    {
                        DeleteSequenceStep(sequenceSetpProxy);
                    }
                    else
                    {
                        var measProxy = treeViewTests.SelectedNode.Tag as MeasurementContextItemProxy;
                        if (measProxy != null)
                        {
                            // Asks by name, then removes the context from the collection of its
                            // own signal path record rather than going through the tree node.
                            string message = string.Format(Resources.AreYouSureDeleteQuote, measProxy.Name);
                            if (MessageBox.Show(message, Resources.DeleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                measProxy.ContextRecord.SignalPath.Contexts.Remove(measProxy.ContextRecord);
                            }
                        }
                        else
                        {
                            var results = treeViewTests.SelectedNode.Tag as ResultItemProxy;
                            if (results != null)
                            {
                                // Result deletion keeps its own confirmation and its own check for
                                // dynamic result support.
                                DeleteResultNode(treeViewTests.SelectedNode);
                            }
                        }
                    }
                }
            }
            catch (APException e)
            {
                ErrorService.ReportError(e);
            }
        }

        /// <summary>
        /// Static helper: it asks with a question icon and calls Delete on the proxy only on Yes.
        /// </summary>
        private static void DeleteSignalPath(SignalPathProxy sigPath)
        {
            if (MessageBox.Show(Resources.ConfirmDeleteSignalPath, Resources.DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                return;

            sigPath.Delete();
        }

        private void buttonItemDeleteMeasurement_Activate(object sender, EventArgs e)
        {
            this.DeleteSelectedNode(true);
        }

        /// <summary>
        /// Copies the node's item to the clipboard. A signal path copies itself. A measurement, or
        /// the measurement that owns a selected result, copies itself unless it is stacked, in
        /// which case the parent node's signal path proxy does the copy. Any exception, not just
        /// APException, is reported as UnableToCopyClipboard.
        /// </summary>
        private void CopySelectedNode(TreeNode node)
        {
            try
            {
                if (node != null)
                {
                    if (node.Tag is SignalPathProxy)
                        ((SignalPathProxy)node.Tag).CopyToClipboard();
                    else
                    {
                        MeasurementContextItemProxy measNode = null;
                        if (node.Tag is MeasurementContextItemProxy)
                            measNode = (MeasurementContextItemProxy)node.Tag;
                        else if (node.Tag is ResultItemProxy)
                            measNode = ((ResultItemProxy)node.Tag).MeasurementContextProxy;

                        if (measNode != null)
                        {
                            if (measNode.MeasurementType == MeasurementType.Stacked)
                                ((SignalPathProxy)node.Parent.Tag).CopyToClipboard();
                            else
                                measNode.CopyToClipboard();
                        }
                        // A copyable sequence step is copied as a one-element list, and the paste
                        // menu item's Enabled state is set from the value the copy returns.
                        if(node.Tag is SequenceStepItemProxy stepNode && stepNode.CanCopy)
                        {
                            var stepList = new List<SequenceStepKind>() { stepNode.StepKind };
                            pasteStepToolStripMenuItem.Enabled = SequenceStepCollection.CopyToClipboard(stepList);
                        }
                    }
                    // Refreshes the toolbar buttons after the copy; this step is skipped if the
                    // copy threw.
                    UpdateProjectTreeToolbarButtons();
                }
            }
            catch (Exception)
            {
                ErrorService.ReportError(APError.UnableToCopyClipboard);
            }
        }

        private void menuButtonItemCopy_Activate(object sender, EventArgs e)
        {
            this.CopySelectedNode(this.treeViewTests.SelectedNode);
        }

        /// <summary>
        /// Pastes whatever the clipboard holds under the selected node. It checks measurement data
        /// first, then signal path data, then sequence step data, so only one kind is pasted per
        /// call. It returns at once when the project is locked or a paste is already running. The
        /// Blocker is held for the whole body, so a nested call during the paste returns without
        /// pasting.
        /// </summary>
        private void PasteSelectedNode()
        {
            if (_projectLocked || Core.Blocker.IsBlocked(Pasting))
                return;
            using (new Core.Blocker(Pasting))
            {
                var node = this.treeViewTests.SelectedNode;
                if (node != null)
                {
                    try
                    {
                        // An in-progress label edit is ended first; passing true cancels it, so
                        // the label reverts before the tree changes.
                        if (node.IsEditing)
                            node.EndEdit(true);
                        // The current top node is saved and scrolled back into view after the
                        // paste, so the visible part of the tree stays near where it was.
                        var topNode = treeViewTests.TopNode;
                        if (Clipboard.ContainsData(ClipboardData.GetClipboardTypeName(ClipboardDataType.Measurement)))
                        {
                            SignalPathKind baseSigPath = null;
                            int index = -1;
                            // If a ResultsNode is selected, use the associated MeasurementContextItemProxy node, instead.
                            // This is necessary when pasting a measurement immediately following pasting results from the clipboard.
                            if (node.Tag is ResultItemProxy)
                                node = node.Parent;
                            if (node.Tag is MeasurementContextItemProxy contextProxy)
                            {
                                baseSigPath = contextProxy.SignalPath;

                                // A stacked measurement pastes after itself at node.Index + 1,
                                // while an unstacked one pastes at node.Index; e.g. a selected
                                // unstacked measurement at child index 2 gives index 2.
                                if (contextProxy.MeasurementType == MeasurementType.Stacked)
                                {
                                    index = node.Index + 1;
                                }
                                else
                                {
                                    index = node.Index;
                                }
                            }
                            else if (node.Tag is SignalPathProxy pathNode)
                            {
                                baseSigPath = pathNode.SignalPathRecord;
                                // For a selected signal path the index is one less than its child
                                // node count: four child nodes give 3, and no children give -1.
                                index = node.Nodes.Count - 1;
                            }
                            // Nothing is inserted when the selection resolves to neither a
                            // measurement nor a signal path.
                            if (baseSigPath != null)
                            {
                                // The clipboard payload is read as a string and handed to the
                                // context collection to rebuild and insert.
                                baseSigPath.Contexts.InsertContextFromClipboardData(Clipboard.GetData(ClipboardData.GetClipboardTypeName(ClipboardDataType.Measurement)).ToString(), index);
                            }
                        }
                        else if (Clipboard.ContainsData(ClipboardData.GetClipboardTypeName(ClipboardDataType.SignalPath)))
                        {
                            // Drill up tree until finding the SignalPath
                            SignalPathTreeNode sigPathNode = node as SignalPathTreeNode;
                            // Climbs parents until a SignalPathTreeNode is found or the root is
                            // reached; node is reassigned on the way up.
                            while (sigPathNode == null && node.Parent != null)
                            {
                                sigPathNode = node.Parent as SignalPathTreeNode;
                                node = node.Parent;
                            }
                            // If pasting a sigpath, insert it after selected sigpath; otherwise append to end.
                            var index = _currentProject.Project.SignalPaths.SignalPathsRecord.Length - 1;
                            if (sigPathNode != null && sigPathNode.Tag is SignalPathProxy sigPathProxy)
                            {
                                index = sigPathProxy.Index;
                            }
                            _currentProject.Project.SignalPaths.SignalPathsRecord.InsertSignalPathFromClipboardData(Clipboard.GetData(ClipboardData.GetClipboardTypeName(ClipboardDataType.SignalPath)).ToString(), index);
                        }
                        else if (Clipboard.ContainsData("SequenceStepData"))
                        {
                            // The target is the selected sequence step collection, or the parent
                            // collection when a single step is selected; any other selection
                            // pastes nothing.
                            var selectedSeqNode = node.Tag as SequenceStepCollectionProxy;
                            if (selectedSeqNode == null)
                            {
                                var seqNode = node.Tag as SequenceStepItemProxy;
                                if (seqNode != null)
                                {
                                    selectedSeqNode = node.Parent.Tag as SequenceStepCollectionProxy;
                                }
                            }                      
                            if (selectedSeqNode != null)
                            {
                                selectedSeqNode.InsertStepFromClipboardData(SequenceStepCollection.GetClipboardData());
                            }
                        }
                        topNode.EnsureVisible();
                    }
                    catch (APException e)
                    {
                        ErrorService.ReportError(e);
                    }
                    catch (Exception e)
                    {
                        // Failures other than APException are wrapped as UnableToPasteClipboard
                        // before being reported.
                        ErrorService.ReportError(APError.UnableToPasteClipboard.MakeException(e));
                    }
                }
                // Runs even when nothing was selected or the paste failed. It then scrolls the
                // selection into view if needed and returns focus to the control, all still inside
                // the Blocker scope.
                UpdateSelectedNode();
                if (treeViewTests.SelectedNode != null && !treeViewTests.SelectedNode.IsVisible)
                {
                    treeViewTests.SelectedNode.EnsureVisible();
                }
                this.Focus();
            }
        }

        private void menuButtonItemPaste_Activate(object sender, EventArgs e)
        {
            this.PasteSelectedNode();
        }

        private void buttonItemHide_Activate(object sender, EventArgs e)
        {
            // Each activation flips navigator visibility.
            TelviRix.NavigatorVisible = !TelviRix.NavigatorVisible;
        }

        /// <summary>
        /// Acts only when the selected Tag is a measurement proxy. It gets the measurement object
        /// from the proxy and runs it, and an APException from either step is reported.
        /// </summary>
        private void menuButtonItemRunMeasurement_Activate(object sender, EventArgs e)
        {
            TreeNode node = this.treeViewTests.SelectedNode;
            if (node.Tag is MeasurementContextItemProxy)
            {
                try
                {
                    MeasurementContextItemProxy measProxy = (MeasurementContextItemProxy)node.Tag;
                    UserModel.Measurements.BaseMeasurement measurement = measProxy.GetMeasurement(true);
                    measurement.Run();
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex);
                }
            }
        }

        private void menuButtonItemSequenceProperties_Activate(object sender, EventArgs e)
        {
            this._currentProject.ShowSequencePropertiesDialog();
        }

        /// <summary>
        /// Starts at the selected node and climbs parents until a Tag implements ISignalPath, so a
        /// measurement or result under a path runs that signal path. Nothing runs without a
        /// selection or a matching ancestor.
        /// </summary>
        private void menuButtonItemStartSignalPath_Activate(object sender, EventArgs e)
        {
            TreeNode selectNode = treeViewTests.SelectedNode;
            ISignalPath signalPathProxy = null;
            while ((selectNode != null) && (signalPathProxy == null))
            {
                signalPathProxy = selectNode.Tag as ISignalPath;
                selectNode = selectNode.Parent;
            }
            if (signalPathProxy != null)
            {
                try
                {
                    signalPathProxy.Run();
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex);
                }
            }
        }

        /// <summary>
        /// Controls are disabled for the run and re-enabled in finally, even if the run throws.
        /// </summary>
        private void menuButtonItemStartSequenceFromHere_Activate(object sender, EventArgs e)
        {
            this.EnableControls(false);
            try
            {
                TreeNode node = this.treeViewTests.SelectedNode;

                // The start point is the measurement context of a selected result or measurement,
                // or the record of a selected signal path. For any other selection, both values
                // stay null when passed to RunWithErrorReporting.
                MeasurementContextKind measKind = null;
                if (node.Tag is ResultItemProxy)
                    measKind = ((ResultItemProxy)node.Tag).MeasurementContextProxy.ContextRecord;
                if (node.Tag is MeasurementContextItemProxy)
                    measKind = ((MeasurementContextItemProxy)node.Tag).ContextRecord;

                SignalPathKind sigPath = null;
                if (node.Tag is SignalPathProxy)
                    sigPath = ((SignalPathProxy)node.Tag).SignalPathRecord;

                _currentProject.Project.RunWithErrorReporting(measKind, sigPath, true);
            }
            finally
            {
                this.EnableControls(true);
            }
        }

        private void menuButtonItemResetReport_Activate(object sender, EventArgs e)
        {
            // Clears the project's report data.
            _currentProject.Project.Report.Reset();
        }

        /// <summary>
        /// Resets the images affected by the sequence each time this event is raised.
        /// </summary>
        private void ReportObject_DataCleared(object sender, EventArgs e)
        {
            ResetSequenceAffectedImages();
        }

        /// <summary>
        /// Deletes the selected node only when its Tag is a ResultItemProxy.
        /// </summary>
        private void menuButtonItemDeleteResult_Activate(object sender, EventArgs e)
        {
            // Checking for selected node here in case it is the context menu of a results window or an unselected node.
            if ((this.treeViewTests.SelectedNode != null) && (this.treeViewTests.SelectedNode.Tag is ResultItemProxy))
            {
                DeleteResultNode(this.treeViewTests.SelectedNode);
            }
            else
            {
                if ((this.treeViewTests.SelectedNode != null) && (this.treeViewTests.SelectedNode.Tag is ResultItemProxy) && (!this.treeViewTests.SelectedNode.IsEditing))
                {
                    DeleteResultNode(this.treeViewTests.SelectedNode);
                }
            }
        }

        /// <summary>
        /// Static; it reads the result from the node's Tag. The caller must pass a node whose Tag
        /// is a ResultItemProxy, or the cast throws an exception that the APException catch does
        /// not handle. Results under a measurement without dynamic result support are left
        /// untouched, and no prompt is shown.
        /// </summary>
        static void DeleteResultNode(TreeNode node)
        {
            try
            {
                ResultItemProxy result = (ResultItemProxy)node.Tag;
                MeasurementContextItemProxy measNode = result.MeasurementContextProxy;
                if (!measNode.SupportsDynamicResults)
                    return;

                var measurement = measNode.GetMeasurement(true);
                // The prompt text is built from the measurement's whole result collection and the
                // kind of the result being deleted.
                string message = ResultControlsUiModel.GetDeleteResultMessage(measurement.ResultCollection, result.GetResult().ResultKind);
                if (MessageBox.Show(message, Resources.DeleteTitle, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    // On Yes, removes the result kind from the owning context's ResultList.
                    measNode.ContextRecord.ResultList.Remove(result.ResultKind);
                }
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex);
            }
        }

        private void menuButtonItemDeleteUnusedResults_Activate(object sender, EventArgs e)
        {
            this.DeleteUnusedResults(this.treeViewTests.SelectedNode);
        }

        /// <summary>
        /// Collects unused results for the scope of the given node, or of the current selection
        /// when node is null. The scope is every signal path for the collection node, a single
        /// path, or a single measurement (chosen directly or through a selected result). Each entry
        /// pairs a result list with the results to remove from it. After one confirmation, all
        /// removals are committed together.
        /// </summary>
        public void DeleteUnusedResults(TreeNode node)
        {
            if (node == null)
                node = this.treeViewTests.SelectedNode;

            if (node == null)
                return;

            var resultsDictionaries = new List<KeyValuePair<IResultsList, List<ResultKindBase>>>();

            ProjectFile proj = _currentProject.Project;

            // Reference comparison with the project's SignalPaths object identifies the signal
            // path collection node.
            if (node.Tag == proj.SignalPaths)
            {
                foreach (SignalPathProxy signalPath in proj.SignalPaths)
                {
                    signalPath.GetUnusedResults(resultsDictionaries);
                }
            }
            else if (node.Tag is SignalPathProxy)
            {
                var sigPath = (SignalPathProxy)node.Tag;
                sigPath.GetUnusedResults(resultsDictionaries);
            }
            else if (node.Tag is MeasurementContextItemProxy)
            {
                var measNode = (MeasurementContextItemProxy)node.Tag;
                // Measurement and result selections both build one entry for the owning
                // measurement's ResultList.
                var resultsList = new List<ResultKindBase>();
                measNode.GetUnusedResults(resultsList);
                resultsDictionaries.Add(new KeyValuePair<IResultsList, List<ResultKindBase>>(measNode.ContextRecord.ResultList, resultsList));
            }
            else if (node.Tag is ResultItemProxy)
            {
                var measNode = ((ResultItemProxy)node.Tag).MeasurementContextProxy;
                var resultsList = new List<ResultKindBase>();
                measNode.GetUnusedResults(resultsList);
                resultsDictionaries.Add(new KeyValuePair<IResultsList, List<ResultKindBase>>(measNode.ContextRecord.ResultList, resultsList));
            }
            // Scans each gathered list for a checked result whose first source is unchecked and
            // not itself queued for removal. Finding one switches the prompt to the stronger
            // warning and stops both loops.
            bool hasUnusedResultWithCheckedSource = false;
            foreach (var kvp in resultsDictionaries)
            {
                // Ends the outer loop once the inner loop has found a match.
                if (hasUnusedResultWithCheckedSource)
                    break;
                foreach (var unusedResult in kvp.Key.Items)
                {
                    if (unusedResult.CheckedState.CurrentState.Value &&
                        unusedResult.Sources != null &&
                        !unusedResult.Sources.First().CheckedState.CurrentState.Value &&
                        !kvp.Value.Contains(unusedResult.Sources.First()))
                    {
                        hasUnusedResultWithCheckedSource = true;
                        break;
                    }
                }
            }
            var message = new StringBuilder();
            message.Append(hasUnusedResultWithCheckedSource ? 
                Resources.ConfirmDeleteUnusedResultWithUncheckedSources : 
                Resources.ConfirmDeleteUnusedResults);
            // Same multi-sequence warning as the project-wide unchecked deletion.
            if (proj.Sequences.Count > 1)
            {
                message.AppendLine();
                message.Append(Resources.ConfirmDeleteUncheckedItemsExtraMessage);
            }
            if (MessageBox.Show(message.ToString(), Resources.DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Every list is prepared before anything is committed, and one post-remove handler
                // is kept per list.
                var changes = new List<StatebaseChange>();
                var postRemovedHandlers = new List<PostRemovedHandler>();
                PostRemovedHandler postRemovedHandler;
                foreach (var kvp in resultsDictionaries)
                {
                    changes.AddRange(kvp.Key.PrepareForRemove(kvp.Value, out postRemovedHandler));
                    postRemovedHandlers.Add(postRemovedHandler);
                }

                try
                {
                    // One commit covers all lists. The handlers run in list order only after that
                    // commit returns, so a failed commit runs none of them.
                    OmManager.Instance.CommitMultipleChanges(changes, false);
                    foreach (var handler in postRemovedHandlers)
                    {
                        handler();
                    }
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex);
                }
            }
        }

        /// <summary>
        /// Expands the whole subtree under the selected node.
        /// </summary>
        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewTests.SelectedNode != null)
                treeViewTests.SelectedNode.ExpandAll();
        }

        /// <summary>
        /// If any child of the selected node is expanded, each direct child is collapsed and the
        /// node itself stays open; otherwise the node itself is collapsed. BeginUpdate and
        /// EndUpdate suppress repainting while the nodes change.
        /// </summary>
        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewTests.SelectedNode != null)
            {
                treeViewTests.BeginUpdate();
                if (Utility.AreAnyChildrenExpanded(treeViewTests.SelectedNode))
                {
                    foreach (TreeNode subNode in treeViewTests.SelectedNode.Nodes)
                    {
                        subNode.Collapse();
                    }
                }
                else
                {
                    treeViewTests.SelectedNode.Collapse();
                }
                treeViewTests.EndUpdate();
            }
        }
    }
}
