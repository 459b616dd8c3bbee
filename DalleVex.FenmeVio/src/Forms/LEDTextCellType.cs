/*
 * Paints a text cell with a small rectangular indicator to the left of the value's text. The
 * indicator is blue when the text equals the resource string for the second value of the enum type
 * given to the constructor, and dark grey otherwise.
 */
using System;
using System.Drawing;
using DalleVex.Core;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DalleVex.FenmeVio.Forms {
	internal class LEDTextCellType : TextCellType {
		private readonly Type enumType;

		public LEDTextCellType(Type enumType) {
			this.enumType = enumType;
		}

		public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor) {
			base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
			r.Inflate(-1, -1);

			using (var b = new SolidBrush(appearance.BackColor)) g.FillRectangle(b, r);

			var displayString = value?.ToString() ?? string.Empty;
			// GetValue(1) is the second entry in Enum.GetValues order, which is sorted by
			// underlying value; an enum with fewer than two values throws here.
			var ledColor = displayString == ResourceService.GetString((Enum)Enum.GetValues(enumType).GetValue(1)) ? Brushes.DodgerBlue : Brushes.DarkGray;
			var ledHeight = r.Height / 2;
			// The indicator is twice as wide as it is high. An 18-pixel inset gives a 9 × 18
			// rectangle starting 4 pixels below the inset top.
			var ledRect = new Rectangle(r.Left + 4, r.Top + (ledHeight / 2), ledHeight * 2, ledHeight);

			g.FillRectangle(ledColor, ledRect);
			g.DrawRectangle(Pens.Black, ledRect);

			var textSize = g.MeasureString(displayString, appearance.Font);

			g.DrawString(displayString, appearance.Font, SystemBrushes.WindowText,
				ledRect.Right + 4, (float)Math.Ceiling((r.Top + (r.Height / 2)) - (textSize.Height / 2)));
		}
	}
}
