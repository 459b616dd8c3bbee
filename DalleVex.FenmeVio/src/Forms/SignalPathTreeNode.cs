/*
 * Tree node for one signal path that keeps its child measurement nodes in step with the proxy's
 * measurement collection. The constructor subscribes to insert, batch insert, remove, rename and
 * validity events, and Disconnect removes those handlers, drops its references and disconnects
 * each child. Inserts and removals are handed to the shared ProjectTree, which places the child
 * nodes; after an insert the selected node is scrolled back into view. Dropping another signal
 * path node on this one copies it in after this path or moves it next to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Components;

namespace DalleVex.FenmeVio.Forms
{
    // The program has a namespace DalleVex.FenmeVio.Application of its own; inside this namespace the alias is found first.
    using Application = DalleVex.FenmeVio.UserModel.Application;

    class SignalPathTreeNode : ProjectItemTreeNode
    {
        /// <summary>
        /// Source of the name, validity and measurements shown by this node; it also reaches the
        /// signal path manager for drag and drop.
        /// </summary>
        private Application.SignalPathProxy _sigPathProxy;
        private ProjectTree                 _projectTree;

        public SignalPathTreeNode(ProjectTree projectTree, Application.SignalPathProxy sigPathProxy) :
            base(sigPathProxy.Name,
                 ChooseImage(sigPathProxy),
                 ChooseImage(sigPathProxy),
                 sigPathProxy.SignalPathRecord.CheckedState.CurrentState,
                 sigPathProxy.HelpId)
        {
            _projectTree  = projectTree;
            _sigPathProxy = sigPathProxy;
            // These handlers keep the proxy holding this node, so Disconnect must remove them to
            // detach it.
            sigPathProxy.MeasurementCollection.MultipleContextsInserted += MultipleContextsInserted;
            sigPathProxy.MeasurementCollection.ContextInserted += ItemInserted;
            sigPathProxy.MeasurementCollection.ContextRemoved  += ItemRemoved;
            sigPathProxy.NameChanged                           += ItemNameChanged;
            sigPathProxy.IsValidChanged                        += sigPathProxy_IsValidChanged;

            Tag = sigPathProxy;
        }

        private void sigPathProxy_IsValidChanged(object sender, EventArgs e)
        {
            // Both images are refreshed, matching the constructor, which passes the same choice
            // for each.
            ImageIndex = ChooseImage(_sigPathProxy);
            SelectedImageIndex = ChooseImage(_sigPathProxy);
        }

        /// <summary>
        /// Image Invalid marks an invalid signal path and SignalPath a valid one. The constructor passes this
        /// value for both the normal and the selected image.
        /// </summary>
        private static int ChooseImage(Application.SignalPathProxy sigPathProxy)
        {
            if (!sigPathProxy.IsValid)
                return (int)ImageDescriptor.Invalid;

            return (int)ImageDescriptor.SignalPath;
        }

        public override void Disconnect()
        {
            // Handlers are removed before _sigPathProxy is cleared, since unsubscribing needs the
            // proxy.
            base.Disconnect();
            _sigPathProxy.MeasurementCollection.MultipleContextsInserted -= MultipleContextsInserted;
            _sigPathProxy.MeasurementCollection.ContextInserted -= ItemInserted;
            _sigPathProxy.MeasurementCollection.ContextRemoved  -= ItemRemoved;
            _sigPathProxy.NameChanged                           -= ItemNameChanged;
            _sigPathProxy.IsValidChanged                        -= sigPathProxy_IsValidChanged;
            _sigPathProxy = null;
            _projectTree  = null;

            // Each child node is disconnected as well, releasing its own references.
            foreach(ProjectItemTreeNode node in Nodes)
            {
                node.Disconnect();
            }
        }

        private void ItemInserted(int index, Application.MeasurementContextItemProxy proxy)
        {
            // BeginUpdate and EndUpdate suppress redrawing during the insert; a single insert
            // passes true to the tree, while a batch passes false.
            _projectTree.View.BeginUpdate();
            _projectTree.InsertMeasurementProxyToTree(this, index, proxy, true);
            _projectTree.View.EndUpdate();

            // The insert can push the selected node out of view, so it is scrolled back into
            // sight.
            var selNode = _projectTree.View.SelectedNode;

            if (selNode != null && !selNode.IsVisible)
            {
                selNode.EnsureVisible();
            }
        }

        private void MultipleContextsInserted(IEnumerable<Tuple<int, Application.MeasurementContextItemProxy>> contexts)
        {
            _projectTree.View.BeginUpdate();

            // Each tuple pairs the target index with the measurement proxy to place there.
            foreach (var context in contexts)
            {
                _projectTree.InsertMeasurementProxyToTree(this, context.Item1, context.Item2, false);
            }

            _projectTree.View.EndUpdate();

            var selNode = _projectTree.View.SelectedNode;

            if (selNode != null && !selNode.IsVisible)
            {
                selNode.EnsureVisible();
            }
        }


        private void ItemRemoved(int index)
        {
            _projectTree.RemoveMeasurementProxyFromTree(this, index);
        }

        private void ItemNameChanged(object sender, EventArgs e)
        {
            Text = _sigPathProxy.Name;
        }

        public override DragDropEffects GetDragDropEffects(bool ctrlKey)
        {
            // Copy is offered when Ctrl is held or only one signal path exists; with Count 1 a
            // drag copies even without Ctrl.
            if(ctrlKey || _sigPathProxy.SignalPathManager.Count <= 1)
            {
                return DragDropEffects.Copy;
            }

            return DragDropEffects.Move;
        }

        public SignalPathKind SignalPath
        {
            get { return (_sigPathProxy.SignalPathRecord); }
        }

        public override bool CanDropNode(ProjectItemTreeNode dragNode)
        {
            var node = dragNode as SignalPathTreeNode;

            // Any other signal path node can be dropped here, but a node cannot be dropped on
            // itself.
            return node != null && (dragNode != this);
        }

        public override void DropNode(ProjectItemTreeNode drop, bool copy)
        {
            var node = drop as SignalPathTreeNode;

            if(node == null)
            {
                return;
            }

            if (copy)
            {
                // A copy goes in right after this path: with Index 2 it lands at index 3.
                _sigPathProxy.SignalPathManager.SignalPathsRecord.InsertSignalPathFromClipboardData(
                    node._sigPathProxy.SignalPathRecord.GetClipboardData(), _sigPathProxy.Index + 1);
            }
            else
            {
                // A move hands both proxies to the manager, which repositions the dragged path
                // relative to this one.
                _sigPathProxy.SignalPathManager.Move(node._sigPathProxy, _sigPathProxy);
            }
        }

		public override void Activate()
        {
            base.Activate();

            _sigPathProxy.Show();
        }
    }
}
