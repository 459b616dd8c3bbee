/*
 * Lets the user choose which XML measurement nodes go into a report. The first tree lists every
 * candidate node, the second lists the chosen ones, and the third shows xpath references as a path
 * hierarchy. Adding or removing, by button or by dragging between the first two trees, edits the
 * caller's newNodes list in place. It then reorders that list to match the first tree, rebuilds
 * the chosen tree, greys out measurements found in the other trees and refreshes the buttons.
 * selectedNode holds the last node selected in either tree and drives both the buttons and the
 * drag cursor, which shows the node's text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using DalleVex.Common.Controls;

namespace DalleVex.FenmeVio.Reports
{
	public partial class IncludeMeasurementsDialog : Form
	{
		/// <summary>
		/// Every candidate node, shown in treeViewMeasurements; held by reference and never changed
		/// here.
		/// </summary>
		readonly List<XmlNode> _allNodes;
		/// <summary>
		/// The caller's own list, so every Add, Remove and reorder here is visible to the caller
		/// after the dialog closes.
		/// </summary>
		readonly List<XmlNode> _addedNodes;
		/// <summary>
		/// Last node selected in either tree; read by EnableButtons and by the drag cursor.
		/// </summary>
		TreeNode selectedNode;
		List<string> _xpaths;
		/// <summary>
		/// Cursor drawn from _dragCursorNode's text, kept so it is rebuilt only when the dragged
		/// node changes.
		/// </summary>
		Cursor _dragCursor;
		TreeNode _dragCursorNode;

		/// <summary>
		/// Frees the icon handle that GetCursor gets from Bitmap.GetHicon; ReleaseDragCursor calls
		/// it before disposing the cursor.
		/// </summary>
		[DllImport("user32.dll")]
		static extern bool DestroyIcon(IntPtr hIcon);

		public IncludeMeasurementsDialog()
		{
			InitializeComponent();
		}

		public IncludeMeasurementsDialog(List<XmlNode> allNodes, List<string> xpaths, List<XmlNode> newNodes) : this()
		{
			_allNodes = allNodes;
			_addedNodes = newNodes;
			_xpaths=xpaths;
		}

		/// <summary>
		/// The chosen and referenced trees must be filled before HighlightUsedNodes, because it
		/// searches them.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			LoadTreeNode(treeViewMeasurements, _allNodes);
			LoadTreeNode(treeViewNewTags, _addedNodes);
			LoadTreeNode(treeViewReferenced,_xpaths);
			HighlightUsedNodes();
			EnableButtons();
		}

		/// <summary>
		/// ReportTitle, Notes and InstrumentInfo become top-level items named by FieldName, and
		/// Image becomes "Logo". Any other node goes under a top-level item for its parent, named
		/// by the parent's Name attribute.
		/// </summary>
		static void LoadTreeNode(TreeView treeView, List<XmlNode> nodes)
		{
			treeView.BeginUpdate();
			treeView.Nodes.Clear();
			TreeNode signalPathNode = null;
			foreach (XmlNode node in nodes)
			{
				XmlAttribute signalPathAttr;
				TreeNode newNode;

				switch (node.Name)
				{
					// Set nodes are top level nodes
					case "ReportTitle":
					case "Notes":
					case "InstrumentInfo":
						XmlAttribute fieldAttr = node.Attributes["FieldName"];
						TreeNode setNode = treeView.Nodes.Add(fieldAttr.Value);
						setNode.Tag = node;
						break;

					case "Image":
						TreeNode logoNode = treeView.Nodes.Add("Logo");
						logoNode.Tag = node;
						break;

					// the rest of the nodes are second level nodes
					// top level nodes are signal paths
					default:
						// A new parent item starts whenever the parent differs from the previous
						// node's parent, so nodes must be adjacent to share one. For example, A1,
						// A2, B1, A3 gives two items for A. OrderList keeps the chosen list
						// grouped in this way.
						if (signalPathNode == null || signalPathNode.Tag != node.ParentNode)
						{
							signalPathAttr = node.ParentNode.Attributes["Name"];
							signalPathNode = treeView.Nodes.Add(signalPathAttr.Value);
							signalPathNode.Tag = node.ParentNode;
						}

						signalPathAttr = node.Attributes["FieldName"];
						newNode = signalPathNode.Nodes.Add(signalPathAttr.Value);
						newNode.Tag = node;
						break;
				}
			}
			treeView.ExpandAll();
			if (treeView.Nodes.Count > 0)
				treeView.Nodes[0].EnsureVisible();
			treeView.EndUpdate();
		}

		static void LoadTreeNode(TreeView treeView, List<string> xpaths)
		{
			treeView.BeginUpdate();
			treeView.Nodes.Clear();
			TreeNodeCollection currentNodes = treeView.Nodes;
			foreach (string xpath in xpaths)
			{
				string path = xpath.Replace("//", "/");
				string[] parts =path.Trim('/').Split('/');
				// Each xpath starts again at the root, so paths that share leading parts merge
				// into one branch.
				currentNodes = treeView.Nodes;
				for (int i = 0; i < parts.Length; i++)
				{
					string part = parts[i];
					if (!part.StartsWith("@"))
					{
						if (!part.Contains("["))
						{
							// No search criteria. Just a node
							TreeNode newNode = GetTreeNode(part, currentNodes);
							if (newNode != null)
								currentNodes = newNode.Nodes;
							else
								currentNodes = currentNodes.Add(part).Nodes;
						}
						else
						{
							// Else look for FieldName or Name attributes. i.e. SignalPath[@Name='BMS Output']
							string[] attributes = part.Split('[');
							TreeNode nameAttributeNode = null;
							TreeNode fieldNameAttributeNode = null;
							foreach (var attribute in attributes)
							{
								var keyvalue = attribute.Trim(']').Split('=');
								if (keyvalue.Length > 1)
								{
									if (string.CompareOrdinal(keyvalue[0], "@FieldName") == 0)
										fieldNameAttributeNode=new TreeNode(keyvalue[1].Trim('\''));
									if (string.CompareOrdinal(keyvalue[0], "@Name") == 0)
										nameAttributeNode=new TreeNode(keyvalue[1].Trim('\''));
								}
							}
							// Name attribute is only used for signal paths but that is ok
							TreeNode newnode = fieldNameAttributeNode ?? nameAttributeNode;
							if (newnode !=null)
							{
								TreeNode newNode = GetTreeNode(newnode.Text, currentNodes);
								if (newNode == null)
								{
									currentNodes.Add(newnode);
									currentNodes = newnode.Nodes;
								}
								else
								{
									currentNodes = newNode.Nodes;
								}
							}
						}
					}
				}
			}

			// Only the top level is expanded, unlike the full ExpandAll for XmlNode trees.
			foreach (TreeNode node in treeView.Nodes)
			{
				node.Expand();
			}
			if (treeView.Nodes.Count > 0)
				treeView.Nodes[0].EnsureVisible();
			treeView.EndUpdate();
		}

		/// <summary>
		/// Returns the first node at this level whose text matches ordinally, or null.
		/// </summary>
		static TreeNode GetTreeNode(string part, TreeNodeCollection nodes)
		{
			foreach (TreeNode n in nodes)
			{
				if (string.CompareOrdinal(n.Text, part) == 0)
					return n;
			}
			return null;
		}

		/// <summary>
		/// A top-level item with no children is a measurement itself; a signal path item is not
		/// coloured, only its children are.
		/// </summary>
		void HighlightUsedNodes()
		{
			foreach (TreeNode signalPath in treeViewMeasurements.Nodes)
			{
				if (signalPath.Nodes.Count == 0)
				{
					SetNodeForeColor(signalPath);
				}
				else
				{
					foreach (TreeNode node in signalPath.Nodes)
					{
						SetNodeForeColor(node);
					}
				}
			}
		}

		/// <summary>
		/// Greyed when the same XmlNode is tagged in either the referenced tree or the chosen tree,
		/// otherwise normal text.
		/// </summary>
		void SetNodeForeColor(TreeNode node)
		{
			XmlNode xmlNode = (XmlNode)node.Tag;
			TreeNode tagNode = FindXmlNode(treeViewReferenced, xmlNode);
			if (tagNode != null)
			{
				node.ForeColor = SystemColors.GrayText;
				return;
			}

			tagNode = FindXmlNode(treeViewNewTags, xmlNode);
			if (tagNode != null)
			{
				node.ForeColor = SystemColors.GrayText;
				return;
			}
			node.ForeColor = SystemColors.WindowText;
		}

		/// <summary>
		/// Searches only the top level and its direct children, comparing Tag by reference.
		/// </summary>
		static TreeNode FindXmlNode(TreeView treeView, XmlNode xmlNode)
		{
			foreach (TreeNode node in treeView.Nodes)
			{
				if (node.Tag == xmlNode) return node;
				foreach (TreeNode child in node.Nodes)
				{
					if (child.Tag == xmlNode) return child;
				}
			}

			return null;
		}

		void buttonRemoveTags_Click(object sender, EventArgs e)
		{
			if (treeViewNewTags.SelectedNode == null)
				return;
			XmlNode node = (XmlNode) treeViewNewTags.SelectedNode.Tag;
			RemoveNode(node);
		}

		/// <summary>
		/// A SignalPath node removes all its child measurements after a Yes, and the prompt names
		/// the chosen tree's selected node. Any other node is removed directly. Either way the
		/// chosen tree is rebuilt.
		/// </summary>
		void RemoveNode(XmlNode node)
		{
			if (node.Name == "SignalPath")
			{
				if (MessageBox.Show(Owner, string.Format("Do you want to remove all measurements for signal path: {0}", treeViewNewTags.SelectedNode.Text),
									"Remove All Measurements", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					foreach (XmlNode childNode in node.ChildNodes)
					{
						_addedNodes.Remove(childNode);
					}
				}				
			}
			else
			{
				_addedNodes.Remove(node);
			}
			LoadTreeNode(treeViewNewTags, _addedNodes);
			HighlightUsedNodes();
			EnableButtons();
		}

		
		
		void buttonAddTags_Click(object sender, EventArgs e)
		{
			if (treeViewMeasurements.SelectedNode == null)
				return;
			XmlNode node = (XmlNode) treeViewMeasurements.SelectedNode.Tag;
			AddNode(node);
		}

		/// <summary>
		/// The Contains checks stop a node from being listed twice, even when a whole signal path
		/// is added again.
		/// </summary>
		void AddNode(XmlNode node)
		{
			// truly add. Node has either been dragged or the add button has been pressed
			if (node.Name == "SignalPath")
			{
				if (MessageBox.Show(Owner,
									string.Format("Do you want to add all measurements for signal path {0}",
												  treeViewMeasurements.SelectedNode.Text),
									"Add All Measurements", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					foreach (XmlNode childNode in node.ChildNodes)
					{
						if (!_addedNodes.Contains(childNode))
						{
							_addedNodes.Add(childNode);
						}
					}
				}
			}
			else if (!_addedNodes.Contains(node))
			{
				_addedNodes.Add(node);
			}
			
			// Sorting into first-tree order keeps each signal path's measurements adjacent, which
			// LoadTreeNode needs to group them under one item.
			OrderList(_addedNodes, treeViewMeasurements);
			LoadTreeNode(treeViewNewTags, _addedNodes);
			HighlightUsedNodes();
			EnableButtons();
		}

		/// <summary>
		/// Rebuilds the list by walking the tree, so list nodes not found in the tree are dropped.
		/// With tree order A1, A2, B1 and the list [B1, A1], the result is [A1, B1].
		/// </summary>
		static void OrderList(List<XmlNode> addedNode, TreeView treeView)
		{
			List<XmlNode> newList=new List<XmlNode>(addedNode.Count);
			foreach (TreeNode treeNode in treeView.Nodes)
			{
				XmlNode node = (XmlNode)treeNode.Tag;
				if (treeNode.Nodes.Count == 0)
				{
					if (addedNode.Contains(node))
					{
						newList.Add(node);
					}
				}
				else
				{
					foreach (TreeNode childTreeNode in treeNode.Nodes)
					{
						XmlNode childNode = (XmlNode) childTreeNode.Tag;
						if (addedNode.Contains(childNode))
						{
							newList.Add(childNode);
						}
					}
				}
			}
			addedNode.Clear();
			addedNode.AddRange(newList);
		}

		void treeViewMeasurements_AfterSelect(object sender, TreeViewEventArgs e)
		{
			selectedNode = e.Node;
			// Clearing the other tree's selection keeps selectedNode tied to one tree, so
			// EnableButtons enables only that tree's button.
			treeViewNewTags.SelectedNode = null;
			EnableButtons();
		}

		void treeViewNewTags_AfterSelect(object sender, TreeViewEventArgs e)
		{
			selectedNode = e.Node;
			treeViewMeasurements.SelectedNode = null;
			EnableButtons();
		}

		void EnableButtons()
		{			
			if (selectedNode == null)
			{
				buttonRemoveTags.Enabled = false;
				buttonAddTags.Enabled = false;
			}
			else
			{
				buttonRemoveTags.Enabled = Utility.ContainsTreeNode(treeViewNewTags, selectedNode);
				buttonAddTags.Enabled = Utility.ContainsTreeNode(treeViewMeasurements, selectedNode);
			}
		}

		void IncludeMeasurementsDialog_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			// Turns off the stock cursors so that the cursor set in QueryContinueDrag is shown.
			e.UseDefaultCursors = false;
		}

		void IncludeMeasurementsDialog_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			if (selectedNode != null && selectedNode != _dragCursorNode)
			{
				ReleaseDragCursor();
				_dragCursor = GetCursor(selectedNode);
				_dragCursorNode = selectedNode;
			}
			// During a drag, selectedNode is the dragged node, because ItemDrag selects it first.
			Cursor.Current = selectedNode != null ? _dragCursor : Cursors.Default;
		}

		void ReleaseDragCursor()
		{
			if (_dragCursor == null)
				return;
			Cursor.Current = Cursors.Default;
			DestroyIcon(_dragCursor.Handle);
			_dragCursor.Dispose();
			_dragCursor = null;
			_dragCursorNode = null;
		}

		/// <summary>
		/// Draws the node's text in the measurement tree's font onto a bitmap just large enough for
		/// it, and makes a cursor from that bitmap's icon handle.
		/// </summary>
		Cursor GetCursor(TreeNode node)
		{
			using (Graphics gp = CreateGraphics())
			{
				Size stringSize = gp.MeasureString(node.Text, treeViewMeasurements.Font).ToSize();
				using (Bitmap bm = new Bitmap(stringSize.Width, stringSize.Height))
				{
					using (Graphics graphics = Graphics.FromImage(bm))
					{
						graphics.DrawString(node.Text, treeViewMeasurements.Font, Brushes.Black, 0, 0);
					}
					return new Cursor(bm.GetHicon());
				}
			}
		}

		/// <summary>
		/// The drop handlers act only on the effect set here: Move on this tree removes and Copy on
		/// the chosen tree adds.
		/// </summary>
		void treeViewMeasurements_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
		}

		void treeViewNewTags_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy;
		}

		void treeViewMeasurements_ItemDrag(object sender, ItemDragEventArgs e)
		{
			if (e.Button != MouseButtons.Left || !(e.Item is TreeNode))
				return;

			TreeNode node = (TreeNode)e.Item;
			// Selecting the node sets selectedNode, which the drag cursor and AddNode's prompt
			// both read.
			treeViewMeasurements.SelectedNode = node;
			DoDragDrop(e.Item, DragDropEffects.Copy);
			// DoDragDrop blocks until the drop ends, so the cursor built during the drag can be
			// freed here.
			ReleaseDragCursor();
		}

		void treeViewNewTags_ItemDrag(object sender, ItemDragEventArgs e)
		{
			if (e.Button != MouseButtons.Left || !(e.Item is TreeNode))
				return;

			TreeNode node = (TreeNode)e.Item;
			treeViewNewTags.SelectedNode = node;
			DoDragDrop(e.Item, DragDropEffects.Move);
			ReleaseDragCursor();
		}

		void treeViewMeasurements_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data == null) 
				return;

			// The data is looked up by the TreeNode type's full name, which is the format
			// DoDragDrop gets from the dragged TreeNode.
			if (e.Effect == DragDropEffects.Move && e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
			{
				TreeNode treeNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
				RemoveNode((XmlNode)treeNode.Tag);
			}
			Cursor.Current = Cursors.Default;
		}

		void treeViewNewTags_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data == null) 
				return;
			if (e.Effect == DragDropEffects.Copy && e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
			{
				TreeNode node = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
				AddNode((XmlNode)node.Tag);
			}
			Cursor.Current = Cursors.Default;
		}

		void buttonHelp_Click(object sender, EventArgs e)
		{
			helpContextProvider1.ShowHelp(this);
		}
	}
}
