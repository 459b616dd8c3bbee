using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.API;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Forms
{
  internal partial class ProjectTree : UserControl
  {
    private TreeNode InitializeResultNode(ResultItemProxy resultProxy, bool subscribeToEvents)
    {
      ResultTreeNode treeNodeResult = new ResultTreeNode(resultProxy);
      // Nodes built with false have no name, validity or visibility handlers attached.
      // UnsubscribeFromEvents removes these by delegate, which is harmless if they were never
      // added.
      if (subscribeToEvents)
      {
        resultProxy.NameChanged += new EventHandler(ProjectItem_NameChanged);
        resultProxy.IsValidChanged += new EventHandler(Node_IsValidChanged);
        resultProxy.IsVisibleChanged += new EventHandler(ProjectItem_IsVisibleChanged);
      }
      return (TreeNode) treeNodeResult;
    }

    private void measurementProxy_NodeRemoved(object sender, EventArgs e)
    {
      TreeNode nodeByTag = Utility.FindNodeByTag(this.treeViewTests.Nodes, sender);
      if (nodeByTag == null)
        return;
      // The node is detached first and then walked recursively. Handlers on its whole subtree are
      // removed and each item node is disconnected.
      nodeByTag.Remove();
      this.UnsubscribeFromEvents(nodeByTag);
    }

    private TreeNode AddMeasurementResultNode(
      TreeNode parentNode,
      ResultItemProxy resultProxy,
      TreeNode insertAfterNode)
    {
      TreeNode resultNode = this.InitializeResultNode(resultProxy, true);
      MeasurementContextItemProxy itemProxy = resultProxy.MeasurementContextProxy;
      // Inserting at the index after insertAfterNode keeps new results beside the given sibling. A
      // null sibling appends at the end.
      if (insertAfterNode != null)
        parentNode.Nodes.Insert(insertAfterNode.Index + 1, resultNode);
      else
        parentNode.Nodes.Add(resultNode);
      return resultNode;
    }

    private static int GetMeasurementNodeImageIndex(
      ISequenceResultCollection sequenceResults)
    {
      // Worked values: a null collection gives 7. An empty collection with errors gives 55, and an
      // empty one without errors gives 7. A non-empty collection gives 72 only when limits passed
      // and there are no errors, otherwise 73.
      if (sequenceResults != null)
      {
        if (sequenceResults.Count > 0)
        {
          if (!sequenceResults.PassedLimitChecks || sequenceResults.HasErrors)
            return 73;
          return 72;
        }
        if (sequenceResults.HasErrors)
          return 55;
      }
      return 7;
    }

    private static int GetResultNodeImageIndex(
      ISequenceResultCollection sequenceResults,
      long resultId)
    {
      if (sequenceResults != null)
      {
        foreach (SequenceResult sequenceResult in (System.Collections.IEnumerable) sequenceResults)
        {
          // The first entry with a matching ID decides the index. Passing needs both PassedResult
          // and an empty error message.
          if ((long) sequenceResult.ResultID == resultId)
            return sequenceResult.PassedResult && string.IsNullOrEmpty(sequenceResult.ErrorMessage) ? 54 : 55;
        }
        // When no entry matches, a collection-level error still gives 55. Otherwise the node gets
        // 0.
        if (sequenceResults.HasErrors)
          return 55;
      }
      return 0;
    }

    private static void SetNodeImageIndex(TreeNode node, ISequenceResultCollection sequenceResults)
    {
      if (node == null)
        return;
      MeasurementContextItemProxy measurementProxy;
      if ((measurementProxy = node.Tag as MeasurementContextItemProxy) != null)
      {
        int num = 0;
        // An invalid item takes this index whatever its results say. Result lookups are skipped
        // entirely.
        if (!measurementProxy.IsValid)
        {
          num = 103;
        }
        else
        {
          if (sequenceResults != null)
            num = ProjectTree.GetMeasurementNodeImageIndex(sequenceResults);
          else if (measurementProxy.Results.Length != 0)
            num = 7;
          BaseMeasurement measurement = measurementProxy.GetMeasurement(false);
          // The measurement's own results are read only when no collection was passed in. A
          // collection supplied by the caller always wins over the stored one.
          if (measurement != null && sequenceResults == null)
          {
            ISequenceResultCollection sequenceResults1 = measurement.SequenceResults;
            if (sequenceResults1 != null)
              num = ProjectTree.GetMeasurementNodeImageIndex(sequenceResults1);
          }
          // When the measurement has no result children, the measurement-style index is swapped
          // for its result-style counterpart: 7 becomes 0, 72 becomes 54, 73 becomes 55. Any other
          // value, such as 55 from an empty collection with errors, is kept as is.
          if (measurementProxy.Results.Length == 0)
          {
            switch (num)
            {
              case 7:
                num = 0;
                break;
              case 72:
                num = 54;
                break;
              case 73:
                num = 55;
                break;
            }
          }
        }
        node.ImageIndex = num;
        node.SelectedImageIndex = num;
        // Children get the same collection, so each result child looks itself up by result ID in
        // the parent's collection. When it is null, each child reads from its own measurement
        // instead.
        foreach (TreeNode node1 in node.Nodes)
          ProjectTree.SetNodeImageIndex(node1, sequenceResults);
        // Measurement nodes return here. Only result nodes and untagged nodes reach the
        // sequence-step check below.
        return;
      }
      else
      {
        ResultItemProxy resultProxy;
        if ((resultProxy = node.Tag as ResultItemProxy) != null)
        {
          int num;
          if (!resultProxy.IsValid)
            num = 103;
          else if (sequenceResults != null)
          {
            num = ProjectTree.GetResultNodeImageIndex(sequenceResults, (long) resultProxy.ResultKind.ResultID);
          }
          else
          {
            BaseMeasurement measurement = resultProxy.GetMeasurement(false);
            if (measurement != null && measurement.SequenceResults != null)
            {
              ISequenceResultCollection sequenceResults2 = measurement.SequenceResults;
              num = sequenceResults2.HasErrors ? 55 : 0;
              long resultId = (long) resultProxy.ResultKind.ResultID;
              // This mirrors GetResultNodeImageIndex, except that HasErrors sets the default
              // before the search. A match then overrides that default.
              foreach (SequenceResult sequenceResult in (System.Collections.IEnumerable) sequenceResults2)
              {
                if ((long) sequenceResult.ResultID == resultId)
                {
                  num = sequenceResult.PassedResult && string.IsNullOrEmpty(sequenceResult.ErrorMessage) ? 54 : 55;
                  break;
                }
              }
            }
            else
              num = 0;
          }
          node.ImageIndex = num;
          node.SelectedImageIndex = num;
        }
      }
      // A SequenceStepCollectionNode always gets index 7, for both normal and selected images.
      if (!(node is SequenceStepCollectionNode))
        return;
      node.ImageIndex = 7;
      node.SelectedImageIndex = node.ImageIndex;
    }

    private void Node_IsValidChanged(object sender, EventArgs e)
    {
      TreeNode nodeByTag = Utility.FindNodeByTag(this.treeViewTests.Nodes, sender);
      ProjectTree.SetNodeImageIndex(nodeByTag, (ISequenceResultCollection) null);
    }

    private void measurementProxy_SequenceResultsChanged(object sender, EventArgs e)
    {
      TreeNode nodeByTag = Utility.FindNodeByTag(this.treeViewTests.Nodes, sender);
      UpdateImageForNodeAndChildren(nodeByTag, -1);
    }

    private void ReportObject_SequenceResultsChanged(
      MeasurementContextItemProxy measurementContextProxy,
      ISequenceResultCollection sequenceResults)
    {
      TreeNode nodeByTag = Utility.FindNodeByTag(this.treeViewTests.Nodes, (object) measurementContextProxy);
      ProjectTree.SetNodeImageIndex(nodeByTag, sequenceResults);
    }

    private void ProjectItem_NameChanged(object sender, EventArgs e)
    {
      ProjectItemProxy projectItemProxy;
      if ((projectItemProxy = sender as ProjectItemProxy) == null)
        return;
      TreeNode nodeByTag = Utility.FindNodeByTag(this.treeViewTests.Nodes, projectItemProxy);
      if (nodeByTag != null)
        nodeByTag.Text = projectItemProxy.Name;
    }

    private void CurrentContextRecord_ValueChanged(object sender, EventArgs e) => this.UpdateSelectedNode();

    private void ProjectItem_IsVisibleChanged(object sender, EventArgs e)
    {
      ProjectItemProxy treeNodeItem;
      if ((treeNodeItem = sender as ProjectItemProxy) == null || !treeNodeItem.IsVisible)
        return;
      TreeNode nodeByTag = Utility.FindNodeByTag(this.treeViewTests.Nodes, treeNodeItem);
      if (nodeByTag == null || nodeByTag == this.treeViewTests.SelectedNode)
        return;
      // If the current selection is a child of the shown node, the selection is left alone. This
      // keeps a visible item from pulling focus away from its own child.
      bool selectNode = true;
      if (this.treeViewTests.SelectedNode != null && this.treeViewTests.SelectedNode.Parent == nodeByTag)
        selectNode = false;
      if (!selectNode)
        return;
      this.treeViewTests.SelectedNode = nodeByTag;
      nodeByTag.EnsureVisible();
    }

    private void UnsubscribeFromEvents(TreeNodeCollection nodes)
    {
      foreach (TreeNode node in nodes)
        this.UnsubscribeFromEvents(node);
    }

    private void UnsubscribeFromEvents(TreeNode node)
    {
      ProjectItemTreeNode projectItemTreeNode = node as ProjectItemTreeNode;
      if (projectItemTreeNode != null)
      {
        if (projectItemTreeNode.Tag is SignalPathProxy tag1)
          tag1.MeasurementCollection.ContextMoved -= new DynamicMeasurementCollection.MeasurementContextInsertedHandler(this.MeasurementCollection_ContextMoved);
        if (node.Tag is ProjectItemProxy tag2)
        {
          tag2.IsVisibleChanged -= new EventHandler(this.ProjectItem_IsVisibleChanged);
          tag2.NameChanged -= new EventHandler(this.ProjectItem_NameChanged);
          tag2.IsValidChanged -= new EventHandler(this.Node_IsValidChanged);
          tag2.NodeRemoved -= new EventHandler(this.measurementProxy_NodeRemoved);
        }
        if (node.Tag is MeasurementContextItemProxy tag3)
        {
          tag3.SequenceResultsChanged -= new EventHandler(this.measurementProxy_SequenceResultsChanged);
          tag3.ResultCollectionChanged -= new MeasurementContextItemProxy.ResultMovedHandler(this.MeasurementProxyResultCollectionChanged);
        }
      }
      // Children are unsubscribed before this node's Disconnect, so the subtree is released from
      // the leaves upward.
      this.UnsubscribeFromEvents(node.Nodes);
      projectItemTreeNode?.Disconnect();
    }

    private void LoadTree()
    {
      // The image list is saved here and restored in finally. The tree gets its images back even
      // if building throws.
      ImageList imageList = this.treeViewTests.ImageList;
      this.treeViewTests.BeginUpdate();
      try
      {
        this.treeViewTests.LabelEdit = false;
        // Old handlers are removed before the nodes are cleared. Otherwise the proxies would keep
        // raising events into discarded nodes.
        this.ClearResultMenus();
        this.UnsubscribeFromEvents(this.treeViewTests.Nodes);
        ProjectFile project1 = this._currentProject?.Project;
        // Paired with the re-subscription below, so each load leaves exactly one
        // Project_NameChanged handler.
        if (project1 != null)
          project1.NameChanged -= new EventHandler(this.Project_NameChanged);
        this._treeState.Clear();
        // State is captured from the old root before Reset and Clear throw the nodes away.
        if (this.treeViewTests.Nodes.Count > 0)
          this.CaptureTreeState(this.treeViewTests.Nodes[0]);
        this.treeViewTests.Reset();
        this.treeViewTests.ImageList = (ImageList) null;
        this.treeViewTests.Nodes.Clear();
        // The root is tagged with the SignalPaths collection, not the project.
        // Project_NameChanged, the add-signal-path menu and SetDeleteUnusedResultsState all find
        // the root by comparing against this reference.
        ProjectItemTreeNode projectItemTreeNode1 = new ProjectItemTreeNode(project1.Name, 7, 7, HelpContextId.Project) { Tag = (object) project1.SignalPaths };
        this.treeViewTests.Nodes.Add((TreeNode) projectItemTreeNode1);
        projectItemTreeNode1.Nodes.Add((TreeNode) new ProjectSettingsTreeNode(project1));
        SequenceStepCollectionNode stepCollectionNode1 = new SequenceStepCollectionNode(project1.PreSequenceStepsProxy, this._sharedMenuItems, this.sequenceStepMenuProvider1, null) { ContextMenuStrip = (ContextMenuStrip) this.apContextMenuStripSteps };
        projectItemTreeNode1.Nodes.Add((TreeNode) stepCollectionNode1);
        foreach (SignalPathProxy signalPath in project1.SignalPaths)
          this.BuildMeasurementSubTree((TreeNode) projectItemTreeNode1, signalPath);
        TreeNode treeNode = (TreeNode) new AddSignalPathNode(project1.SignalPaths);
        projectItemTreeNode1.Nodes.Add(treeNode);
        // The report and data nodes are kept in fields. The context menu recognises them by
        // reference, not by tag type.
        this._reportNode = new ProjectItemTreeNode((string) Resources.Report, 3, 3, this._currentProject.ReportObject.CheckedStateVar, HelpContextId.ReportSettings) { Tag = (object) project1.Report };
        this._dataNode = new ProjectItemTreeNode((string) Resources.DataNode, 163, 163, project1.Statebase.Sequencer.AppendDataToTable.CurrentState, HelpContextId.DataOutput) { Tag = (object) project1.DataOutputSettings, ForeColor = this._projectLocked ? SystemColors.GrayText : SystemColors.WindowText };
        // The report and data nodes are handed to the post-sequence collection node rather than
        // added to the root here.
        SequenceStepCollectionNode stepCollectionNode2 = new SequenceStepCollectionNode(project1.PostSequenceStepsProxy, this._sharedMenuItems, this.sequenceStepMenuProvider1, new TreeNode[2]{ this._reportNode, this._dataNode }) { ContextMenuStrip = (ContextMenuStrip) this.apContextMenuStripSteps };
        projectItemTreeNode1.Nodes.Add((TreeNode) stepCollectionNode2);
        projectItemTreeNode1.Expand();
        stepCollectionNode2.Expand();
        // The captured state is cleared again once the rebuild is done, so it does not carry into
        // the next load.
        this._treeState.Clear();
        project1.NameChanged += new EventHandler(this.Project_NameChanged);
        // This runs after the new nodes exist, so the current context record can be matched to a
        // node.
        this.UpdateSelectedNode();
      }
      finally
      {
        this.treeViewTests.ImageList = imageList;
        this.treeViewTests.LabelEdit = true;
        this.treeViewTests.EndUpdate();
      }
    }

    private void Project_NameChanged(object sender, EventArgs e)
    {
      TreeNode nodeByTag = Utility.FindNodeByTag(this.treeViewTests.Nodes, (object) this._currentProject.Project.SignalPaths);
      if (nodeByTag != null)
        nodeByTag.Text = this._currentProject.Project.Name;
    }

    private void SignalPaths_ItemInserted(int index) => this.LoadTree();

    private void SignalPaths_ItemRemoved(int index) => this.LoadTree();

    private void SignalPathManager_ItemMoved(ISignalPath signalPath, int index)
    {
      this.LoadTree();
      this.UpdateSelectedNode();
    }

    private void toolStripMenuItemAddPath_Click(object sender, EventArgs e) => TelviRix.AddSignalPath();

    private void treeViewTests_AfterCheck(object sender, TreeViewEventArgs e)
    {
      if (!(e.Node is ProjectItemTreeNode projectItemTreeNode) || !projectItemTreeNode.CheckBoxVisible)
        return;
      IBoolKind_ReadWrite checkedStateVar = projectItemTreeNode.CheckedStateVar;
      // When the state variable already matches the checkbox, nothing is written.
      if (checkedStateVar.Value == e.Node.Checked)
        return;
      checkedStateVar.Value = e.Node.Checked;
      // The value is read back after writing, so the checkbox shows whatever the state variable
      // accepted.
      e.Node.Checked = checkedStateVar.Value;
    }

    private bool CanCheckAnyNodes(ProjectItemTreeNode node)
    {
      if (this._projectLocked)
        return false;
      ProjectItemProxy tag = node.Tag as ProjectItemProxy;
      if (tag != null && !tag.IsValid)
        return false;
      // A leaf counts as checkable. A parent counts only if some descendant is checkable, so the
      // search stops at the first one.
      if (node.Nodes.Count <= 0)
        return true;
      foreach (ProjectItemTreeNode node1 in node.Nodes)
      {
        if (this.CanCheckAnyNodes(node1))
          return true;
      }
      return false;
    }

    private void apContextMenuStrip1_Opening(object sender, CancelEventArgs e)
    {
      ProjectItemTreeNode selectedNode = this.treeViewTests.SelectedNode as ProjectItemTreeNode;
      bool editVisible = false;
      Point localPoint = System.Windows.Forms.Cursor.Position;
      // The menu is built for the node under the cursor, not the previous selection. That node is
      // also made the selection.
      ProjectItemTreeNode nodeAt = this.treeViewTests.GetNodeAt(this.treeViewTests.PointToClient(localPoint)) as ProjectItemTreeNode;
      this._contextMenuNode = nodeAt;
      ProjectItemTreeNode contextMenuNode = this._contextMenuNode;
      bool anyVisible = false;
      if (nodeAt != null)
      {
        object tag = nodeAt.Tag;
        this.treeViewTests.SelectedNode = (TreeNode) nodeAt;
        ProjectItemProxy projectItemProxy1 = tag as ProjectItemProxy;
        if (projectItemProxy1 != null)
        {
          projectItemProxy1.Show();
          // The node found at opening is restored after Show(), so the later checks use the node
          // that was right-clicked.
          this._contextMenuNode = contextMenuNode;
        }
        // Both the old and the new selection are repainted when they differ.
        if (selectedNode != nodeAt)
        {
          Utility.InvalidateTreeNodeRect(this.treeViewTests, (TreeNode) selectedNode);
          Utility.InvalidateTreeNodeRect(this.treeViewTests, (TreeNode) nodeAt);
        }
        bool startVisible = false;
        startVisible |= this.startSequenceFromHereToolStripMenuItem.Visible = tag is MeasurementContextItemProxy || tag is SignalPathProxy;
        startVisible |= this.startSelectedMeasurementToolStripMenuItem.Visible = tag is MeasurementContextItemProxy;
        startVisible |= this.startSelectedSignalPathToolStripMenuItem.Visible = tag is ISignalPath;
        this.toolStripSeparatorStart.Visible = startVisible;
        anyVisible |= startVisible;
        bool signalPathVisible = false;
        signalPathVisible |= this.addSignalPathToolStripMenuItem.Visible = tag == (object) this._currentProject.Project.SignalPaths && !this._projectLocked;
        this.toolStripSeparatorSignalPath.Visible = signalPathVisible;
        anyVisible |= signalPathVisible;
        bool renameVisible = projectItemProxy1 != null && projectItemProxy1.CanSetName && !this._projectLocked;
        bool isReportNode = nodeAt == this._reportNode;
        bool isDataNode = nodeAt == this._dataNode;
        this.renameToolStripMenuItem.Visible = renameVisible;
        renameVisible |= this.clearReportDataToolStripMenuItem.Visible = isReportNode;
        this.toolStripSeparatorRename.Visible = renameVisible;
        this.showReportToolStripMenuItem.Visible = isReportNode;
        anyVisible |= renameVisible;
        anyVisible |= isReportNode;
        this.editPropertiesToolStripMenuItem.Text = tag is MeasurementContextItemProxy ? Resources.MeasurementSequenceSettings : Resources.EditProperties;
        editVisible |= this.editPropertiesToolStripMenuItem.Visible = (isReportNode | isDataNode || tag is MeasurementContextItemProxy) && !this._projectLocked;
        editVisible |= this.projectSequencePropertiesToolStripMenuItem.Visible = tag is SignalPathManager && !this._projectLocked;
        anyVisible |= editVisible;
        bool checkVisible = false;
        checkVisible |= this.uncheckAllToolStripMenuItem.Visible = nodeAt.Nodes.Count > 0 && this.CanCheckAnyNodes(nodeAt);
        checkVisible |= this.checkAllToolStripMenuItem.Visible = nodeAt.Nodes.Count > 0 && this.CanCheckAnyNodes(nodeAt);
        this.toolStripSeparatorCheck.Visible = checkVisible;
        anyVisible |= checkVisible;
        bool expandCollapseVisible = false;
        expandCollapseVisible |= this.expandAllToolStripMenuItem.Visible = nodeAt != null && nodeAt.Nodes.Count > 0 && !Utility.AreAllChildrenExpanded((TreeNode) nodeAt);
        expandCollapseVisible |= this.collapseAllToolStripMenuItem.Visible = nodeAt != null && nodeAt.Nodes.Count > 0 && nodeAt.IsExpanded;
        this.toolStripSeparatorExpandCollapse.Visible = expandCollapseVisible;
        anyVisible |= expandCollapseVisible;
        bool clipboardVisible = false;
        clipboardVisible |= this.copyToolStripMenuItem.Visible = tag is MeasurementContextItemProxy || tag is SignalPathProxy;
        clipboardVisible |= this.pasteToolStripMenuItem.Visible = (tag is MeasurementContextItemProxy || tag is SignalPathProxy) && !this._projectLocked;
        this.pasteToolStripMenuItem.Enabled = (Clipboard.ContainsData(ClipboardData.GetClipboardTypeName(ClipboardDataType.MeasurementContext)) || Clipboard.ContainsData(ClipboardData.GetClipboardTypeName(ClipboardDataType.SignalPath))) && !this._projectLocked && !Blocker.IsBlocked(Pasting);
        this.toolStripSeparatorClipboard.Visible = clipboardVisible;
        anyVisible |= clipboardVisible;
        MeasurementContextItemProxy itemProxy1 = (MeasurementContextItemProxy) null;
        ResultItemProxy itemProxy2 = (ResultItemProxy) null;
        if (tag is MeasurementContextItemProxy)
        {
          itemProxy1 = (MeasurementContextItemProxy) tag;
        }
        else if (tag is ResultItemProxy)
        {
          itemProxy2 = (ResultItemProxy) tag;
          itemProxy1 = itemProxy2.MeasurementContextProxy;
        }
        SignalPathKind signalPath = projectItemProxy1 != null ? projectItemProxy1.SignalPath : (SignalPathKind) null;
        if (itemProxy1 != null)
        {
          this.treeViewTests.SelectedNode = (TreeNode) this._contextMenuNode;
          // Copy is enabled only when MeasurementType is non-zero. The item stays visible either
          // way.
          bool canCopy = itemProxy1.MeasurementType != 0;
          this.startSelectedMeasurementToolStripMenuItem.Enabled = true;
          this.copyToolStripMenuItem.Enabled = canCopy;
        }
        this.SetCustomResultState(nodeAt, (ToolStripDropDownItem) this.addCustomResultToolStripMenuItem);
        bool canInsertBefore;
        bool canInsertAfter;
        Utility.CanEnableInsertMeasurementMenuItems(signalPath, out canInsertBefore, out canInsertAfter);
        bool measurementVisible = false;
        measurementVisible |= this.addMeasurementToolStripMenuItem.Visible = signalPath != null && !this._projectLocked && itemProxy2 == null;
        measurementVisible |= this.insertMeasurementBeforeSelectionToolStripMenuItem.Visible = canInsertBefore && !this._projectLocked && itemProxy2 == null;
        measurementVisible |= this.insertMeasurementAfterSelectionToolStripMenuItem.Visible = canInsertAfter && !this._projectLocked && itemProxy2 == null;
        this.toolStripSeparatorMeasurement.Visible = measurementVisible;
        anyVisible |= measurementVisible;
        bool resultsVisible = false;
        resultsVisible |= this.SetAddResultState(nodeAt, (ToolStripDropDownItem) this.addPrimaryResultToolStripMenuItem, (ToolStripDropDownItem) this.addCustomResultToolStripMenuItem);
        resultsVisible |= this.SetAddDerivedResultState(nodeAt, (ToolStripDropDownItem) this.addDerivedResultToolStripMenuItem);
        resultsVisible |= this.SetGoToSourceResultState(nodeAt, (ToolStripDropDownItem) this.goToSourceToolStripMenuItem);
        resultsVisible |= this.SetGoToDerivedResultState(nodeAt, (ToolStripDropDownItem) this.goToDerivedToolStripMenuItem);
        // These two items are shown only when the Set methods above left entries in their
        // drop-downs.
        resultsVisible |= this.goToDerivedToolStripMenuItem.Visible = this.goToDerivedToolStripMenuItem.DropDownItems.Count > 0;
        resultsVisible |= this.goToSourceToolStripMenuItem.Visible = this.goToSourceToolStripMenuItem.DropDownItems.Count > 0;
        this.toolStripSeparatorResults.Visible = resultsVisible;
        anyVisible |= resultsVisible;
        bool deleteVisible = false;
        // Report, data and action nodes get no delete commands. deleteVisible then stays false and
        // hides the whole delete menu and its separator.
        if (!isReportNode && !isDataNode && !(nodeAt is ActionItemNode))
        {
          deleteVisible |= this.deleteSignalPathToolStripMenuItem.Visible = tag is ISignalPath && !this._projectLocked;
          this.deleteSignalPathToolStripMenuItem.Enabled = this._currentProject.Project.SignalPaths.Count > 1 && !this._projectLocked;
          deleteVisible |= this.SetDeleteUncheckedSignalPathsState((ToolStripDropDownItem) this.deleteUncheckedSignalPathsToolStripMenuItem);
          deleteVisible |= this.SetDeleteUncheckedMeasurementsState(nodeAt, (ToolStripDropDownItem) this.deleteUncheckedMeasurementsToolStripMenuItem);
          deleteVisible |= this.SetDeleteMeasurementState(nodeAt, (ToolStripDropDownItem) this.deleteMeasurementToolStripMenuItem);
          deleteVisible |= this.SetDeleteUnusedResultsState(nodeAt, (ToolStripDropDownItem) this.deleteUncheckedResultsToolStripMenuItem);
          bool deleteResultVisible = this.SetDeleteResultState(nodeAt, (ToolStripDropDownItem) this.deleteREsultToolStripMenuItem);
          this.deleteREsultToolStripMenuItem.Visible = deleteResultVisible;
          deleteVisible |= deleteResultVisible;
          deleteVisible |= this.SetDeleteUnusedSequenceStepsState(nodeAt, (ToolStripDropDownItem) this.deleteUncheckedSequenceStepsToolStripMenuItem);
          deleteVisible |= this.SetDeleteSequenceStepState(nodeAt, (ToolStripDropDownItem) this.deleteSequenceStepToolStripMenuItem);
        }
        this.deleteToolStripMenuItem.Visible = deleteVisible;
        this.toolStripSeparatorDelete.Visible = deleteVisible;
        anyVisible |= deleteVisible;
      }
      else
      {
        // With no node under the cursor, every item is hidden. The help item depends on
        // _contextMenuNode, which is null here, so the menu is cancelled below.
        foreach (ToolStripItem toolStripItem in this.apContextMenuStrip1.Items)
          toolStripItem.Visible = false;
      }
      bool helpVisible = this._contextMenuNode != null && this._contextMenuNode.HelpId != 0;
      this.helpToolStripMenuItem.Visible = helpVisible;
      this.toolStripSeparatorHelp.Visible = helpVisible & editVisible & anyVisible;
      // Opening is cancelled when nothing would be shown, so no empty menu appears.
      if (helpVisible || editVisible || anyVisible)
        return;
      e.Cancel = true;
    }

    /// <summary>
    /// The item itself is always hidden here. The return value is true when there is no node or the
    /// node is not a signal path.
    /// </summary>
    public bool SetCustomResultState(TreeNode selNode, ToolStripDropDownItem item)
    {
      item.Visible = false;
      if (OmManager.Instance.Statebase.ProjectLocked.Value)
        return false;
      selNode = selNode ?? this.treeViewTests.SelectedNode;
      return selNode == null || !(selNode.Tag is SignalPathProxy);
    }

    public bool SetDeleteMeasurementState(TreeNode selNode, ToolStripDropDownItem item)
    {
      item.Visible = false;
      if (OmManager.Instance.Statebase.ProjectLocked.Value)
        return false;
      bool deleteEnabled = false;
      item.Enabled = false;
      selNode = selNode ?? this.treeViewTests.SelectedNode;
      if (selNode != null)
      {
        MeasurementContextItemProxy proxy = selNode.Tag as MeasurementContextItemProxy;
        if (proxy != null)
        {
          deleteEnabled = true;
          if (proxy.CanDelete)
            item.Enabled = true;
        }
      }
      // The item is visible for any measurement node but enabled only when the proxy reports
      // CanDelete.
      item.Visible = deleteEnabled;
      return deleteEnabled;
    }

    public bool SetDeleteUncheckedSignalPathsState(ToolStripDropDownItem item)
    {
      item.Visible = false;
      if (OmManager.Instance.Statebase.ProjectLocked.Value)
        return false;
      item.Enabled = false;
      ProjectFile project = this._currentProject.Project;
      if (project.SignalPaths.Count > 1)
      {
        int num = project.SignalPaths.SignalPaths.Count<SignalPathProxy>((Func<SignalPathProxy, bool>) (signalPath => !signalPath.Checked));
        // Enabled only when some but not all paths are unchecked, and there is more than one path.
        // With 3 paths, 1 unchecked enables it; 3 unchecked disables it, so at least one path
        // always remains.
        if (num < project.SignalPaths.Count && num > 0)
          item.Enabled = true;
      }
      // While the project is unlocked, this item is always visible, only its enabled state varies.
      item.Visible = true;
      return true;
    }

    public bool SetDeleteUncheckedMeasurementsState(TreeNode selNode, ToolStripDropDownItem item)
    {
      item.Visible = false;
      if (OmManager.Instance.Statebase.ProjectLocked.Value)
        return false;
      int num = 0;
      bool flag = false;
      item.Enabled = false;
      selNode = selNode ?? this.treeViewTests.SelectedNode;
      if (selNode != null)
      {
        if (selNode.Tag is SignalPathProxy tag1)
        {
          num += tag1.UncheckedMeasurementCount;
          flag = true;
        }
        else
        {
          // For a non-signal-path node, only direct children that are signal paths are counted.
          // Deeper nodes are not searched.
          foreach (TreeNode node in selNode.Nodes)
          {
            if (node.Tag is SignalPathProxy tag2)
            {
              num += tag2.UncheckedMeasurementCount;
              flag = true;
            }
          }
        }
      }
      // The item is visible whenever any signal path was found, even with zero unchecked
      // measurements. In that case it is shown disabled.
      item.Enabled = num > 0;
      item.Visible = flag;
      return flag;
    }

    public bool SetDeleteUnusedResultsState(TreeNode selNode, ToolStripDropDownItem item)
    {
      item.Visible = false;
      if (OmManager.Instance.Statebase.ProjectLocked.Value)
        return false;
      bool flag1 = false;
      item.Enabled = false;
      selNode = selNode ?? this.treeViewTests.SelectedNode;
      if (selNode != null)
      {
        object tag1 = selNode.Tag;
        ProjectFile projectFile = this._currentProject.Project;
        // This reference comparison identifies the project root node, whose tag is the SignalPaths
        // collection.
        if (tag1 == (object) projectFile.SignalPaths)
        {
          flag1 = true;
          foreach (SignalPathProxy signalPath in projectFile.SignalPaths)
          {
            if (signalPath.HasUnusedResults)
            {
              item.Enabled = true;
              break;
            }
          }
        }
        else if (tag1 is SignalPathProxy)
        {
          flag1 = true;
          if (((SignalPathProxy) tag1).HasUnusedResults)
            item.Enabled = true;
        }
        else if (tag1 is MeasurementContextItemProxy)
        {
          flag1 = true;
          if (((MeasurementContextItemProxy) tag1).HasUnusedResults)
            item.Enabled = true;
        }
        else if (tag1 is ResultItemProxy)
        {
          flag1 = true;
          // A result node reports on its parent measurement's unused results, not on itself.
          if (((ResultItemProxy) tag1).MeasurementContextProxy.HasUnusedResults)
            item.Enabled = true;
        }
      }
      item.Visible = flag1;
      return flag1;
    }

    public bool SetDeleteResultState(TreeNode selNode, ToolStripDropDownItem item)
    {
      item.Visible = false;
      if (OmManager.Instance.Statebase.ProjectLocked.Value)
        return false;
      bool flag = false;
      item.Enabled = false;
      selNode = selNode ?? this.treeViewTests.SelectedNode;
      if (selNode != null && selNode.Tag is ResultItemProxy tag)
      {
        // A result can be deleted only when its measurement supports dynamic results. Otherwise
        // the item stays hidden.
        if (tag.MeasurementContextProxy.SupportsDynamicResults)
        {
          item.Enabled = true;
          flag = true;
        }
      }
      item.Visible = flag;
      return flag;
    }
  }
}
