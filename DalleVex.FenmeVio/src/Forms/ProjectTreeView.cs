using System.Windows.Forms;

namespace DalleVex.FenmeVio.Forms
{
    /// <summary>
    /// The navigator's tree (ProjectTree's treeViewTests). It shows the tip of the node the mouse rests on:
    /// the node's ToolTipText, or its text when the tree cuts the node off; Reset forgets the node before
    /// the tree is filled again.
    /// </summary>
    internal class ProjectTreeView : TreeView
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private ProjectItemTreeNode _tipNode;

        public void SetTipNode(ProjectItemTreeNode node)
        {
            if (node == _tipNode)
            {
                return;
            }

            _tipNode = node;
            string tip = null;
            if (node != null)
            {
                tip = !string.IsNullOrEmpty(node.ToolTipText) ? node.ToolTipText
                    : node.Bounds.Right > ClientSize.Width ? node.Text : null;
            }
            _toolTip.SetToolTip(this, tip);
        }

        public void Reset()
        {
            _tipNode = null;
            _toolTip.SetToolTip(this, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
