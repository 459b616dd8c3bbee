// Stand-in for Be.Windows.Forms.HexBox: HexBox, a control that shows a byte provider's bytes as hex
// (with an offset column and a text column) and lets the user select a range with the mouse.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Be.Windows.Forms
{
    /// <summary>
    /// This stub supports only selecting bytes with the mouse and scrolling. It has no keyboard
    /// handling or byte editing, unlike the library's HexBox, which lets the user edit bytes unless
    /// ReadOnly is set.
    /// </summary>
    public class HexBox : Control
    {
        readonly VScrollBar vScrollBar = new VScrollBar();
        DynamicByteProvider byteProvider;
        long selectionStart = -1;
        long selectionLength;
        long dragAnchor = -1;
        int topLine;

        public HexBox()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            this.BackColor = SystemColors.Window;
            this.Font = new Font(FontFamily.GenericMonospace, 9f);
            this.vScrollBar.Dock = DockStyle.Right;
            this.vScrollBar.Visible = false;
            this.vScrollBar.Scroll += (s, e) => { this.topLine = this.vScrollBar.Value; this.Invalidate(); };
            this.Controls.Add(this.vScrollBar);
        }

        /// <summary>
        /// This stub types the property as DynamicByteProvider, whereas the library's HexBox
        /// accepts any IByteProvider. Assigning a provider here moves the selection start to 0 (-1
        /// for null), empties the selection and scrolls back to the first line.
        /// </summary>
        public DynamicByteProvider ByteProvider
        {
            get { return this.byteProvider; }
            set
            {
                if (this.byteProvider != null) this.byteProvider.Changed -= this.OnBytesChanged;
                this.byteProvider = value;
                if (this.byteProvider != null) this.byteProvider.Changed += this.OnBytesChanged;
                this.selectionStart = value == null ? -1 : 0;
                this.selectionLength = 0;
                this.topLine = 0;
                this.UpdateScrollBar();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Changing the selection here only repaints; the stub raises no SelectionStartChanged or
        /// SelectionLengthChanged events, which the library's HexBox raises when the selection
        /// moves.
        /// </summary>
        public long SelectionStart
        {
            get { return this.selectionStart; }
            set { this.selectionStart = value; this.Invalidate(); }
        }

        public long SelectionLength
        {
            get { return this.selectionLength; }
            set { this.selectionLength = Math.Max(0, value); this.Invalidate(); }
        }

        public Color LineInfoForeColor { get; set; } = Color.Empty;
        /// <summary>
        /// These display options are plain auto-properties in this stub, so setting them neither
        /// repaints nor re-lays out the control until the next paint or resize, unlike the
        /// library's setters, which recompute the layout and invalidate.
        /// </summary>
        public bool LineInfoVisible { get; set; }
        public Color SelectionBackColor { get; set; } = SystemColors.Highlight;
        public Color SelectionForeColor { get; set; } = SystemColors.HighlightText;
        /// <summary>The colour of the selection where it is mirrored in the text column.</summary>
        public Color ShadowSelectionColor { get; set; } = Color.FromArgb(100, 60, 188, 255);
        public bool StringViewVisible { get; set; }
        /// <summary>16 bytes a line when set; else as many as the width holds.</summary>
        public bool UseFixedBytesPerLine { get; set; }

        public bool VScrollBarVisible
        {
            get { return this.vScrollBar.Visible; }
            set { this.vScrollBar.Visible = value; this.UpdateScrollBar(); }
        }

        Size CharSize => TextRenderer.MeasureText("0", this.Font, Size.Empty, TextFormatFlags.NoPadding);
        int LineInfoWidth => this.LineInfoVisible ? this.CharSize.Width * 10 : 0;
        int ViewWidth => this.ClientSize.Width - (this.vScrollBar.Visible ? this.vScrollBar.Width : 0);

        int BytesPerLine
        {
            get
            {
                if (this.UseFixedBytesPerLine) return 16;
                int perByte = this.CharSize.Width * (this.StringViewVisible ? 4 : 3);
                return Math.Max(1, (this.ViewWidth - this.LineInfoWidth) / Math.Max(1, perByte));
            }
        }

        int LineCount => this.byteProvider == null ? 0 : (int)((this.byteProvider.Length + this.BytesPerLine - 1) / this.BytesPerLine);
        int VisibleLines => Math.Max(1, this.ClientSize.Height / Math.Max(1, this.CharSize.Height));

        void OnBytesChanged(object sender, EventArgs e)
        {
            this.UpdateScrollBar();
            this.Invalidate();
        }

        void UpdateScrollBar()
        {
            int max = Math.Max(0, this.LineCount - 1);
            this.vScrollBar.Minimum = 0;
            this.vScrollBar.Maximum = max;
            this.vScrollBar.LargeChange = this.VisibleLines;
            this.topLine = Math.Min(this.topLine, max);
            this.vScrollBar.Value = this.topLine;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.UpdateScrollBar();
        }

        bool IsSelected(long index) => this.selectionLength > 0 && index >= this.selectionStart && index < this.selectionStart + this.selectionLength;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.byteProvider == null) return;
            Graphics g = e.Graphics;
            Size cs = this.CharSize;
            int perLine = this.BytesPerLine;
            int hexX = this.LineInfoWidth;
            int textX = hexX + perLine * cs.Width * 3 + cs.Width;
            Color lineInfoColor = this.LineInfoForeColor.IsEmpty ? this.ForeColor : this.LineInfoForeColor;
            using (var selBrush = new SolidBrush(this.SelectionBackColor))
            using (var shadowBrush = new SolidBrush(this.ShadowSelectionColor))
            {
                for (int line = this.topLine; line < this.LineCount && (line - this.topLine) * cs.Height < this.ClientSize.Height; line++)
                {
                    int y = (line - this.topLine) * cs.Height;
                    long first = (long)line * perLine;
                    if (this.LineInfoVisible)
                        TextRenderer.DrawText(g, first.ToString("X8"), this.Font, new Point(0, y), lineInfoColor, TextFormatFlags.NoPadding);
                    for (int i = 0; i < perLine && first + i < this.byteProvider.Length; i++)
                    {
                        long index = first + i;
                        byte b = this.byteProvider.ReadByte(index);
                        bool selected = this.IsSelected(index);
                        var hexCell = new Rectangle(hexX + i * cs.Width * 3, y, cs.Width * 2, cs.Height);
                        if (selected) g.FillRectangle(selBrush, hexCell);
                        TextRenderer.DrawText(g, b.ToString("X2"), this.Font, hexCell.Location, selected ? this.SelectionForeColor : this.ForeColor, TextFormatFlags.NoPadding);
                        if (this.StringViewVisible)
                        {
                            var textCell = new Rectangle(textX + i * cs.Width, y, cs.Width, cs.Height);
                            if (selected) g.FillRectangle(shadowBrush, textCell);
                            char c = b >= 0x20 && b < 0x7F ? (char)b : '.';
                            TextRenderer.DrawText(g, c.ToString(), this.Font, textCell.Location, this.ForeColor, TextFormatFlags.NoPadding);
                        }
                    }
                }
            }
        }

        /// <summary>The byte under a point of the hex or text column, or -1.</summary>
        long IndexAt(Point p)
        {
            if (this.byteProvider == null) return -1;
            Size cs = this.CharSize;
            int perLine = this.BytesPerLine;
            int hexX = this.LineInfoWidth;
            int textX = hexX + perLine * cs.Width * 3 + cs.Width;
            int column;
            if (p.X >= hexX && p.X < textX - cs.Width) column = (p.X - hexX) / (cs.Width * 3);
            else if (this.StringViewVisible && p.X >= textX) column = Math.Min(perLine - 1, (p.X - textX) / cs.Width);
            else return -1;
            long index = (long)(this.topLine + p.Y / cs.Height) * perLine + column;
            return Math.Min(index, this.byteProvider.Length - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
            long index = this.IndexAt(e.Location);
            if (index < 0) return;
            this.dragAnchor = index;
            this.selectionStart = index;
            this.selectionLength = 1;
            this.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left || this.dragAnchor < 0) return;
            long index = this.IndexAt(e.Location);
            if (index < 0) return;
            this.selectionStart = Math.Min(this.dragAnchor, index);
            this.selectionLength = Math.Abs(index - this.dragAnchor) + 1;
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.dragAnchor = -1;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            this.topLine = Math.Max(0, Math.Min(this.vScrollBar.Maximum, this.topLine - Math.Sign(e.Delta) * 3));
            this.vScrollBar.Value = this.topLine;
            this.Invalidate();
        }
    }
}
