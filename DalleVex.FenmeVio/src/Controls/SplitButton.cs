using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// A button with a drop-down arrow in a split part at its right. Callers show their menu from
    /// Click, below the button; with AlwaysDropDown a click anywhere on the button is that
    /// drop-down click, otherwise only a click on the split part is (a click beside it raises
    /// ButtonClick).
    /// </summary>
    public class SplitButton : Button
    {
        private const int DefaultSplitWidth = 18;
        private const int ArrowHalfWidth = 3;

        private bool _hover;

        /// <summary>A click anywhere on the button drops down, not only on the split part.</summary>
        public bool AlwaysDropDown { get; set; }

        /// <summary>The split part's width follows the font (an arrow and its margins) instead of a fixed width.</summary>
        public bool CalculateSplitRect { get; set; }

        /// <summary>A second click soon after the first is a click again only when this is false.</summary>
        public bool DoubleClickedEnabled
        {
            get { return GetStyle(ControlStyles.StandardDoubleClick); }
            set { SetStyle(ControlStyles.StandardDoubleClick, value); }
        }

        /// <summary>The button shows its hot look while the mouse is over it, also when it has no focus.</summary>
        public bool AlwaysHoverChange { get; set; }

        /// <summary>The line before the split part runs the button's full height, not inset by its padding.</summary>
        public bool FillSplitHeight { get; set; }

        /// <summary>Raised by a click beside the split part when AlwaysDropDown is off.</summary>
        public event EventHandler ButtonClick;

        public SplitButton()
        {
            DoubleClickedEnabled = false;
        }

        /// <summary>The split part at the right of the button.</summary>
        public Rectangle SplitRect
        {
            get
            {
                int width = CalculateSplitRect ? Math.Max(DefaultSplitWidth, Font.Height) : DefaultSplitWidth;
                return new Rectangle(ClientSize.Width - width, 0, width, ClientSize.Height);
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            return new Size(size.Width + SplitRect.Width, size.Height);
        }

        protected override void OnClick(EventArgs e)
        {
            Point p = PointToClient(MousePosition);
            // A keyboard click (space, Enter) has the mouse anywhere: it drops down as well.
            if (AlwaysDropDown || SplitRect.Contains(p) || !ClientRectangle.Contains(p))
            {
                base.OnClick(e);
            }
            else
            {
                ButtonClick?.Invoke(this, e);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            base.OnMouseEnter(e);
            if (AlwaysHoverChange)
                Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            base.OnMouseLeave(e);
            if (AlwaysHoverChange)
                Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Graphics g = pevent.Graphics;
            Rectangle split = SplitRect;
            if (AlwaysHoverChange && _hover && Enabled)
            {
                using (var brush = new SolidBrush(Color.FromArgb(40, SystemColors.Highlight)))
                    g.FillRectangle(brush, ClientRectangle);
            }

            int top = FillSplitHeight ? 0 : Padding.Top + 4;
            int bottom = FillSplitHeight ? split.Bottom - 1 : split.Bottom - Padding.Bottom - 5;
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            using (var pen = new Pen(SystemColors.ControlDark))
                g.DrawLine(pen, split.Left, top, split.Left, bottom);

            int cx = split.Left + split.Width / 2;
            int cy = split.Top + split.Height / 2;
            Point[] arrow =
            {
                new Point(cx - ArrowHalfWidth, cy - 1),
                new Point(cx + ArrowHalfWidth + 1, cy - 1),
                new Point(cx, cy + ArrowHalfWidth - 1)
            };
            using (var brush = new SolidBrush(color))
                g.FillPolygon(brush, arrow);
        }
    }
}
