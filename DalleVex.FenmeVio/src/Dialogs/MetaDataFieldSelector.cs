/*
 * Lets the user build an ordered list of metadata fields by moving them from a grouped tree into a
 * fixed grid, one field per row, and then stores that list. Each row's Tag holds a MetadataField
 * or null. Tree leaves carry a field in their Tag and group nodes carry none. Fields with subframe
 * variants can be placed twice, once as the field itself and once as LookupB of it. Fields are
 * added with the select buttons, by double-click or by drag and drop, and each path writes into
 * the active row, then advances the row and the tree selection. EnableDisableButtons recomputes
 * all button and node states after every change. CommitFields sends each row to the matching slot
 * of the collection given to the constructor.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using System;
using DalleVex.FenmeVio.Properties;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using Common = DalleVex.Om.Common;
using DigitalMetaData = DalleVex.Om.DigitalMetaData;
using Statevars = DalleVex.FenmeVio.State.Statebase.Statevars;
using Concrete = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using System.Linq;
using System.Runtime.InteropServices;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using Cursor = System.Windows.Forms.Cursor;

namespace DalleVex.FenmeVio.Dialogs
{
	/// <summary>
	/// The grid rows are the only record of the selection: the tree colors, the button states and
	/// the duplicate checks all read them through SheetContainsField.
	/// </summary>
	public class MetaDataFieldSelector : Form
	{
		#region Designer Controls

		private TreeView treeViewFields;
		private Button buttonSelectB;
		private Button buttonSelectA;
		private Button buttonOk;
		private Button buttonCancel;
		private Panel panelGrid;
		private DalleVex.Common.Controls.APSpread spreadFieldNames;
		private SheetView spreadFieldNames_Sheet1;
		private DalleVex.Components.ImageManager imageManager1;
		private System.Windows.Forms.ColorDialog colorDialog;
		private Button buttonApply;
		private Button buttonHelp;
		private DalleVex.Components.HelpContextProvider helpContextProvider;
		private System.ComponentModel.IContainer components;
		private Label labelTree;
		private Label labelSelectedFields;
		private Panel panelTree;
		private DalleVex.Components.APToolStrip apToolStrip1;
		private ToolStripButton toolStripButtonMoveUp;
		private ToolStripButton toolStripButtonMoveDown;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripButtonDelete;

		#endregion

		#region Private Member Variables

		/// <summary>
		/// The sheet has a single column, so every cell write uses this index.
		/// </summary>
		private const int COLUMN_NAME = 0;
		/// <summary>
		/// Set by every insert, move and delete and cleared only by Apply. Together with at least
		/// one filled row, it enables Apply.
		/// </summary>
		private bool isDirty;
		/// <summary>
		/// CommitFields writes row i's Tag into slot i of this collection. It is set to null when
		/// the form closes.
		/// </summary>
		private Statevars.Concrete.MetadataFieldsArray fieldCollection;
		/// <summary>
		/// Field being dragged from the tree. ItemDrag sets it, QueryContinueDrag switches it
		/// between its A and B variants as Ctrl changes, and DragDrop writes it to the grid.
		/// </summary>
		private MetadataField? dragMetadataField;
		/// <summary>
		/// Text cursor made by GetCursor for the current drag. ReleaseDragCursor disposes it and
		/// destroys its icon handle.
		/// </summary>
		private Cursor dragCursor;

		#endregion

		#region Construction and Destruction

		/// <summary>
		/// Expects fields to hold one slot per grid row, because InitializeRows and CommitFields
		/// both index it by row number. The selection, the handlers and the button states are set
		/// up only after the tree and rows exist, since each of them reads SheetContainsField.
		/// </summary>
		public MetaDataFieldSelector(Statevars.Concrete.MetadataFieldsArray fields)
		{
			InitializeComponent();
			this.isDirty = false;
			this.fieldCollection = fields;
			// Replaces the designer's false value. The highlighted active row stays visible while
			// focus is in the tree.
			spreadFieldNames.RetainSelectionBlock = true;

			// Tree order: the header keys in their own group at the root, an Encoding node with
			// three subgroups, a Status Bits node with three subgroups, then the InfoFrame keys in
			// a group at the root. SetNextSelectedNode searches forward in this same order.
			LoadTreeNode(this.treeViewFields, DigitalMetaData.MetaDataGroups.GetGroupKeysForLogging(DigitalMetaData.MetaDataGroupEnum.Header), Resources.MetaDataGroup_Interface);
			TreeNode encodingNode = this.treeViewFields.Nodes.Add(Resources.MetadataGroup_Encoding);
			LoadTreeNode(this.treeViewFields, DigitalMetaData.MetaDataGroups.GetGroupKeysForLogging(DigitalMetaData.MetaDataGroupEnum.Metadata), Resources.MetaDataGroup_Common, encodingNode);
			LoadTreeNode(this.treeViewFields, DigitalMetaData.MetaDataGroups.GetGroupKeysForLogging(DigitalMetaData.MetaDataGroupEnum.MetadataDolby), Resources.MetadataGroup_Dolby, encodingNode);
			LoadTreeNode(this.treeViewFields, DigitalMetaData.MetaDataGroups.GetGroupKeysForLogging(DigitalMetaData.MetaDataGroupEnum.MetadataDts), Resources.MetadataGroup_DTS, encodingNode);
			TreeNode statusBitsNode = this.treeViewFields.Nodes.Add(Resources.MetaDataGroup_StatusBits);
			LoadTreeNode(this.treeViewFields, DigitalMetaData.MetaDataGroups.GetGroupKeysForLogging(DigitalMetaData.MetaDataGroupEnum.StatusBits), Resources.MetaDataGroup_Common, statusBitsNode);
			LoadTreeNode(this.treeViewFields, DigitalMetaData.MetaDataGroups.GetGroupKeysForLogging(DigitalMetaData.MetaDataGroupEnum.StatusBitsConsumer), Resources.MetaDataGroup_Consumer, statusBitsNode);
			LoadTreeNode(this.treeViewFields, DigitalMetaData.MetaDataGroups.GetGroupKeysForLogging(DigitalMetaData.MetaDataGroupEnum.StatusBitsPro), Resources.MetaDataGroup_Professional, statusBitsNode);
			LoadTreeNode(this.treeViewFields, DigitalMetaData.MetaDataGroups.GetGroupKeysForLogging(DigitalMetaData.MetaDataGroupEnum.InfoFrame), Resources.MetaDataGroup_HDMI);
			
			// Rows are loaded before the first SetNextSelectedNode, so fields that are already
			// stored count as placed.
			InitializeRows(fields);

			// Handlers are attached only after the rows and tree are loaded.
			spreadFieldNames.SelectionChanged += new SelectionChangedEventHandler(spreadFieldNames_SelectionChanged);
			this.treeViewFields.AfterSelect += new TreeViewEventHandler(treeViewFields_AfterSelect);

			SetNextSelectedNode();
			this.spreadFieldNames_Sheet1.ActiveRowIndex = 0;
			// Widens the single column to the full grid width minus the row header.
			this.spreadFieldNames_Sheet1.Columns[COLUMN_NAME].Width = this.spreadFieldNames.Width - this.spreadFieldNames_Sheet1.RowHeader.Columns[0].Width;
			// Puts the next insert into the first free slot.
			SelectFirstEmptyRow();
			// Brings buttons and node colors in line with the loaded rows. After this, each
			// handler refreshes them itself.
			EnableDisableButtons();
		}

		private void InitializeRows(Om.Common.IArrayLookupKindK<int, Statevars.Concrete.MetadataFieldKind> fields)
		{
			// rowCount rises on every pass, empty or not, so it always equals i when the text is
			// written.
			int rowCount = 0;
			// Empty slots become rows with a null Tag, so row i always matches collection slot i.
			for (int i = 0; i < fields.Length; i++)
			{
				// A null stored value leaves the cell text blank.
				if (fields[i].Field.Value != null)
				{
				this.spreadFieldNames_Sheet1.Cells[rowCount, COLUMN_NAME].Text = GetGridDisplayString((MetadataField)fields[i].Field.Value);
				}
				rowCount++;
				this.spreadFieldNames_Sheet1.Rows[i].Tag = fields[i].Field.Value;
			}
		}

		/// <summary>
		/// Sets both the active cell and the active row index, then applies the highlight again.
		/// The wrap covers one step past the end only, and no caller passes more than RowCount.
		/// </summary>
		private void SetSelectedRow(int row)
		{
			// Wraps past the end: after filling the last row (15), row + 1 = 16 becomes 16 - 16 =
			// 0, so the next insert goes back to the top.
			if (row >= this.spreadFieldNames_Sheet1.RowCount)
			{
				row -= this.spreadFieldNames_Sheet1.RowCount;
			}
			spreadFieldNames_Sheet1.SetActiveCell(row, 0);
			this.spreadFieldNames_Sheet1.ActiveRowIndex = row;
			DalleVex.FenmeVio.Forms.FarpointCells.HighlightCells(this.spreadFieldNames_Sheet1, row, COLUMN_NAME, 1, 1, this.spreadFieldNames.Font);
		}

		/// <summary>
		/// Moves the tree selection forward to the next field node that still has a variant missing
		/// from the sheet. It is called after each insert so that repeated inserts walk the tree in
		/// order.
		/// </summary>
		private void SetNextSelectedNode()
		{
			// With nothing selected, the search starts from the first root node.
			TreeNode currentNode = this.treeViewFields.SelectedNode ?? this.treeViewFields.Nodes[0];
			MetadataField? currentField = (MetadataField?)currentNode.Tag;
			// A node is finished only when both the field and its LookupB variant are in the
			// sheet. Until then the current node stays selected, so the second variant can be
			// added next.
			if (!currentField.HasValue || (SheetContainsField(currentField.Value) && SheetContainsField(DigitalMetaData.MetaDataGroups.LookupB(currentField.Value))))
			{
				TreeNode nextNode = currentNode.NextNode;
				// Only later siblings are scanned here. Sibling group nodes have a null Tag and
				// are passed over, not entered.
				for (; nextNode != null; nextNode = nextNode.NextNode)
				{
					MetadataField? nextField = (MetadataField?)nextNode.Tag;
					if (nextField.HasValue && (!SheetContainsField(nextField.Value) || !SheetContainsField(DigitalMetaData.MetaDataGroups.LookupB(nextField.Value))))
					{
						break;
					}
				}
				if (nextNode == null)
				{
					// No usable sibling was found, so climb to the nearest ancestor that has a
					// next sibling and scan that subtree. A child with a null Tag is a group node,
					// and the scan descends into it.
					TreeNode ancestor = currentNode.Parent;
					TreeNode candidate = null;
					while (ancestor != null && candidate == null)
					{
						candidate = ancestor.NextNode;
						ancestor = ancestor.Parent;
					}
					// Example: once the last Dolby field is finished, the climb reaches the Dolby
					// group, whose next sibling is the DTS group. The first DTS child with a
					// variant still missing is chosen. If every DTS child is finished, candidate
					// becomes the next sibling of DTS, and when there is none the loop ends and
					// the fallback below applies.
					while (candidate != null)
					{
						TreeNode groupNode = null;
						foreach (TreeNode node in candidate.Nodes)
						{
							if (node.Tag == null)
							{
								groupNode = node;
								break;
							}
							MetadataField tag = (MetadataField)node.Tag;
							if (!SheetContainsField(tag) || !SheetContainsField(DigitalMetaData.MetaDataGroups.LookupB(tag)))
							{
								nextNode = node;
								// Clearing candidate ends the outer loop once a field has been
								// found.
								candidate = null;
								break;
							}
						}
						if (nextNode == null)
						{
							// Descends into a child group if one was met first, otherwise moves on
							// to the next sibling of the candidate. A null candidate ends the
							// search.
							candidate = groupNode ?? candidate.NextNode;
						}
					}
				}
				// If every field is placed, selection falls back to the first root node.
				this.treeViewFields.SelectedNode = nextNode ?? this.treeViewFields.Nodes[0];
			}
		}

		/// <summary>
		/// When every row is filled, the active row stays where it is.
		/// </summary>
		private void SelectFirstEmptyRow()
		{
			foreach (FarPoint.Win.Spread.Row row in (System.Collections.IEnumerable)this.spreadFieldNames_Sheet1.Rows)
			{
				if (row.Tag == null)
				{
					SetSelectedRow(row.Index);
					break;
				}
			}
		}

		/// <summary>
		/// Changing the tree selection never touches the sheet. It only changes which select
		/// buttons apply.
		/// </summary>
		private void treeViewFields_AfterSelect(object sender, TreeViewEventArgs e)
		{
			EnableDisableButtons();
		}

		/// <summary>
		/// Recomputes every enabled state from the sheet, the tree selection and isDirty, so it can
		/// be called after any change. It also recolors the tree through EnableDisableNodes.
		/// </summary>
		private void EnableDisableButtons()
		{
			if (this.spreadFieldNames_Sheet1.ActiveRow == null)
			{
				this.toolStripButtonMoveUp.Enabled = false;
				this.toolStripButtonMoveDown.Enabled = false;
				this.toolStripButtonDelete.Enabled = false;
			}
			else
			{
				int activeRowIndex = this.spreadFieldNames_Sheet1.ActiveRowIndex;
				// Move and delete act only on a filled row. Up is blocked on row 0 and down on the
				// last row.
				bool rowFilled = this.spreadFieldNames_Sheet1.ActiveRow.Tag != null;
				this.toolStripButtonMoveUp.Enabled = rowFilled && activeRowIndex > 0;
				this.toolStripButtonMoveDown.Enabled = rowFilled && activeRowIndex < this.spreadFieldNames_Sheet1.RowCount - 1;
				this.toolStripButtonDelete.Enabled = rowFilled;
			}

			// selectedField stays null for group nodes, which disables both select buttons.
			MetadataField? selectedField = null;
			if (this.treeViewFields.SelectedNode != null && this.treeViewFields.SelectedNode.Tag != null)
			{
				selectedField = (MetadataField)this.treeViewFields.SelectedNode.Tag;
			}

			// The B button is shown only for fields that have subframe variants. For other fields
			// the A button acts as a plain Select.
			if (selectedField != null && (DigitalMetaData.MetaDataGroups.IsSubframeA(selectedField.Value) || DigitalMetaData.MetaDataGroups.IsSubframeB(selectedField.Value)))
			{
				this.buttonSelectA.Text = Resources.MetaDataFields_SelectA;
				this.buttonSelectB.Visible = true;
			}
			else
			{
				this.buttonSelectA.Text = Resources.MetaDataFields_Select;
				this.buttonSelectB.Visible = false;
			}
			this.buttonSelectA.Enabled = selectedField != null;
			this.buttonSelectB.Enabled = selectedField != null;

			// One filled row is enough, so the scan stops at the first one it finds.
			bool anyFieldSelected = false;
			for (int i = 0; i < this.spreadFieldNames_Sheet1.RowCount; i++)
			{
				if (this.spreadFieldNames_Sheet1.Rows[i].Tag != null)
				{
					anyFieldSelected = true;
					break;
				}
			}
			// OK requires at least one field. Apply also requires unsaved changes.
			this.buttonOk.Enabled = anyFieldSelected;
			this.buttonApply.Enabled = this.isDirty && anyFieldSelected;

			// Node colors depend only on the sheet, so they are refreshed here whatever node is
			// selected.
			EnableDisableNodes(this.treeViewFields.Nodes);

			// Runs after the generic enabling above and overrides it. Each select button is
			// enabled only while its own variant is absent from the sheet.
			if (this.treeViewFields.SelectedNode != null && this.treeViewFields.SelectedNode.Tag != null)
			{
				MetadataField tag = (MetadataField)this.treeViewFields.SelectedNode.Tag;
				this.buttonSelectB.Enabled = !SheetContainsField(DigitalMetaData.MetaDataGroups.LookupB(tag));
				this.buttonSelectA.Enabled = !SheetContainsField(tag);
			}
		}

		/// <summary>
		/// Recurses into nodes that have children. Only childless nodes whose Tag is a
		/// MetadataField get a color, so group labels keep their own.
		/// </summary>
		private void EnableDisableNodes(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Nodes.Count > 0)
				{
					EnableDisableNodes(node.Nodes);
				}
				else if (node.Tag != null && node.Tag is MetadataField)
				{
					// Example: if a field is in row 2 and its LookupB variant is in row 5,
					// issetChannels is true and the node turns gray. Clearing either row turns it
					// black again on the next refresh.
					bool issetChannels = SheetContainsField((MetadataField)node.Tag) && SheetContainsField(DigitalMetaData.MetaDataGroups.LookupB((MetadataField)node.Tag));
					// Grayed once both variants are in the sheet, meaning nothing more can be
					// added from this node.
					node.ForeColor = issetChannels ? Color.Gray : Color.Black;
				}
			}
		}

		/// <summary>
		/// Group nodes get no Tag. Only leaf nodes carry a MetadataField, and the tree walks depend
		/// on that to tell groups from fields.
		/// </summary>
		private static void LoadTreeNode(TreeView treeView, IEnumerable<MetadataField> keys, string group = null, TreeNode parent = null)
		{
			// Fields are added to treeView.Nodes unless a group node is created below.
			TreeNodeCollection treeNodeCollection = treeView.Nodes;
			// Without a group name the fields go straight under the tree root and parent is not
			// used.
			if (!string.IsNullOrEmpty(group))
			{
				// Example: the Dolby call passes the Dolby group name and the Encoding node, so a
				// Dolby node is added under Encoding and its keys go beneath it.
				parent = parent != null ? parent.Nodes.Add(group) : treeView.Nodes.Add(group);
				treeNodeCollection = parent.Nodes;
			}
			foreach (MetadataField field in keys)
			{
				// The node text is the field's resource string, and the Tag keeps the field itself
				// for the select, double-click and drag code.
				TreeNode treeNode = treeNodeCollection.Add(Core.ResourceService.GetString(field));
				treeNode.Tag = field;
			}
			if (parent != null)
			{
				// parent now refers to the new group node, so its fields show without the user
				// having to expand it.
				parent.ExpandAll();
			}
		}

		/// <summary>
		/// Inserts the selected node's field unchanged.
		/// </summary>
		private void buttonSelectA_Click(object sender, EventArgs e)
		{
			SetMetadataField(StatusBitsChannel.ChannelA);
		}

		/// <summary>
		/// Inserts LookupB of the selected node's field.
		/// </summary>
		private void buttonSelectB_Click(object sender, EventArgs e)
		{
			SetMetadataField(StatusBitsChannel.ChannelB);
		}

		/// <summary>
		/// Writes into the active row, replacing any field it held, and then advances. Example:
		/// with row 3 active and a subframe field selected, A writes the field into row 3 and makes
		/// row 4 active. The node stays selected because its B variant is still absent.
		/// </summary>
		private void SetMetadataField(StatusBitsChannel channel)
		{
			// Nothing can be written without an active row and a field node, since group nodes
			// have no Tag. Only the button states are refreshed.
			if ((this.spreadFieldNames_Sheet1.ActiveRowIndex < 0) || (this.treeViewFields.SelectedNode == null) || (this.treeViewFields.SelectedNode.Tag == null))
			{
				EnableDisableButtons();
			}
			else
			{
				MetadataField tag = (MetadataField)this.treeViewFields.SelectedNode.Tag;
				if (channel == StatusBitsChannel.ChannelB)
				{
					tag = DigitalMetaData.MetaDataGroups.LookupB(tag);
				}
				// A variant that is already placed is not inserted again.
				if (!SheetContainsField(tag))
				{
					int row = this.spreadFieldNames_Sheet1.ActiveRowIndex;
					if (row >= 0)
					{
						this.spreadFieldNames_Sheet1.Rows[row].Tag = tag;
						this.spreadFieldNames_Sheet1.Cells[row, COLUMN_NAME].Text = GetGridDisplayString(tag);
						// Advances to the next row (wrapping) and the next unfinished node, so
						// repeated clicks fill the list in order.
						SetSelectedRow(row + 1);
						SetNextSelectedNode();
						this.isDirty = true;
						EnableDisableButtons();
					}
				}
			}
		}

		/// <summary>
		/// Row 0 cannot move up. MoveRow checks the range again.
		/// </summary>
		private void buttonItemMoveUp_Activate(object sender, EventArgs e)
		{
			if (this.spreadFieldNames_Sheet1.ActiveRowIndex > 0)
			{
				int from = this.spreadFieldNames_Sheet1.ActiveRowIndex;
				int to = from - 1;
				MoveRow(from, to);
			}
		}

		/// <summary>
		/// There is no upper bound here. MoveRow ignores a move from the last row because to then
		/// equals RowCount.
		/// </summary>
		private void buttonItemMoveDown_Activate(object sender, EventArgs e)
		{
			if (this.spreadFieldNames_Sheet1.ActiveRowIndex > -1)
			{
				int from = this.spreadFieldNames_Sheet1.ActiveRowIndex;
				int to = from + 1;
				MoveRow(from, to);
			}
		}

		/// <summary>
		/// Makes the moved row's new position the active row and marks the dialog dirty. Because
		/// CommitFields maps rows to slots by position, a move changes which slot each field is
		/// stored in.
		/// </summary>
		private void MoveRow(int from, int to)
		{
			// Ignores moves past either end. The toolbar and in-grid block drags both go through
			// here.
			if (to >= 0 && to < this.spreadFieldNames_Sheet1.RowCount)
			{
				this.spreadFieldNames_Sheet1.MoveRow(from, to, true);
				SetSelectedRow(to);
				this.isDirty = true;
				EnableDisableButtons();
			}
		}

		private void buttonItemDelete_Activate(object sender, EventArgs e)
		{
			DeleteActiveField();
		}

		private void DeleteActiveField()
		{
			// Example: deleting row 4 while row 5 is filled makes row 5 active. If row 5 is empty
			// but row 3 is filled, row 3 becomes active.
			int activeRow = this.spreadFieldNames_Sheet1.ActiveRowIndex;
			// Clears the row instead of removing it, so the sheet keeps 16 rows and later rows
			// keep their slot index for CommitFields.
			this.spreadFieldNames_Sheet1.Rows[activeRow].Tag = null;
			this.spreadFieldNames_Sheet1.Cells[activeRow, COLUMN_NAME].Text = "";
			// Selection moves to the next filled row, otherwise to the previous filled row,
			// otherwise it stays where it is.
			if (activeRow < this.spreadFieldNames_Sheet1.RowCount - 1 && this.spreadFieldNames_Sheet1.Rows[activeRow + 1].Tag != null)
			{
				SetSelectedRow(activeRow + 1);
			}
			else if (activeRow > 0 && this.spreadFieldNames_Sheet1.Rows[activeRow - 1].Tag != null)
			{
				SetSelectedRow(activeRow - 1);
			}
			// Recolors the tree so the cleared field's node turns black again and can be picked.
			EnableDisableNodes(this.treeViewFields.Nodes);
			this.isDirty = true;
			EnableDisableButtons();
		}

		/// <summary>
		/// Re-highlights the new active row and refreshes the move, delete and select buttons for
		/// it.
		/// </summary>
		private void spreadFieldNames_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			DalleVex.FenmeVio.Forms.FarpointCells.HighlightCells(this.spreadFieldNames_Sheet1, this.spreadFieldNames_Sheet1.ActiveRowIndex, COLUMN_NAME, 1, 1, this.spreadFieldNames.Font);
			EnableDisableButtons();
		}

		/// <summary>
		/// Reads the grid directly, so it also includes edits that have not been committed.
		/// </summary>
		public List<MetadataField> SelectedKeys
		{
			get
			{
				// Empty rows are skipped, so the list is compacted and may be shorter than the row
				// count.
				List<MetadataField> retval = new List<MetadataField>();
				for (int i = 0; i < this.spreadFieldNames_Sheet1.Rows.Count; i++)
				{
					if (this.spreadFieldNames_Sheet1.Rows[i].Tag != null)
					{
						retval.Add((MetadataField)this.spreadFieldNames_Sheet1.Rows[i].Tag);
					}
				}
				return retval;
			}
		}

		/// <summary>
		/// Commits and keeps the dialog open. Clearing isDirty disables Apply until the next edit.
		/// </summary>
		private void buttonApply_Click(object sender, EventArgs e)
		{
			CommitFields();
			this.isDirty = false;
			EnableDisableButtons();
		}

		/// <summary>
		/// Commits before the result is set. Cancel uses the DialogResult set in the designer and
		/// commits nothing itself, but changes already applied stay.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			CommitFields();
			this.DialogResult = DialogResult.OK;
		}

		private void CommitFields()
		{
			// All rows go out in one CommitMultipleChanges call.
			List<Om.StatebaseServices.StatebaseChange> changes = new List<Om.StatebaseServices.StatebaseChange>();
			for (int i = 0; i < this.spreadFieldNames_Sheet1.RowCount; i++)
			{
				// Writes one change per sheet row, empty rows included, so a cleared row sets its
				// slot to null. Row i always goes to fieldCollection[i], so the grid's 16 rows
				// must line up with the collection's slots.
				changes.Add(new Om.StatebaseServices.ScalarChange(this.fieldCollection[i].Field, this.spreadFieldNames_Sheet1.Rows[i].Tag));
			}
			OmManager.Instance.CommitMultipleChanges(changes);
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			this.helpContextProvider.ShowHelp(this);
		}

		/// <summary>
		/// Example: a subframe B field whose resource text is Name shows as Name(B), and a subframe
		/// A field shows as Name(A).
		/// </summary>
		private static string GetGridDisplayString(MetadataField field)
		{
			// Only subframe fields get an (A) or (B) suffix in the grid.
			if (DigitalMetaData.MetaDataGroups.IsSubframeA(field))
			{
				return string.Format("{0}(A)", Core.ResourceService.GetString(field));
			}
			else if (DigitalMetaData.MetaDataGroups.IsSubframeB(field))
			{
				return string.Format("{0}(B)", Core.ResourceService.GetString(field));
			}
			else
			{
				return Core.ResourceService.GetString(field);
			}
		}
		private void spreadFieldNames_DragOver(object sender, DragEventArgs e)
		{
			// Only drags that carry a MetadataField are handled. For any other data the effect is
			// left unchanged.
			if (e.Data == null || !e.Data.GetDataPresent(typeof(MetadataField)))
			{
				return;
			}
			MetadataField field = (MetadataField)e.Data.GetData(typeof(MetadataField));
			//check control key
			if ((int)(e.KeyState & 8) == 8)
			{
				e.Data.SetData(typeof(MetadataField), DigitalMetaData.MetaDataGroups.LookupB(field));
			}
			
			// Copy is required; DragDrop ignores a drop whose effect is None.
			e.Effect = DragDropEffects.Copy;
			Point pointToClient = this.spreadFieldNames.PointToClient(new Point(e.X, e.Y));
			SpreadView rootWorkbook = this.spreadFieldNames.GetRootWorkbook();
			// The row of the cell under the pointer becomes the drop target on each pass.
			CellRange cellFromPixel = rootWorkbook.GetCellFromPixel(pointToClient.X, pointToClient.Y);
			// Makes the row under the pointer the active row, because DragDrop writes to the
			// active row.
			this.spreadFieldNames_Sheet1.SetActiveCell(cellFromPixel.Row, 0);
		}

		private void treeViewFields_ItemDrag(object sender, ItemDragEventArgs e)
		{
			if (e.Button == MouseButtons.Left && e.Item is TreeNode)
			{
				TreeNode treeNode = (TreeNode)e.Item;
				if (treeNode.Tag != null)
				{
					// Drags the A variant if it is absent, otherwise the B variant. If both are
					// already placed, no drag starts.
					this.dragMetadataField = (MetadataField)treeNode.Tag;
					//If the dragged control is in a set, convert to the unset field before current drag operation
					if (SheetContainsField(dragMetadataField.Value))
					{
						dragMetadataField = DigitalMetaData.MetaDataGroups.LookupB(dragMetadataField.Value);
						if (SheetContainsField(dragMetadataField.Value))
						{
							return;
						}
					}
					// Selecting the dragged node lets SetNextSelectedNode continue from it after
					// the drop.
					treeViewFields.SelectedNode = treeNode;
					// DoDragDrop returns only when the drag ends, so the cursor is released once
					// the drop or cancel is finished.
					this.DoDragDrop(treeNode.Tag, DragDropEffects.Copy);
					ReleaseDragCursor();
				}
			}
		}

		/// <summary>
		/// Every duplicate check, node color and select-button state depends on this scan, which
		/// costs at most RowCount comparisons per call.
		/// </summary>
		private bool SheetContainsField(MetadataField field)
        {
			for (int i = 0; i < spreadFieldNames_Sheet1.RowCount; i++)
            {
				// Linear scan of all rows. An empty row's null Tag casts to a null MetadataField?
				// and is skipped.
				MetadataField? tag = (MetadataField?)spreadFieldNames_Sheet1.Rows[i].Tag;
                if (tag != null)
                {
					if (tag.Value.Equals(field))
                    {
						return true;
                    }
                }
            }
			return false;
        }
		/// <summary>
		/// A drop onto a row that already holds a field replaces that field.
		/// </summary>
		private void spreadFieldNames_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data == null || e.Effect == DragDropEffects.None || !dragMetadataField.HasValue)
			{
				return;
			}
			// Checked again at drop time so a field can never appear in two rows.
			if (SheetContainsField(dragMetadataField.Value))
            {
				return;

			}
			// The field comes from dragMetadataField, which QueryContinueDrag keeps current, and
			// not from e.Data.
			int row = this.spreadFieldNames_Sheet1.ActiveRowIndex;
			this.spreadFieldNames_Sheet1.Rows[row].Tag = dragMetadataField.Value;
			this.spreadFieldNames_Sheet1.Cells[row, COLUMN_NAME].Text = GetGridDisplayString(dragMetadataField.Value);
			// Keeps the drop row active instead of moving to the next row, as the select buttons
			// do.
			SetSelectedRow(row);
			SetNextSelectedNode();
			EnableDisableNodes(this.treeViewFields.Nodes);
			isDirty = true;
			EnableDisableButtons();
		}

		/// <summary>
		/// Raised on the form, which is the drag source, again and again while the drag lasts. Each
		/// call works out the variant again from the current Ctrl state. Example: if a field's A
		/// variant is placed and Ctrl is up, LookupA gives A, which is present, so the drag
		/// switches to B.
		/// </summary>
		private void MetaDataFieldSelector_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			if (!dragMetadataField.HasValue)
			{
				return;
			}
			//check control key
			if ((int)(e.KeyState & 8) == 8)
			{
				dragMetadataField = DigitalMetaData.MetaDataGroups.LookupB(dragMetadataField.Value);
				//if control was pressed but the resultant set field is already present, toggle back
				if (SheetContainsField(dragMetadataField.Value))
				{
					dragMetadataField = DigitalMetaData.MetaDataGroups.LookupA(dragMetadataField.Value);
				}
			}
			else
			{
				dragMetadataField = DigitalMetaData.MetaDataGroups.LookupA(dragMetadataField.Value);
				//if control was not pressed but the resultant unset field is already present, toggle back
				if (SheetContainsField(dragMetadataField.Value))
				{
					dragMetadataField = DigitalMetaData.MetaDataGroups.LookupB(dragMetadataField.Value);
				}
			}

			if (!SheetContainsField(dragMetadataField.Value))
			{
				//set the cursor during the drag action to display the component that is about to be used
				ReleaseDragCursor();
				this.dragCursor = GetCursor(dragMetadataField.Value);
				Cursor.Current = this.dragCursor;
			}
			else
			{
				// Both variants are already placed, so the drag is cancelled rather than dropping
				// a duplicate.
				e.Action = DragAction.Cancel;
			}
		}

		/// <summary>
		/// Raised on the form because the drag is started with the form's DoDragDrop.
		/// </summary>
		private void MetaDataFieldSelector_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			// Keeps the text cursor built in QueryContinueDrag. Default cursors would replace it
			// on every feedback pass.
			e.UseDefaultCursors = false;
		}

		/// <summary>
		/// Draws the label in black on a bitmap sized to the tree font and turns it into an
		/// icon-backed cursor. The caller owns the result and must free it through
		/// ReleaseDragCursor.
		/// </summary>
		private Cursor GetCursor(MetadataField field)
		{
			using (Graphics g = this.CreateGraphics())
			{
				string text = Core.ResourceService.GetString(field);
				// Interface and HDMI fields have no channel suffix. Every other field is labelled
				// A unless it is a subframe B field.
				if (!DigitalMetaData.MetaDataGroups.ContainsKey(DigitalMetaData.MetaDataGroupEnum.InfoFrame, field) && !DigitalMetaData.MetaDataGroups.ContainsKey(DigitalMetaData.MetaDataGroupEnum.Header, field))
				{
					// Example: a subframe B field with text Name shows Name(B). Any other field
					// outside the header and HDMI groups shows Name(A).
					text = string.Format("{0}({1})", Core.ResourceService.GetString(field), DigitalMetaData.MetaDataGroups.IsSubframeB(field) ? "B" : "A");
				}
				Size size = g.MeasureString(text, treeViewFields.Font).ToSize();
				using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
				{
					using (Graphics graph = Graphics.FromImage(bitmap))
					{
						graph.DrawString(text, treeViewFields.Font, Brushes.Black, 0, 0);
					}
					return new Cursor(bitmap.GetHicon());
				}
			}
		}

		/// <summary>
		/// The cursor does not own the icon handle that GetHicon made, so the handle is destroyed
		/// here as well.
		/// </summary>
		private void ReleaseDragCursor()
		{
			if (this.dragCursor == null)
				return;
			// Puts the default cursor back before the drag cursor's handle is freed.
			Cursor.Current = Cursors.Default;
			DestroyIcon(this.dragCursor.Handle);
			this.dragCursor.Dispose();
			this.dragCursor = null;
		}

		/// <summary>
		/// Win32 call that frees an icon handle, here the one that GetHicon made in GetCursor.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);

		/// <summary>
		/// The Delete key clears the active row's field, just as the toolbar button does.
		/// </summary>
		private void spreadFieldNames_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				DeleteActiveField();
			}
		}

		/// <summary>
		/// Raised when the user drags a block of rows inside the grid. Only the first source row
		/// and the first destination row are used.
		/// </summary>
		private void spreadFieldNames_DragDropBlock(object sender, DragDropBlockEventArgs e)
		{
			MoveRow(e.RowBegin, e.DestinationRowBegin);
		}
		#endregion

		/// <summary>
		/// Drops the reference to the collection when the form closes, so CommitFields cannot be
		/// used after this.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			this.fieldCollection = null;
		}

		/// <summary>
		/// Writes into the active row like the select buttons do, but chooses the variant itself.
		/// Example: with the field placed and its B variant absent, LookupB of it is written to the
		/// active row, and row 7 active moves on to row 8.
		/// </summary>
		private void treeViewFields_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Node.Tag != null)
			{
				MetadataField? field = (MetadataField?)e.Node.Tag;
				if (field != null)
				{
					bool a_exists = SheetContainsField(field.Value);
					bool b_exists = SheetContainsField(DigitalMetaData.MetaDataGroups.LookupB(field.Value));

					//Convert if the desired field is not present
					if (a_exists)
					{
						// Adds A if it is absent, otherwise B if it is absent. With both present
						// nothing is written, but the tree still advances.
						field = b_exists ? null : (MetadataField?)DigitalMetaData.MetaDataGroups.LookupB(field.Value);
					}
					if (field != null)
					{
						this.spreadFieldNames_Sheet1.ActiveRow.Tag = field.Value;
						this.spreadFieldNames_Sheet1.Cells[this.spreadFieldNames_Sheet1.ActiveRowIndex, COLUMN_NAME].Text = GetGridDisplayString(field.Value);
						SetSelectedRow(this.spreadFieldNames_Sheet1.ActiveRowIndex + 1);
						isDirty = true;
					}
					SetNextSelectedNode();
					EnableDisableNodes(this.treeViewFields.Nodes);
					this.EnableDisableButtons();
				}
			}
		}

		#region Component Designer Generated Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// imageManager1 and helpContextProvider were created on components, so they are
			// disposed along with it here.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetaDataFieldSelector));
			FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer2 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
			FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
			FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
			FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer1 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
			FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
			FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer1 = new FarPoint.Win.Spread.CellType.CornerRenderer();
			FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer4 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			this.treeViewFields = new System.Windows.Forms.TreeView();
			this.buttonSelectB = new System.Windows.Forms.Button();
			this.buttonSelectA = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelGrid = new System.Windows.Forms.Panel();
			this.spreadFieldNames = new DalleVex.Common.Controls.APSpread();
			this.spreadFieldNames_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.apToolStrip1 = new DalleVex.Components.APToolStrip();
			this.toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.labelTree = new System.Windows.Forms.Label();
			this.labelSelectedFields = new System.Windows.Forms.Label();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.helpContextProvider = new DalleVex.Components.HelpContextProvider(this.components);
			this.panelTree = new System.Windows.Forms.Panel();
			this.panelGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spreadFieldNames)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spreadFieldNames_Sheet1)).BeginInit();
			this.apToolStrip1.SuspendLayout();
			this.panelTree.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeViewFields
			// 
			this.treeViewFields.AllowDrop = true;
			this.imageManager1.SetAPImageList(this.treeViewFields, "(none)");
			this.treeViewFields.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.helpContextProvider.SetContextId(this.treeViewFields, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.treeViewFields, "treeViewFields");
			this.treeViewFields.HideSelection = false;
			this.treeViewFields.Name = "treeViewFields";
			this.treeViewFields.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewFields_ItemDrag);		
			this.treeViewFields.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewFields_NodeMouseDoubleClick);
			// 
			// buttonSelectB
			// 
			resources.ApplyResources(this.buttonSelectB, "buttonSelectB");
			this.imageManager1.SetAPImageList(this.buttonSelectB, "(none)");
			this.helpContextProvider.SetContextId(this.buttonSelectB, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.buttonSelectB.Name = "buttonSelectB";
			this.buttonSelectB.UseVisualStyleBackColor = true;
			this.buttonSelectB.Click += new System.EventHandler(this.buttonSelectB_Click);
			// 
			// buttonSelectA
			// 
			resources.ApplyResources(this.buttonSelectA, "buttonSelectA");
			this.imageManager1.SetAPImageList(this.buttonSelectA, "(none)");
			this.helpContextProvider.SetContextId(this.buttonSelectA, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.buttonSelectA.Name = "buttonSelectA";
			this.buttonSelectA.UseVisualStyleBackColor = true;
			this.buttonSelectA.Click += new System.EventHandler(this.buttonSelectA_Click);
			// 
			// buttonOk
			// 
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.imageManager1.SetAPImageList(this.buttonOk, "(none)");
			this.helpContextProvider.SetContextId(this.buttonOk, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.imageManager1.SetAPImageList(this.buttonCancel, "(none)");
			this.helpContextProvider.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// panelGrid
			// 
			resources.ApplyResources(this.panelGrid, "panelGrid");
			this.panelGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.helpContextProvider.SetContextId(this.panelGrid, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.panelGrid.Controls.Add(this.spreadFieldNames);
			this.panelGrid.Controls.Add(this.apToolStrip1);
			this.panelGrid.Name = "panelGrid";
			// 
			// spreadFieldNames
			// 
			resources.ApplyResources(this.spreadFieldNames, "spreadFieldNames");
			this.spreadFieldNames.AllowDragDrop = true;
			this.spreadFieldNames.AllowDrop = true;
			this.spreadFieldNames.AllowRowMove = true;
			this.spreadFieldNames.AllowUserZoom = false;
			this.spreadFieldNames.BackColor = System.Drawing.Color.Transparent;
			this.spreadFieldNames.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.spreadFieldNames.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.helpContextProvider.SetContextId(this.spreadFieldNames, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.spreadFieldNames.FocusRenderer = defaultFocusIndicatorRenderer2;
			// 
			// 
			// 
			this.spreadFieldNames.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.spreadFieldNames.HorizontalScrollBar.Name = "";
			this.spreadFieldNames.HorizontalScrollBar.Renderer = defaultScrollBarRenderer3;
			this.spreadFieldNames.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
			this.spreadFieldNames.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.spreadFieldNames.Name = "spreadFieldNames";
			namedStyle1.BackColor = System.Drawing.SystemColors.Control;
			namedStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			namedStyle1.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle1.NoteIndicatorColor = System.Drawing.Color.Red;
			columnHeaderRenderer1.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(columnHeaderRenderer1, "columnHeaderRenderer1");
			columnHeaderRenderer1.ForeColor = System.Drawing.SystemColors.ControlText;
			columnHeaderRenderer1.Name = "";
			columnHeaderRenderer1.TextRotationAngle = 0.0D;
			namedStyle1.Renderer = columnHeaderRenderer1;
			namedStyle1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle2.BackColor = System.Drawing.SystemColors.Control;
			namedStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			namedStyle2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle2.NoteIndicatorColor = System.Drawing.Color.Red;
			rowHeaderRenderer1.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(rowHeaderRenderer1, "rowHeaderRenderer1");
			rowHeaderRenderer1.ForeColor = System.Drawing.SystemColors.ControlText;
			rowHeaderRenderer1.Name = "";
			rowHeaderRenderer1.TextRotationAngle = 0.0D;
			namedStyle2.Renderer = rowHeaderRenderer1;
			namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle3.BackColor = System.Drawing.SystemColors.Control;
			namedStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			namedStyle3.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle3.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle3.Renderer = cornerRenderer1;
			namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle4.BackColor = System.Drawing.SystemColors.Window;
			namedStyle4.CellType = generalCellType2;
			namedStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			namedStyle4.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle4.Renderer = generalCellType2;
			this.spreadFieldNames.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4});
			this.spreadFieldNames.RetainSelectionBlock = false;
			this.spreadFieldNames.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.spreadFieldNames.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
			this.spreadFieldNames.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spreadFieldNames_Sheet1});
			this.spreadFieldNames.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			// 
			// 
			// 
			this.spreadFieldNames.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.spreadFieldNames.VerticalScrollBar.Name = "";
			this.spreadFieldNames.VerticalScrollBar.Renderer = defaultScrollBarRenderer4;
			this.spreadFieldNames.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
			this.spreadFieldNames.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.spreadFieldNames.VisualStyles = FarPoint.Win.VisualStyles.Off;		
			this.spreadFieldNames.DragDropBlock += new FarPoint.Win.Spread.DragDropBlockEventHandler(this.spreadFieldNames_DragDropBlock);
			this.spreadFieldNames.DragDrop += new System.Windows.Forms.DragEventHandler(this.spreadFieldNames_DragDrop);
			this.spreadFieldNames.DragOver += new System.Windows.Forms.DragEventHandler(this.spreadFieldNames_DragOver);
			this.spreadFieldNames.KeyDown += new System.Windows.Forms.KeyEventHandler(this.spreadFieldNames_KeyDown);
			// 
			// spreadFieldNames_Sheet1
			// 
			this.spreadFieldNames_Sheet1.Reset();
			this.spreadFieldNames_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.spreadFieldNames_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.spreadFieldNames_Sheet1.ColumnCount = 1;
			// 
			// 
			// 
			this.spreadFieldNames_Sheet1.ColumnHeader.RowCount = 0;
			this.spreadFieldNames_Sheet1.RowCount = 16;
			this.spreadFieldNames_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
			this.spreadFieldNames_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.spreadFieldNames_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.spreadFieldNames_Sheet1.Columns.Get(0).CellType = textCellType1;
			this.spreadFieldNames_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.spreadFieldNames_Sheet1.Columns.Get(0).Locked = true;
			this.spreadFieldNames_Sheet1.Columns.Get(0).Width = 150F;
			this.spreadFieldNames_Sheet1.FrozenColumnCount = 3;
			this.spreadFieldNames_Sheet1.FrozenRowCount = 16;
			this.spreadFieldNames_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.spreadFieldNames_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.spreadFieldNames_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
			this.spreadFieldNames_Sheet1.SelectionBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (224)))), ((int) (((byte) (224)))), ((int) (((byte) (224)))));
			this.spreadFieldNames_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			this.spreadFieldNames_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.spreadFieldNames_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
			this.spreadFieldNames_Sheet1.StartingRowNumber = 0;
			// Restore the real reference style after loading formulas and custom names
			this.spreadFieldNames_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.spreadFieldNames.SetViewportLeftColumn(0, 0, 3);
			this.spreadFieldNames.SetViewportTopRow(0, 0, 16);
			this.spreadFieldNames.SetActiveViewport(0, -1, -1);
			// 
			// apToolStrip1
			// 
			this.imageManager1.SetAPImageList(this.apToolStrip1, null);
			this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
			this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
			this.apToolStrip1.ClickThrough = true;
			this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.ApplicationWhiteBackground;
			this.helpContextProvider.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.apToolStrip1.CustomImageList = null;
			this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
			this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
			this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonMoveUp,
            this.toolStripButtonMoveDown,
            this.toolStripSeparator1,
            this.toolStripButtonDelete});
			resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
			this.apToolStrip1.Name = "apToolStrip1";
			this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
			this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
			this.toolStripButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonMoveUp.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.toolStripButtonMoveUp, "toolStripButtonMoveUp");
			this.apToolStrip1.SetImageIndex(this.toolStripButtonMoveUp, 99);
			this.toolStripButtonMoveUp.Name = "toolStripButtonMoveUp";
			this.toolStripButtonMoveUp.Click += new System.EventHandler(this.buttonItemMoveUp_Activate);
			this.toolStripButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonMoveDown.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.toolStripButtonMoveDown, "toolStripButtonMoveDown");
			this.apToolStrip1.SetImageIndex(this.toolStripButtonMoveDown, 100);
			this.toolStripButtonMoveDown.Name = "toolStripButtonMoveDown";
			this.toolStripButtonMoveDown.Click += new System.EventHandler(this.buttonItemMoveDown_Activate);

			this.apToolStrip1.SetImageIndex(this.toolStripSeparator1, -1);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDelete.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
			this.apToolStrip1.SetImageIndex(this.toolStripButtonDelete, 98);
			this.toolStripButtonDelete.Name = "toolStripButtonDelete";
			this.toolStripButtonDelete.Click += new System.EventHandler(this.buttonItemDelete_Activate);
			// 
			// buttonApply
			// 
			resources.ApplyResources(this.buttonApply, "buttonApply");
			this.imageManager1.SetAPImageList(this.buttonApply, "(none)");
			this.helpContextProvider.SetContextId(this.buttonApply, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// buttonHelp
			// 
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.imageManager1.SetAPImageList(this.buttonHelp, "(none)");
			this.helpContextProvider.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// labelTree
			// 
			this.imageManager1.SetAPImageList(this.labelTree, "(none)");
			resources.ApplyResources(this.labelTree, "labelTree");
			this.helpContextProvider.SetContextId(this.labelTree, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelTree.Name = "labelTree";
			// 
			// labelSelectedFields
			// 
			this.imageManager1.SetAPImageList(this.labelSelectedFields, "(none)");
			resources.ApplyResources(this.labelSelectedFields, "labelSelectedFields");
			this.helpContextProvider.SetContextId(this.labelSelectedFields, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelSelectedFields.Name = "labelSelectedFields";
			// 
			// colorDialog
			// 
			this.colorDialog.AnyColor = true;
			this.colorDialog.FullOpen = true;
			// 
			// panelTree
			// 
			this.panelTree.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.helpContextProvider.SetContextId(this.panelTree, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.panelTree.Controls.Add(this.treeViewFields);
			resources.ApplyResources(this.panelTree, "panelTree");
			this.panelTree.Name = "panelTree";
			// 
			// MetaDataFieldSelector
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.helpContextProvider.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.Generator_DigitalAudio_MetadataTab_Order);
			this.Controls.Add(this.panelTree);
			this.Controls.Add(this.labelSelectedFields);
			this.Controls.Add(this.labelTree);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.panelGrid);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonSelectA);
			this.Controls.Add(this.buttonSelectB);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MetaDataFieldSelector";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.GiveFeedback += new GiveFeedbackEventHandler(MetaDataFieldSelector_GiveFeedback);
			this.QueryContinueDrag += new QueryContinueDragEventHandler(MetaDataFieldSelector_QueryContinueDrag);
			this.panelGrid.ResumeLayout(false);
			this.panelGrid.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spreadFieldNames)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spreadFieldNames_Sheet1)).EndInit();
			this.apToolStrip1.ResumeLayout(false);
			this.apToolStrip1.PerformLayout();
			this.panelTree.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Selects which subframe variant the select buttons insert. ChannelB maps the tree field
		/// through LookupB.
		/// </summary>
		private enum StatusBitsChannel
		{
			/// <summary>
			/// Inserts the selected tree node's field as it is.
			/// </summary>
			ChannelA,
			ChannelB
		}

		#endregion
	}
}
