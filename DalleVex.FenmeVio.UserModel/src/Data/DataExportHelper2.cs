using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.Om.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using static DalleVex.Core.Services.FakeSpreadsheet;
using DalleVex.Core.Services;

namespace DalleVex.FenmeVio.UserModel.Data
{
    /// <summary>
    /// Reshapes exported result sheets: splits them per channel or per row, stacks repeated exports
    /// and writes the variable header.
    /// </summary>
    public static class DataExportHelper2
    {
        public const int MaxExcelSheetnameLength = 31;
        /// <summary>
        /// EXCELMAXROWS is kept a little below the legacy format's 65,536-row limit.
        /// </summary>
        public const int EXCELMAXROWS = 65_530;
        public const int EXCELMAXCOLS = 256;
        public const int XLSXMAXROWS = 1_048_576;
        public const int XLSXMAXCOLS = 16_384;

        /// <summary>
        /// Returns -1 for sheet types that have no fixed header.
        /// </summary>
        public static int GetNumHeaderRows(this ExportSheetType sheetType)
        {
            switch (sheetType)
            {
                case ExportSheetType.XyData: 
                    return 4; // XY Data Sets always have a 4-Row header
                case ExportSheetType.MeterData: 
                    return 3; // Meter Data Sets a 3-Row header
                case ExportSheetType.Text: // undetermined, not applicable
                case ExportSheetType.Summary:
                case ExportSheetType.UserInputs:
                    return -1;
                case ExportSheetType.ThieleSmall: 
                    return 2; // Thiele Small Parameters have a 2-Row header
                default:
                    throw new ArgumentOutOfRangeException(nameof(sheetType));
            }
        }

        public static readonly ICellType TextCellType = new TextCellType();

