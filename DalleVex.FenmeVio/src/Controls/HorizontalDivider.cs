/*
 * Draws a separator: an optional text label followed by an etched line made of a shadow row over a
 * highlight row, running to the control's Right value. The height is recomputed whenever the label
 * or size changes, to 2 pixels with no label and otherwise to the measured text height plus 2.
 * OnPaint hands off to the public Draw method, which can also render onto any supplied Graphics.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    public class HorizontalDivider : UserControl
    {
        private string _label;
        private System.ComponentModel.IContainer components;

        public HorizontalDivider()
        {
            InitializeComponent();
            // Double buffering with all painting done in WM_PAINT avoids flicker, and ResizeRedraw
            // repaints the whole control on every size change.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            TabStop = false;
            ComputeHeight();
        }

        public string Label
        {
            get { return _label; }
            set { _label = value; ComputeHeight(); }
        }

        private void ComputeHeight()
        {
            if (string.IsNullOrEmpty(_label))
                Height = 2;
            else
            {
                using (Graphics g = CreateGraphics())
                    Height = (int)g.MeasureString(_label, Font).Height + 2;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics);
        }

        public void Draw(Graphics g)
        {
            int x;
            int y;
            if (!string.IsNullOrEmpty(_label))
            {
                x = 0;
                var size = g.MeasureString(_label, Font);
                // The line sits at half the text height, and the text is drawn from the top; for a
                // height of 14, y is 7 and the text starts at 0.
                y = (int)(size.Height / 2);
                g.DrawString(_label, Font, SystemBrushes.WindowText, x, y - (size.Height / 2));
                // The line starts 4 pixels past the label's measured width.
                x += (int)size.Width + 4;
            }
            else
            {
                x = 0;
                y = 0;
            }
            g.DrawLine(SystemPens.ButtonShadow, x, y, Right, y);
            g.DrawLine(SystemPens.ButtonHighlight, x, y + 1, Right, y + 1);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Recomputing here pins the height to the label-derived value, overriding any height
            // set by layout.
            ComputeHeight();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            Name = "HorizontalDivider";
            ResumeLayout(false);
        }
    }
}
