using System;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;

using DalleVex.API;
using DalleVex.Core.Services;
using static DalleVex.Core.Services.FakeSpreadsheet;
using CellRange = DalleVex.Core.Services.FakeSpreadsheet.CellBlock;
using DalleVex.FenmeVio.UserModel.Properties;

namespace DalleVex.FenmeVio.UserModel.FarPoint {
    public static class SheetViewLimitFailures {
        public delegate void SetCellRangeColorDelegate(int row, int col, int rowCount, int colCount, Color backColor, Color foreColor);
        public delegate void SetCellRangeNoteDelegate(int row, int col, int rowCount, int colCount, string note);

        public static void MarkFailuresInSheet(double[] xvalues, double[] crossings, int col, int startRow, int lastRow, int rowOffset,
            SetCellRangeColorDelegate setCellColors, SetCellRangeNoteDelegate setCellNote) {
            // An empty or null array leaves the sheet untouched.
            if (crossings == null || crossings.Length == 0 || xvalues == null || xvalues.Length == 0) {
                return;
            }
            bool backwards = false;
            if (xvalues[0] > xvalues[xvalues.Length - 1]) {
                // sweeping right to left
                backwards = true;
                // Reversing aligns crossings with the sweep direction so that each pair reads as
                // start then end.
                if (crossings[0] < crossings[crossings.Length - 1]) {
                    // but crossings are left to right which we don't account for
                    Array.Reverse(crossings);
                }
            }
            // we increment by 2 with each pair of crossings
            for (int i=0; i<crossings.Length/2; i++) {
                double[] c = new double[] { crossings[i*2], crossings[i*2+1] };
                for (int j=startRow; j<= lastRow; j++) {
                    if (j >= xvalues.Length) {
                        break; // limits may extend beyond the end of sweep in the current SweepResult; ignore that
                    }
                    // For a reversed sweep both tests flip, so greaterFreq means xvalues[j] is at
                    // or past c[0] in sweep direction and lesserFreq means it has not passed c[1].
                    bool greaterFreq = backwards ? xvalues[j] <= c[0] : xvalues[j] >= c[0];
                    bool lesserFreq = backwards ? xvalues[j] >= c[1] : xvalues[j] <= c[1];
                    // At row 0, a pair that ends at or before the first x value marks row 0 as
                    // fully failing.
                    if (j == 0) {
                        // there might have been a failure before the x axis start - this hack will ignore those
                        if (backwards ? c[1] >= xvalues[j] : c[1] <= xvalues[j]) {
                            greaterFreq = lesserFreq = true;
                        }
                    }
                    if (greaterFreq) {
                        // we have found our point where the lower limit begins
                        int row = j + rowOffset;
                        if (lesserFreq) {
                            // we are completely between the start and end failure points, so highlight the entire row
                            setCellColors(row, col * 2, row, col * 2 + 1, Color.DarkRed, Color.White);
                            if (xvalues[j] == c[1]) {
                                break;  // we are at the end failure point, so highlight the last row and break
                            }
                        } else {
                            // we only might highlight a partial line, check to be sure
                            if (j <= 0 || (backwards ? xvalues[j-1] <= c[0] : xvalues[j-1] >= c[0])) {
                                break; // we didn't actually highlight the line within these bounds
                            }
                            // otherwise, we crossed the threshold in between this sweep row and the last one - add a "partial fail" marker to the note
                            setCellNote(row, col * 2, row, col * 2 + 1, UserModelResources.LimitFailedBetween);
                            break;
                        }
                    }
                }
            }
        }

        public static void MarkLimitFailures(SheetView sheet, double[] xvalues, double[] crossings, int col, int startRow, int lastRow, int rowOffset) {
            MarkFailuresInSheet(xvalues, crossings, col, startRow, lastRow, rowOffset, 
                (row, noteCol, rowCount, colCount, backColor, foreColor) => {
                    CellRange c = sheet.Cells[row, noteCol, rowCount, colCount];
                    c.BackColor = backColor;
                    c.ForeColor = foreColor;
                },
                (row, noteCol, rowCount, colCount, note) => {
                    CellRange c = sheet.Cells[row, noteCol, rowCount, colCount];
                    c.Note = note;
                });
        }
    }
}
