/*
 * Draws a details-mode ListView with alternating row backgrounds by handling the native
 * custom-draw notification itself. WndProc catches custom-draw notifications from this control and
 * hands them to NotifyCustomDraw. At the prepaint stage it paints stripes, image-slot patches and
 * column lines into the empty area. At the item stages it picks text and background colors or
 * hands drawing to a subclass. Row height is measured when the control is created and again on
 * font changes, using a temporary probe item, and every row offset in painting is based on it.
 * Subclasses adjust colors and extra drawing through the virtual hooks at the end, where
 * Color.Empty or false keeps the default.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DalleVex.UiServices;
using DalleVex.Common.Controls;
using AppUtils = DalleVex.AppServices.AppUtils;

namespace DalleVex.FenmeVio.Controls
{
    internal class AlternatingRowColorListView : ListView
    {
        /// <summary>
        /// Extended style that lets sub-items show images; it is OR-ed into the existing extended
        /// styles when the control is created.
        /// </summary>
        public const int LVS_EX_SUBITEMIMAGES = 0x2;
        /// <summary>
        /// Message numbers for reading and writing the extended list-view style bits, used as a
        /// read-modify-write pair in SetExStyles.
        /// </summary>
        public const int LVM_GETEXTENDEDLISTVIEWSTYLE = 4151;
        const int LVM_SETEXTENDEDLISTVIEWSTYLE = 4150;
        /// <summary>
        /// Pixel height of one row; it stays 0 until measured, and while it is 0 the prepaint loop
        /// paints nothing. During painting it can be raised to the small image height plus one.
        /// </summary>
        int rowHeight = 0;
        /// <summary>
        /// Width of the small images and so of the patch FillImageRect paints; it stays 0 when
        /// there is no SmallImageList.
        /// </summary>
        int imgWidth = 0;

        public AlternatingRowColorListView()
        {
            // Details view is needed because the painting code works from column widths and the
            // header height.
            this.View = System.Windows.Forms.View.Details;
            // ResizeRedraw repaints the whole client area on resize, because the stripes below the
            // items depend on the client height.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Paints the image slot of an item that has no image in its row's stripe color, Window for
        /// even rows and Info for odd ones, inset one pixel top and bottom. The callers already
        /// check that row is below Items.Count.
        /// </summary>
        private void FillImageRect(Graphics g, int row, int top)
        {
            if (this.Items[row] != null && row < this.Items.Count && this.Items[row].ImageIndex == -1)
            {
                Rectangle rc = new Rectangle(0, top + 1, imgWidth, rowHeight - 2);
                g.FillRectangle((row % 2) == 0 ? SystemBrushes.Window : SystemBrushes.Info, rc);
            }
        }
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Measures the row height under the new font by adding a throwaway item, reading its
            // rectangle and removing it again.
            ListViewItem lvi = new ListViewItem("Test");
            this.Items.Add(lvi);
            rowHeight = GetItemRect(lvi.Index).Height;
            lvi.Remove();
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // These steps need the window handle, so they run after base.OnCreateControl; the
            // probe item then gives the starting row height.
            SetExStyles(LVS_EX_SUBITEMIMAGES);
            ListViewItem lvi = new ListViewItem("Test");
            this.Items.Add(lvi);
            rowHeight = GetItemRect(lvi.Index).Height;
            lvi.Remove();
        }
        private void SetExStyles(int exStyle)
        {
            // Reads the current extended styles and ORs the new bit in, so styles that are already
            // set are kept.
            int exStyles = Win32ImportMethods.SendMessage(this.Handle, LVM_GETEXTENDEDLISTVIEWSTYLE, 0, 0);
            exStyles |= exStyle;
            Win32ImportMethods.SendMessage(this.Handle, LVM_SETEXTENDEDLISTVIEWSTYLE, 0, exStyles);
        }

        protected override void WndProc(ref Message msg)
        {
            // For message 515 the item under the mouse is selected and OnDoubleClick is raised
            // directly; returning early skips the base ListView handling of this message.
            if (msg.Msg == 515)
            {
                Point ptCursor = PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));

                ListViewItem lviCurrent = GetItemAt(ptCursor.X, ptCursor.Y);
                if (lviCurrent != null)
                {
                    lviCurrent.Selected = true;
                }

                OnDoubleClick(new EventArgs());
                return;
            }

            if (msg.Msg == 0x204E || msg.Msg == 0x004E)
            {  // is it a notification and a NM_CUSTOMDRAW one at that
                // Both the direct and the reflected notification are first read as a header, only
                // to check that the sender is this control and the code is -12. Only then is
                // LParam reinterpreted as the full custom-draw structure.
                NMHEADER nmhdr = (NMHEADER)msg.GetLParam(typeof(NMHEADER));
                if (nmhdr.hdr.hwndFrom == this.Handle && -12 == nmhdr.hdr.code)
                {
                    // OnNotify only sees these custom-draw notifications, and any Result it sets
                    // is overwritten by the flags NotifyCustomDraw returns.
                    OnNotify(nmhdr, ref msg);
                    unsafe
                    {
                        NMLVCUSTOMDRAW* nmlv = (NMLVCUSTOMDRAW*)msg.LParam.ToPointer();
                        msg.Result = (IntPtr)NotifyCustomDraw(nmlv);
                    }
                    // base.WndProc is not called for these notifications, so the returned flags
                    // are the only answer the control gets.
                    return;
                }
            }
            base.WndProc(ref msg);
        }
        protected virtual void OnNotify(NMHEADER nmheader, ref Message msg)
        {
        }
        /// <summary>
        /// Answers one custom-draw stage. Prepaint paints the empty parts, item prepaint sets
        /// per-row colors and item postpaint hands drawing to PostPaintItem; any other stage gets
        /// CDRF_DODEFAULT.
        /// </summary>
        unsafe private W32_CDRF NotifyCustomDraw(NMLVCUSTOMDRAW* nmlv)
        {
            switch ((W32_CDDS)nmlv->nmcd.dwDrawStage)
            {
                case W32_CDDS.CDDS_PREPAINT:
                    using (Graphics g = Graphics.FromHdc(nmlv->nmcd.hdc))
                    {
                        // Start y of row 0 is the header height minus the vertical scroll position
                        // times the row height. For example, header 24, row height 20 and scroll
                        // position 3 give 24 - 60 = -36, so painting starts above the visible
                        // area.
                        int top = Utility.GetListViewColumnHeaderSize(this);
                        int scrollPosX = Win32ImportMethods.GetScrollPos(this.Handle, 0);
                        int scrollPosY = Win32ImportMethods.GetScrollPos(this.Handle, 1) * rowHeight;
                        top = top - scrollPosY;
                        int bottom = this.ClientSize.Height;


                        // rowHeight is kept at least one pixel taller than the small images, so
                        // stripe spacing is never less than the image height.
                        if (this.SmallImageList != null)
                        {
                            imgWidth = SmallImageList.ImageSize.Width;
                            rowHeight = Math.Max(rowHeight, SmallImageList.ImageSize.Height + 1);
                        }
                        int i = 0;
                        // Each pass covers two rows, an even row i and the odd row i+1, until the
                        // bands pass the client bottom; the rowHeight check avoids an endless loop
                        // before measuring. Example with 3 items, header 24 and row height 20:
                        // pass one patches the image slots of items 0 and 1 at y 24 and 44. Pass
                        // two patches item 2 at y 64 and, since row 3 has no item, fills an Info
                        // band from y 85 to 103.
                        while (top < bottom && rowHeight > 0)
                        {
                            if (i < this.Items.Count)
                                FillImageRect(g, i, top);

                            top += rowHeight;
                            i++;

                            // Odd rows past the last item get a full-width Info band, so the empty
                            // area keeps the alternating look; even rows past the items are left
                            // unpainted.
                            if (i < this.Items.Count)
                                FillImageRect(g, i, top);
                            else if (i >= this.Items.Count)
                            {
                                Rectangle rc = new Rectangle(0, top + 1, this.ClientSize.Width, rowHeight - 2);
                                g.FillRectangle(SystemBrushes.Info, rc);
                            }
                            if (this.Columns.Count > 0)
                            {
                                // Column boundaries start at the right edge of the first column,
                                // shifted by the horizontal scroll position. Lines are drawn only
                                // in empty odd bands, but the width keeps adding up for the fill
                                // below.
                                int thisRight = this.Columns[0].Width - scrollPosX;
                                for (int j = 1; j < this.Columns.Count; j++)
                                {
                                    if (i >= this.Items.Count)
                                        g.DrawLine(SystemPens.Control, thisRight, top, thisRight, top + rowHeight);
                                    thisRight += this.Columns[j].Width;
                                }
                                // fill the remaining part of the control
                                if (thisRight < this.ClientRectangle.Width)
                                {
                                    // Every odd row, with or without an item, gets Info to the
                                    // right of the last column, so the stripe runs to the client
                                    // edge.
                                    g.FillRectangle(SystemBrushes.Info, thisRight, top + 1, this.ClientRectangle.Width - thisRight, rowHeight - 2);
                                }
                            }
                            top += rowHeight;
                            i++;
                        }
                    }
                    // Requesting item-draw notifications is what makes the per-item cases below
                    // run.
                    return W32_CDRF.CDRF_NOTIFYPOSTPAINT | W32_CDRF.CDRF_NOTIFYITEMDRAW;


                case W32_CDDS.CDDS_ITEMPREPAINT:
                    {
                        // At item stages dwItemSpec holds the item index.
                        int idx = ((IntPtr)nmlv->nmcd.dwItemSpec).ToInt32();
                        ListViewItem lvi = this.Items[idx];
                        // PrepaintItem runs before the colors are chosen, so a subclass can update
                        // its own state for this item.
                        PrepaintItem(lvi, nmlv->nmcd.rc);
                        Color back = GetItemBackColor(idx, 0);
                        Color fore = GetItemForeColor(idx, 0);
                        // With more than one sub-item, the text color comes from sub-item 1's hook
                        // even if that returns Empty. Empty then falls back to sub-item 1's
                        // ForeColor, or to the item's ForeColor for a single-column item.
                        if (lvi.SubItems.Count > 1)
                            fore = GetItemForeColor(idx, 1);
                        if (fore != Color.Empty)
                        {
                            nmlv->clrText = AppUtils.MakeRGB(fore);
                        }
                        else
                        {
                            nmlv->clrText = AppUtils.MakeRGB(lvi.SubItems.Count > 1 ? lvi.SubItems[1].ForeColor : lvi.ForeColor);
                        }
                        // A back color from the hook wins; otherwise odd rows get Info and even
                        // rows keep the default background.
                        if (back != Color.Empty)
                        {
                            nmlv->clrFace = AppUtils.MakeRGB(back);
                            nmlv->clrTextBk = AppUtils.MakeRGB(back);
                        }
                        else if ((lvi.Index % 2) != 0)
                        {
                            // make the alternative row colors
                            nmlv->clrFace = AppUtils.MakeRGB(SystemColors.Info);
                            nmlv->clrTextBk = AppUtils.MakeRGB(SystemColors.Info);
                        }

                        // Post-paint is requested only for items that have a Tag and for which
                        // ItemRequiresPostPaint returns true; otherwise break leads to
                        // CDRF_DODEFAULT.
                        if (lvi.Tag != null && ItemRequiresPostPaint(lvi))
                            return W32_CDRF.CDRF_NOTIFYPOSTPAINT;
                        break;
                    }

                case W32_CDDS.CDDS_ITEMPOSTPAINT:
                    {
                        int idx = ((IntPtr)nmlv->nmcd.dwItemSpec).ToInt32();
                        // The rectangle is cut to the first column, so PostPaintItem is given only
                        // that area.
                        Rectangle rc = GetItemRect(idx);
                        rc.Width = Columns[0].Width;
                        ListViewItem lvi = this.Items[idx];
                        using (Graphics g = Graphics.FromHdc(nmlv->nmcd.hdc))
                        {
                            // Colors follow the stripe rule: Highlight when selected, otherwise
                            // Window for even rows and Info for odd ones.
                            Color backColor = (lvi.Selected == true)
                                ? SystemColors.Highlight
                                : ((idx % 2) == 0) ? SystemColors.Window : SystemColors.Info;
                            Color textColor = (lvi.Selected == true) ? SystemColors.HighlightText : SystemColors.WindowText;
                            Brush backBrush = (lvi.Selected == true)
                                ? SystemBrushes.Highlight
                                : ((idx % 2) == 0) ? SystemBrushes.Window : SystemBrushes.Info;
                            PostPaintItem(lvi, g, rc, backBrush, backColor, textColor);
                        }
                        // CDRF_SKIPDEFAULT tells the control to do no further default drawing for
                        // this item after PostPaintItem.
                        return W32_CDRF.CDRF_SKIPDEFAULT;
                    }
            }
            return W32_CDRF.CDRF_DODEFAULT;
        }
        /// <summary>
        /// Subclass hooks. Color.Empty from the color hooks means no override, and false from
        /// ItemRequiresPostPaint means no post-paint.
        /// </summary>
        protected virtual W32_CDRF PrepaintItem(ListViewItem lvi, RECT rc)
        {
            return W32_CDRF.CDRF_DODEFAULT;
        }
        protected virtual bool ItemRequiresPostPaint(ListViewItem lvi)
        {
            return false;
        }
        protected virtual void PostPaintItem(ListViewItem lvi, Graphics g, Rectangle rc, Brush backBrush, Color backColor, Color textColor)
        {
        }
        protected virtual Color GetItemForeColor(int itemIndex, int subItemIndex)
        {
            return Color.Empty;
        }
        protected virtual Color GetItemBackColor(int itemIndex, int subItemIndex)
        {
            return Color.Empty;
        }
    }
}
