/*
 * Builds and maintains the project tree view. LoadTree rebuilds the whole node hierarchy from the
 * current project, and event handlers keep node text, icons and selection in step with the proxies
 * stored in each node's Tag. Handlers map a proxy sender back to its node through
 * Utility.FindNodeByTag. SetNodeImageIndex picks each icon from validity and sequence results and
 * recurses into measurement children. UnsubscribeFromEvents detaches the handlers before a rebuild
 * or a node removal. The context-menu Opening handler and the Set...State helpers decide, for the
 * clicked node, which items are visible and enabled, and the menu is cancelled when nothing would
 * show.
 */
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.API;
using DalleVex.Common.Controls;
using DalleVex.Components;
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
    /// <summary>
    /// Passing false for subscribeToEvents leaves the proxy unhooked, so later name, validity or
    /// visibility changes will not reach the tree through this node.
    /// </summary>
    private TreeNode InitializeResultNode(ResultItemProxy resultProxy, bool subscribeToEvents)
    {
      ResultTreeNode treeNodeResult = new ResultTreeNode(resultProxy);
      if (subscribeToEvents)
      {
        resultProxy.NameChanged += new EventHandler(ProjectItem_NameChanged);
        resultProxy.IsValidChanged += new EventHandler(Node_IsValidChanged);
        resultProxy.IsVisibleChanged += new EventHandler(ProjectItem_IsVisibleChanged);
      }
      return treeNodeResult;
    }

    /// <summary>
    /// A sender with no node in the tree is ignored. Otherwise the node is removed and then the
    /// handlers on it and on all its descendants are detached.
    /// </summary>
    private void measurementProxy_NodeRemoved(object sender, EventArgs e)
    {
      TreeNode nodeByTag = Utility.FindNodeByTag(this.treeViewTests.Nodes, sender);
      if (nodeByTag == null)
        return;
      nodeByTag.Remove();
      this.UnsubscribeFromEvents(nodeByTag);
    }

    /// <summary>
    /// The new node goes directly after insertAfterNode. For example, if insertAfterNode has Index
    /// 2, the new node lands at index 3 and later siblings shift down. Index is the node's position
    /// within its own parent, so insertAfterNode should be a child of parentNode. When it is null,
    /// the node is appended at the end.
    /// </summary>
    private TreeNode AddMeasurementResultNode(
      TreeNode parentNode,
      ResultItemProxy resultProxy,
      TreeNode insertAfterNode)
    {
      TreeNode resultNode = this.InitializeResultNode(resultProxy, true);
      if (insertAfterNode != null)
        parentNode.Nodes.Insert(insertAfterNode.Index + 1, resultNode);
      else
        parentNode.Nodes.Add(resultNode);
      return resultNode;
    }

    /// <summary>
    /// Returns a folder-style, measurement-level icon. SetNodeImageIndex may later swap it for the
    /// result-style icon when the measurement has no result children.
    /// </summary>
    private static int GetMeasurementNodeImageIndex(
      ISequenceResultCollection sequenceResults)
    {
      // Worked values: a null collection gives Folder. An empty collection with errors gives
      // SequenceFail, and an empty one without errors gives Folder. A non-empty collection gives
      // SequenceFolderPass only when limits passed and there are no errors, otherwise SequenceFolderFail.
      if (sequenceResults != null)
      {
        if (sequenceResults.Count > 0)
        {
          if (!sequenceResults.PassedLimitChecks || sequenceResults.HasErrors)
            return (int)ImageDescriptor.SequenceFolderFail;
          return (int)ImageDescriptor.SequenceFolderPass;
        }
        if (sequenceResults.HasErrors)
          return (int)ImageDescriptor.SequenceFail;
      }
      return (int)ImageDescriptor.Folder;
    }

    /// <summary>
    /// The first entry whose ResultID equals resultId decides the icon. A pass needs PassedResult
    /// true and a null or empty ErrorMessage, so a passed entry with any error text still gives
    /// SequenceFail.
    /// </summary>
    private static int GetResultNodeImageIndex(
      ISequenceResultCollection sequenceResults,
      long resultId)
    {
      if (sequenceResults != null)
      {
        foreach (SequenceResult sequenceResult in sequenceResults)
        {
          if (sequenceResult.ResultID == resultId)
            return sequenceResult.PassedResult && string.IsNullOrEmpty(sequenceResult.ErrorMessage) ? (int)ImageDescriptor.SequencePass : (int)ImageDescriptor.SequenceFail;
        }
        // When no entry matches, a collection-level error still gives SequenceFail. Otherwise the
        // node gets NoSequenceResults.
        if (sequenceResults.HasErrors)
          return (int)ImageDescriptor.SequenceFail;
      }
      return (int)ImageDescriptor.NoSequenceResults;
    }

    /// <summary>
    /// A non-null sequenceResults holds freshly pushed results and takes priority. With null, the
    /// icon comes from the measurement's stored SequenceResults, if there are any. A null node is
    /// ignored, which covers handlers whose sender has no node in the tree.
    /// </summary>
    private static void SetNodeImageIndex(TreeNode node, ISequenceResultCollection sequenceResults)
    {
      if (node == null)
        return;
      MeasurementContextItemProxy measurementProxy;
      if ((measurementProxy = node.Tag as MeasurementContextItemProxy) != null)
      {
        // This default remains for a valid measurement with no pushed results, no result children
        // and no stored results.
        int imageIndex = (int)ImageDescriptor.NoSequenceResults;
        // An invalid measurement shows Invalid regardless of any results.
        if (!measurementProxy.IsValid)
        {
          imageIndex = (int)ImageDescriptor.Invalid;
        }
        else
        {
          // Without pushed results, a measurement that has result children starts as Folder.
          // Stored results, if present, then replace that default.
          if (sequenceResults != null)
            imageIndex = ProjectTree.GetMeasurementNodeImageIndex(sequenceResults);
          else if (measurementProxy.Results.Length != 0)
            imageIndex = (int)ImageDescriptor.Folder;
          // Stored results are only consulted when no collection was passed in, so pushed results
          // are never overridden by stored ones.
          BaseMeasurement measurement = measurementProxy.GetMeasurement(false);
          if (measurement != null && sequenceResults == null)
          {
            ISequenceResultCollection storedResults = measurement.SequenceResults;
            if (storedResults != null)
              imageIndex = ProjectTree.GetMeasurementNodeImageIndex(storedResults);
          }
          // When the measurement has no result children, the measurement-style index is swapped
          // for its result-style counterpart: Folder becomes NoSequenceResults, SequenceFolderPass
          // becomes SequencePass, SequenceFolderFail becomes SequenceFail. Any other value, such as
          // SequenceFail from an empty collection with errors, is kept as is.
          if (measurementProxy.Results.Length == 0)
          {
            switch (imageIndex)
            {
              case (int)ImageDescriptor.Folder:
                imageIndex = (int)ImageDescriptor.NoSequenceResults;
                break;
              case (int)ImageDescriptor.SequenceFolderPass:
                imageIndex = (int)ImageDescriptor.SequencePass;
                break;
              case (int)ImageDescriptor.SequenceFolderFail:
                imageIndex = (int)ImageDescriptor.SequenceFail;
                break;
            }
          }
        }
        node.ImageIndex = imageIndex;
        node.SelectedImageIndex = imageIndex;
        // Children get the same collection, so each result node is matched by ResultID against it.
        // With null, each child falls back to its own measurement's stored results.
        foreach (TreeNode childNode in node.Nodes)
          ProjectTree.SetNodeImageIndex(childNode, sequenceResults);
        return;
      }
      else
      {
        // Result nodes use the same pass rule as GetResultNodeImageIndex, with Invalid taking
        // priority.
        ResultItemProxy resultProxy;
        if ((resultProxy = node.Tag as ResultItemProxy) != null)
        {
          int imageIndex;
          if (!resultProxy.IsValid)
            imageIndex = (int)ImageDescriptor.Invalid;
          else if (sequenceResults != null)
          {
            imageIndex = ProjectTree.GetResultNodeImageIndex(sequenceResults, resultProxy.ResultKind.ResultID);
          }
          else
          {
            BaseMeasurement measurement = resultProxy.GetMeasurement(false);
            if (measurement != null && measurement.SequenceResults != null)
            {
              ISequenceResultCollection storedResults = measurement.SequenceResults;
              // Starts from the collection-level error state, and a matching ResultID then
              // overrides it. For example, HasErrors true with a passing matching entry gives
              // SequencePass, and no match keeps SequenceFail.
              imageIndex = storedResults.HasErrors ? (int)ImageDescriptor.SequenceFail : (int)ImageDescriptor.NoSequenceResults;
              long resultId = resultProxy.ResultKind.ResultID;
              foreach (SequenceResult sequenceResult in storedResults)
              {
                if (sequenceResult.ResultID == resultId)
                {
                  imageIndex = sequenceResult.PassedResult && string.IsNullOrEmpty(sequenceResult.ErrorMessage) ? (int)ImageDescriptor.SequencePass : (int)ImageDescriptor.SequenceFail;
                  break;
                }
              }
            }
            else
              imageIndex = (int)ImageDescriptor.NoSequenceResults;
          }
          node.ImageIndex = imageIndex;
          node.SelectedImageIndex = imageIndex;
        }
      }
      // A SequenceStepCollectionNode always gets the Folder image, for both normal and selected images.
      if (!(node is SequenceStepCollectionNode))
        return;
      // This is reached only for nodes whose Tag is not a MeasurementContextItemProxy, because
      // that branch returns early.
      node.ImageIndex = (int)ImageDescriptor.Folder;
      node.SelectedImageIndex = node.ImageIndex;
    }

    /// <summary>
    /// Icons are recomputed with no collection, so they fall back to stored results. For a
    /// measurement node, all of its children are refreshed as well.
    /// </summary>
    private void Node_IsValidChanged(object sender, EventArgs e)
    {
      TreeNode nodeByTag = Utility.FindNodeByTag(this.treeViewTests.Nodes, sender);
      ProjectTree.SetNodeImageIndex(nodeByTag, null);
    }

    private void measurementProxy_SequenceResultsChanged(object sender, EventArgs e)
    {
      TreeNode nodeByTag = Utility.FindNodeByTag(this.treeViewTests.Nodes, sender);
      UpdateImageForNodeAndChildren(nodeByTag, -1);
    }

    /// <summary>
    /// Unlike the other handlers, this one receives the new collection directly and pushes it down
    /// the subtree. The icons therefore show these results rather than the measurement's stored
    /// ones.
    /// </summary>
    private void ReportObject_SequenceResultsChanged(
      MeasurementContextItemProxy measurementContextProxy,
      ISequenceResultCollection sequenceResults)
    {
      TreeNode nodeByTag = Utility.FindNodeByTag(this.treeViewTests.Nodes, measurementContextProxy);
      ProjectTree.SetNodeImageIndex(nodeByTag, sequenceResults);
    }

    /// <summary>
    /// Senders that are not ProjectItemProxy are ignored. The node text is copied from the proxy's
    /// Name.
    /// </summary>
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

    /// <summary>
    /// Selects and scrolls to a node when its proxy becomes visible. Nothing happens when the proxy
    /// turns invisible, has no node, is already selected, or when the current selection is a direct
    /// child of it. Showing a parent therefore does not pull the selection away from one of its
    /// children.
    /// </summary>
    private void ProjectItem_IsVisibleChanged(object sender, EventArgs e)
    {
      ProjectItemProxy treeNodeItem;
      if ((treeNodeItem = sender as ProjectItemProxy) == null || !treeNodeItem.IsVisible)
        return;
      TreeNode nodeByTag = Utility.FindNodeByTag(this.treeViewTests.Nodes, treeNodeItem);
      if (nodeByTag == null || nodeByTag == this.treeViewTests.SelectedNode)
        return;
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

    /// <summary>
    /// Handlers are detached only from ProjectItemTreeNode nodes, but the recursion walks the
    /// children of every node type. Disconnect runs after the whole subtree has been processed.
    /// Removing a delegate that was never added has no effect, so the full set is removed whichever
    /// handlers were actually wired.
    /// </summary>
    private void UnsubscribeFromEvents(TreeNode node)
    {
      ProjectItemTreeNode projectItemTreeNode = node as ProjectItemTreeNode;
      if (projectItemTreeNode != null)
      {
        // Signal-path nodes also carry a ContextMoved subscription on their measurement
        // collection, so that one is removed here too.
        if (projectItemTreeNode.Tag is SignalPathProxy signalPathProxy)
          signalPathProxy.MeasurementCollection.ContextMoved -= new DynamicMeasurementCollection.MeasurementContextInsertedHandler(this.MeasurementCollection_ContextMoved);
        if (node.Tag is ProjectItemProxy projectItemProxy)
        {
          projectItemProxy.IsVisibleChanged -= new EventHandler(this.ProjectItem_IsVisibleChanged);
          projectItemProxy.NameChanged -= new EventHandler(this.ProjectItem_NameChanged);
          projectItemProxy.IsValidChanged -= new EventHandler(this.Node_IsValidChanged);
          projectItemProxy.NodeRemoved -= new EventHandler(this.measurementProxy_NodeRemoved);
        }
        if (node.Tag is MeasurementContextItemProxy measurementProxy)
        {
          measurementProxy.SequenceResultsChanged -= new EventHandler(this.measurementProxy_SequenceResultsChanged);
          measurementProxy.ResultCollectionChanged -= new MeasurementContextItemProxy.ResultMovedHandler(this.MeasurementProxyResultCollectionChanged);
        }
      }
      this.UnsubscribeFromEvents(node.Nodes);
      projectItemTreeNode?.Disconnect();
    }

    /// <summary>
    /// Rebuilds the tree from scratch in a fixed order: root, project settings, pre-sequence steps,
    /// one subtree per signal path, an add-signal-path node, then post-sequence steps holding the
    /// report and data nodes. BeginUpdate/EndUpdate wrap the whole rebuild so the control repaints
    /// only once.
    /// </summary>
    private void LoadTree()
    {
      // The ImageList is saved and detached during the build. The finally block restores it, turns
      // label editing back on and ends the update even if building throws.
      ImageList imageList = this.treeViewTests.ImageList;
      this.treeViewTests.BeginUpdate();
      try
      {
        this.treeViewTests.LabelEdit = false;
        this.ClearResultMenus();
        // Handlers are detached before Nodes.Clear, so the old proxies stop calling into this
        // control once their nodes are gone.
        this.UnsubscribeFromEvents(this.treeViewTests.Nodes);
        ProjectFile project = this._currentProject?.Project;
        if (project != null)
          project.NameChanged -= new EventHandler(this.Project_NameChanged);
        this._treeState.Clear();
        // Only the first root node is captured, and an empty tree captures nothing.
        if (this.treeViewTests.Nodes.Count > 0)
          this.CaptureTreeState(this.treeViewTests.Nodes[0]);
        this.treeViewTests.Reset();
        this.treeViewTests.ImageList = null;
        this.treeViewTests.Nodes.Clear();
        // The root's Tag is the project's SignalPaths collection. Project_NameChanged and the
        // context menu identify the root by comparing against that same reference.
        ProjectItemTreeNode rootNode = new ProjectItemTreeNode(project.Name, (int)ImageDescriptor.Folder, (int)ImageDescriptor.Folder, HelpContextId.Project) { Tag = project.SignalPaths };
        this.treeViewTests.Nodes.Add(rootNode);
        rootNode.Nodes.Add(new ProjectSettingsTreeNode(project));
        SequenceStepCollectionNode preSequenceNode = new SequenceStepCollectionNode(project.PreSequenceStepsProxy, this._sharedMenuItems, this.sequenceStepMenuProvider1, null) { ContextMenuStrip = this.apContextMenuStripSteps };
        rootNode.Nodes.Add(preSequenceNode);
        foreach (SignalPathProxy signalPath in project.SignalPaths)
          this.BuildMeasurementSubTree(rootNode, signalPath);
        rootNode.Nodes.Add(new AddSignalPathNode(project.SignalPaths));
        // The report and data nodes are kept in fields because the context menu recognises them by
        // reference. The report node's checkbox is bound to the report object's checked state, and
        // the data node's checkbox to the sequencer's AppendDataToTable state. The data node is
        // shown greyed while the project is locked.
        this._reportNode = new ProjectItemTreeNode(Resources.Report, (int)ImageDescriptor.Report, (int)ImageDescriptor.Report, this._currentProject.ReportObject.CheckedStateVar, HelpContextId.ReportSettings) { Tag = project.Report };
        this._dataNode = new ProjectItemTreeNode(Resources.DataNode, (int)ImageDescriptor.DataOutput, (int)ImageDescriptor.DataOutput, project.Statebase.Sequencer.AppendDataToTable.CurrentState, HelpContextId.DataOutput) { Tag = project.DataOutputSettings, ForeColor = this._projectLocked ? SystemColors.GrayText : SystemColors.WindowText };
        // The report and data nodes are handed to the post-sequence node as extra children, not
        // added to the root directly.
        SequenceStepCollectionNode postSequenceNode = new SequenceStepCollectionNode(project.PostSequenceStepsProxy, this._sharedMenuItems, this.sequenceStepMenuProvider1, new TreeNode[2]{ this._reportNode, this._dataNode }) { ContextMenuStrip = this.apContextMenuStripSteps };
        rootNode.Nodes.Add(postSequenceNode);
        rootNode.Expand();
        postSequenceNode.Expand();
        this._treeState.Clear();
        // The handler was removed before the rebuild and is added once here, so repeated rebuilds
        // leave a single subscription.
        project.NameChanged += new EventHandler(this.Project_NameChanged);
        this.UpdateSelectedNode();
      }
      finally
      {
        this.treeViewTests.ImageList = imageList;
        this.treeViewTests.LabelEdit = true;
        this.treeViewTests.EndUpdate();
      }
    }

    /// <summary>
    /// Finds the root through its SignalPaths tag and copies the project name onto it.
    /// </summary>
    private void Project_NameChanged(object sender, EventArgs e)
    {
      TreeNode nodeByTag = Utility.FindNodeByTag(this.treeViewTests.Nodes, this._currentProject.Project.SignalPaths);
      if (nodeByTag != null)
        nodeByTag.Text = this._currentProject.Project.Name;
    }

    /// <summary>
    /// Inserting or removing a signal path rebuilds the whole tree; the index is not used.
    /// </summary>
    private void SignalPaths_ItemInserted(int index) => this.LoadTree();

    private void SignalPaths_ItemRemoved(int index) => this.LoadTree();

    /// <summary>
    /// A moved signal path also triggers a full rebuild, followed by reselection.
    /// </summary>
    private void SignalPathManager_ItemMoved(ISignalPath signalPath, int index)
    {
      this.LoadTree();
      this.UpdateSelectedNode();
    }

    private void toolStripMenuItemAddPath_Click(object sender, EventArgs e) => TelviRix.AddSignalPath();

    /// <summary>
    /// Only visible checkboxes on ProjectItemTreeNode nodes are handled. The new check state is
    /// written to the bound state variable and then read back, so if the variable keeps a different
    /// value, the box shows the stored value. If setting Checked raises AfterCheck again, the
    /// equality check returns straight away.
    /// </summary>
    private void treeViewTests_AfterCheck(object sender, TreeViewEventArgs e)
    {
      if (!(e.Node is ProjectItemTreeNode projectItemTreeNode) || !projectItemTreeNode.CheckBoxVisible)
        return;
      IBoolKind_ReadWrite checkedStateVar = projectItemTreeNode.CheckedStateVar;
      if (checkedStateVar.Value == e.Node.Checked)
        return;
      checkedStateVar.Value = e.Node.Checked;
      e.Node.Checked = checkedStateVar.Value;
    }

    /// <summary>
    /// Returns false when the project is locked or the node's proxy is invalid. A leaf returns
    /// true. Otherwise it returns true as soon as any descendant qualifies, so a valid signal path
    /// whose measurements are all invalid gives false.
    /// </summary>
    private bool CanCheckAnyNodes(ProjectItemTreeNode node)
    {
      if (this._projectLocked)
        return false;
      ProjectItemProxy tag = node.Tag as ProjectItemProxy;
      if (tag != null && !tag.IsValid)
        return false;
      if (node.Nodes.Count <= 0)
        return true;
      foreach (ProjectItemTreeNode childNode in node.Nodes)
      {
        if (this.CanCheckAnyNodes(childNode))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Acts on the node under the cursor, not the previous selection, and selects that node first.
    /// Each group of items records in a flag whether any of its items is visible. A group's
    /// separator follows its flag, and anyVisible collects all the groups. Right-clicking empty
    /// space hides every item.
    /// </summary>
    private void apContextMenuStrip1_Opening(object sender, CancelEventArgs e)
    {
      ProjectItemTreeNode selectedNode = this.treeViewTests.SelectedNode as ProjectItemTreeNode;
      bool editVisible = false;
      Point localPoint = System.Windows.Forms.Cursor.Position;
      ProjectItemTreeNode nodeAt = this.treeViewTests.GetNodeAt(this.treeViewTests.PointToClient(localPoint)) as ProjectItemTreeNode;
      this._contextMenuNode = nodeAt;
      ProjectItemTreeNode contextMenuNode = this._contextMenuNode;
      bool anyVisible = false;
      if (nodeAt != null)
      {
        object tag = nodeAt.Tag;
        this.treeViewTests.SelectedNode = nodeAt;
        ProjectItemProxy projectItemProxy = tag as ProjectItemProxy;
        if (projectItemProxy != null)
        {
          projectItemProxy.Show();
          this._contextMenuNode = contextMenuNode;
        }
        if (selectedNode != nodeAt)
        {
          // When the selection moved, both the old and the new node rectangles are invalidated so
          // their highlight repaints.
          Utility.InvalidateTreeNodeRect(this.treeViewTests, selectedNode);
          Utility.InvalidateTreeNodeRect(this.treeViewTests, nodeAt);
        }
        bool startVisible = false;
        // An assignment yields the assigned value, so each pattern of the form flag |=
        // item.Visible = condition both sets the item and accumulates whether any item in the
        // group is visible.
        startVisible |= this.startSequenceFromHereToolStripMenuItem.Visible = tag is MeasurementContextItemProxy || tag is SignalPathProxy;
        startVisible |= this.startSelectedMeasurementToolStripMenuItem.Visible = tag is MeasurementContextItemProxy;
        startVisible |= this.startSelectedSignalPathToolStripMenuItem.Visible = tag is ISignalPath;
        this.toolStripSeparatorStart.Visible = startVisible;
        anyVisible |= startVisible;
        bool signalPathVisible = false;
        // Add Signal Path appears only on the root node, whose Tag is the SignalPaths reference,
        // and only while the project is unlocked.
        signalPathVisible |= this.addSignalPathToolStripMenuItem.Visible = tag == (object) this._currentProject.Project.SignalPaths && !this._projectLocked;
        this.toolStripSeparatorSignalPath.Visible = signalPathVisible;
        anyVisible |= signalPathVisible;
        bool renameVisible = projectItemProxy != null && projectItemProxy.CanSetName && !this._projectLocked;
        bool isReportNode = nodeAt == this._reportNode;
        bool isDataNode = nodeAt == this._dataNode;
        this.renameToolStripMenuItem.Visible = renameVisible;
        // Clear Report Data shares the rename separator, so that separator also shows on the
        // report node.
        renameVisible |= this.clearReportDataToolStripMenuItem.Visible = isReportNode;
        this.toolStripSeparatorRename.Visible = renameVisible;
        this.showReportToolStripMenuItem.Visible = isReportNode;
        anyVisible |= renameVisible;
        anyVisible |= isReportNode;
        this.editPropertiesToolStripMenuItem.Text = tag is MeasurementContextItemProxy ? Resources.MeasurementSequenceSettings : Resources.EditProperties;
        // Edit Properties covers the report, data and measurement nodes. Its text switches to the
        // sequence-settings label for measurements.
        editVisible |= this.editPropertiesToolStripMenuItem.Visible = (isReportNode | isDataNode || tag is MeasurementContextItemProxy) && !this._projectLocked;
        editVisible |= this.projectSequencePropertiesToolStripMenuItem.Visible = tag is SignalPathManager && !this._projectLocked;
        anyVisible |= editVisible;
        bool checkVisible = false;
        // Check All and Uncheck All share one rule: the node has children and at least one
        // checkable node exists below it.
        checkVisible |= this.uncheckAllToolStripMenuItem.Visible = nodeAt.Nodes.Count > 0 && this.CanCheckAnyNodes(nodeAt);
        checkVisible |= this.checkAllToolStripMenuItem.Visible = nodeAt.Nodes.Count > 0 && this.CanCheckAnyNodes(nodeAt);
        this.toolStripSeparatorCheck.Visible = checkVisible;
        anyVisible |= checkVisible;
        bool expandCollapseVisible = false;
        expandCollapseVisible |= this.expandAllToolStripMenuItem.Visible = nodeAt != null && nodeAt.Nodes.Count > 0 && !Utility.AreAllChildrenExpanded(nodeAt);
        expandCollapseVisible |= this.collapseAllToolStripMenuItem.Visible = nodeAt != null && nodeAt.Nodes.Count > 0 && nodeAt.IsExpanded;
        this.toolStripSeparatorExpandCollapse.Visible = expandCollapseVisible;
        anyVisible |= expandCollapseVisible;
        bool clipboardVisible = false;
        clipboardVisible |= this.copyToolStripMenuItem.Visible = tag is MeasurementContextItemProxy || tag is SignalPathProxy;
        clipboardVisible |= this.pasteToolStripMenuItem.Visible = (tag is MeasurementContextItemProxy || tag is SignalPathProxy) && !this._projectLocked;
        // Paste is enabled only when the clipboard holds measurement-context or signal-path data,
        // the project is unlocked, and the Pasting blocker is not active.
        this.pasteToolStripMenuItem.Enabled = (Clipboard.ContainsData(ClipboardData.GetClipboardTypeName(ClipboardDataType.MeasurementContext)) || Clipboard.ContainsData(ClipboardData.GetClipboardTypeName(ClipboardDataType.SignalPath))) && !this._projectLocked && !Blocker.IsBlocked(Pasting);
        this.toolStripSeparatorClipboard.Visible = clipboardVisible;
        anyVisible |= clipboardVisible;
        MeasurementContextItemProxy measurementProxy = null;
        ResultItemProxy resultProxy = null;
        // A result node is mapped to its owning measurement, so the measurement-related items also
        // apply when a result is clicked.
        if (tag is MeasurementContextItemProxy)
        {
          measurementProxy = (MeasurementContextItemProxy) tag;
        }
        else if (tag is ResultItemProxy)
        {
          resultProxy = (ResultItemProxy) tag;
          measurementProxy = resultProxy.MeasurementContextProxy;
        }
        SignalPathKind signalPath = projectItemProxy != null ? projectItemProxy.SignalPath : null;
        if (measurementProxy != null)
        {
          this.treeViewTests.SelectedNode = this._contextMenuNode;
          // A MeasurementType of 0 leaves Copy disabled.
          bool canCopy = measurementProxy.MeasurementType != 0;
          this.startSelectedMeasurementToolStripMenuItem.Enabled = true;
          this.copyToolStripMenuItem.Enabled = canCopy;
        }
        // The return value is not used here. The call only hides the custom-result item before
        // SetAddResultState receives the same item below.
        this.SetCustomResultState(nodeAt, this.addCustomResultToolStripMenuItem);
        bool canInsertBefore;
        bool canInsertAfter;
        Utility.CanEnableInsertMeasurementMenuItems(signalPath, out canInsertBefore, out canInsertAfter);
        bool measurementVisible = false;
        // Add and insert measurement items are hidden on result nodes and while the project is
        // locked. The insert items also depend on what CanEnableInsertMeasurementMenuItems reports
        // for the signal path.
        measurementVisible |= this.addMeasurementToolStripMenuItem.Visible = signalPath != null && !this._projectLocked && resultProxy == null;
        measurementVisible |= this.insertMeasurementBeforeSelectionToolStripMenuItem.Visible = canInsertBefore && !this._projectLocked && resultProxy == null;
        measurementVisible |= this.insertMeasurementAfterSelectionToolStripMenuItem.Visible = canInsertAfter && !this._projectLocked && resultProxy == null;
        this.toolStripSeparatorMeasurement.Visible = measurementVisible;
        anyVisible |= measurementVisible;
        bool resultsVisible = false;
        resultsVisible |= this.SetAddResultState(nodeAt, this.addPrimaryResultToolStripMenuItem, this.addCustomResultToolStripMenuItem);
        resultsVisible |= this.SetAddDerivedResultState(nodeAt, this.addDerivedResultToolStripMenuItem);
        resultsVisible |= this.SetGoToSourceResultState(nodeAt, this.goToSourceToolStripMenuItem);
        resultsVisible |= this.SetGoToDerivedResultState(nodeAt, this.goToDerivedToolStripMenuItem);
        // These assignments run after the Set...State helpers, so the Go To submenus end up
        // visible exactly when they hold drop-down items.
        resultsVisible |= this.goToDerivedToolStripMenuItem.Visible = this.goToDerivedToolStripMenuItem.DropDownItems.Count > 0;
        resultsVisible |= this.goToSourceToolStripMenuItem.Visible = this.goToSourceToolStripMenuItem.DropDownItems.Count > 0;
        this.toolStripSeparatorResults.Visible = resultsVisible;
        anyVisible |= resultsVisible;
        bool deleteVisible = false;
        // The delete group is skipped for the report, data and action-item nodes. deleteVisible
        // then stays false, hiding the Delete item and its separator.
        if (!isReportNode && !isDataNode && !(nodeAt is ActionItemNode))
        {
          deleteVisible |= this.deleteSignalPathToolStripMenuItem.Visible = tag is ISignalPath && !this._projectLocked;
          // Deleting a signal path is disabled when it is the only one in the project.
          this.deleteSignalPathToolStripMenuItem.Enabled = this._currentProject.Project.SignalPaths.Count > 1 && !this._projectLocked;
          deleteVisible |= this.SetDeleteUncheckedSignalPathsState(this.deleteUncheckedSignalPathsToolStripMenuItem);
          deleteVisible |= this.SetDeleteUncheckedMeasurementsState(nodeAt, this.deleteUncheckedMeasurementsToolStripMenuItem);
          deleteVisible |= this.SetDeleteMeasurementState(nodeAt, this.deleteMeasurementToolStripMenuItem);
          deleteVisible |= this.SetDeleteUnusedResultsState(nodeAt, this.deleteUncheckedResultsToolStripMenuItem);
          bool deleteResultVisible = this.SetDeleteResultState(nodeAt, this.deleteREsultToolStripMenuItem);
          this.deleteREsultToolStripMenuItem.Visible = deleteResultVisible;
          deleteVisible |= deleteResultVisible;
          deleteVisible |= this.SetDeleteUnusedSequenceStepsState(nodeAt, this.deleteUncheckedSequenceStepsToolStripMenuItem);
          deleteVisible |= this.SetDeleteSequenceStepState(nodeAt, this.deleteSequenceStepToolStripMenuItem);
        }
        this.deleteToolStripMenuItem.Visible = deleteVisible;
        this.toolStripSeparatorDelete.Visible = deleteVisible;
        anyVisible |= deleteVisible;
      }
      else
      {
        foreach (ToolStripItem toolStripItem in this.apContextMenuStrip1.Items)
          toolStripItem.Visible = false;
      }
      // Help shows when the context node has a non-zero HelpId. Its separator needs help, edit and
      // some other item all to be visible. The menu is cancelled only when all three flags are
      // false.
      bool helpVisible = this._contextMenuNode != null && this._contextMenuNode.HelpId != 0;
      this.helpToolStripMenuItem.Visible = helpVisible;
      this.toolStripSeparatorHelp.Visible = helpVisible & editVisible & anyVisible;
      if (helpVisible || editVisible || anyVisible)
        return;
      e.Cancel = true;
    }

    /// <summary>
    /// Always hides the item and never shows it. The result is false while the project is locked;
    /// otherwise it is true unless the node (or, when null, the current selection) is tagged with a
    /// SignalPathProxy.
    /// </summary>
    public bool SetCustomResultState(TreeNode selNode, ToolStripDropDownItem item)
    {
      item.Visible = false;
      if (OmManager.Instance.Statebase.ProjectLocked.Value)
        return false;
      selNode = selNode ?? this.treeViewTests.SelectedNode;
      return selNode == null || !(selNode.Tag is SignalPathProxy);
    }

    /// <summary>
    /// Like the other state helpers, it hides the item first, returns false while locked, and falls
    /// back to the current selection when selNode is null. The item is visible for any measurement
    /// node but enabled only when the proxy reports CanDelete.
    /// </summary>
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
      item.Visible = deleteEnabled;
      return deleteEnabled;
    }

    /// <summary>
    /// Visible whenever the project is unlocked. Enabled only with more than one path and an
    /// unchecked count between one and all but one. For example, 3 paths with 2 unchecked enables
    /// it, while 3 unchecked disables it, so at least one path always remains.
    /// </summary>
    public bool SetDeleteUncheckedSignalPathsState(ToolStripDropDownItem item)
    {
      item.Visible = false;
      if (OmManager.Instance.Statebase.ProjectLocked.Value)
        return false;
      item.Enabled = false;
      ProjectFile project = this._currentProject.Project;
      if (project.SignalPaths.Count > 1)
      {
        int uncheckedCount = project.SignalPaths.SignalPaths.Count(signalPath => !signalPath.Checked);
        if (uncheckedCount < project.SignalPaths.Count && uncheckedCount > 0)
          item.Enabled = true;
      }
      item.Visible = true;
      return true;
    }

    /// <summary>
    /// A signal-path node counts its own unchecked measurements. Any other node sums only its
    /// direct children that are signal paths, as on the root. For example, a root with paths
    /// holding 0 and 3 unchecked measurements gives a visible, enabled item.
    /// </summary>
    public bool SetDeleteUncheckedMeasurementsState(TreeNode selNode, ToolStripDropDownItem item)
    {
      item.Visible = false;
      if (OmManager.Instance.Statebase.ProjectLocked.Value)
        return false;
      int uncheckedCount = 0;
      bool anySignalPath = false;
      item.Enabled = false;
      selNode = selNode ?? this.treeViewTests.SelectedNode;
      if (selNode != null)
      {
        if (selNode.Tag is SignalPathProxy signalPath)
        {
          uncheckedCount += signalPath.UncheckedMeasurementCount;
          anySignalPath = true;
        }
        else
        {
          foreach (TreeNode node in selNode.Nodes)
          {
            if (node.Tag is SignalPathProxy childSignalPath)
            {
              uncheckedCount += childSignalPath.UncheckedMeasurementCount;
              anySignalPath = true;
            }
          }
        }
      }
      item.Enabled = uncheckedCount > 0;
      item.Visible = anySignalPath;
      return anySignalPath;
    }

    /// <summary>
    /// Visible for the root, signal-path, measurement and result nodes. For the root, the item is
    /// enabled as soon as one path reports unused results. For the others, the node's own proxy is
    /// checked, or for a result node its owning measurement.
    /// </summary>
    public bool SetDeleteUnusedResultsState(TreeNode selNode, ToolStripDropDownItem item)
    {
      item.Visible = false;
      if (OmManager.Instance.Statebase.ProjectLocked.Value)
        return false;
      bool isProjectItem = false;
      item.Enabled = false;
      selNode = selNode ?? this.treeViewTests.SelectedNode;
      if (selNode != null)
      {
        object tag = selNode.Tag;
        ProjectFile projectFile = this._currentProject.Project;
        if (tag == (object) projectFile.SignalPaths)
        {
          isProjectItem = true;
          foreach (SignalPathProxy signalPath in projectFile.SignalPaths)
          {
            if (signalPath.HasUnusedResults)
            {
              item.Enabled = true;
              break;
            }
          }
        }
        else if (tag is SignalPathProxy)
        {
          isProjectItem = true;
          if (((SignalPathProxy) tag).HasUnusedResults)
            item.Enabled = true;
        }
        else if (tag is MeasurementContextItemProxy)
        {
          isProjectItem = true;
          if (((MeasurementContextItemProxy) tag).HasUnusedResults)
            item.Enabled = true;
        }
        else if (tag is ResultItemProxy)
        {
          isProjectItem = true;
          if (((ResultItemProxy) tag).MeasurementContextProxy.HasUnusedResults)
            item.Enabled = true;
        }
      }
      item.Visible = isProjectItem;
      return isProjectItem;
    }

    /// <summary>
    /// Shown and enabled only for result nodes whose owning measurement supports dynamic results.
    /// For all other nodes it stays hidden and the method returns false.
    /// </summary>
    public bool SetDeleteResultState(TreeNode selNode, ToolStripDropDownItem item)
    {
      item.Visible = false;
      if (OmManager.Instance.Statebase.ProjectLocked.Value)
        return false;
      bool canDelete = false;
      item.Enabled = false;
      selNode = selNode ?? this.treeViewTests.SelectedNode;
      if (selNode != null && selNode.Tag is ResultItemProxy tag)
      {
        if (tag.MeasurementContextProxy.SupportsDynamicResults)
        {
          item.Enabled = true;
          canDelete = true;
        }
      }
      item.Visible = canDelete;
      return canDelete;
    }
  }
}
