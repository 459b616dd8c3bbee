/*
 * Helpers for FarPoint grid sheets. They swap a cell's type to show or clear an error marker with
 * a popup note, and colour and bold rows or cell ranges. They fill one row of a byte grid with hex
 * text, where cells past the data are greyed and locked. They append typed rows and compute column
 * widths wide enough for both the content and the header label. Each highlight call except the
 * cols overload with clearPrevious false first resets every row and cell through ClearHighlight.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.Common.Controls;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DalleVex.FenmeVio.Forms
{
	internal static class FarpointCells
	{
		/// <summary>
		/// One shared instance, assigned by AddRow to every cell whose value is not an int, float
		/// or double.
		/// </summary>
		public static readonly ICellType TextCellType = new TextCellType();

		/// <summary>
		/// The old type is captured before the cell gets the new one and disposed only afterwards,
		/// so the cell never holds a disposed type. The note pops up as the tooltip, and its corner
		/// indicator is drawn transparent.
		/// </summary>
		public static void SetErrorCell(Cell cell, string errorTooltip) {
			var cellType = cell.CellType as IDisposable;
			cell.CellType = new ErrorTextCellType();
			cell.Note = errorTooltip;
			cell.NoteStyle = NoteStyle.PopupNote;
			cell.NoteIndicatorColor = Color.Transparent;
			if (cellType != null)
				cellType.Dispose();
		}

		/// <summary>
		/// Removes the cell's own type and empties the note; the previous type is disposed after it
		/// has been detached.
		/// </summary>
		public static void ClearErrorCell(Cell cell) {
			var cellType = cell.CellType as IDisposable;
			cell.CellType = null;
			cell.Note = string.Empty;
			if (cellType != null)
				cellType.Dispose();
		}

		public static void HighlightRows(SheetView sheet, int[] rows, Font defaultFont) {
			ClearHighlight(sheet);
			foreach (var row in rows) {
				sheet.Rows[row].BackColor = Utility.AP_HIGHLIGHT_BLUE;
				sheet.Rows[row].Font = new Font(defaultFont, FontStyle.Bold);
			}
		}

		/// <summary>
		/// A count of zero or less only clears. Row 2, col 1 with rowCount 3 and colCount 2 colours
		/// rows 2 to 4 and columns 1 to 2.
		/// </summary>
		public static void HighlightCells(SheetView sheet, int row, int col, int rowCount, int colCount, Font defaultFont) {
			ClearHighlight(sheet);
			if (rowCount > 0 && colCount > 0) {
				var cell = sheet.Cells[row, col, row + rowCount - 1, col + colCount - 1];
				cell.BackColor = Utility.AP_HIGHLIGHT_BLUE;
				cell.Font = new Font(defaultFont, FontStyle.Bold);
			}
		}

		/// <summary>
		/// Only the single row passed in is coloured; rowCount merely decides whether anything is
		/// coloured at all.
		/// </summary>
		public static void HighlightCells(SheetView sheet, int row, int[] cols, int rowCount, Font defaultFont, bool clearPrevious) {
			if (clearPrevious) ClearHighlight(sheet);
			if (rowCount > 0)
				for (int i = 0; i < cols.Length; i++) {
					var cell = sheet.Cells[row, cols[i]];
					cell.BackColor = Utility.AP_HIGHLIGHT_BLUE;
					cell.Font = new Font(defaultFont, FontStyle.Bold);
				}
		}


		/// <summary>
		/// Visits every row and every cell. Locked cells keep their back colour, so the grey locked
		/// filler cells set by LoadHexGridRow stay grey.
		/// </summary>
		internal static void ClearHighlight(SheetView sheet) {
			for (int row = 0; row < sheet.RowCount; row++) {
				sheet.Rows[row].BackColor = Color.Empty;
				sheet.Rows[row].Font = null;
				for (int col = 0; col < sheet.ColumnCount; col++) {
					var cell = sheet.Cells[row, col];
					if (!cell.Locked) cell.BackColor = Color.Empty;
					cell.Font = null;
				}
			}
		}

		public static void SetGridColumnWidth(SheetView sheet, float width, bool setRowHeaderWidth, bool setColText) {
			if (setRowHeaderWidth)
				sheet.RowHeader.Columns[0].Width = width;
			for (int i = 0; i < sheet.ColumnCount; i++) {
				// Numbers the headers 0 to ColumnCount - 1.
				if (setColText)
					sheet.ColumnHeader.Cells[0, i].Text = i.ToString();
				sheet.ColumnHeader.Columns[i].Width = width;
			}
		}

		/// <summary>
		/// Each byte becomes two uppercase hex digits, e.g. 10 gives "0A". Columns past the data
		/// get null, which clears stale text. With 8 columns and 5 bytes, columns 5 to 7 are grey
		/// and locked. More bytes than numColumns makes the array write throw
		/// IndexOutOfRangeException.
		/// </summary>
		public static void LoadHexGridRow(SheetView sheet, int row, int numColumns, byte[] bytes, bool isEditable) {
			for (int i = 0; i < numColumns; i++) {
				sheet.Cells[row, i].Locked = false;
				sheet.Cells[row, i].BackColor = SystemColors.Window;
			}

			var hexVals = new string[1, numColumns];
			for (int i = 0; bytes != null && i < bytes.Length; i++)
				hexVals[0, i] = bytes[i].ToString("X2");
			sheet.SetArray(row, 0, hexVals);

			var byteLength = bytes == null ? 0 : bytes.Length;
			for (int i = 0; i < numColumns; i++)
				if (i < byteLength) {
					sheet.Cells[row, i].Locked = !isEditable;
					sheet.Cells[row, i].ForeColor = isEditable ? SystemColors.WindowText : SystemColors.GrayText;
				} else {
					sheet.Cells[row, i].BackColor = SystemColors.GrayText;
					sheet.Cells[row, i].Locked = true;
				}
		}

		/// <summary>
		/// Exact, case-sensitive match. The first of any duplicates wins, and -1 means no match.
		/// </summary>
		public static int GetSelectedIndex(ComboBoxCellType comboCellType, string cellText) {
			for (int i = 0; i < comboCellType.Items.Length; i++) {
				if (cellText == comboCellType.Items[i])
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Appends one row and returns its index. NaN floats and doubles leave their cell empty.
		/// Every other non-int value, including long or decimal, is stored as text, and a null
		/// element throws at ToString.
		/// </summary>
		public static int AddRow(this SheetView sheet, params object[] cellVals) {
			var row = sheet.RowCount;
			sheet.RowCount++;
			if (cellVals != null)
				for (int j = 0; j < cellVals.Length; j++) {
					var val = cellVals[j];
					if (val is int) {
						sheet.Cells[row, j].Value = val;
					} else if (val is float) {
						if (!float.IsNaN((float)val)) {
							sheet.Cells[row, j].Value = val;
						}
					} else if (val is double) {
						if (!double.IsNaN((double)val)) {
							sheet.Cells[row, j].Value = val;
						}
					} else {
						sheet.Cells[row, j].CellType = TextCellType;
						sheet.Cells[row, j].Text = val.ToString();
					}
				}
			return row;
		}

		public static int GetColumnWidthWithLabel(this SheetView sheet, int column, Font font = null, bool measureCellWidth = true, bool isAllHeaders = false) {
			// Measures the whole column when measureCellWidth is set or the sheet is empty;
			// otherwise only row 0. A 10% margin is added.
			var cellWidth = 1.1f * (measureCellWidth || sheet.RowCount == 0 ? sheet.GetPreferredColumnWidth(column) : sheet.GetPreferredCellSize(0, column).Width);
			return WidthWithLabel(sheet, column, font, cellWidth, isAllHeaders);
		}

		/// <summary>The same, measuring the cells of the first maxRows rows only.</summary>
		public static int GetColumnWidthWithLabel(this SheetView sheet, int column, Font font, int maxRows) {
			// With no rows or maxRows of 0 or less, cellWidth stays 0 and the label alone decides
			// the width.
			float cellWidth = 0;
			for (int row = 0; row < Math.Min(sheet.RowCount, maxRows); row++)
				cellWidth = Math.Max(cellWidth, sheet.GetPreferredCellSize(row, column).Width);
			return WidthWithLabel(sheet, column, font, 1.1f * cellWidth, false);
		}

		/// <summary>
		/// The wider of the cells and the label; with isAllHeaders the label is the widest text of
		/// every column header row, not the column's label alone.
		/// </summary>
		private static int WidthWithLabel(SheetView sheet, int column, Font font, float cellWidth, bool isAllHeaders) {
			var labelWidth = 1.1f * TextRenderer.MeasureText(sheet.Columns[column].Label, font ?? Utility.MainFont).Width;
			if (isAllHeaders) {
				for (int row = 0; row < sheet.ColumnHeader.RowCount; row++)
					labelWidth = Math.Max(labelWidth, 1.1f * TextRenderer.MeasureText(sheet.ColumnHeader.Cells[row, column].Text ?? string.Empty, font ?? Utility.MainFont).Width);
			}
			// Adds two 3D border widths to the wider value: cells at 50 and a label at 66 give 66
			// + 2 × Border3DSize.Width.
			return (int)Math.Max(cellWidth, labelWidth) + (SystemInformation.Border3DSize.Width * 2);
		}

	}
}
