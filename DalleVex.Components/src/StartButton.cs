using System;

using System.Windows.Forms;
using System.Drawing;
using Plasmoid.Extensions;   // For GraphicsExtension.DrawRoundedRectangle and GraphicsExtension.FillRoundedRectangle

namespace DalleVex.Components
{
    /// <summary>
    /// Represents the StartButton control, a custom-drawn button whose text drawing
    /// and click action can be replaced.
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Button" />
    public class StartButton : Button
    {
        /// <summary>
        /// Corner radius in pixels, the default for DrawButton.
        /// </summary>
        private const int Radius = 2;
        private static readonly Color Color1 = Color.FromArgb(193, 220, 236);
        private static readonly Color Color2 = Color.FromArgb(116, 149, 165);
        private static readonly Color BorderColor = Color.FromArgb(59, 96, 105);
        /// <summary>
        /// These static brushes are shared by every instance and are never disposed.
        /// </summary>
        private static readonly Brush Color1Brush = new SolidBrush(Color1);
        private static readonly Brush Color2Brush = new SolidBrush(Color2);

        private bool isMouseDown;

        /// <summary>
        /// The action used to draw the center text of start button, it permit the diffrent
        /// </summary>
        public Action<Graphics> DrawButtonTextFunc;
        /// <summary>
        /// The action used when the button is clicked.
        /// </summary>
        public Action ClickAction;

        #region Event Handlers

        /// <summary>
        /// Raises the <see cref="E:MouseDown" /> event.
        /// </summary>
        /// <param name="mevent">A <see cref="MouseEventArgs" /> that contains the event
        /// data.</param>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // The flag is cleared only on mouse leave, so after a click inside the button it stays
            // true until the pointer leaves.
            isMouseDown = true;
            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// Raises the <see cref="E:MouseEnter" /> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs" /> that contains the event data.</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            Invalidate();
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// Raises the <see cref="E:MouseLeave" /> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs" /> that contains the event data.</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            isMouseDown = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Raises the <see cref="E:MouseMove" /> event.
        /// </summary>
        /// <param name="e">The <see cref="MouseEventArgs" /> instance containing the event data.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Repainting happens only when the hover state no longer matches the press state,
            // which keeps most mouse moves from redrawing.
            if (isMouseDown && !IsMouseOver)
            {
                Invalidate();
            }
            else if (!isMouseDown && IsMouseOver)
            {
                Invalidate();
            }
        }

        #endregion Event Handlers

        /// <summary>
        /// Gets a value indicating whether the mouse is over the button.
        /// </summary>
        /// <value><c>true</c> if the user is currently over the button.</value>
        public bool IsMouseOver
        {
            get
            {
                // In the designer this always reports false; at run time it needs a parent and
                // compares screen coordinates.
                return DesignMode && Site != null && Site.DesignMode ? false : Parent.RectangleToScreen(Bounds).Contains(MousePosition);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the mouse is pressed down on the button.
        /// </summary>
        /// <value><c>true</c> if the mouse is down.</value>
        public bool IsMouseDown
        {
            get
            {
                return isMouseDown;
            }
        }

        /// <summary>
        /// Draws the button using the specified colors and graphics space.
        /// </summary>
        public static void DrawButton(Graphics g, Brush backFillBrush, Rectangle rect, bool enabled, bool isMouseOver,
            Brush color1Brush, Brush color2Brush, float penWidth = 1, int roundedRadius = Radius)
        {
            // Fill the rectangle with the background color first, so the button blends in with the form color
            g.FillRectangle(backFillBrush, rect);

            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Reduce height for the rounded rectangle below to come out correct
            rect.Width -= 1;
            rect.Height -= 1;

            // Figure out how to draw the interior of the button
            Brush color1Enabled;
            // Hovering uses the lighter first colour, no hover uses the darker second, and
            // disabled uses the system control colour.
            if (enabled)
                color1Enabled = isMouseOver ? color1Brush : color2Brush;
            else
                color1Enabled = SystemBrushes.Control;

            g.FillRoundedRectangle(color1Enabled, rect, roundedRadius);

            // Figure out how to draw the border of the button
            using (Pen p = new Pen(enabled ? BorderColor : SystemColors.ControlDarkDark, penWidth))
            {
                g.DrawRoundedRectangle(p, rect, roundedRadius);
            }
        }

        /// <summary>
        /// Overrides the <see cref="OnPaint" /> event in which we create our custom button look
        /// and determine whether to use our drawing action or the default draw
        /// method.
        /// </summary>
        /// <param name="pevent">A <see cref="PaintEventArgs" /> that contains the event data.</param>
        /// <remarks><para>It determines whether or not there is an action that can override the
        /// default drawing method within this class. After checking whether there is a
        /// custom drawing method, our last bit of custom drawing is the focus indicator
        /// with a small offset from the button border.</para></remarks>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            var g = pevent.Graphics;
            // The corners are filled with the parent's colour so the area outside the rounded
            // shape matches the parent.
            using (Brush brush = new SolidBrush(Parent.BackColor))
            {
                DrawButton(g, brush, ClientRectangle, Enabled, IsMouseOver, Color1Brush, Color2Brush);
            }

            // We do this little bit of trickery to make sure we use two fonts in our draw
            // string function.
            if (DrawButtonTextFunc != null)
                DrawButtonTextFunc(g);
            else
                DrawButtonText(g);

            if (Focused)
            {
                var rect = ClientRectangle;
                // Inflating by -3 puts the focus rectangle 3 pixels inside the border; a 100x30
                // client area gives 94x24.
                rect.Inflate(-3, -3);
                ControlPaint.DrawFocusRectangle(g, rect);
            }
        }

        /// <summary>
        /// Handles the drawing of the center text of start button.
        /// </summary>
        /// <param name="g">The <see cref="Graphics"/> instance containing the button data.</param>
        private void DrawButtonText(Graphics g)
        {
            Color textColor = Enabled ? ForeColor : SystemColors.GrayText;
            var rect = ClientRectangle;

            // A right-aligned image reserves its width plus 7 pixels, so centred text does not
            // overlap it.
            if (Image != null &&
                (ImageAlign == ContentAlignment.BottomRight ||
                ImageAlign == ContentAlignment.MiddleRight ||
                ImageAlign == ContentAlignment.TopRight))
                rect.Width -= Image.Width + 7;

            // Move text when the button is pressed.
            if (IsMouseDown && IsMouseOver)
            {
                // The text shifts 1 pixel down and right only while pressed and under the pointer,
                // giving a pressed look.
                rect.Offset(1, 1);
            }
            TextRenderer.DrawText(g, Text, Font, rect, textColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Raises the <see cref="E:Click" /> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs" /> that contains the event data.</param>
        /// <remarks>If the user clicked on the button (essentially pressed and released), the
        /// custom clicking action (if it exists) is invoked first, prior to the base
        /// onclick event occurring.</remarks>
        protected override void OnClick(EventArgs e)
        {
            // The custom action runs before subscribers to Click are notified.
            ClickAction?.Invoke();
            base.OnClick(e);
        }
    }
}