        /// <summary>
        /// Returns the new per-channel or per-row sheets, or the input sheet itself when nothing
        /// was split. The input sheet may be changed in place, and existingSheetNames may gain this
        /// sheet's name.
        /// </summary>
        public static List<SheetView> FilterChannels(SheetView sheet, bool sheetPerChannel, bool removeXCol,
            List<string> existingSheetNames, string headerVariable, bool append)
        {
            var result = new List<SheetView>();
            var sheetType = (ExportSheetType)sheet.Tag;
            var ttlColumns = sheet.NonEmptyColumnCount;
            // The last non-empty data row is used because the column headers of unselected
            // channels are blank.
            var ttlRows = sheet.GetLastNonEmptyRow(NonEmptyItemFlag.Data) + 1; //ColumnHeaders are blank if channel not selected.
            if (ttlColumns == 0 || ttlRows == 0)
            {
                result.Add(sheet);//Error
                return result;
            }

            string xColumnHeader = sheet.Cells[0, 0].Text;
            // The header is expanded once and reused for every column or row below.
            var newHeader = OmManager.Instance.ExpandVariableString(headerVariable, true); // Header Field
            switch (sheetType)
            {
                case ExportSheetType.XyData:
                    var removeYColumns = new List<int>();
                    var sheetNameExisted = existingSheetNames.Contains(sheet.SheetName);
                    var numDataSets = 1;
                    // The tag on cell (0,0) gives the number of data sets per channel; each set
                    // takes an X and a Y column. With 2 sets, a group is 4 columns wide, so groups
                    // start at 0, 4, 8 and so on.
                    var tagValue = sheet.Cells[0, 0].Tag;
                    if (tagValue != null)
                    {
                        numDataSets = (int)tagValue;
                    }
                    var colSkipPerGroup = numDataSets*2; //2 Column
                    // The loop bound lets the last group start exactly at ttlColumns minus the
                    // group width.
                    var ttlDataColumns = ttlColumns - colSkipPerGroup;

                    for (var col = 0; col <= ttlDataColumns; col+= colSkipPerGroup)
                    {
                        var channelHeader = sheet.Cells[1, col].Text;

                        if (sheetPerChannel) // Generate a sheet per channel
                        {
                            var sheetName = CoreUtils.CenterEllipse(string.Format("{0}({1})", sheet.SheetName, channelHeader), MaxExcelSheetnameLength);//Excel names are limited to 31 characters
                            var newSheet = new SheetView
                            {
                                Tag = sheetType,
                                SheetName = sheetName
                            };
                            var sheetExists = existingSheetNames.Contains(sheetName);
                            // When the target sheet already exists and X is to be left out, only
                            // the Y columns are copied and the header goes to the first cell.
                            var useExistingX = sheetExists && removeXCol;
                            // Example: with 2 data sets and X reused, 2 columns are copied
                            // starting at col+1; otherwise 4 columns are copied starting at col.
                            var numCols = (useExistingX ? 1 : 2)*numDataSets;
                            var startCol = useExistingX ? col + 1 : col;

                            newSheet.RowCount = ttlRows;
                            newSheet.ColumnCount = numCols;
                            newSheet.SetArray(0, 0, (object[,])sheet.GetArray(0, startCol, ttlRows, numCols), true);
                            if (!sheetExists)
                            {
                                // Add the Variable, if one is set
                                newSheet.Cells[0,0].Text = xColumnHeader; // X Cell Header LINE1
                                newSheet.Cells[0,1].Text = newHeader ; // Channel/Variable Cell Header LINE2
                            }
                            else
                            {
                                newSheet.Cells[0, 0].Text = newHeader;
                            }
                            
                            result.Add(newSheet);
                        }
                        else // Generate a single Sheet
                        {

                            if (removeXCol) // Don't repeat the X column
                            {
                                sheet.Cells[1, col].ColumnSpan = 1; // OmDataChannelCollection has added columns for each data point, compress it back to one so we can remove it.
                                sheet.Cells[1, col + 1].Text = channelHeader; // Copy the name over to the next column, so we have the proper SweepValue units

                                //RemoveColumn if duplicate sheetname
                                var existingSheet = existingSheetNames.Contains(sheet.SheetName);
                                // Only the first sheet of a given name keeps the X column; repeat
                                // exports queue theirs for removal.
                                if (existingSheet)
                                {
                                    removeYColumns.Add(col);
                                }
                                else
                                {
                                    existingSheetNames.Add(sheet.SheetName);
                                    sheet.Cells[1, col].Text = string.Empty; // remove X Value set in first column
                                    sheet.Cells[0, col].Text = xColumnHeader; // Set the X column name 'Frequency' fpr TOm  
                                }
                            }

                            if (col == 0) // Line 1, X Cell Header
                            {
                                if (!string.IsNullOrEmpty(newHeader)) // Add the Variables String if specified
                                {
                                    sheet.Cells[0, 1].Text = newHeader;// Channel/Variable Cell Header
                                }

                                if (sheetNameExisted)
                                {
                                    sheet.Cells[0, 0].Text = string.Empty;
                                }
                            }
                        }
                    }
                    var numOutputCols = ttlColumns;
                    // Columns are removed from right to left so the earlier indices still point at
                    // the right columns.
                    removeYColumns.Reverse();//Traverse in reverse to remove cols first to prevent index shift.
                    foreach (var x in removeYColumns)
                    {
                        sheet.RemoveColumns(x, 1);
                        numOutputCols--;
                    }
                    sheet.ColumnCount = numOutputCols;
                    break;
                case ExportSheetType.MeterData:
                    var removeXRows = new List<int>();
                    var nonEmptyCount = GetNumHeaderRows(sheetType);
                    var extraCol = 0;
                    if (!string.IsNullOrEmpty(newHeader)) // Add the Variables String if specified
                    {
                        // Inserting a column moves every original column right by one, which is
                        // why extraCol offsets the lookup of the channel cell.
                        sheet.AddColumns(0, 1);//Add column for Variable String
                        sheet.Columns[0].CellType = TextCellType;//Ensures text can be added to the the first row.
                        extraCol = 1;
                        ttlColumns++; //Updated to account for newly added columns
                        sheet.Cells[0,0].Text = sheet.Cells[0, 1].Text; // Channel column
                        sheet.Cells[0, 1].Text = null; //clear old channel
                        sheet.Cells[1,0].Text = OmManager.Instance.FormatVariableStringForExport(headerVariable); //Replace empty Header with Variable String
                    }
                    // Data rows start right after the header rows, so the first data row is row 3
                    // for meter data.
                    for (var y = nonEmptyCount; y < ttlRows; y++)
                    {
                        if (!string.IsNullOrEmpty(newHeader))
                        {
                            sheet.Cells[y, 0].Text = newHeader;                                
                        }

                        if (sheetPerChannel) // Generate a sheet per row
                        {
                            var newSheet = new SheetView { Tag = sheetType };
                            var sheetData = sheet.Cells[y, extraCol].Text;
                            var sheetName = string.Format("{0}({1})", sheet.SheetName, sheetData);
                            newSheet.SheetName = CoreUtils.CenterEllipse(sheetName, MaxExcelSheetnameLength);
                            // Each per-row sheet holds the header rows followed by that single
                            // data row.
                            newSheet.SetArray(0, 0, (object[,])sheet.GetArray(0, 0, nonEmptyCount, ttlColumns), false);//Add rows above data
                            newSheet.SetArray(nonEmptyCount, 0, (object[,])sheet.GetArray(y, 0, 1, ttlColumns), false);//Add the data rows
                            newSheet.ColumnCount = ttlColumns + extraCol;
                            newSheet.RowCount = nonEmptyCount + 1;
                            result.Add(newSheet);
                        }
                    }

                    removeXRows.Reverse();//Traverse in reverse to remove rows first to prevent index shift.
                    var numOutputRows = ttlRows;
                    foreach (var x in removeXRows)
                    {
                        sheet.RemoveRows(x, 1);
                        numOutputRows--;
                    }
                    sheet.RowCount = numOutputRows;
                    break;
                case ExportSheetType.ThieleSmall:
                    var tssheetColumnCount = sheet.NonEmptyColumnCount;
                    // With append on a repeat export, only the newest measured parameters are
                    // kept, so the new rows stack under the existing ones.
                    if (existingSheetNames.Contains(sheet.SheetName)) //If a Thiele Small sheet already exists, we want to append a new row
                    {
                        if (append)
                        {
                            if (tssheetColumnCount > 2)
                            {
                                sheet.RemoveColumns(2, tssheetColumnCount-2); //Remove Measured Params, we will only be exporting last measured params
                            }
                            sheet.RemoveColumns(0, 1); //Remove Blank X Column
                            sheet.Cells[0, 0].Text = newHeader;                              
                        }

                    }
                    else
                    {
                        sheet.Cells[0,1].Text = newHeader;
                        if (append && tssheetColumnCount > 2) //Stack Export to first set of columns
                        {
                            sheet.MoveColumn(1, tssheetColumnCount - 1, true); //Stack Existing Stats
                        }
                    }

                    break;
                case ExportSheetType.Text:
                    if (sheet.ColumnCount > 1)
                    {
                        sheet.Cells[0, 1].Text = newHeader;
                    }

                    if (append) //Append or Overwrite new data
                    {
                        string tagName = sheet.SheetName;
                        int tagNo = 1;
                        // A new name is found by adding 1, 2 and so on until it is unused, so
                        // appending never overwrites an existing text sheet.
                        while (existingSheetNames.Contains(tagName))
                        {
                            tagName = string.Format("{0}{1}", sheet.SheetName,tagNo++);
                        }
                        sheet.SheetName = tagName;
                    }
                    break;
                case ExportSheetType.Summary:
                    // The first variable cell is filled only when it is empty; the second is
                    // always overwritten.
                    if (string.IsNullOrEmpty(sheet.Cells[0, 1].Text))
                    {
                        sheet.Cells[0, 1].Text = newHeader; //Add one Variable, if not already set by text field.
                    }
                    sheet.Cells[0, 2].Text = newHeader; // Add second variable
                    break;
            }

            if (result.Count == 0)
            {
                result.Add(sheet);
            }
            return result;
        }
    }
}
