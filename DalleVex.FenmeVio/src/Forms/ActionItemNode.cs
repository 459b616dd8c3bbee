/*
 * Builds the action entries of the project tree: nodes that add sequence steps, measurements or
 * signal paths, and nodes that open the project or measurement settings dialogs. Each node keeps
 * the proxy, manager or project handed to its constructor and does nothing on a click while the
 * project is locked. The add nodes also take dropped nodes of their matching kind, copying them
 * through clipboard data or moving them to the end of the target collection. Disconnect releases
 * what the node holds, so a disconnected node must not handle clicks or drops again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Dialogs.SequenceSteps;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Components;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.Forms
{
    // The program has a namespace DalleVex.FenmeVio.Application of its own; inside this namespace the alias is found first.
    using Application = DalleVex.FenmeVio.UserModel.Application;

	/// <summary>
	/// Common base for action nodes; each subclass answers HasHighlight with a fixed value and
	/// supplies its own click behaviour.
	/// </summary>
	abstract class ActionItemNode : ProjectItemTreeNode
	{
		public abstract bool HasHighlight { get; }

		/// <summary>
		/// Passes the default HelpContextId value to the base, since these nodes stand for actions
		/// rather than project items.
		/// </summary>
		protected ActionItemNode(string text, int imageIndex, int selImageIndex) : base(text, imageIndex, selImageIndex, default(UserModel.HelpContextId))

		{
		}
	}

    /// <summary>
    /// Lets the user add a step to a sequence step collection by picking a step type from a context
    /// menu built on each click.
    /// </summary>
    class AddSequenceStepNode : ActionItemNode
    {
        private APContextMenuStrip _contextMenu;
        /// <summary>
        /// Menu items supplied by the caller and shared with other holders; on each click they are
        /// added to this node's menu, and adding a ToolStripItem to a strip takes it out of its
        /// former owner.
        /// </summary>
        private List<ToolStripItem> _sharedItems;
	    private readonly SequenceStepMenuProvider _stepMenuProvider;

        public Application.SequenceStepCollectionProxy Proxy { get; private set; }

        public AddSequenceStepNode(Application.SequenceStepCollectionProxy steps, List<ToolStripItem> dropDownItems, SequenceStepMenuProvider stepMenuProvider) :
            base(Properties.Resources.AddSequenceStep, 
                     (int)ImageDescriptor.NewStep, 
                     (int)ImageDescriptor.NewStep)
        {
            Proxy = steps;
            Tag = Properties.Resources.AddMeasurement;
            _contextMenu = new APContextMenuStrip();
			_sharedItems = dropDownItems;
			_stepMenuProvider = stepMenuProvider;
        }

        public override bool HasHighlight
        {
            get { return true; }
        }
        
        public override bool CanDropAbove(ProjectItemTreeNode node)
        {
            return node is SequenceStepNode;
        }
        
		public override void Activate()
        {
            base.Activate();

            Proxy.Show();
        }

        public override void OnMouseClick(bool projectLocked)
        {
            base.OnMouseClick(projectLocked);

            if (projectLocked)
            {
                return;
            }

            // Clearing first keeps the menu from gathering duplicates over repeated clicks; only
            // step types the proxy accepts are added back.
            _contextMenu.Items.Clear();

			// Add only valid menu items to the context menu.
            foreach (ToolStripItem item in _sharedItems)
            {
				if (Proxy.CanAddStep(_stepMenuProvider.GetStepType(item)))
				{
					// The item's Tag and, further down, the menu's Tag carry the target collection
					// proxy along with the menu.
					item.Tag = Proxy;
					_contextMenu.Items.Add(item);
				}
            }

			// A second pass over the same items sets visibility, including nested drop-down
			// entries.
			EnableActiveMenuItems( _contextMenu.Items );

        	_contextMenu.Tag = Proxy;
        	_contextMenu.Show(TreeView, Bounds.X, Bounds.Y);
        }

        /// <summary>
        /// Returns true if any item at this level is accepted by the proxy and hides each item it
        /// rejects. An empty collection returns true, so a plain item with no drop-down keeps its
        /// visibility. Example: a drop-down whose two children are both rejected gets false from
        /// the recursive call and is hidden, even if its own step type was accepted.
        /// </summary>
        private bool EnableActiveMenuItems(ToolStripItemCollection items)
		{
			if ( items.Count == 0 )
			{
				return true;
			}

			var result = false;

			foreach (ToolStripItem toolStripItem in items)
			{
				var enable = Proxy.CanAddStep( _stepMenuProvider.GetStepType( toolStripItem ) );
				result |= enable;
				toolStripItem.Visible = enable;
				var item = toolStripItem as ToolStripDropDownItem;
				if ( item == null ) continue;
				if ( EnableActiveMenuItems( item.DropDownItems ) == false ) item.Visible = false;							
			}
			return result;
		}

        public override void Disconnect()
        {
            // The shared items belong to the caller, so only the reference is dropped; this node's
            // own menu is cleared and disposed.
            _sharedItems = null;
            if (_contextMenu != null)
            {
                _contextMenu.Items.Clear();
                _contextMenu.Dispose();
                _contextMenu = null;
            }

			base.Disconnect();

			Proxy = null;
        }

        /// <summary>
        /// Accepts only sequence step nodes whose step type this collection can hold.
        /// </summary>
        public override bool CanDropNode(ProjectItemTreeNode dragNode)
        {
            var node = dragNode as SequenceStepNode;
            if(node == null)
                return false;
            return 
                Proxy.CanAddStep(node.Proxy.StepKind.StepType);
        }

        public override void DropNode(ProjectItemTreeNode drop, bool copy)
        {
            var node = drop as SequenceStepNode;
            // Copy inserts the dragged step from its clipboard data; move puts it at index
            // Math.Max(0, Length - 1), so Length 5 gives 4 and Length 0 gives 0. Show runs even
            // when the drop was rejected.
            if (node != null)
                if (CanDropNode(drop))
                    if (copy)
                        Proxy.InsertStepFromClipboardData(
                            node.Proxy.StepKind.GetClipboardData());
                    else
                        Proxy.Move(node.Proxy.StepKind, Math.Max(0, Proxy.Length - 1));
            Proxy.Show();
        }
    }

    /// <summary>
    /// Opens the add measurement dialog for its signal path and accepts measurement nodes dropped
    /// on it.
    /// </summary>
    class AddMeasurementNode : ActionItemNode
    {
        private Application.SignalPathProxy _signalPath;

        public AddMeasurementNode(Application.SignalPathProxy parent) :
            base(Properties.Resources.AddMeasurement,
                     (int)ImageDescriptor.AddMeasurement,
                     (int)ImageDescriptor.AddMeasurement)
        {
            _signalPath = parent;
            Tag = Properties.Resources.AddMeasurement;
        }

        public override bool HasHighlight
        {
            get { return false; }
        }

        public override bool CanDropAbove(ProjectItemTreeNode node)
        {
            return node is MeasurementTreeNode;
        }

        public override void Activate()
        {
            base.Activate();

            _signalPath.Show();
        }

        public override void OnMouseClick(bool projectLocked)
        {
            if(projectLocked)
            {
                return;
            }

            // The dialog is owned by the main form and disposed once it closes.
            using (var dlg = new AddMeasurementDialog(_signalPath.SignalPathRecord))
            {
                dlg.ShowDialog(InstanceMgr.MainForm);
            }
        }

        public override void Disconnect()
        {
            base.Disconnect();
            _signalPath = null;
        }

        public override bool CanDropNode(ProjectItemTreeNode dragNode)
        {
            MeasurementTreeNode node = dragNode as MeasurementTreeNode;
            if (node == null)
                return false;
            return true;
        }

        public override void DropNode(ProjectItemTreeNode drop, bool copy)
        {
            MeasurementTreeNode node = drop as MeasurementTreeNode;

			if (node != null)
            {
                if (copy)
                {
                    // A copied measurement is inserted at index Length, after every existing
                    // context.
                    _signalPath.SignalPathRecord.Contexts.InsertContextFromClipboardData(node.Measurement.GetClipboardData(), _signalPath.SignalPathRecord.Contexts.Length);
                }
                else
                {
                    // A move uses this signal path's last context as the reference position;
                    // reading index Length - 1 needs at least one context to exist.
                    var lastContext = _signalPath.SignalPathRecord.Contexts[_signalPath.SignalPathRecord.Contexts.Length - 1];
                    node.Measurement.SignalPath.Contexts.Move(node.Measurement, lastContext, false);
                }
            }
        }
    }

    /// <summary>
    /// Adds a new signal path on click and takes signal path nodes dropped on it.
    /// </summary>
    class AddSignalPathNode : ActionItemNode
    {
        private Application.SignalPathManager _signalPathMgr;

        public AddSignalPathNode(Application.SignalPathManager mgr) :
            base(Properties.Resources.AddSignalPath,
                     (int)ImageDescriptor.AddSignalPath,
                     (int)ImageDescriptor.AddSignalPath)
        {
            _signalPathMgr = mgr;
            Tag = Properties.Resources.AddSignalPath;
        }

        public override bool HasHighlight
        {
            get { return false; }
        }

        public override bool CanDropAbove(ProjectItemTreeNode node)
        {
            return node is SignalPathTreeNode;
        }

        public override void OnMouseClick(bool projectLocked)
        {
            if (projectLocked)
            {
                return;
            }

            try
            {
                // An APException thrown while adding is reported through the error service instead
                // of leaving the click handler.
                _signalPathMgr.Add();
            }

            catch (APException ex)
            {
                FenmeVio.UserModel.Services.ErrorService.ReportError(ex, false);
            }
        }

        public override void Disconnect()
        {
            base.Disconnect();
            _signalPathMgr = null;
        }

        public override bool CanDropNode(ProjectItemTreeNode dragNode)
        {
            return dragNode is SignalPathTreeNode;
        }

        public override void DropNode(ProjectItemTreeNode drop, bool copy)
        {
            SignalPathTreeNode node = drop as SignalPathTreeNode;

            if (node == null)
            {
                return;
            }

            if (copy)
            {
                    // A copy is inserted at index Count - 1; with three signal paths that is index
                    // 2.
                    _signalPathMgr.SignalPathsRecord.InsertSignalPathFromClipboardData(
                                             node.SignalPath.GetClipboardData(), _signalPathMgr.SignalPathsRecord.Count - 1);
            }

            else
            {
                // A move takes the dragged path from its current index to the last index, Count -
                // 1.
                int index = _signalPathMgr.SignalPathsRecord.IndexOf(node.SignalPath);
                _signalPathMgr.SignalPathsRecord.Move(index, _signalPathMgr.SignalPathsRecord.Count - 1);
            }
        }        
    }

    /// <summary>
    /// Opens the sequence properties dialog for the project, owned by the tree view; CanDropAbove
    /// refuses every node.
    /// </summary>
    class ProjectSettingsTreeNode : ActionItemNode
    {
        private Application.ProjectFile _project;

        public ProjectSettingsTreeNode(Application.ProjectFile project) :
        base(Properties.Resources.SequencePropertiesNode,
                 (int)ImageDescriptor.Properties,
                 (int)ImageDescriptor.Properties)
        {
            _project = project;
            ToolTipText = Properties.Resources.SequencePropertiesNode;
        }

        public override void OnMouseClick(bool projectLocked)
        {
            if (projectLocked)
            {
                return;
            }

            using (var dlg = new SequencePropertiesDialog(_project))
            {
                dlg.ShowDialog(TreeView);
            }
        }

        public override bool HasHighlight
        {
            get { return false; }
        }

        public override bool CanDropAbove(ProjectItemTreeNode node)
        {
            return false;
        }

        public override void Disconnect()
        {
            base.Disconnect();
            _project = null;
        }
    }

    /// <summary>
    /// Shows its measurement context on activation and opens the measurement properties dialog on
    /// click.
    /// </summary>
    class MeasurementSettingsTreeNode : ActionItemNode
    {
        private Application.MeasurementContextItemProxy _proxy;

        public MeasurementSettingsTreeNode(Application.MeasurementContextItemProxy proxy) :
            base(Properties.Resources.MeasurementSettingsNode,
                 (int)ImageDescriptor.Properties,
                 (int)ImageDescriptor.Properties)
        {
            _proxy = proxy;
        }

        public override void Activate()
        {
            base.Activate();
            _proxy.Show();
        }

        public override void OnMouseClick(bool projectLocked)
        {
            if (projectLocked)
            {
                return;
            }

            using (var dlg = new MeasurementPropertiesDialog(_proxy.GetMeasurement(true)))
            {
                dlg.ShowDialog(TreeView);
            }
        }

        public override bool HasHighlight
        {
            get { return true; }
        }

        public override bool CanDropAbove(ProjectItemTreeNode node)
        {
            return false;
        }

        public override void Disconnect()
        {
            base.Disconnect();
            _proxy = null;
        }
    }
}
