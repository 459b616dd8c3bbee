/*
 * Builds rounded-rectangle outlines as a GraphicsPath and paints them with a Graphics object.
 * GenerateRoundedRectangle traces the outline clockwise from the top-left. At each corner it adds
 * either an arc or a zero-length line at the sharp corner point, then closes the figure. The fill
 * and draw methods build that path, switch to anti-aliasing, paint, restore the caller's smoothing
 * mode and dispose the path. The overloads that take x, y, width and height only wrap those values
 * in a RectangleF and forward.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Plasmoid.Extensions
{
    /// <summary>Draws and fills rectangles with rounded corners; the filter chooses which corners are rounded.</summary>
    public static class GraphicsExtension
    {
        public static GraphicsPath GenerateRoundedRectangle(RectangleF rectangle, float radius, RectangleEdgeFilter filter = RectangleEdgeFilter.All)
        {
            var path = new GraphicsPath();
            // The diameter is capped at the shorter side so opposite arcs cannot overlap. For
            // example, a 100×20 rectangle with radius 15 gives min(30, 20) = 20, so the short ends
            // become full half-circles.
            float diameter = Math.Min(radius * 2, Math.Min(rectangle.Width, rectangle.Height));
            // A zero or negative radius, an empty or negative size, or a None filter yields a
            // plain sharp rectangle.
            if (diameter <= 0 || filter == RectangleEdgeFilter.None)
            {
                path.AddRectangle(rectangle);
                return path;
            }
            var corner = new SizeF(diameter, diameter);
            // Each arc occupies a diameter-sized square in its corner and sweeps 90° from the
            // start angle, for example 180° to 270° at the top-left. A skipped corner adds a
            // zero-length line at the exact corner point, so the edges meet there.
            if ((filter & RectangleEdgeFilter.TopLeft) != 0)
                path.AddArc(new RectangleF(rectangle.Location, corner), 180, 90);
            else
                path.AddLine(rectangle.Left, rectangle.Top, rectangle.Left, rectangle.Top);
            if ((filter & RectangleEdgeFilter.TopRight) != 0)
                path.AddArc(new RectangleF(new PointF(rectangle.Right - diameter, rectangle.Top), corner), 270, 90);
            else
                path.AddLine(rectangle.Right, rectangle.Top, rectangle.Right, rectangle.Top);
            if ((filter & RectangleEdgeFilter.BottomRight) != 0)
                path.AddArc(new RectangleF(new PointF(rectangle.Right - diameter, rectangle.Bottom - diameter), corner), 0, 90);
            else
                path.AddLine(rectangle.Right, rectangle.Bottom, rectangle.Right, rectangle.Bottom);
            if ((filter & RectangleEdgeFilter.BottomLeft) != 0)
                path.AddArc(new RectangleF(new PointF(rectangle.Left, rectangle.Bottom - diameter), corner), 90, 90);
            else
                path.AddLine(rectangle.Left, rectangle.Bottom, rectangle.Left, rectangle.Bottom);
            // Closing the figure adds the left edge back to the starting point.
            path.CloseFigure();
            return path;
        }

        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, RectangleF rectangle, float radius, RectangleEdgeFilter filter = RectangleEdgeFilter.All)
        {
            using (GraphicsPath path = GenerateRoundedRectangle(rectangle, radius, filter))
            {
                // The caller's smoothing mode is saved here and restored after filling, so
                // anti-aliasing does not leak into later drawing.
                SmoothingMode mode = graphics.SmoothingMode;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.FillPath(brush, path);
                graphics.SmoothingMode = mode;
            }
        }

        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, float x, float y, float width, float height, float radius, RectangleEdgeFilter filter = RectangleEdgeFilter.All)
        {
            // Wraps the values in a RectangleF and forwards, so radius clamping and the corner
            // filter behave the same.
            graphics.FillRoundedRectangle(brush, new RectangleF(x, y, width, height), radius, filter);
        }

        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, float x, float y, float width, float height, float radius, RectangleEdgeFilter filter = RectangleEdgeFilter.All)
        {
            graphics.DrawRoundedRectangle(pen, new RectangleF(x, y, width, height), radius, filter);
        }

        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, RectangleF rectangle, float radius, RectangleEdgeFilter filter = RectangleEdgeFilter.All)
        {
            using (GraphicsPath path = GenerateRoundedRectangle(rectangle, radius, filter))
            {
                // Same save-and-restore as in the fill, here around the outline stroke.
                SmoothingMode mode = graphics.SmoothingMode;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.DrawPath(pen, path);
                graphics.SmoothingMode = mode;
            }
        }
    }
}
