/*
 * Paints a text cell as an error marker. After the base paint, the inset area is refilled with the
 * background colour. A red-gradient circle with a white "!" is drawn at the left, and the value's
 * text is drawn to its right, vertically centred on the circle.
 */
using System;
using System.Drawing;
using DalleVex.Common.Controls;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DalleVex.FenmeVio.Forms {
	internal class ErrorTextCellType : TextCellType {
		public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor) {
			base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
			r.Inflate(-1, -1);

			using (var b = new SolidBrush(appearance.BackColor)) g.FillRectangle(b, r);

			var displayString = value == null ? string.Empty : value.ToString();
			// The diameter is three quarters of the inset height, and the circle is centred
			// vertically. For a 20-pixel cell the inset is 18 high, so the diameter is 13 and the
			// circle starts 3 pixels below the inset top.
			var ledHeight =(int)( r.Height * 0.75);
			var ledRect = new Rectangle(r.Left + 4, (r.Top + (r.Height/2)) - (ledHeight/2), ledHeight, ledHeight);
			var saved = g.SmoothingMode;
			g.SmoothingMode =  System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			g.DrawEllipse(Pens.Black, ledRect);

			var fillRect = ledRect;

			using (var b = new System.Drawing.Drawing2D.LinearGradientBrush(fillRect, Color.LightSalmon, Color.Red, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal))
				g.FillEllipse(b, ledRect);

			using (var font = new Font(appearance.Font.FontFamily, appearance.Font.Size - 1, FontStyle.Bold)) {
				ledRect.Inflate(-1, -1);
				g.DrawString("!", font, Brushes.White, ledRect, Utility.CenterCenterFormat);
			}

			var textSize = g.MeasureString(displayString, appearance.Font);

			// Shrinking the circle's rectangle by one pixel keeps its centre, so the text is still
			// centred on the circle; the top is rounded up to a whole pixel.
			var textTop = ledRect.Top + (ledRect.Height / 2.0f) - (textSize.Height / 2.0f);

			g.DrawString(displayString, appearance.Font, SystemBrushes.WindowText,
				ledRect.Right + 4, (float)Math.Ceiling(textTop));
			// Restores the caller's smoothing mode so later painting on the same Graphics is not
			// anti-aliased.
			g.SmoothingMode = saved;
		}
	}
}
