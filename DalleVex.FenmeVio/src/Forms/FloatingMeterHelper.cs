/*
 * Fits a spread control's first sheet to its contents. SetNewGridFont applies a font and derives
 * the data and header row heights from the first column's label height plus 6. It then sets the
 * control's height to the visible rows plus the first header row. CalcRequiredGridWidth sums
 * column widths and visible row-header widths.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace DalleVex.FenmeVio.Forms {
	internal static class FloatingMeterHelper {
		public static void SetNewGridFont(Font newFont, Font defaultFont, FpSpread spread){
			var sheet = spread.Sheets[0];
			spread.SuspendLayout();				
			spread.Font = newFont ?? defaultFont;
			using (var graphics = Graphics.FromHwnd(spread.Handle)) {
				// Measures with the font actually applied, falling back to defaultFont.
				var textSize = graphics.MeasureString(sheet.Columns[0].Label, newFont ?? defaultFont);
				sheet.Rows.Default.Height = textSize.Height + 6;
				sheet.ColumnHeader.Rows.Default.Height = textSize.Height + 6;
			}

			var totalHeight = 0f;
			for (int i = 0; i < sheet.RowCount; i++) {
				// ResetHeight drops any per-row height, so each row takes the new default before
				// it is summed.
				sheet.Rows[i].ResetHeight();
				if (sheet.Rows[i].Visible)
					totalHeight += sheet.Rows[i].Height;
			}
			sheet.ColumnHeader.Rows[0].ResetHeight();
			totalHeight += sheet.ColumnHeader.Rows[0].Height;
			// Adds 4 pixels to the summed height; layout stays suspended until all sizes are set.
			spread.Height = (int)totalHeight + 4;
			spread.ResumeLayout();
		}

		public static int CalcRequiredGridWidth(FpSpread spread, bool usePreferredWidthCalculation) {
			var sheet = spread.Sheets[0];
			var width = 0f;
			for (int i = 0; i < sheet.Columns.Count; i++) {
				// Measures content and label through GetColumnWidthWithLabel, or takes the current
				// width.
				width += usePreferredWidthCalculation ?sheet.GetColumnWidthWithLabel(i) : sheet.Columns[i].Width;
			}
			if (sheet.RowHeaderVisible) {
				for (int i = 0; i < sheet.RowHeader.Columns.Count; i++) {
					if (sheet.RowHeader.Columns[i].Visible)
						width += sheet.RowHeader.Columns[i].Width;
				}
			}
			return (int)Math.Ceiling(width);
		}
	}
}
