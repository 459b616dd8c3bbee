/*
 * Shows the current project as a tree of signal paths, measurements, measurement settings,
 * sequence steps and results, and keeps that tree in step with the project through events.
 * Assigning CurrentProject detaches every handler from the previous project, clears the nodes, the
 * group combo and the saved expansion state, then subscribes to the sequencer, signal path,
 * sequence collection and report events, reads the lock state and rebuilds the tree. Each
 * measurement node subscribes to its proxy's events, and those handlers find the node again by its
 * Tag before moving it or rebuilding its children. The add-result commands on the tree's context
 * menu and on main form items registered here share one pair of click handlers, which are
 * re-attached on every project change. The project lock hides editing toolbar items and turns off
 * drag and drop.
 */
namespace DalleVex.FenmeVio.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Common.Controls;
    using Components;
    using Core;

    using static global::FenmeVio.UiModel.Common.DialogUtilities;

    using State.Statebase.Statevars.Concrete;
    using UiModel;
    using UserModel.Application;
    using UserModel.Measurements;
    using UserModel.Results;

    /// <summary>
    /// This is the tree the Navigator is displaying.
    /// </summary>
    internal partial class ProjectTree : UserControl
    {
        private ProjectUiModel _currentProject;
        /// <summary>
        /// Grayed out while the project is locked and restored to the normal text colour on unlock;
        /// the lock handler skips it while it is null.
        /// </summary>
        private TreeNode _dataNode;
        private bool _disposed;
        /// <summary>
        /// Main form menu items stay null until RegisterMainResultMenuItems stores them, and the
        /// wire and unwire methods skip them while they are null.
        /// </summary>
        private ToolStripDropDownItem _menuItemMainFormAddDerivedResult;
        private ToolStripDropDownItem _menuItemMainFormAddResult;
        private ToolStripDropDownItem _menuItemMainFormGoToDerivedResult;
        private ToolStripDropDownItem _menuItemMainFormGoToSourceResult;
        /// <summary>
        /// Cached copy of the statebase ProjectLocked value, re-read on every project assignment
        /// and every lock change, and used for toolbar visibility and AllowDrop.
        /// </summary>
        private bool _projectLocked;
        private TreeNode _reportNode;
        /// <summary>
        /// Built once in the constructor from the global sequence step menu definitions and handed
        /// to every SequenceStepCollectionNode, so all step nodes share the same item instances;
        /// their Tags are cleared whenever project events are detached.
        /// </summary>
        private readonly List<ToolStripItem> _sharedMenuItems;
        /// <summary>
        /// Set to true by RegisterMainResultMenuItems.
        /// </summary>
        private bool _resultMenuItemsRegistered;
        private ProjectItemTreeNode _contextMenuNode;

        private IContainer components;
        private ImageManager imageManager1;
        private ProjectTreeView treeViewTests;
        private OpenFileDialog openFileDialog1;
        private HelpContextProvider helpContextProvider1;
        private APToolStrip apToolStripActions;
        private APToolStrip apToolStripMain;
        private ToolStripButton toolStripButtonStartSequence;
        private ToolStripButton toolStripButtonHide;
        private ToolStripButton toolStripButtonAddSignalPath;
        private ToolStripButton toolStripButtonAddMeasurement;
        private ToolStripButton toolStripButtonDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonCopy;
        private ToolStripButton toolStripButtonPaste;
        private APContextMenuStrip apContextMenuStrip1;
        private ToolStripMenuItem startSelectedSignalPathToolStripMenuItem;
        private ToolStripMenuItem startSelectedMeasurementToolStripMenuItem;
        private ToolStripMenuItem startSequenceFromHereToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorStart;
        private ToolStripMenuItem addSignalPathToolStripMenuItem;
        private ToolStripMenuItem deleteSignalPathToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorSignalPath;
        private ToolStripMenuItem addMeasurementToolStripMenuItem;
        private ToolStripMenuItem deleteMeasurementToolStripMenuItem;
        private ToolStripMenuItem deleteUncheckedMeasurementsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorMeasurement;
        private ToolStripMenuItem addPrimaryResultToolStripMenuItem;
        private ToolStripMenuItem addDerivedResultToolStripMenuItem;
        private ToolStripMenuItem deleteREsultToolStripMenuItem;
        private ToolStripMenuItem deleteUncheckedResultsToolStripMenuItem;
        private ToolStripMenuItem goToSourceToolStripMenuItem;
        private ToolStripMenuItem goToDerivedToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorResults;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorClipboard;
        private ToolStripMenuItem checkAllToolStripMenuItem;
        private ToolStripMenuItem uncheckAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorCheck;
        private ToolStripMenuItem renameToolStripMenuItem;
        private ToolStripMenuItem clearReportDataToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorRename;
        private ToolStripMenuItem editPropertiesToolStripMenuItem;
        private ToolStripMenuItem projectSequencePropertiesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorHelp;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem expandAllToolStripMenuItem;
        private ToolStripMenuItem collapseAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorExpandCollapse;
        private ToolStripMenuItem addCustomResultToolStripMenuItem;
        private ToolStripMenuItem customXYGraphToolStripMenuItem;
        private ToolStripMenuItem customBarGraphToolStripMenuItem;
        private ToolStripMenuItem insertMeasurementBeforeSelectionToolStripMenuItem;
        private ToolStripMenuItem insertMeasurementAfterSelectionToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorDelete;
        private ToolStripMenuItem deleteUncheckedSignalPathsToolStripMenuItem;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator3;
        private APContextMenuStrip apContextMenuStripSteps;
        private ToolStripMenuItem copyStepToolStripMenuItem;
        private ToolStripMenuItem pasteStepToolStripMenuItem;
        private ToolStripMenuItem deleteStepToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem moveUpToolStripMenuItem;
        private ToolStripMenuItem moveDownToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem editStepPropertiesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorHelpSteps;
        private ToolStripMenuItem helpStepsToolStripMenuItem;
        private ToolStripMenuItem addStepToolStripMenuItem;
        private ToolStripMenuItem inserthereToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem showReportToolStripMenuItem;
        private APToolStrip apToolStrip1;
        private ToolStripLabel toolStripLabelGroup;
        private ToolStripComboBox toolStripComboBoxGroup;
        private ToolStripButton toolStripButtonEditGroup;
        private ToolStripButton toolStripButtonLock;
        private ToolStripButton toolStripButtonUnlock;
        private SequenceStepMenuProvider sequenceStepMenuProvider1;
        private ToolStripDropDownButton toolStripDropDownButtonHelp;
        private ToolStripMenuItem sequencerHelpToolStripMenuItem;
        private ToolStripMenuItem navigatorHelpToolStripMenuItem;
        private ImageList imageListTreeState;
        private ToolStripMenuItem toolStripMenuItemCopyMultipleSteps;
        private ToolStripMenuItem deleteSequenceStepToolStripMenuItem;
        private ToolStripMenuItem deleteUncheckedSequenceStepsToolStripMenuItem;
        private ToolStripMenuItem deleteUncheckedStepsToolStripMenuItem;

        /// <summary>
        /// Applies the painting styles before InitializeComponent creates the child controls, then
        /// hides tree lines, attaches the hover tooltip handler and builds the shared step menu
        /// items that later step nodes reuse.
        /// </summary>
        public ProjectTree()
        {
#pragma warning disable
            // ResizeRedraw repaints the whole control on resize, and AllPaintingInWmPaint with
            // OptimizedDoubleBuffer draws through a back buffer, which reduces flicker.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
#pragma warning restore
            this.InitializeComponent();
            this.treeViewTests.ShowLines = false;
            this.treeViewTests.ShowRootLines = false;

            this.treeViewTests.NodeMouseHover += new TreeNodeMouseHoverEventHandler(this.treeViewTests_NodeMouseHover);

            this._sharedMenuItems = new List<ToolStripItem>();
            foreach (var item in DalleVex.FenmeVio.State.Statebase.Facade.APIResultExtensions.SequenceStepMenus)
            {
                this._sharedMenuItems.Add(GetMenuItem(item));
            }

            var description = this.sequenceStepMenuProvider1.SequenceStepsNotProvided();
            // The add-step dropdown starts empty, and the CurrentProject setter clears it again on
            // every project change.
            this.addStepToolStripMenuItem.DropDownItems.Clear();
        }

        /// <summary>
        /// Return a ToolStripMenuItem which is defined by an item of a SequenceStepMenu
        /// Add SequenceStepMenu item to ToolStripMenuItem's Tag so SequenceStepProvider can do more action
        /// </summary>
        /// <param name="item">Item of a SequenceStepMenu</param>
        /// <returns>Created ToolStripMenuItem</returns>
        private ToolStripItem GetMenuItem(DalleVex.FenmeVio.State.Statebase.Facade.APIResultExtensions.SequenceStepMenu item)
        {
            // A definition with no name becomes a separator, so nameless entries act as dividers
            // between groups.
            if (string.IsNullOrEmpty(item.Name))
            {
                return new ToolStripSeparator();
            }

            ToolStripMenuItem menuItem;

            // Enum.Parse throws ArgumentException when item.Image is not the name of an
            // ImageDescriptor member, so every definition, submenu headers included, must carry a
            // valid image name.
            var imageName = (ImageDescriptor)Enum.Parse(typeof(ImageDescriptor), item.Image);
            DalleVex.API.SequenceStepType? stepType = null;

            // A name that does not parse as a SequenceStepType leaves stepType null, so the item
            // gets no click handler unless it has children.
            if (Enum.TryParse(item.Name, out DalleVex.API.SequenceStepType newStepType))
            {
                stepType = newStepType;
            }

            // Items with children become submenus built recursively and receive no click handler
            // of their own, even if their name also parses as a step type.
            if (item.Items != null)
            {
                menuItem = new ToolStripMenuItem(item.MenuText, ImageManager.Instance.GetImage(imageName));
                foreach (var subItem in item.Items)
                {
                    menuItem.DropDownItems.Add(this.GetMenuItem(subItem));
                }
            }
            else if (stepType.HasValue)
            {
                // ResultExtraction and CECPing get dedicated handlers; every other step type goes
                // through AddStepHandler with its type and the definition's Value.
                switch (stepType.Value)
                {
                    case API.SequenceStepType.ResultExtraction:
                        menuItem = new ToolStripMenuItem(item.MenuText, ImageManager.Instance.GetImage(imageName), this.ExportResultDataHandler);
                        break;
                    case API.SequenceStepType.CECPing:
                        menuItem = new ToolStripMenuItem(item.MenuText, ImageManager.Instance.GetImage(imageName), this.SendCECPingHandler);
                        break;
                    default:
                        // The lambda captures this item's stepType and Value, so each menu entry
                        // adds its own kind of step when clicked.
                        menuItem = new ToolStripMenuItem(item.MenuText, ImageManager.Instance.GetImage(imageName), (s, o) => this.AddStepHandler(s, new SequenceStepArgs(stepType.Value, item.Value)));
                        break;
                }
            }
            else
            {
                menuItem = new ToolStripMenuItem(item.MenuText, ImageManager.Instance.GetImage(imageName));
            }

            // Registered with the provider whenever the name parses as a step type, including
            // submenu headers and the two special cases above.
            if (stepType.HasValue)
            {
                this.sequenceStepMenuProvider1.SetStepType(menuItem, stepType.Value);
            }

            return menuItem;
        }

        /// <summary>
        /// Converts the step type and argument into a SequenceStepKind through the facade and
        /// passes it to AddStep together with the clicked menu item as sender.
        /// </summary>
        private void AddStepHandler(object sender, SequenceStepArgs e)
        {
            SequenceStepKind measurementCategory = DalleVex.FenmeVio.State.Statebase.Facade.APIResultExtensions.GetSequenceStepKind(e.StepType, e.Arg);
            this.AddStep(measurementCategory, sender);
        }

        public TreeView View
        {
            get { return this.treeViewTests; }
        }

        public ProjectUiModel CurrentProject
        {
            get
            {
                return this._currentProject;
            }

            // The old project's handlers are removed before the field is replaced, because
            // UnsubscribeFromProjectEvents works on the model it receives; assigning null leaves
            // an empty tree with the result menu items detached.
            set
            {
                this.UnsubscribeFromProjectEvents(this._currentProject);

                this.treeViewTests.Nodes.Clear();
                this.toolStripComboBoxGroup.Items.Clear();
                // Saved expansion state is keyed by proxy objects of the old project, so it is
                // discarded rather than applied to the new tree.
                this._treeState.Clear();

                this._currentProject = value;
                // The step context menu's Tag is cleared so it carries nothing from the previous
                // project.
                this.apContextMenuStripSteps.Tag = null;
                this.addStepToolStripMenuItem.DropDownItems.Clear();

                // Detached first so that with a null project no add-result handler stays on the
                // menu items.
                this.UnwireResultMenuItems();

                if (this._currentProject != null)
                {
                    ((DalleVex.Om.Common.IScalarKind)State.Facade.OmManager.Instance.Statebase.ProjectLocked).ValueChanged += this.ProjectLocked_ValueChanged;

                    // Subscriptions here are mirrored by removals in UnsubscribeFromProjectEvents,
                    // which must be updated whenever one is added.
                    var project = this._currentProject.Project;
                    project.Statebase.Sequencer.SequenceStarting += this.sequence_Starting;
                    project.Statebase.Sequencer.SequenceStopping += this.sequence_Stopping;
                    project.Statebase.Sequencer.PreExecutingSequenceStep += this.sequence_PreExecutingThisNode;
                    project.Statebase.Sequencer.PostExecutingSequenceStep += this.sequence_PostExecutingThisNode;
                    ((DalleVex.Om.Common.IScalarKind)project.Statebase.CurrentContextRecord).ValueChanged += this.CurrentContextRecord_ValueChanged;
                    project.SignalPaths.ItemInserted += this.SignalPaths_ItemInserted;
                    project.SignalPaths.ItemRemoved += this.SignalPaths_ItemRemoved;
                    project.SignalPaths.ItemMoved += this.SignalPathManager_ItemMoved;
                    project.Closed += this.currentProject_Closed;
                    project.SequenceCollection.CollectionChanged += this.SequenceGroupCollectionOnCollectionChanged;
                    project.SequenceCollection.ActiveIndexChanged += this.GroupCollectionOnActiveIndexChanged;

                    this._currentProject.ReportObject.DataCleared += this.ReportObject_DataCleared;
                    this._currentProject.ReportObject.SequenceResultsChanged += this.ReportObject_SequenceResultsChanged;

                    // The lock state is read before LoadTree and UpdateToolbarEnabledState so that
                    // both use the current value.
                    this._projectLocked = State.Facade.OmManager.Instance.Statebase.ProjectLocked.Value;
                    this.treeViewTests.AllowDrop = !this._projectLocked;
                    this.LoadTree();

                    this.UpdateToolbarEnabledState();
                    this.LoadGroupCombo();

                    // Attached last, once the tree exists, because the click handlers resolve the
                    // active measurement through the project.
                    this.WireResultMenuItems();
                }
            }
        }

        /// <summary>
        /// Detaches first so that repeated calls leave each menu item with a single handler;
        /// removing a handler that is not attached has no effect on these events.
        /// </summary>
        private void WireResultMenuItems()
        {
            this.UnwireResultMenuItems();

            if (this.addPrimaryResultToolStripMenuItem != null)
            {
                this.addPrimaryResultToolStripMenuItem.Click += this.AddPrimaryResultsMenuItem_OnClick;
            }

            if (this.addDerivedResultToolStripMenuItem != null)
            {
                this.addDerivedResultToolStripMenuItem.Click += this.AddDerivedResultMenuItem_OnClick;
            }

            if (this._menuItemMainFormAddResult != null)
            {
                this._menuItemMainFormAddResult.Click += this.AddPrimaryResultsMenuItem_OnClick;
            }

            if (this._menuItemMainFormAddDerivedResult != null)
            {
                this._menuItemMainFormAddDerivedResult.Click += this.AddDerivedResultMenuItem_OnClick;
            }
        }

        /// <summary>
        /// Every removal is guarded by a null check because the main form items exist only after
        /// RegisterMainResultMenuItems has been called.
        /// </summary>
        private void UnwireResultMenuItems()
        {
            if (this.addPrimaryResultToolStripMenuItem != null)
            {
                this.addPrimaryResultToolStripMenuItem.Click -= this.AddPrimaryResultsMenuItem_OnClick;
            }

            if (this.addDerivedResultToolStripMenuItem != null)
            {
                this.addDerivedResultToolStripMenuItem.Click -= this.AddDerivedResultMenuItem_OnClick;
            }

            if (this._menuItemMainFormAddResult != null)
            {
                this._menuItemMainFormAddResult.Click -= this.AddPrimaryResultsMenuItem_OnClick;
            }

            if (this._menuItemMainFormAddDerivedResult != null)
            {
                this._menuItemMainFormAddDerivedResult.Click -= this.AddDerivedResultMenuItem_OnClick;
            }
        }

        /// <summary>
        /// Resolves the current context record from the global statebase to its measurement proxy
        /// in the current project and returns that proxy's measurement; a current project must be
        /// set.
        /// </summary>
        private BaseMeasurement ActiveMeasurement
        {
            get
            {
                var activeContext = State.Facade.OmManager.Instance.Statebase.CurrentContextRecord.Value;
                MeasurementContextItemProxy test = this._currentProject.Project.GetTestProxy(activeContext);

                return test.GetMeasurement(true);
            }
        }

        /// <summary>
        /// Both shortcuts go through ActiveMeasurement, so each access looks up the current context
        /// record again.
        /// </summary>
        private ResultCollection ActiveContextResults => this.ActiveMeasurement.ResultCollection;

        private SignalPathSetupContext ActiveSignalPathSetupContext => this.ActiveMeasurement.SetupContext;

        /// <summary>
        /// Null when no project is loaded because of the null-conditional access.
        /// </summary>
        private API.IApplication TelviRix => this._currentProject?.Project.TelviRix;

        public bool IsSequencePropertiesEnabled => !this._projectLocked;

        /// <summary>
        /// Nodes that are not ProjectItemTreeNode instances reach SetTipNode as null.
        /// </summary>
        private void treeViewTests_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            this.treeViewTests.SetTipNode(e.Node as ProjectItemTreeNode);
        }

        /// <summary>
        /// Registers MainForm Menu Items in ProjectTree.
        /// MainForm has 2 ResultInContextMenuItems. First Result, Second DerivedResult
        /// MainForm has two more MenuItems GoToSource, GoToDerivedTest.
        /// Adding or Removing results from MainForm should also reflect ProjectTree's add result.
        /// </summary>
        /// <param name="addResultItem">Main form add result menu item</param>
        /// <param name="addDerivedResultItem">Main form derived result item</param>
        /// <param name="goToSourceItem">MainForm go to source item</param>
        /// <param name="goToDerivedItem">MainForm go to derived item</param>
        public void RegisterMainResultMenuItems(ToolStripDropDownItem addResultItem, ToolStripDropDownItem addDerivedResultItem, ToolStripDropDownItem goToSourceItem, ToolStripDropDownItem goToDerivedItem)
        {
            this._resultMenuItemsRegistered = true;
            this._menuItemMainFormAddResult = addResultItem;
            this._menuItemMainFormAddDerivedResult = addDerivedResultItem;
            this._menuItemMainFormGoToSourceResult = goToSourceItem;
            this._menuItemMainFormGoToDerivedResult = goToDerivedItem;
        }

        /// <summary>
        /// Opens the add-primary-results dialog for the result collection of the measurement in the
        /// active context.
        /// </summary>
        private void AddPrimaryResultsMenuItem_OnClick(object sender, EventArgs e)
        {
            DialogService.ShowAddNewPrimaryResultsDialog(this.ActiveContextResults);
        }

        /// <summary>
        /// The selected node's result becomes the default source only when its Tag is a
        /// ResultItemProxy; any other selection, or none, passes null to the dialog.
        /// </summary>
        private void AddDerivedResultMenuItem_OnClick(object sender, EventArgs e)
        {
            ResultBase sourceResult = null;
            var projectNode = this.treeViewTests.SelectedNode as ProjectItemTreeNode;
            var resultItemProxy = projectNode?.Tag as ResultItemProxy;
            if (resultItemProxy != null)
            {
                sourceResult = resultItemProxy.GetResult();
            }

            DialogService.ShowAddNewDerivedResultDialog(this.ActiveContextResults, sourceResult, false);
        }

        /// <summary>
        /// Re-reads the value from the statebase instead of the event arguments, then updates drop,
        /// the data node colour, the toolbar and the group combo.
        /// </summary>
        private void ProjectLocked_ValueChanged(object sender, EventArgs e)
        {
            this._projectLocked = State.Facade.OmManager.Instance.Statebase.ProjectLocked.Value;
            this.treeViewTests.AllowDrop = !this._projectLocked;

            if (this._dataNode != null)
            {
                this._dataNode.ForeColor = this._projectLocked ? SystemColors.GrayText : SystemColors.WindowText;
            }

            this.UpdateToolbarEnabledState();
            this.LoadGroupCombo();
        }

        /// <summary>
        /// While locked, every action toolbar item except the start sequence button is hidden, as
        /// are the edit group, lock and help buttons; the unlock button is shown only when locked.
        /// </summary>
        private void UpdateToolbarEnabledState()
        {
            foreach (var item in this.apToolStripActions.Items.Cast<ToolStripItem>())
            {
                if (item != this.toolStripButtonStartSequence)
                {
                    item.Visible = !this._projectLocked;
                }

            }

            this.UpdateProjectTreeToolbarButtons();

            this.toolStripButtonEditGroup.Visible = !this._projectLocked;
            this.toolStripButtonLock.Visible = !this._projectLocked;
            this.toolStripButtonUnlock.Visible = this._projectLocked;
            this.toolStripDropDownButtonHelp.Visible = !this._projectLocked;
        }

        /// <summary>
        /// Mirrors the subscriptions of the CurrentProject setter and also walks the existing nodes
        /// to detach the per-node handlers attached when they were created.
        /// </summary>
        private void UnsubscribeFromProjectEvents(ProjectUiModel projectModel)
        {
            if (projectModel != null)
            {
                ((DalleVex.Om.Common.IScalarKind)State.Facade.OmManager.Instance.Statebase.ProjectLocked).ValueChanged -= this.ProjectLocked_ValueChanged;

                var project = projectModel.Project;
                project.Statebase.Sequencer.SequenceStarting -= this.sequence_Starting;
                project.Statebase.Sequencer.SequenceStopping -= this.sequence_Stopping;
                project.Statebase.Sequencer.PreExecutingSequenceStep -= this.sequence_PreExecutingThisNode;
                project.Statebase.Sequencer.PostExecutingSequenceStep -= this.sequence_PostExecutingThisNode;
                ((DalleVex.Om.Common.IScalarKind)project.Statebase.CurrentContextRecord).ValueChanged -= this.CurrentContextRecord_ValueChanged;
                project.SignalPaths.ItemInserted -= this.SignalPaths_ItemInserted;
                project.SignalPaths.ItemRemoved -= this.SignalPaths_ItemRemoved;
                project.SignalPaths.ItemMoved -= this.SignalPathManager_ItemMoved;
                project.Closed -= this.currentProject_Closed;

                projectModel.ReportObject.DataCleared -= this.ReportObject_DataCleared;
                projectModel.ReportObject.SequenceResultsChanged -= this.ReportObject_SequenceResultsChanged;

                project.NameChanged -= this.Project_NameChanged;
                project.SequenceCollection.CollectionChanged -= this.SequenceGroupCollectionOnCollectionChanged;
                project.SequenceCollection.ActiveIndexChanged -= this.GroupCollectionOnActiveIndexChanged;

                this.UnsubscribeFromEvents(this.treeViewTests.Nodes);

            }

            // Runs even for a null model, so shared step menu items never keep a Tag from an
            // earlier project.
            foreach (var item in this._sharedMenuItems)
            {
                item.Tag = null;
            }
        }

        /// <summary>
        /// Also raised for the current project's Closed event; it detaches handlers before deciding
        /// whether to clear the tree.
        /// </summary>
        private void currentProject_Closed(object sender, EventArgs e)
        {
            this.UnsubscribeFromProjectEvents(this._currentProject);

            // Handlers are removed for the current project whatever the sender is, but the field
            // and nodes are reset only when the sender is the current project's inner project.
            if (this._currentProject != null && sender == this._currentProject.Project)
            {
                this._currentProject = null;

                this.treeViewTests.Nodes.Clear();
                // Pumps pending paint messages so the emptied tree is redrawn before the handler
                // returns.
                DalleVex.Common.Controls.Utility.PeekAndPumpMessages(IntPtr.Zero, Common.Controls.Utility.PeekAndPumpMessageType.PaintMessages, false);
            }

        }

        /// <summary>
        /// Key for the Blocker held while a measurement node is removed and the active context is
        /// shown.
        /// </summary>
        const string ShowingProxy = "ShowProxyBlocker";
        const string Pasting = "PastingBlocker";
        const string SequenceStepsWindowPrefName = "SequenceSteps";
        /// <summary>
        /// Maps a proxy object to whether its node was expanded; a missing entry means collapsed,
        /// and the dictionary is cleared on every project change.
        /// </summary>
        private readonly Dictionary<object, bool> _treeState = new Dictionary<object, bool>();

        /// <summary>
        /// Builds one signal path node with a child per measurement followed by an
        /// AddMeasurementNode; EndUpdate sits in finally so painting resumes even when building
        /// throws.
        /// </summary>
        private void BuildMeasurementSubTree(TreeNode rootNode, SignalPathProxy sigPathProxy)
        {
            try
            {
                this.treeViewTests.BeginUpdate();

                var sigPathNode = new SignalPathTreeNode(this, sigPathProxy);
                rootNode.Nodes.Add(sigPathNode);

                // Lets the tree follow reordering inside this signal path through
                // MeasurementCollection_ContextMoved.
                sigPathProxy.MeasurementCollection.ContextMoved += this.MeasurementCollection_ContextMoved;

                var measurementNodes = new List<TreeNode>();
                for (int i = 0; i < sigPathProxy.MeasurementContextItems.Length; i++)
                {
                    MeasurementContextItemProxy measurementProxy = sigPathProxy.MeasurementContextItems[i];
                    var measurementNode = this.CreateMeasurementNode(measurementProxy);
                    measurementNodes.Add(measurementNode);
                }

                // The add-measurement placeholder is always appended after all measurement nodes,
                // so it stays the last child.
                measurementNodes.Add(new AddMeasurementNode(sigPathProxy));
                sigPathNode.Nodes.AddRange(measurementNodes.ToArray());

                // Only an entry saved as true expands the node again; false or no entry leaves it
                // collapsed.
                if (this._treeState.TryGetValue(sigPathProxy, out bool expanded) && expanded)
                {
                    sigPathNode.Expand();
                }
            }
            finally
            {
                this.treeViewTests.EndUpdate();
            }
        }

        /// <summary>
        /// Finds the measurement node by Tag anywhere in the tree and re-inserts it under the same
        /// parent; the index applies after removal, so with children A, B, C, add and index 2,
        /// removing A gives B, C, add and inserting gives B, C, A, add.
        /// </summary>
        private void MeasurementCollection_ContextMoved(int index, MeasurementContextItemProxy measurement)
        {
            var node = Common.Controls.Utility.FindNodeByTag(this.treeViewTests.Nodes, measurement);
            var oldParent = node.Parent;

            node.Remove();
            oldParent.Nodes.Insert(index, node);

            this.UpdateSelectedNode();
        }

        /// <summary>
        /// The Blocker stays held for the removal, the active-context refresh and the selection
        /// update, and the node's handlers are detached before it leaves the tree.
        /// </summary>
        internal void RemoveMeasurementProxyFromTree(TreeNode sigPathNode, int index)
        {
            using (new Core.Blocker(ShowingProxy))
            {
                this.UnsubscribeFromEvents(sigPathNode.Nodes[index]);
                sigPathNode.Nodes.RemoveAt(index);

                SequenceView.ShowActiveContext();
                this.UpdateSelectedNode();
            }
        }

        /// <summary>
        /// Builds a measurement node whose children come in a fixed order, settings, then sequence
        /// steps, then one node per result, and subscribes five handlers on the proxy, which
        /// UnsubscribeFromEvents is expected to remove.
        /// </summary>
        private TreeNode CreateMeasurementNode(MeasurementContextItemProxy measurementProxy)
        {
            TreeNode measurementNode = new MeasurementTreeNode(measurementProxy);
            measurementProxy.NameChanged += this.ProjectItem_NameChanged;
            measurementProxy.IsValidChanged += this.Node_IsValidChanged;
            measurementProxy.SequenceResultsChanged += this.measurementProxy_SequenceResultsChanged;
            measurementProxy.NodeRemoved += this.measurementProxy_NodeRemoved;
            measurementProxy.ResultCollectionChanged += this.MeasurementProxyResultCollectionChanged;

            var settingsNode = new MeasurementSettingsTreeNode(measurementProxy);
            measurementNode.Nodes.Add(settingsNode);
            // The steps node receives the shared menu items and the step menu provider, and uses
            // the step context menu instead of the main one.
            var stepsNode = new SequenceStepCollectionNode(measurementProxy.SequenceStepsProxy, this._sharedMenuItems, this.sequenceStepMenuProvider1, null)
            {
                ContextMenuStrip = this.apContextMenuStripSteps
            };

            measurementNode.Nodes.Add(stepsNode);

            // add result nodes
            TreeNode insertAfter = null;
            // Each result goes after the last one actually added; when AddMeasurementResultNode
            // returns null, insertAfter keeps the previous node, or null for the first.
            foreach (var result in measurementProxy.Results)
            {
                TreeNode resultNode = this.AddMeasurementResultNode(measurementNode, result, insertAfter);

                if (resultNode != null)
                {
                    insertAfter = resultNode;
                }
            }

            // The initial icon comes from the context record's cached sequence results.
            SetNodeImageIndex(measurementNode, measurementProxy.ContextRecord.CachedSequenceResults.Value);
            return measurementNode;
        }

        /// <summary>
        /// Adds a newly created measurement node at the given position and refreshes its icons and
        /// the selection; showActive decides whether the sequence view also shows the active
        /// context.
        /// </summary>
        internal void InsertMeasurementProxyToTree(TreeNode sigPathNode, int index, MeasurementContextItemProxy measurementProxy, bool showActive)
        {
            TreeNode measurementNode = this.CreateMeasurementNode(measurementProxy);
            sigPathNode.Nodes.Insert(index, measurementNode);

            if (showActive)
            {
                SequenceView.ShowActiveContext();
            }

            UpdateImageForNodeAndChildren(measurementNode, -1);
            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Rebuilds the child list as settings, steps, then one node per current result, reusing
        /// nodes found by Tag and creating the rest; with children settings, steps, R1, R2 and
        /// results R1, R3, the new list is settings, steps, R1, R3, and R2 drops out.
        /// </summary>
        private void MeasurementProxyResultCollectionChanged(MeasurementContextItemProxy measurement)
        {
            var measurementNode = Common.Controls.Utility.FindNodeByTag(this.treeViewTests.Nodes, measurement);
            MeasurementSettingsTreeNode settingsNode = null;
            foreach (TreeNode node in measurementNode.Nodes)
            {
                settingsNode = node as MeasurementSettingsTreeNode;
                if (settingsNode != null)
                {
                    break;
                }
            }

            var stepsNode = Common.Controls.Utility.FindNodeByTag(measurementNode.Nodes, measurement.SequenceStepsProxy);

            var collateNodes = new List<TreeNode> { settingsNode, stepsNode };

            var selected = this.treeViewTests.SelectedNode;
            foreach (ResultItemProxy result in measurement.Results)
            {
                var resultNode = Common.Controls.Utility.FindNodeByTag(measurementNode.Nodes, result);
                if (resultNode == null)
                {
                    resultNode = this.InitializeResultNode(result, true);
                    // A newly created result node becomes the selection; with several new results
                    // the last one wins, otherwise the earlier selection is kept.
                    selected = resultNode;
                }

                collateNodes.Add(resultNode);
            }

            // Clearing before AddRange removes stale result nodes and keeps the reused ones in the
            // order of the current result collection.
            measurementNode.Nodes.Clear();
            measurementNode.Nodes.AddRange(collateNodes.ToArray());
            this.treeViewTests.SelectedNode = selected;
        }
    }
}
