/*
 * Rounds WPF point coordinates to whole units and shifts them by half the pen thickness, so
 * DrawLineSnapped draws lines at these adjusted positions.
 */
using System;
using System.Windows;
using System.Windows.Media;


namespace DalleVex.Components
{
    public static class PointExtension
    {
        public static Point SnapToDevicePixels(this Point point, System.Windows.Media.Pen pen)
        {
            // Example: point (3.4, 7.6) with a pen of thickness 1 becomes (3.5, 8.5).
            return new Point(Math.Round(point.X) + pen.Thickness / 2, Math.Round(point.Y) + pen.Thickness / 2);

        }
    }

    public static class DrawingContextExtension
    {
        public static void DrawLineSnapped(this DrawingContext context, System.Windows.Media.Pen pen, Point point1, Point point2)
        {
            context.DrawLine(pen, point1.SnapToDevicePixels(pen), point2.SnapToDevicePixels(pen));
        }
    }
}
