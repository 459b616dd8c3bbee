/*
 * Adds drag-and-drop of items to the striped list view, with a drop-position line drawn through
 * the base class's custom-draw hooks. A drag starts in OnItemDrag only when a subclass supplies a
 * data object. OnDragOver then picks the target item and effect on every move, and ChangeTarget
 * stores it in targetItem and invalidates the old and new rows. PrepaintItem and PostPaintItem
 * compute and draw a line near the target's top or bottom edge. OnDragDrop resolves the target
 * again, passes it to DoDrop and always clears the target afterwards.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.ComponentModel;
using DalleVex.UiServices;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.API;
using AppUtils = DalleVex.AppServices.AppUtils;
using DalleVex.Components;
using DalleVex.Common.Controls;

namespace DalleVex.FenmeVio.Controls
{
    internal class DragDropListView : AlternatingRowColorListView
    {
        /// <summary>
        /// SendMessage declared with an LVITEM passed by reference, so that UpdateItemImage can
        /// send the structure.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, ref LVITEM lParam);
        /// <summary>
        /// Item currently marked as drop target, or null when there is none; ChangeTarget and the
        /// drag-end code change it.
        /// </summary>
        ListViewItem targetItem = null;
        /// <summary>
        /// Ends of the drop-position line, set in PrepaintItem and read by PostPaintItem.
        /// </summary>
        private Point ptDragLine1 = Point.Empty;
        private Point ptDragLine2 = Point.Empty;
        /// <summary>
        /// Item this list started dragging; it is set only when a data object was created and
        /// cleared when a drop finishes.
        /// </summary>
        ListViewItem dragItem = null;
        public DragDropListView()
        {
            // Sets the value to match the DefaultValue(true) declared for the designer, since the
            // auto property would otherwise start as false.
            this.AllowColumnResize = true;
            this.GridLines = true;
        }

        protected override void OnCreateControl()
        {
            this.AllowDrop = true;
            base.OnCreateControl();
        }

        protected override void OnNotify(NMHEADER nmheader, ref Message msg)
        {

            // With column resizing off, two header notification codes get a result of 1 and are
            // not passed on.
            if (!AllowColumnResize)
            {
                if (nmheader.hdr.code == -306 || nmheader.hdr.code == -326)
                {
                    msg.Result = new IntPtr(1);
                    return;
                }
            }

            base.OnNotify(nmheader, ref msg);
        }

        protected override W32_CDRF PrepaintItem(ListViewItem lvi, RECT rc)
        {
            if (lvi == targetItem)
            {
                // The points are cleared first, so the line is recomputed every time the target
                // repaints.
                this.ptDragLine1 = Point.Empty;
                this.ptDragLine2 = Point.Empty;
                if (this.ptDragLine1.IsEmpty && this.ptDragLine2.IsEmpty)
                {
                    if (lvi.Bounds.Top < dragItem.Bounds.Top)
                    {
                        this.ptDragLine1 = new Point(rc.left, lvi.Bounds.Top + 3);
                        this.ptDragLine2 = new Point(this.ClientRectangle.Right, lvi.Bounds.Top + 3);
                    }
                    else
                    {
                        this.ptDragLine1 = new Point(rc.left, lvi.Bounds.Bottom - 3);
                        this.ptDragLine2 = new Point(this.ClientRectangle.Right, lvi.Bounds.Bottom - 3);
                    }
                }
                return W32_CDRF.CDRF_NOTIFYPOSTPAINT;
            }
            return base.PrepaintItem(lvi, rc);
        }
        protected override void PostPaintItem(ListViewItem lvi, Graphics g, Rectangle rc, Brush backBrush, Color backColor, Color textColor)
        {
            if (lvi != targetItem) return;
            // Half-transparent (alpha 128) window-text color, drawn 4 pixels wide.
            Color color = Color.FromArgb(128, SystemColors.WindowText);
            using (Pen pen = new Pen(color, 4.0F))
            {
                g.DrawLine(pen, this.ptDragLine1, this.ptDragLine2);
            }
        }

        /// <summary>
        /// Subclasses take part only through CreateDragDropDataObject; a null object means no drag
        /// starts and dragItem stays null.
        /// </summary>
        protected sealed override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);

            this.dragItem = null;

            ListViewItem item = e.Item as ListViewItem;
            if (item == null)
                return;

            bool canCopy;
            DataObject dragDropObj = CreateDragDropDataObject(out canCopy);
            if (dragDropObj != null)
            {
                this.dragItem = item;
                // Move is always offered and Copy only when the subclass allows it; DoDragDrop
                // runs until the drag ends.
                DragDropEffects efx = DragDropEffects.Move;
                if (canCopy)
                    efx |= DragDropEffects.Copy;
                this.DoDragDrop(dragDropObj, efx);
            }
        }

        protected virtual DataObject CreateDragDropDataObject(out bool canCopy)
        {
            canCopy = false;
            return null;
        }

        protected virtual bool CanDrop(IDataObject dataObj)
        {
            return false;
        }

        protected virtual void DoDrop(DragDropEffects effect, IDataObject dataObj, ListViewItem lviTarget)
        {
        }

        protected sealed override void OnDragDrop(DragEventArgs e)
        {
            try
            {
                // The target is found as in OnDragOver: the item under the pointer, or else the
                // last item when the drop lands on empty client space.
                if (!this.CanDrop(e.Data))
                    return;

                Point ptClient = this.PointToClient(new Point(e.X, e.Y));

                ListViewItem lviTarget = GetItemAt(ptClient.X, ptClient.Y);
                if (lviTarget == null)
                {
                    // A drop on empty space inside the list targets the last item, if there is
                    // one.
                    if (this.ClientRectangle.Contains(ptClient) && Items.Count > 0)
                    {
                        lviTarget = Items[Items.Count - 1];
                    }
                }
                // A move onto no item or onto a selected item is ignored. A copy goes ahead, and
                // if it still has no target, for example after a drop outside the client area, it
                // goes onto the last item.
                if ((lviTarget == null || this.SelectedItems.Contains(lviTarget)) && e.Effect != DragDropEffects.Copy)
                    return;

                if (lviTarget == null)
                {
                    if (e.Effect == DragDropEffects.Copy && Items.Count > 0)
                        lviTarget = Items[Items.Count - 1];
                    else
                        return;
                }

                this.DoDrop(e.Effect, e.Data, lviTarget);
            }
            catch (APException exc)
            {
                // An APException from the drop is reported instead of leaving the drag event;
                // finally then clears the target and dragItem in every case.
                ErrorService.ReportError(exc, false);
            }
            finally
            {
                ChangeTarget(null);
                dragItem = null;
            }
        }

        protected virtual bool CanDropCopy(IDataObject dataObj)
        {
            return false;
        }

        protected sealed override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);

            Point ptClient = this.PointToClient(new Point(e.X, e.Y));

            // The target rule is the same as in OnDragDrop: empty client space, such as below the
            // last row, counts as the last item.
            ListViewItem lviTarget = GetItemAt(ptClient.X, ptClient.Y);
            if (lviTarget == null)
            {
                if (this.ClientRectangle.Contains(ptClient) && Items.Count > 0)
                {
                    lviTarget = Items[Items.Count - 1];
                }
            }

            // When the data cannot be dropped, the target is cleared too, so no drop line is
            // shown.
            if (!CanDrop(e.Data))
            {
                e.Effect = DragDropEffects.None;
                lviTarget = null;
            }
            else
            {
                if (lviTarget != null)
                    lviTarget.EnsureVisible();
                // Bit 8 of KeyState is the Ctrl key. While it is held, the effect is Copy if
                // CanDropCopy allows it and None otherwise.
                bool wantCopyEffect = (e.KeyState & 8) != 0;
                if (wantCopyEffect)
                    e.Effect = CanDropCopy(e.Data) ? DragDropEffects.Copy : DragDropEffects.None;
                else if (lviTarget == null || this.SelectedItems.Contains(lviTarget))
                    e.Effect = DragDropEffects.None;
                else
                    e.Effect = DragDropEffects.Move;
            }

            ChangeTarget(lviTarget);
        }

        /// <summary>
        /// Invalidating both the old and the new target's bounds makes them repaint, which moves
        /// the drop line; nothing happens when the target is unchanged.
        /// </summary>
        void ChangeTarget(ListViewItem newTarget)
        {
            if (targetItem == newTarget)
                return;
            if (targetItem != null)
                this.Invalidate(targetItem.Bounds);
            if (newTarget != null)
                this.Invalidate(newTarget.Bounds);
            targetItem = newTarget;
        }

        protected sealed override void OnQueryContinueDrag(QueryContinueDragEventArgs e)
        {
            base.OnQueryContinueDrag(e);

            // While the pointer is above the client area, each query scrolls up one item and makes
            // it the target, so the list scrolls during a drag.
            if (this.PointToClient(Cursor.Position).Y < 0 && TopItem.Index > 0)
            {
                ListViewItem lvi = this.Items[TopItem.Index - 1];
                lvi.EnsureVisible();
                ChangeTarget(lvi);
            }

            // On cancel, drop or Esc the target is cleared and its row invalidated directly,
            // without going through ChangeTarget.
            if ((DragAction.Cancel == e.Action || DragAction.Drop == e.Action || e.EscapePressed) &&
                targetItem != null)
            {
                this.Invalidate(targetItem.Bounds);
                targetItem = null;
            }
        }


        [Category("Behavior"), DefaultValue(true)]
        public bool AllowColumnResize
        {
            get;
            set;
        }

        /// <summary>
        /// Sets only the image of one item or sub-item through LVM_SETITEMA with LVIF_IMAGE; the
        /// descriptor's numeric value is used as the image index.
        /// </summary>
        public void UpdateItemImage(int index, int subItemIndex, ImageDescriptor image)
        {
            LVITEM lvitem = new LVITEM();
            lvitem.iItem = index;
            lvitem.iSubItem = subItemIndex;
            lvitem.iImage = (int)image;
            lvitem.mask = W32_LVIF.LVIF_IMAGE;
            SendMessage(this.Handle, LVM.LVM_SETITEMA, 0, ref lvitem);
        }
    }
}
