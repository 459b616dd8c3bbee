/*
 * Drives the project tree's context-menu states, its mouse, key, label-edit, selection and check
 * events, and its display during a sequence run. Each Set…State method resolves the node (falling
 * back to the current selection) to the proxy in its Tag. It then sets Visible and Enabled on the
 * given menu item and returns the visibility. Handlers share a Blocker keyed on ShowingProxy so
 * that events raised while a proxy is being shown are ignored. A run uses _treeState:
 * sequence_Starting snapshots node expansion, the step handlers read it, and sequence_Stopping
 * restores the active signal path and clears it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reactive.Disposables;
using System.Reflection;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DalleVex.API;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Dialogs.SequenceSteps;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UiModel;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.StatebaseServices;
using APError = DalleVex.API.APError;

namespace DalleVex.FenmeVio.Forms
{
  internal partial class ProjectTree : UserControl
  {
    #region Menu descision implementation Logic

    /// <summary>
    ///   Set the state of the AddResult Action
    /// </summary>
    /// <param name="selNode"></param>
    /// <param name="primaryItem"></param>
    /// <param name="customItem"></param>
    /// <returns></returns>
    public bool SetAddResultState(TreeNode selNode, ToolStripDropDownItem primaryItem,
      ToolStripDropDownItem customItem)
    {
      // The item is hidden first so that the locked-project early return leaves it hidden.
      primaryItem.Visible = false;
      if (OmManager.Instance.Statebase.ProjectLocked.Value) { return false; }
      var newStateIsEnabled = false;
      primaryItem.Enabled = false;
      // A null node falls back to the tree's current selection, so callers may pass null.
      selNode = selNode ?? treeViewTests.SelectedNode;
      MeasurementContextItemProxy item = null;
      if (selNode != null)
      {
        // The context comes either from the node itself or, for a result node, from the result's
        // owning measurement context; any other tag leaves item null and both items hidden.
        if (selNode.Tag is MeasurementContextItemProxy)
        {
          item = (MeasurementContextItemProxy) selNode.Tag;
        }
        else if (selNode.Tag is ResultItemProxy)
        {
          item = ((ResultItemProxy) selNode.Tag).MeasurementContextProxy;
        }
      }

      // For example, a result node whose context has SupportsDynamicResults false leaves both
      // items hidden, and the method returns false.
      if (item != null && item.SupportsDynamicResults)
      {
        primaryItem.Enabled = true;
        newStateIsEnabled = true;
      }
  
      // The returned flag equals both the visibility and the enabled state of the primary item.
      primaryItem.Visible = newStateIsEnabled;
      customItem.Visible = newStateIsEnabled;
      return newStateIsEnabled;
    }


    /// <summary>
    /// Resolves the context the same way as SetAddResultState but for a single item; Enabled starts
    /// true, so visibility alone carries the decision.
    /// </summary>
    public bool SetAddDerivedResultState(TreeNode selNode, ToolStripDropDownItem item)
    {
      item.Visible = false;
      if (OmManager.Instance.Statebase.ProjectLocked.Value) { return false; }

      var newStateIsEnabled = false;
      item.Enabled = true;
      selNode = selNode ?? treeViewTests.SelectedNode;
      MeasurementContextItemProxy proxy = null;
      if (selNode != null)
      {
        if (selNode.Tag is MeasurementContextItemProxy)
        {
          proxy = (MeasurementContextItemProxy) selNode.Tag;
        }
        else if (selNode.Tag is ResultItemProxy)
        {
          proxy = ((ResultItemProxy) selNode.Tag).MeasurementContextProxy;
        }

        if (proxy != null && proxy.SupportsDynamicResults)
        {
          item.Enabled = true;
          newStateIsEnabled = true;
        }
      }

      item.Visible = newStateIsEnabled;
      return newStateIsEnabled;
    }

    /// <summary>
    /// Visibility and enablement differ here: the item shows for the signal-path collection node, a
    /// single signal path, or a measurement context, but is enabled only when something unused
    /// exists beneath it.
    /// </summary>
    public bool SetDeleteUnusedSequenceStepsState(TreeNode selNode, ToolStripDropDownItem item)
    {
      item.Visible = false;
      if (OmManager.Instance.Statebase.ProjectLocked.Value) { return false; }

      bool newStateIsEnabled = false;
      item.Enabled = false;
      selNode = selNode ?? treeViewTests.SelectedNode;
      if (selNode != null)
      {
        var tag = selNode.Tag;
        ProjectFile project = _currentProject.Project;

        // A reference comparison against the project's SignalPaths collection identifies the
        // collection's own node.
        if (tag == project.SignalPaths)
        {
          newStateIsEnabled = true;

          // For example, with three signal paths where only the third has unused steps, the loop
          // enables the item on the third and stops.
          foreach (SignalPathProxy signalPath in project.SignalPaths)
          {
            if (signalPath.HasUnusedSequenceSteps)
            {
              item.Enabled = true;
              break;
            }
          }
        }
        else if (tag is SignalPathProxy)
        {
          newStateIsEnabled = true;
          if (((SignalPathProxy) tag).HasUnusedSequenceSteps)
          {
            item.Enabled = true;
          }
        }
        else if (tag is MeasurementContextItemProxy)
        {
          newStateIsEnabled = true;
          if (((MeasurementContextItemProxy)tag).HasUnusedSequenceSteps)
          {
            item.Enabled = true;
          }
        }
      }
      item.Visible = newStateIsEnabled;
      return newStateIsEnabled;
    }

    /// <summary>
    /// Shown and enabled only for a sequence-step node whose proxy reports CanDelete; every other
    /// node hides the item.
    /// </summary>
    public bool SetDeleteSequenceStepState(TreeNode selNode, ToolStripDropDownItem item)
    {
      item.Visible = false;
      if (OmManager.Instance.Statebase.ProjectLocked.Value) { return false; }

      var newStateIsEnabled = false;
      item.Enabled = false;
      selNode = selNode ?? treeViewTests.SelectedNode;
      if (selNode != null)
      {
        var sequenceStep = selNode.Tag as SequenceStepItemProxy;
        if (sequenceStep != null && sequenceStep.CanDelete)
        {
          item.Enabled = true;
          newStateIsEnabled = true;
        }
      }

      item.Visible = newStateIsEnabled;
      return newStateIsEnabled;
    }

    /// <summary>
    /// There is no lock check here. The dropdown is rebuilt on every call: old entries are cleared,
    /// then Utility adds entries from the selected result's measurement result collection.
    /// </summary>
    public bool SetGoToSourceResultState(TreeNode selNode, ToolStripDropDownItem item)
    {
      item.Visible = false;
      item.Enabled = true;
      Utility.ClearGoToResultMenuItems(item.DropDownItems);
      selNode = selNode ?? treeViewTests.SelectedNode;
      if (selNode != null)
      {
        if (selNode.Tag is ResultItemProxy resultItem)
        {
          ResultBase result = resultItem.GetResult();
          Utility.BuildGoToSourceResultsMenu(result, result.Measurement.ResultCollection, item.DropDownItems);
        }
      }

      // The assignment yields the new visibility, so a result without source results hides the
      // item and returns false.
      return item.Visible = item.DropDownItems.Count > 0;
    }

    /// <summary>
    /// Mirrors SetGoToSourceResultState but builds the derived-results entries.
    /// </summary>
    public bool SetGoToDerivedResultState(TreeNode selNode, ToolStripDropDownItem item)
    {
      item.Visible = false;
      item.Enabled = true;
      Utility.ClearGoToResultMenuItems(item.DropDownItems);
      selNode = selNode ?? treeViewTests.SelectedNode;
      if (selNode != null)
      {
        if (selNode.Tag is ResultItemProxy resultItem)
        {
          ResultBase result = resultItem.GetResult();
          Utility.BuildGoToDerivedResultsMenu(result, result.Measurement.ResultCollection, item.DropDownItems);
        }
      }

      return item.Visible = item.DropDownItems.Count > 0;
    }

    /// <summary>
    /// Deletes the signal path of the selection, whether the selected node is the path itself or a
    /// measurement context under it; only APException is caught and reported.
    /// </summary>
    private void menuButtonItemDeletePath_Activate(object sender, EventArgs e)
    {
      if (treeViewTests.SelectedNode != null)
      {
        var signalPath = treeViewTests.SelectedNode.Tag as SignalPathProxy;
        if (signalPath == null)
        {
          var selectedProxy = treeViewTests.SelectedNode.Tag as MeasurementContextItemProxy;
          if (selectedProxy != null)
          {
            // A context's parent is expected to carry the SignalPathProxy; if it does not, the
            // `as` cast yields null and nothing is deleted.
            var parent = treeViewTests.SelectedNode.Parent;
            signalPath = parent.Tag as SignalPathProxy;
          }
        }

        if (signalPath != null)
        {
          if (MessageBox.Show(Properties.Resources.ConfirmDeleteSignalPath,
                Properties.Resources.DeleteTitle, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
          {
            try
            {
              signalPath.Delete();
            }
            catch (APException ex)
            {
              ErrorService.ReportError(ex, false);
            }
          }
        }
      }
    }

    #endregion

    #region Event Handlers

    private void treeViewTests_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      // Double clicks are ignored while a proxy is being shown.
      if (Blocker.IsBlocked(ShowingProxy))
      {
        return;
      }

      // Just show the dialog if it is a sequence step
      if (e.Node is SequenceStepNode stepNode && !_projectLocked)
      {
        if (!Blocker.IsBlocked(ShowingProxy))
        {
          EditStep(stepNode.Proxy.StepKind);
        }
        else
        {
          OmManager.Instance.DoActionOnUiThread(() => { EditStep(stepNode.Proxy.StepKind); });
        }
      }
      else if (e.Node == _reportNode)
      {
        ShowReport();
      }
    }

    /// <summary>
    ///   Handle clicks on the action item tree nodes
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void treeViewTests_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      if (Blocker.IsBlocked(ShowingProxy))
      {
        return;
      }

      // Activate runs inside a Blocker so that selection and label handlers raised by it return
      // early.
      if (e.Node is ActionItemNode actionNode)
      {
        using (new Blocker(ShowingProxy))
        {
          actionNode.Activate();
        }
        // The left-click response is posted with BeginInvoke so it runs after this mouse event
        // finishes; _projectLocked is read when the posted delegate runs.
        if (e.Button == MouseButtons.Left)
        {
          InvokeServices.BeginInvoke(delegate { actionNode.OnMouseClick(_projectLocked); });
        }
      }
    }

    /// <summary>
    /// Handles the AfterLabelEdit event of the treeViewTests control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.NodeLabelEditEventArgs" /> instance containing the event data.</param>
    private void treeViewTests_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
      // The tree's own label change is always cancelled. A rename takes effect only through
      // proxy.Name, so a rejected name (APException) leaves the old text showing.
      ProjectItemProxy proxy = e.Node.Tag as ProjectItemProxy;
      e.CancelEdit = true;
      if (proxy == null || !proxy.CanSetName)
      {
        return;
      }

      try
      {
        // Label is null when the user cancels the edit or leaves the text unchanged, so there is
        // nothing to apply.
        if (e.Label == null)
        {
          return;
        }

        proxy.Name = e.Label;
      }
      catch (APException ex)
      {
        ErrorService.ReportError(ex, false);
      }
    }

    /// <summary>
    ///   Handles the BeforeLabelEdit event of the treeViewTests control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.NodeLabelEditEventArgs" /> instance containing the event data.</param>
    private void treeViewTests_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
      // While blocked this returns without setting CancelEdit, leaving the event's default.
      if (Blocker.IsBlocked(ShowingProxy))
      {
        return;
      }

      ProjectItemProxy projectItemProxy = e.Node.Tag as ProjectItemProxy;

      if (_projectLocked || projectItemProxy == null)
      {
        e.CancelEdit = true;
        return;
      }

      // Editing proceeds only when the project is unlocked, the tag is a ProjectItemProxy and that
      // proxy allows renaming.
      e.CancelEdit = !projectItemProxy.CanSetName;
    }

    /// <summary>
    /// Handle the rename menu item click by beginning the edit process
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void menuButtonItemRename_Activate(object sender, EventArgs e)
    {
      // BeginEdit raises BeforeLabelEdit, which may still cancel the edit.
      if (treeViewTests.SelectedNode != null)
      {
        treeViewTests.SelectedNode.BeginEdit();
      }
    }

    /// <summary>
    ///   Handle ctrl + C copy
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void treeViewTests_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // Ctrl+C copies here only when the copy button is enabled; KeyDown suppresses the keypress
      // so the tree does not also act on it.
      if (e.Control && e.KeyCode == Keys.C && toolStripButtonCopy.Enabled) // Handle ctrl + C
      {
        CopySelectedNode(treeViewTests.SelectedNode);
      }
    }

    private void treeViewTests_KeyDown(object sender, KeyEventArgs e)
    {
      // Every key is swallowed while a proxy is being shown.
      if (Blocker.IsBlocked(ShowingProxy))
      {
        e.SuppressKeyPress = true;
        e.Handled = true;
        return;
      }

      // F2 starts a rename, which BeforeLabelEdit can still refuse.
      if (e.KeyCode == Keys.F2 && treeViewTests.SelectedNode != null)
      {
        treeViewTests.SelectedNode.BeginEdit();
        e.Handled = true;
      }
      else if (e.KeyCode == Keys.Delete)
      {
        // Delete is consumed only when the delete button is enabled, and it is not applied while a
        // label is being edited, so the key still edits the label text.
        if (toolStripButtonDelete.Enabled)
        {
          if (treeViewTests.SelectedNode != null && !treeViewTests.SelectedNode.IsEditing)
          {
            DeleteSelectedNode(false);
          }

          e.Handled = true;
        }
      }
      else if (e.Control)
      {
        //Suppress ctrl+C and ctrl+V when preveiw key down didn't get hit
        if (e.KeyCode == Keys.C || e.KeyCode == Keys.V)
      {
        // Ctrl+C and Ctrl+V reaching KeyDown are swallowed so the tree's default handling never
        // runs.
        e.SuppressKeyPress = true;
        e.Handled = true;
      }
    }
    }

    #endregion

    #region Test Execution Code

    /// <summary>
    /// Add a signalpath to the project
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonItemAddSignalPath_Activate(object sender, EventArgs e)
    {
      try
      {
        TelviRix.AddSignalPath();
      }
      catch (APException ex)
      {
        ErrorService.ReportError(ex, false);
      }
    }

    /// <summary>
    /// sequence_Starting
    /// </summary>
    /// <param name="startFromTopOfSequence"></param>
    private void sequence_Starting(bool startFromTopOfSequence)
    {
      // Runs before any step handler. It records every tagged node's expansion, because
      // PostExecutingThisNode and sequence_Stopping look nodes up in _treeState.
      using (new InvokeServices.WaitingCursor())
      {
        foreach (TreeNode node in treeViewTests.Nodes)
        {
          CaptureTreeState(node);
        }

        // Images are reset only when the run starts from the top; a resumed run keeps earlier step
        // images.
        if (startFromTopOfSequence)
        {
          ResetSequenceAffectedImages();
        }
      }
    }

    private void CaptureTreeState(TreeNode node)
    {
      if (node.Tag != null)
      {
        // Entries are keyed by Tag, not by node, so a tag seen twice keeps the last node's state.
        _treeState[node.Tag] = node.IsExpanded;
      }

      foreach (TreeNode child in node.Nodes)
      {
        CaptureTreeState(child);
      }
    }

    private void buttonItemStartSequence_Activate(object sender, EventArgs e)
    {
      // The toolbar and context menu are disabled for the run, and the finally block re-enables
      // them even when the run throws.
      EnableControls(false);
      try
      {
        _currentProject.Project.RunWithErrorReporting(null, null, false);
      }
      finally
      {
        EnableControls(true);
      }
    }

    /// <summary>
    /// Runs when a sequence ends. On clean completion it resets images under the current test; any
    /// exception is wrapped as ErrorRunningSequence and reported. The finally block always
    /// re-enables controls, reselects the current test, re-collapses the active signal path if
    /// needed, and clears the snapshot.
    /// </summary>
    private void sequence_Stopping(SequenceStoppingInfo info, MeasurementProgressEventHandler progress)
    {
      using (new InvokeServices.WaitingCursor())
      {
        try
        {
          // If the sequence stopped by itself, with no errors ...
          if (info.Status == SequenceCompletedStatus.Completed && string.IsNullOrEmpty(info.ErrorMessage))
          {
            // The current context record identifies the test active at the end of the run.
            MeasurementContextKind testProxy = OmManager.Instance.Statebase.CurrentContextRecord.Value;
            MeasurementContextItemProxy proxy = _currentProject.Project.GetTestProxy(testProxy);
            if (proxy != null)
            {
              var testNode = Utility.FindNodeByTag(treeViewTests.Nodes, proxy);
              ResetSequenceAffectedImagesForNodeAndChildren(testNode);
            }
          }
        }
        catch (Exception ex)
        {
          ErrorService.ReportError(new APException(ResourceService.GetString(APError.ErrorRunningSequence),
            APError.ErrorRunningSequence, ex), false);
        }
        finally
        {
          EnableControls(true);
          UpdateSelectedNode();

          // A false entry means the active signal path was collapsed when the run began, so it is
          // collapsed again; a missing entry leaves it as it is.
          var activeSignalPath = (SignalPathProxy) _currentProject.Project.GetActiveSignalPath();
          // collapse active signal path if it wasn't expanded
          if (_treeState.ContainsKey(activeSignalPath) && !_treeState[activeSignalPath])
          {
            var signalPathNode = Utility.FindNodeByTag(treeViewTests.Nodes, activeSignalPath);
            signalPathNode.Collapse();
          }

          // Clearing ensures the next run records a fresh snapshot rather than reusing stale
          // expansion states.
          _treeState.Clear();
        }
      }
    }

    /// <summary>
    /// The main toolstrip and the context menu are always toggled together.
    /// </summary>
    private void EnableControls(bool enable)
    {
      apToolStripMain.Enabled = enable;
      apContextMenuStrip1.Enabled = enable;
    }

    /// <summary>
    /// Marks the executing test's node and its descendants as in progress. It then walks backwards
    /// over the signal-path nodes before the test's parent and collapses those recorded as
    /// collapsed. For example, with paths A, B and C, a step in C where A was collapsed and B
    /// expanded collapses A and leaves B open.
    /// </summary>
    public void sequence_PreExecutingThisNode(object sender, StepEventArgs e)
    {
      MeasurementContextItemProxy testProxy = _currentProject.Project.GetTestProxy(e.Step.Context);
      var testNode = Utility.FindNodeByTag(treeViewTests.Nodes, testProxy);
      if (testNode != null)
      {
        UpdateImageForNodeAndChildren(testNode, (int)ImageDescriptor.SequenceInProgress);
        // The test node is expected to sit under a signal-path node; only earlier siblings are
        // visited, never later ones.
        var signalPath = testNode.Parent;
        for (var previousSignalPath = signalPath.PrevNode; previousSignalPath != null; previousSignalPath = previousSignalPath.PrevNode)
        {
          if (previousSignalPath.Tag != null && _treeState.ContainsKey(previousSignalPath.Tag) &&
              !_treeState[previousSignalPath.Tag])
          {
            // Rollup all other signal paths in inactive state.
            previousSignalPath.Collapse();
          }
        }
      }
    }

    public void sequence_PostExecutingThisNode(object sender, PostStepEventArgs e)
    {
      MeasurementContextItemProxy testProxy = _currentProject.Project.GetTestProxy(e.Step.Context);
      var testNode = Utility.FindNodeByTag(treeViewTests.Nodes, testProxy);
      // _treeState is indexed directly, so the test's tag must have been captured by
      // sequence_Starting.
      if (testNode != null && !_treeState[testNode.Tag])
      {
        testNode.Collapse();
      }

      // Process all pending paint, update and other interface messages
      DalleVex.Common.Controls.Utility.PeekAndPumpMessages(IntPtr.Zero,
        DalleVex.Common.Controls.Utility.PeekAndPumpMessageType.PaintMessages, false);
    }


    /// <summary>
    /// An index of -1 clears images through SetNodeImageIndex. Any other index is applied to each
    /// non-step node, and the same index is passed down to every descendant.
    /// </summary>
    private static void UpdateImageForNodeAndChildren(TreeNode node, int imageIndex)
    {
      if (imageIndex == -1)
      {
        SetNodeImageIndex(node, null);
      }
      else
      {
        // Sequence-step and action nodes keep their own images, but their children are still
        // visited.
        bool IsSequenceStep() => node is SequenceStepNode || node is ActionItemNode;

        if (!IsSequenceStep())
        {
          var imageIndexToUse = imageIndex;
          // A folder-like node (Folder or any sequence-folder image) gets SequenceFolderInProgress
          // instead; for example, a node showing SequenceFolderPass becomes
          // SequenceFolderInProgress, not SequenceInProgress.
          if (imageIndex == (int)ImageDescriptor.SequenceInProgress)
          {
            // Active node so check to see if it in an error state and preserve the error image
            if (node.ImageIndex == (int)ImageDescriptor.Folder || node.ImageIndex == (int)ImageDescriptor.SequenceFolderInProgress ||
                node.ImageIndex == (int)ImageDescriptor.SequenceFolderPass || node.ImageIndex == (int)ImageDescriptor.SequenceFolderFail)
            {
              imageIndexToUse = (int)ImageDescriptor.SequenceFolderInProgress;
            }
          }
          node.ImageIndex = imageIndexToUse;
          node.SelectedImageIndex = imageIndexToUse;
        }
      }

      if (node != null)
      {
        foreach (TreeNode child in node.Nodes)
        {
          UpdateImageForNodeAndChildren(child, imageIndex);
        }
      }
    }

    /// <summary>
    ///   Resets image states to pre sequence run states.
    /// </summary>
    private void ResetSequenceAffectedImages()
    {
      // Only the first root node and its subtree are reset.
      TreeNode topNode = treeViewTests.Nodes[0];
      ResetSequenceAffectedImagesForNodeAndChildren(topNode);
    }

    /// <summary>
    ///   Resets image states to pre sequence run state for the specified node
    ///   and all of its children.
    /// </summary>
    /// <param name="node"></param>
    private static void ResetSequenceAffectedImagesForNodeAndChildren(TreeNode node)
    {
      // Applied depth-first, so the whole subtree is reset regardless of each node's current
      // image.
      SetNodeImageIndex(node, null); // Reset node image index

      foreach (TreeNode child in node.Nodes)
      {
        // Reset children image index
        ResetSequenceAffectedImagesForNodeAndChildren(child);
      }
    }

    #endregion

    #region Menu Handlers

    private void editPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ShowPropertiesDialog(treeViewTests.SelectedNode);
    }

    /// <summary>
    /// Dispatches on the node: report node, data node (whose Tag must be DataOutputSettings),
    /// sequence manager, or otherwise the measurement dialog.
    /// </summary>
    private void ShowPropertiesDialog(TreeNode node)
    {
      if (node == _reportNode)
      {
        _currentProject.ReportObject.ShowPropertiesDialog(this, false);
      }
      else if (node == _dataNode)
      {
        using (DataOutputSettingsDialog d = new DataOutputSettingsDialog((DataOutputSettings) node.Tag))
        {
          d.ShowDialog(this.FindOwnerForm());
        }
      }
      else if (node.Tag is SignalPathManager)
      {
        _currentProject.ShowSequencePropertiesDialog();
      }
      else
      {
        ShowSequenceStepDialog(node);
      }
    }

    private void ShowSequenceStepDialog(TreeNode node)
    {
      // A result node is redirected to its parent context, so results open their measurement's
      // properties; other nodes open nothing.
      if (node.Tag is ResultItemProxy)
      {
        node = node.Parent;
      }

      if (node.Tag is MeasurementContextItemProxy)
      {
        MeasurementContextItemProxy measurementContext = (MeasurementContextItemProxy) node.Tag;
        using (MeasurementPropertiesDialog d = new MeasurementPropertiesDialog(measurementContext.GetMeasurement(true)))
        {
          d.ShowDialog(this.FindOwnerForm());
        }

        // After the modal dialog closes, selection is resynchronised with the current context
        // record.
        UpdateSelectedNode();
      }
    }


    /// <summary>
    /// Selects the node of the current context record. If the project has no proxy for that record,
    /// the selection is left unchanged.
    /// </summary>
    private void UpdateSelectedNode()
    {
      // Update selected node to show proper test name - might have changed by sequence steps
      MeasurementContextKind value = OmManager.Instance.Statebase.CurrentContextRecord.Value;
      MeasurementContextItemProxy testProxy = _currentProject.Project.GetTestProxy(value);
      TreeNode node = treeViewTests.SelectedNode;
      TreeNode testNode = null;
      if (testProxy != null)
      {
        node = DalleVex.Common.Controls.Utility.FindNodeByTag(treeViewTests.Nodes, testProxy);
        testNode = node;
      }

      // Assigning only on change avoids raising selection events for the same node.
      if (treeViewTests.SelectedNode != node)
      {
        treeViewTests.SelectedNode = node;
      }

      // Expand test node to show measurements in project panel
      if (testNode != null && testNode.IsExpanded == false)
      {
        testNode.Expand();
      }
    }

    #endregion

    #region Event Handlers

    private void treeViewTests_BeforeSelect(object sender, TreeViewCancelEventArgs e)
    {
      // While a proxy is being shown, every selection change is cancelled.
      if (Blocker.IsBlocked(ShowingProxy))
      {
        e.Cancel = true;
        return;
      }

      // Cancel if it is an action node
      e.Cancel = e.Node is ActionItemNode;
    }

    /// <summary>
    /// The main-form go-to items may be absent, hence the null checks; the tree's own menu items
    /// are always cleared.
    /// </summary>
    private void ClearResultMenus()
    {
      if (_menuItemMainFormGoToSourceResult != null)
      {
        Utility.ClearGoToResultMenuItems(_menuItemMainFormGoToSourceResult.DropDownItems);
      }

      if (_menuItemMainFormGoToDerivedResult != null)
      {
        Utility.ClearGoToResultMenuItems(_menuItemMainFormGoToDerivedResult.DropDownItems);
      }

      Utility.ClearGoToResultMenuItems(goToSourceToolStripMenuItem.DropDownItems);
      Utility.ClearGoToResultMenuItems(goToDerivedToolStripMenuItem.DropDownItems);
    }

    private void treeViewTests_AfterSelect(object sender, TreeViewEventArgs e)
    {
      if (Blocker.IsBlocked(ShowingProxy))
      {
        return;
      }

      // Go-to menus are cleared on each unblocked selection and rebuilt by the SetGoTo…State
      // methods when queried.
      ClearResultMenus();
      // Only user-driven selection shows the proxy; programmatic selection skips straight to the
      // toolbar update.
      if (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard)
      {
        // If the selectd node for report or data, ignore it if keyboard nav
        if ((e.Node == _reportNode || e.Node == _dataNode) && e.Action == TreeViewAction.ByKeyboard)
        {
          // This early return also skips UpdateProjectTreeToolbarButtons.
          return; // Don't select the report node or data node
        }

        if (!e.Node.IsExpanded)
        {
          e.Node.Expand();
        }

        ProjectItemProxy item = e.Node.Tag as ProjectItemProxy;
        if (item != null)
        {
          // The Blocker keeps events raised by item.Show from re-entering these handlers, and
          // BeginUpdate/EndUpdate hold redrawing until Show completes.
          using (new Blocker(ShowingProxy))
          {
            treeViewTests.BeginUpdate();
            item.Show();
            // On a mouse click it selects and opens, but does not update the selected panel because
            // the BeforeSelect has proxy show event's blocker enabled
            // So update selected node to make it happen
            treeViewTests.SelectedNode = e.Node;
            treeViewTests.EndUpdate();
          }
        }

        // Keep focus on the tree when changing nodes via key navigation
        if (e.Action == TreeViewAction.ByKeyboard)
        {


          treeViewTests.Focus();
        }
      }

      UpdateProjectTreeToolbarButtons();
    }

    #endregion

    /// <summary>
    /// A locked project or empty selection disables paste, copy, delete and add-measurement.
    /// Otherwise the paste state is posted with BeginInvoke, which needs a created handle, and copy
    /// and delete follow the proxy's flags.
    /// </summary>
    private void UpdateProjectTreeToolbarButtons()
    {
      if (_projectLocked || treeViewTests.SelectedNode == null)
      {
        pasteToolStripMenuItem.Enabled = false;
        copyToolStripMenuItem.Enabled = false;
        toolStripButtonDelete.Enabled = false;
        toolStripButtonAddMeasurement.Enabled = false;
        return;
      }

      TreeNode selNode = treeViewTests.SelectedNode;

      if (IsHandleCreated)
      {
        BeginInvoke(new MethodInvoker(UpdatePasteButton));
      }

      var proxy = selNode.Tag as ProjectItemProxy;
      // A tag that is not a ProjectItemProxy yields false for both copy and delete.
      var canCopy = proxy?.CanCopy ?? false;
      var canDelete = proxy?.CanDelete ?? false;
      toolStripButtonDelete.Enabled = canDelete;

      toolStripButtonAddMeasurement.Enabled = selNode.Tag is ProjectItemProxy || selNode.Tag is SignalPathProxy;

      copyToolStripMenuItem.Enabled = canCopy;
      toolStripButtonCopy.Enabled = canCopy;
    }

    private void UpdatePasteButton()
    {
      // This runs later through BeginInvoke, so it re-checks that the control still exists.
      if (_disposed || !IsHandleCreated)
      {
        return;
      }

      TreeNode selNode = treeViewTests.SelectedNode;
      if (selNode == null)
      {
        return;
      }

      bool pasteEnabled;
      // Get clipboard data to paste
      if (Clipboard.ContainsData("SequenceStepData"))
      {
        // Make sure selNode is a sequence
        if (!(selNode.Tag is SequenceStepCollectionProxy))
        {
          if (selNode.Tag is SequenceStepItemProxy)
          {
            selNode = selNode.Parent;
          }

          pasteEnabled = selNode.Tag is SequenceStepCollectionProxy;
        }
        else
        {
          pasteEnabled = true;
        }
      }
      else
      {
        // Signal-path or test data enables paste on any selected node.
        pasteEnabled = Clipboard.ContainsData(ClipboardData.GetClipboardTypeName(ClipboardDataType.SignalPath)) ||
                       Clipboard.ContainsData(ClipboardData.GetClipboardTypeName(ClipboardDataType.Test));
      }

      // Only the menu item also honours the Pasting blocker; the toolbar button ignores it.
      pasteToolStripMenuItem.Enabled = pasteEnabled && !Blocker.IsBlocked(Pasting);
      toolStripButtonPaste.Enabled = pasteEnabled;
    }

    private void menuButtonItemHelp_Activate(object sender, EventArgs e)
    {
      // Help follows the right-clicked node (_contextMenuNode), not the selection, and does
      // nothing when it has no help id.
      if (_contextMenuNode != null && _contextMenuNode.HelpId != HelpContextId.None)
      {
        helpContextProvider1.CustomHelpFile = _contextMenuNode.CustomHelpFilelName;
        helpContextProvider1.SetContextId(treeViewTests, _contextMenuNode.HelpId);
        helpContextProvider1.ShowHelp(treeViewTests, null);
      }
    }

    private void menuButtonItemUncheckAll_Activate(object sender, EventArgs e)
    {
      if (treeViewTests.SelectedNode != null)
      {
        // Changes for the whole subtree are gathered first and committed in a single
        // CommitMultipleChanges call.
        List<StatebaseChange> checkChanges = new List<StatebaseChange>();
        CheckAllChildren(treeViewTests.SelectedNode, false, checkChanges);
        OmManager.Instance.CommitMultipleChanges(checkChanges, false);
      }
    }

    private void menuButtonItemCheckAll_Activate(object sender, EventArgs e)
    {
      if (treeViewTests.SelectedNode != null)
      {
        var checkChanges = new List<StatebaseChange>();
        CheckAllChildren(treeViewTests.SelectedNode, true, checkChanges);
        OmManager.Instance.CommitMultipleChanges(checkChanges, false);
      }
    }

    /// <summary>
    /// Includes the starting node and adds a ScalarChange for each node with a visible checkbox.
    /// Recursion continues through nodes with hidden checkboxes but stops at any node that is not a
    /// ProjectItemTreeNode, skipping its descendants.
    /// </summary>
    private static void CheckAllChildren(TreeNode node, bool checkedState,
      ICollection<StatebaseChange> checkChanges)
    {
      if (node is ProjectItemTreeNode child)
      {
        if (child.CheckBoxVisible)
        {
          checkChanges.Add(new ScalarChange(child.CheckedStateVar, checkedState));
        }

        foreach (TreeNode nodeChild in node.Nodes)
        {
          CheckAllChildren(nodeChild, checkedState, checkChanges);
        }
      }
    }

    private void treeViewTests_BeforeCheck(object sender, TreeViewCancelEventArgs e)
    {
      // With the project locked and not a production test, user check changes are cancelled, while
      // programmatic ones pass.
      if (_projectLocked && _currentProject.Project.ProductionTest == false)
      {
        if (e.Action == TreeViewAction.ByKeyboard || e.Action == TreeViewAction.ByMouse)
        {
          // Don't allow the user change the checked state when the project is locked
          e.Cancel = true;
        }
      }
      else if (e.Node is ActionItemNode node && e.Action == TreeViewAction.ByMouse)
      {
        // A mouse check on an action node is cancelled and treated as a click; this branch runs
        // when the project is unlocked or is a production test.
        e.Cancel = true;
        node.OnMouseClick(false);
      }
    }

    private void menuButtonItemDeleteMeasurement_Activate(object sender, EventArgs e)
    {
      // Only a selected measurement-context node is handled; confirmation quotes the node's text.
      if (treeViewTests.SelectedNode != null && treeViewTests.SelectedNode.Tag is MeasurementContextItemProxy)
      {
        try
        {
          string areYouSure = string.Format(Properties.Resources.AreYouSureDeleteQuote,
            treeViewTests.SelectedNode.Text);
          if (MessageBox.Show(areYouSure, Properties.Resources.DeleteTitle, MessageBoxButtons.YesNo) ==
              DialogResult.Yes)
          {
            // The measurement is removed by deleting its context record from the parent signal
            // path's Contexts.
            SignalPathProxy signalPath = (SignalPathProxy)treeViewTests.SelectedNode.Parent.Tag;
            MeasurementContextItemProxy context = (MeasurementContextItemProxy)treeViewTests.SelectedNode.Tag;
            signalPath.SignalPathRecord.Contexts.Remove(context.ContextRecord);
          }
        }
        catch (APException ex)
        {
          ErrorService.ReportError(ex, false);
        }
      }
    }

    private void menuButtonItemDeleteUncheckedMeasurements_Activate(object sender, EventArgs e)
    {
      // All the work is done by DeleteUncheckedMeasurements.
      DeleteUncheckedMeasurements();
    }
  }
}
