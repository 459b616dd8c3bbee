using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.UiServices;

namespace DalleVex.Common.Controls
{
    /// <summary>
    /// The list view of the filmstrip: one <see cref="XPListViewItem"/> per result, drawn as the result's
    /// thumbnail with its name below, the active result selected.
    /// </summary>
    public class XPListView : ListView
    {
        private const int LVM_SETEXTENDEDLISTVIEWSTYLE = 0x1036;
        private int _extendedStyle;

        public XPListView()
        {
            Items = new XPListViewItemCollection(this);
            View = View.LargeIcon;
        }

        /// <summary>The items of the list, each an <see cref="XPListViewItem"/>.</summary>
        public new XPListViewItemCollection Items { get; }

        /// <summary>Whether the items are shown in their groups.</summary>
        public bool AutoGroupMode
        {
            get { return ShowGroups; }
            set { ShowGroups = value; }
        }

        /// <summary>Sets the native list view's extended style bits; kept until the control's window exists.</summary>
        public void SetExtendedStyle(int style)
        {
            _extendedStyle = style;
            ApplyExtendedStyle();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyExtendedStyle();
        }

        private void ApplyExtendedStyle()
        {
            // The extended style is a message of the Windows list view; other platforms draw their own.
            if (IsHandleCreated && _extendedStyle != 0 && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Win32ImportMethods.SendMessage(Handle, LVM_SETEXTENDEDLISTVIEWSTYLE, _extendedStyle, _extendedStyle);
            }
        }

        /// <summary>The item showing the result with the given ID, or null.</summary>
        public XPListViewItem FindResult(long resultId)
        {
            foreach (XPListViewItem item in Items)
            {
                if (item.Result != null && item.ResultId == resultId)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>Selects the item of the active result of its measurement and scrolls it into view.</summary>
        public void UpdateSelectedItem()
        {
            foreach (XPListViewItem item in Items)
            {
                bool active = item.Result?.ParentCollection != null && item.Result.ParentCollection.ActiveResult == item.Result;
                if (item.Selected != active)
                {
                    item.Selected = active;
                }
                if (active)
                {
                    item.EnsureVisible();
                }
            }
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            XPListViewItem item = e.Item as XPListViewItem;
            if (item == null)
            {
                e.DrawDefault = true;
                base.OnDrawItem(e);
                return;
            }
            Rectangle bounds = e.Bounds;
            bool selected = item.Selected && (Focused || !HideSelection);
            using (Brush back = new SolidBrush(selected ? SystemColors.Highlight : BackColor))
            {
                e.Graphics.FillRectangle(back, bounds);
            }
            Image image = item.Image;
            int x = bounds.Left + (bounds.Width - image.Width) / 2;
            e.Graphics.DrawImage(image, x, bounds.Top + 2, image.Width, image.Height);
            if (!item.IsLabelEdit)
            {
                Rectangle text = new Rectangle(bounds.Left, bounds.Top + image.Height + 4, bounds.Width, bounds.Bottom - bounds.Top - image.Height - 4);
                TextRenderer.DrawText(e.Graphics, item.Text, item.Font, text, selected ? SystemColors.HighlightText : ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            }
            base.OnDrawItem(e);
        }

        /// <summary>The items of an <see cref="XPListView"/>, read as <see cref="XPListViewItem"/>.</summary>
        public class XPListViewItemCollection : ListViewItemCollection
        {
            public XPListViewItemCollection(XPListView owner) : base(owner)
            {
            }

            public new XPListViewItem this[int index] => (XPListViewItem)base[index];

            /// <summary>Walks a copy of the items, so an item may be removed while they are walked.</summary>
            public new IEnumerator GetEnumerator()
            {
                return this.Cast<ListViewItem>().ToArray().GetEnumerator();
            }
        }
    }
}
