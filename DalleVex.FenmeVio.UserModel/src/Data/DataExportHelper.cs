/*
 * Builds in-memory spreadsheet sheets from measurement results and writes them to CSV, Excel or
 * MATLAB files. Each PopulateSheet overload lays out one kind of result: XY curves, meter
 * readings, text tables or Thiele-Small parameters. The XY and meter layouts switch the thread
 * culture to the invariant culture while they format, and restore it afterwards. All the layouts
 * share SetCommonSheetProperties for the name and comment in row 0, and the XY layouts also share
 * PopulateXySheet and SetXyHeaderCells for their header rows. The Export methods wrap a sheet in a
 * FakeSpreadsheet and hand it to ExportSpreadsheet, which expands variables in the file name,
 * picks the format from the extension, checks the Excel limits and calls the matching writer.
 * Header row counts come from DataExportHelper2.GetNumHeaderRows for each sheet's Tag, so each
 * layout tags its sheet with an ExportSheetType.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using static DalleVex.Common.InvokeServices;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om;
using DalleVex.Om.Common;

#endregion

namespace DalleVex.FenmeVio.UserModel.Data
{
		public static class DataExportHelper
		{
			/// <summary>
			/// Lays out a single XY sheet from the channel collection and writes it with
			/// minimum-row checking on and appending off. The spreadsheet is disposed when the
			/// write returns or throws.
			/// </summary>
			public static void ExportData ( string name, string comment, OmDataChannelCollection data, Unit xAxisUnit, Unit yAxisUnit, string fileName, IReferencedValues unitReferences, MeasurementProgressEventHandler progress, string[] channelNames )
			{
				using ( new WaitingCursor () )
				using ( var spreadExport = new FakeSpreadsheet () )
				{
					var exportSheet = PopulateSheet ( name, comment, data, xAxisUnit, yAxisUnit, unitReferences, channelNames );
					spreadExport.Sheets.Add ( exportSheet );
					ExportSpreadsheet ( spreadExport, fileName, true, false, progress );
				}
			}

			/// <summary>
			/// Exports one channel as a one-channel XY sheet named with the localized channel
			/// label, and marks each axis as linear or logarithmic in its header. The progress
			/// handler is optional.
			/// </summary>
			public static void ExportOffsetData ( ChannelData channelData, string fileName, IReferencedValues unitReferences, MeasurementProgressEventHandler progress = null )
			{
				using ( new WaitingCursor () )
				using ( var spreadExport = new FakeSpreadsheet () )
				{
					string channelName = ResourceService.GetString ( ResourceString.Channel );
					string [] channelNames = new [] {channelName};
					// The channel is wrapped in a collection so that the shared XYValues-based
					// layout can be reused. The timestamp is the time of export.
					var xyVal = new OmDataChannelCollection ( channelNames, new [] {channelData}, channelData.XUnit, channelData.YUnit, DateTime.Now, Double.NaN, DataType.RawFast );
					var exportSheet = PopulateSheet ( channelName, string.Empty, xyVal, channelData.XUnit, channelData.YUnit, unitReferences, new [] {channelName} );
					// Row 2 holds the X and Y labels written by SetXyHeaderCells, so these two
					// cells replace "X" and "Y" for the only channel with the label plus its scale
					// in parentheses.
					exportSheet.Cells [2, 0].Text = string.Format ( CultureInfo.InvariantCulture, "X({0})", channelData.IsXLog ? UserModelResources.LogarithmicLabel : UserModelResources.LinearLabel );
					exportSheet.Cells [2, 1].Text = string.Format ( CultureInfo.InvariantCulture, "Y({0})", channelData.IsYLog ? UserModelResources.LogarithmicLabel : UserModelResources.LinearLabel );
					spreadExport.Sheets.Add ( exportSheet );
					ExportSpreadsheet ( spreadExport, fileName, true, false, progress );
				}
			}

			/// <summary>
			///   Export Type based on file name
			/// </summary>
			/// <param name="fileName"></param>
			internal static ExportDataType ToExportDataType ( string fileName )
			{
				// Path.GetExtension returns null only for a null name. A name without an extension
				// yields an empty string and falls through to CSV.
				var fileExt = Path.GetExtension ( fileName );
				if ( fileExt == null )
					throw new APException ( ResourceService.GetString ( APError.InvalidData ), APError.InvalidData );

				// The match ignores case and surrounding spaces: "run.Xlsx" and "run.XLS" both map
				// to Excel, while ".txt", ".csv" or no extension all map to CSV.
				switch ( fileExt.ToUpperInvariant ().Trim () )
				{
					case ".MAT":
						return ExportDataType.Matlab;
					case ".XLS":
					case ".XLSX":
						return ExportDataType.OpenXmlExcel;
					default:
						return ExportDataType.Csv;
				}
			}

			/// <summary>
			/// Writes every sheet of the spreadsheet to one file, in the format chosen by the
			/// expanded file name's extension. appendToTextFile, appendYOnly and headerVariable go
			/// to both the Excel and CSV writers, and sheetPerChannel goes only to Excel. The
			/// MATLAB branch uses none of them and recreates the file.
			/// </summary>
			public static void ExportSpreadsheet ( FakeSpreadsheet spreadExport, string fileName, bool enforceMinimumRows, bool appendToTextFile, MeasurementProgressEventHandler progress, bool appendYOnly = false, bool sheetPerChannel = false, string headerVariable = null )
			{
				// Variables are expanded first, so the extension test and the file that is written
				// both use the final path.
				fileName = OmManager.Instance.ExpandVariableString ( fileName, true );
				ExportDataType exportType;
				if ( enforceMinimumRows )
				{
					foreach ( var sheet in spreadExport.Sheets )
					{
						// The cast requires each sheet's Tag to be an ExportSheetType. A sheet
						// whose row count does not exceed its header rows has no data rows, and it
						// stops the export before any file is touched.
						var numRows = DataExportHelper2.GetNumHeaderRows ((ExportSheetType)sheet.Tag);
						if ( sheet.RowCount <= numRows )
							throw ApiExtensions.MakeException ( APError.TooFewChannelSelected );
					}
				}

				exportType = ToExportDataType ( fileName );
				switch ( exportType )
				{
					case ExportDataType.OpenXmlExcel:
					{
						CheckMaximums ( exportType, spreadExport );
						TrimSheetNames ( spreadExport );

						// An .xls name becomes .xlsx because the Open XML writer handles both
						// extensions; for example, "out.xls" is written as "out.xlsx".
						if ( !fileName.ToUpper ().EndsWith ( "XLSX" ) )
						{
							fileName += "x";
						}

						OpenXmlSpread.MergeSpread ( spreadExport, fileName, appendToTextFile, appendYOnly, sheetPerChannel, headerVariable );
						break;
					}
					case ExportDataType.Csv:
					{
						CsvExporter.CsvMergeExportData ( spreadExport, fileName, appendToTextFile, appendYOnly , headerVariable);
						break;
					}
					case ExportDataType.Matlab:
					{
						// File.Create overwrites any existing file, so MATLAB export never
						// appends.
						using ( var fs = File.Create ( fileName ) )
						{
							var sw = new MatlabWriter ();
							sw.ExportData ( fs, spreadExport );
						}

						break;
					}
					// ToExportDataType returns only the three values handled above, so this branch
					// is reached only if that mapping returns something else.
					default:
						throw new ArgumentOutOfRangeException ( "fileName" );
				}
			}

			/// <summary>
			/// Only the Excel format is size-checked here; CSV and MATLAB pass without a check.
			/// </summary>
			private static void CheckMaximums ( ExportDataType exportType, FakeSpreadsheet spreadExport )
			{
				switch ( exportType )
				{
					case ExportDataType.OpenXmlExcel:

						// These are the row and column limits of an .xlsx worksheet. The CSV
						// extension is passed so that the error can suggest that format instead.
						CheckRowsAndColumns ( spreadExport, 1048576, 16384, UserModelResources.CSVExt );
						break;
					case ExportDataType.Csv:
					case ExportDataType.Matlab:
						break;
					default:
						throw new ArgumentOutOfRangeException ( "exportType" );
				}
			}


			/// <summary>
			/// Throws for the first sheet that exceeds a limit. The error names the sheet, whether
			/// rows, columns or both are over, and the suggested format.
			/// </summary>
			private static void CheckRowsAndColumns ( FakeSpreadsheet spreadExport, int maxrows, int maxcols, string swithtoType )
			{
				foreach ( var fss in spreadExport.Sheets )
				{
					// Rows are judged by the last row that holds data, and columns by the count of
					// non-empty columns, so blank space beyond the data does not count.
					var tooManyRows = fss.GetLastNonEmptyRow ( NonEmptyItemFlag.Data ) > maxrows;
					var tooManyCols = fss.NonEmptyColumnCount > maxcols;
					string tooManyText = string.Empty;

					if ( tooManyRows )
					{
						// When both limits are exceeded, the localized "and" format joins the rows
						// and columns words into one phrase.
						tooManyText = tooManyCols ? string.Format ( UserModelResources.FormatAnd, UserModelResources.Rows, UserModelResources.Columns ) : UserModelResources.Rows;
					}
					else if ( tooManyCols )
					{
						tooManyText = UserModelResources.Columns;
					}

					if ( !string.IsNullOrEmpty ( tooManyText ) )
					{
						throw ApiExtensions.MakeException ( APError.TooManyRowsExcel, null, fss.SheetName, tooManyText, swithtoType );
					}
				}
			}

			/// <summary>
			/// Makes sheet names unique within the spreadsheet, shortens them to fit Excel, and
			/// clears each sheet's protection.
			/// </summary>
			private static void TrimSheetNames ( FakeSpreadsheet spreadExport )
			{
				var sheetNameCopies = new Dictionary<string, int> ();
				foreach ( var sheet in spreadExport.Sheets )
				{
					sheet.Protect = false;
					var sheetName = sheet.SheetName;
					// Repeats get a numbered suffix counted per original name: three sheets named
					// "Data" become "Data", "Data (1)" and "Data (2)".
					if ( sheetNameCopies.ContainsKey ( sheetName ) )
					{
						sheetName = string.Format ( "{0} ({1})", sheet.SheetName, sheetNameCopies [sheet.SheetName] );
						sheetNameCopies [sheet.SheetName] = sheetNameCopies [sheet.SheetName] + 1;
					}
					else
					{
						sheetNameCopies [sheet.SheetName] = 1;
					}

					// Excel limits sheet names to 31 characters; CenterEllipse shortens longer
					// names in the middle.
					sheet.SheetName = CoreUtils.CenterEllipse ( sheetName, 31 );
				}
			}

			/// <summary>
			/// Exports the sweep points as the X column of a one-channel sheet, named with the
			/// resource name for exported sweep points.
			/// </summary>
			public static void ExportSweepPoints ( double[] sweepPoints, Unit xUnit, Unit yUnit, IReferencedValues unitRefs, string fileName, MeasurementProgressEventHandler progress )
			{
				var yValues = new double[sweepPoints.Length];
				// Every Y value is NaN, so only the X values carry data.
				for ( int i = 0; i < yValues.Length; ++i ) yValues [i] = double.NaN;
				// The collection gets null channel names; the display name is passed to ExportData
				// separately.
				var xyVal = new OmDataChannelCollection ( null, new [] {new OmDataArray ( sweepPoints, yValues )}, xUnit, yUnit, DateTime.Now, Double.NaN, DataType.RawFast );
				ExportData ( UserModelResources.ExportedSweepPointsName, "", xyVal, xUnit, yUnit, fileName, unitRefs, progress, new [] {UserModelResources.ExportedSweepPointsName} );
			}

			/// <summary>
			/// Wraps the collection in XYValues and lays it out with every channel selected and no
			/// progress reporting. The axis units are turned into their display strings.
			/// </summary>
			public static FakeSpreadsheet.SheetView PopulateSheet ( string name, string comment,
																	OmDataChannelCollection data,
																	Unit xAxisUnit, Unit yAxisUnit,
																	IReferencedValues unitReferences,
																	string[] channelNames )
			{
				var xyVals = new XYValues ( data, name, unitReferences, channelNames, null, null );
				return PopulateSheet ( comment, xyVals, UnitServices.GetUnitString ( xAxisUnit ), UnitServices.GetUnitString ( yAxisUnit ), null, null );
			}

			/// <summary>
			/// Lays out a prepared value grid below the header rows. Each channel name owns two
			/// adjacent columns, X then Y.
			/// </summary>
			public static FakeSpreadsheet.SheetView PopulateSheet ( string name, string comment, string[] channelNames, object[,] values, string xUnit, string yUnit, MeasurementProgressEventHandler progress )
			{
				var orginalCulture = CultureInfo.CurrentCulture;
				// Need the InvariantCulture since the export format is required to be culture independent.
				Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture ( "" );

				var sheetView = new FakeSpreadsheet.SheetView ();

				sheetView.Tag = ExportSheetType.XyData;
				int headers = DataExportHelper2.GetNumHeaderRows ( ExportSheetType.XyData );
				// The row count is the grid's rows plus the header rows, and the column count is
				// the grid's columns. The header loop below expects two grid columns per name.
				sheetView.RowCount = values.GetLength ( 0 ) + headers;
				sheetView.ColumnCount = values.GetLength ( 1 );

				// The common properties write the name and comment into row 0, which the channel
				// headers below leave untouched.
				SetCommonSheetProperties ( sheetView, comment, name );

				// Data and headers are written only when the sheet has at least one row and one
				// column.
				if ( sheetView.RowCount > 0 && sheetView.ColumnCount > 0 )
				{
					sheetView.SetArray ( headers, 0, values, true );
					int col = 0;
					foreach ( var header in channelNames )
					{
						// Span two cells for the x,y columns and center the label
						var cell = sheetView.Cells.Get ( 1, col );
						cell.ColumnSpan = 2;
						cell.HorizontalAlignment = FakeSpreadsheet.CellHorizontalAlignment.Center;
						cell.CellType = DataExportHelper2.TextCellType;
						cell.Text = header;
						// Row 2 gets the X and Y labels, and row 3 gets the unit strings, for this
						// channel's pair of columns.
						SetXyHeaderCells ( sheetView, col, "X", xUnit );
						col++;
						SetXyHeaderCells ( sheetView, col, "Y", yUnit );
						col++;
					}
				}

				Thread.CurrentThread.CurrentCulture = orginalCulture;
				return sheetView;
			}

			/// <summary>
			/// Lays out an XYValues result restricted to the selected channels, with two columns
			/// per selected channel.
			/// </summary>
			public static FakeSpreadsheet.SheetView PopulateSheet ( string comment,
																	XYValues xyVals,
																	string xUnit, string yUnit,
																	bool[] selectedChannels,
																	MeasurementProgressEventHandler progress )
			{
				var originalCulture = CultureInfo.CurrentCulture;

				// Need the InvariantCulture since the export format is required to be culture independent.
				Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture ( "" );

				var sheetView = new FakeSpreadsheet.SheetView ();

				// if we didn't specify anything,
				// assume we'll export everything (when exporting from Om itself)
				if ( selectedChannels == null )
					selectedChannels = Enumerable.Repeat ( true, xyVals.Count ).ToArray ();

				// If there are channels but none is selected, the culture is restored and
				// TooFewChannelSelected is thrown. An empty XYValues with nothing selected still
				// produces a sheet, but with no columns.
				int nSelectedItems = selectedChannels.Count ( t => t );
				if ( nSelectedItems == 0 && xyVals.Count > 0 )
				{
					Thread.CurrentThread.CurrentCulture = originalCulture;
					throw ApiExtensions.MakeException ( APError.TooFewChannelSelected );
				}

				// after handling all the selection magic,
				// we should still have some data to write out currently formatted as rows

				object [,] values = new object [xyVals.MaxDataLength, nSelectedItems * 2];
				// The buffer has one row per point of the longest channel; for example, two
				// selected channels of up to 1000 points give a 1000 × 4 grid.
				sheetView.RowCount = values.GetUpperBound ( 0 ) + 1;
				sheetView.ColumnCount = nSelectedItems * 2;

				int cellCount = sheetView.ColumnCount * sheetView.RowCount;
				int cellsCalculated = 0;
				int maxCellCount = xyVals.Count * xyVals.MaxDataLength;
				int calcStepCounter = 0;
				// The progress interval is about a fifth of all channels' cells, and it is kept at
				// least one so the modulus is never zero.
				int calcInterval = Math.Max ( 1, maxCellCount / 5 );

				var xydata = xyVals.GetSheetData ( selectedChannels, xUnit, yUnit);

				for ( int j = 0; j < (xydata.GetUpperBound(0)+1); j++ )
				{
					// Columns are copied only up to the narrower of the two grids, so any extra
					// columns from GetSheetData are dropped.
					for ( int i = 0; i < Math.Min ( xydata.GetUpperBound ( 1 ), values.GetUpperBound ( 1 ) ) + 1; i++ )
					{
						values [j, i] = xydata[j, i];
						cellsCalculated++;
					}

					if ( progress != null && calcStepCounter % calcInterval == 0 )
					{
						// The percentage is cells copied over the grid size: after 250 rows of a
						// 1000 × 4 grid, it reports 25.
						progress ( cellsCalculated / (float)cellCount * 100.0f, string.Format ( ResourceService.GetString ( ResourceString.MeasurementProgressPopulatingSheet ), xyVals.Name ) );
					}
				}

				// Channel names and the channel count come from the full XYValues, so
				// PopulateXySheet can skip unselected channels by their original index.
				PopulateXySheet ( sheetView, xyVals.ChannelNames, values, xyVals.Count, selectedChannels, xUnit, yUnit, comment, xyVals.Name );

				Thread.CurrentThread.CurrentCulture = originalCulture;
				return sheetView;
			}

			/// <summary>
			/// Lays out jagged arrays of points, one array per channel, with every channel
			/// selected.
			/// </summary>
			public static FakeSpreadsheet.SheetView PopulateSheet ( string comment,
																	string[] channelNames,
																	GraphPoint[][] xyVals,
																	string name,
																	string xUnit, string yUnit )
			{
				var originalCulture = CultureInfo.CurrentCulture;

				// Need the InvariantCulture since the export format is required to be culture independent.
				Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture ( "" );

				// return value
				var sheetView = new FakeSpreadsheet.SheetView ();

				// find the maximum length
				int maxWidth = xyVals.Length > 0 ? xyVals [0].Length : 0;
				// The row count is the longest channel. For example, channels of 3 and 5 points
				// give 5 rows and 4 columns, and the first channel's last two rows stay null.
				var nChannels = xyVals.Length;
				for ( int i = 1; i < nChannels; i++ )
					maxWidth = Math.Max ( maxWidth, xyVals [i].Length );

				object [,] values = new object [maxWidth, nChannels * 2];
				sheetView.RowCount = maxWidth;
				sheetView.ColumnCount = nChannels * 2;

				// stuff the data into the 2d array
				for ( int curChannel = 0; curChannel < nChannels; curChannel++ )
				{
					for ( int j = 0; j < xyVals [curChannel].Length; j++ )
					{
						// Channel c's X value goes to column 2c and its Y value to column 2c+1.
						values [j, (curChannel * 2)] = GetSpreadsheetDoubleValue ( xyVals [curChannel] [j].X );
						values [j, (curChannel * 2) + 1] = GetSpreadsheetDoubleValue ( xyVals [curChannel] [j].Y );
					}
				}

				PopulateXySheet ( sheetView, channelNames, values,
								  nChannels, Enumerable.Repeat ( true, nChannels ).ToArray (),
								  xUnit, yUnit,
								  comment, name );

				Thread.CurrentThread.CurrentCulture = originalCulture;
				return sheetView;
			}

			/// <summary>
			/// Maps values for a spreadsheet cell: negative infinity becomes double.MinValue, and
			/// NaN becomes null, which is stored as the cell value. Positive infinity and finite
			/// values pass through unchanged.
			/// </summary>
			private static double? GetSpreadsheetDoubleValue ( double val )
			{
				if ( Double.IsNegativeInfinity ( val ) )
					return Double.MinValue;
				else if ( double.IsNaN ( val ) )
					return null;
				return val;
			}

			/// <summary>
			/// Shared final step of the XY layouts. It resizes the sheet to hold the grid below the
			/// header rows, writes one centred name per selected channel in row 1, labels and units
			/// in rows 2 and 3, and the name and comment in row 0.
			/// </summary>
			private static void PopulateXySheet ( FakeSpreadsheet.SheetView exportSheet, string[] channelNames,
												  object[,] values, int maxNumChs, 
												  bool[] selectedChannels, string xUnit, string yUnit,
												  string comment, 
												  string name )
			{
				exportSheet.Tag = ExportSheetType.XyData;
				int headers = DataExportHelper2.GetNumHeaderRows ( ExportSheetType.XyData );

				// This replaces the caller's row count so that the header rows are included; the
				// grid starts at row index headers.
				exportSheet.RowCount = values.GetUpperBound ( 0 ) + 1 + headers;
				exportSheet.SetArray ( headers, 0, values, true );
				
				int col = 0;
				for (int i = 0; i < maxNumChs; i++)
				{
					// Names are looked up by the channel's original index, while col advances only
					// for selected channels. With the selection [true, false, true] and names A,
					// B, C, A goes in column 0 and C in column 2.
					if ( i < selectedChannels.Length && selectedChannels [i] )
					{
						// Span two cells for the x,y columns and center the label
						var cell = exportSheet.Cells.Get ( 1, col );
						cell.ColumnSpan = 2;
						cell.HorizontalAlignment = FakeSpreadsheet.CellHorizontalAlignment.Center;
						cell.CellType = DataExportHelper2.TextCellType;
						// A missing array, a short array or an empty entry falls back to
						// OmManager's input channel name for that index.
						cell.Text = ( channelNames == null || channelNames.Length == 0 || channelNames.Length <= i || string.IsNullOrEmpty ( channelNames [i] ) )
										? OmManager.Instance.GetInputChannelName ( i )
										: channelNames [i];
						col += 2;
					}
				}

				col = 0;
				// col is also advanced inside the body, so each pass labels one even-indexed X
				// column and the Y column after it.
				for ( ; col < exportSheet.ColumnCount; col++ )
				{
					SetXyHeaderCells ( exportSheet, col, "X", xUnit );
					col++;
					SetXyHeaderCells ( exportSheet, col, "Y", yUnit );
				}
				// Applied last, so the sheet name and row 0 are written after the final column
				// count is set.
				SetCommonSheetProperties ( exportSheet, comment, name );
			}

			/// <summary>
			/// Writes the header pair for one column: the label in row 2 and the unit in row 3.
			/// ExportOffsetData relies on row 2 holding the label.
			/// </summary>
			private static void SetXyHeaderCells ( FakeSpreadsheet.SheetView exportSheet, int col, string label, string unit )
			{
				exportSheet.Cells [2, col].CellType = DataExportHelper2.TextCellType;
				exportSheet.Cells [2, col].Text = label;
				exportSheet.Cells [3, col].CellType = DataExportHelper2.TextCellType;
				exportSheet.Cells [3, col].Text = unit;
			}

			/// <summary>
			/// Lays out meter readings with one row per selected channel and one column per
			/// reading, optionally followed by limit and pass columns. Each element of meterVals
			/// holds one reading for every channel, indexed by channel.
			/// </summary>
			public static FakeSpreadsheet.SheetView PopulateSheet ( string comment,
																	string[] channelNames, IEnumerable<string> readingNames, IEnumerable<double[]> meterVals,
																	bool[] selectedChannels,
																	string name, string unit,
																	bool lowerLimitEnabled, double[] lowerLimitValues, bool[] passedLowerLimitValues,
																	bool upperLimitEnabled, double[] upperLimitValues, bool[] passedUpperLimitValues )
			{
				var originalCulture = CultureInfo.CurrentCulture;

				// Need the InvariantCulture since the export format is required to be culture independent.
				Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture ( "" );

				// return value
				var sheetView = new FakeSpreadsheet.SheetView ();

				// Setup the sheet to a small and barely adequate size
				sheetView.RowCount = 0;
				sheetView.ColumnCount = 2; // to support the console printing hookup a 2:1 ratio is needed
				sheetView.Tag = ExportSheetType.MeterData;

				int rowHeaders = DataExportHelper2.GetNumHeaderRows ( ExportSheetType.MeterData );
				// Row 1 holds the column titles and row 2 the units. Column 0 titles the channel
				// column and leaves its unit empty.
				sheetView.AddRows ( 0, rowHeaders );
				// Add values for first cell that may have been added by Add rows in case a reading has been selected
				sheetView.Cells [1, 0].CellType = DataExportHelper2.TextCellType;
				sheetView.Cells [1, 0].Text = UserModelResources.ColumnHeader_Channel;
				sheetView.Cells [2, 0].CellType = DataExportHelper2.TextCellType;
				sheetView.Cells [2, 0].Text = "";

				int columnOffset = 1;
				
				// add meter readings names to columns
				foreach ( string header in readingNames )
				{
					// The sheet starts with two columns, so the first reading fits and each
					// further reading adds a column; three readings give four columns.
					if ( columnOffset >= sheetView.ColumnCount )
						sheetView.ColumnCount++;

					sheetView.Cells [1, columnOffset].CellType = DataExportHelper2.TextCellType;
					sheetView.Cells [1, columnOffset].Text = header;
					sheetView.Cells [2, columnOffset].CellType = DataExportHelper2.TextCellType;
					sheetView.Cells [2, columnOffset].Text = unit;
					columnOffset++;
				}
				if ( lowerLimitEnabled || upperLimitEnabled )
				{
					// Four columns are added even when only one limit is enabled. In order, they
					// hold the lower value, lower passed, upper value and upper passed.
					sheetView.ColumnCount += 4;
					if ( lowerLimitEnabled )
					{
						sheetView.Cells [1, columnOffset].CellType = DataExportHelper2.TextCellType;
						sheetView.Cells [1, columnOffset].Text = UserModelResources.LowerLimitTitle;
						sheetView.Cells [2, columnOffset].CellType = DataExportHelper2.TextCellType;
						sheetView.Cells [2, columnOffset].Text = unit;
						columnOffset++;
						sheetView.Cells [1, columnOffset].CellType = DataExportHelper2.TextCellType;
						sheetView.Cells [1, columnOffset].Text = UserModelResources.PassedLowerLimitTitle;
					}

					if ( upperLimitEnabled )
					{
						// With R readings and both limits, the titles land in columns R+1 to R+4.
						// With only the upper limit, its titles land in R+2 and R+3, which matches
						// where PopulateMeterSheet writes the upper values.
						columnOffset++;
						sheetView.Cells [1, columnOffset].CellType = DataExportHelper2.TextCellType;
						sheetView.Cells [1, columnOffset].Text = UserModelResources.UpperLimitTitle;
						sheetView.Cells [2, columnOffset].CellType = DataExportHelper2.TextCellType;
						sheetView.Cells [2, columnOffset].Text = unit;
						columnOffset++;
						sheetView.Cells [1, columnOffset].CellType = DataExportHelper2.TextCellType;
						sheetView.Cells [1, columnOffset].Text = UserModelResources.PassedUpperLimitTitle;
					}
				}
				var allVals = meterVals as double[][] ?? meterVals.ToArray ();
				// The first reading's length sets the channel count, and an empty sequence makes
				// First throw.
				int maxNumChs = allVals.First ().Length;
				if ( selectedChannels == null )
					selectedChannels = Enumerable.Repeat ( true, maxNumChs ).ToArray ();

				// If nothing is selected, the culture is restored before TooFewChannelSelected is
				// thrown.
				int nSelectedItems = selectedChannels.Count ( t => t );
				if ( nSelectedItems == 0 )
				{
					Thread.CurrentThread.CurrentCulture = originalCulture;
					throw ApiExtensions.MakeException ( APError.TooFewChannelSelected );
				}

				// One row is reserved below the headers for each selected channel before the
				// values are filled in.
				sheetView.AddRows ( rowHeaders, nSelectedItems );

				// When no value written is non-null, for example when all readings are NaN, the
				// reserved channel rows are removed again.
				if ( PopulateMeterSheet ( sheetView, channelNames, maxNumChs, selectedChannels, allVals, lowerLimitEnabled, lowerLimitValues, passedLowerLimitValues, upperLimitEnabled, upperLimitValues, passedUpperLimitValues ) )
				{
					sheetView.RemoveRows ( rowHeaders, nSelectedItems );
				}
				SetCommonSheetProperties ( sheetView, comment, name );
				Thread.CurrentThread.CurrentCulture = originalCulture;
				return sheetView;
			}

			/// <summary>
			/// Lays out a text table: the result name in row 0, the field names in row 1, and the
			/// values from row 2, with text as the default cell type.
			/// </summary>
			public static FakeSpreadsheet.SheetView PopulateSheet ( string resultName, IEnumerable<string> fieldNames, string[,] values )
			{
				var xlsView = new FakeSpreadsheet.SheetView () {Tag = ExportSheetType.Text};
				xlsView.RowCount = values.GetUpperBound ( 0 ) + 1 + 2; //Additional rows to name the result, and add column headers
				xlsView.ColumnCount = values.GetUpperBound ( 1 ) + 1;
				xlsView.DefaultStyle.CellType = DataExportHelper2.TextCellType;
				xlsView.Cells [0, 0].Text = resultName;
				int i = 0;
				foreach ( var s in fieldNames )
				{
					xlsView.Cells [1, i++].Text = s;
				}
				xlsView.SetArray ( 2, 0, values, false );
				// Columns are sized to their content and left unlocked and resizable.
				foreach ( var xlsColumn in xlsView.Columns )
				{
					xlsColumn.Width = xlsColumn.GetPreferredWidth ();
					xlsColumn.Locked = false;
					xlsColumn.Resizable = true;
				}
				// The result name is passed as both the comment and the name, so it fills cells
				// [0,0] and [0,1] and also becomes the note on [0,0].
				SetCommonSheetProperties ( xlsView, resultName, resultName );
				return xlsView;
			}

			/// <summary>Writes a table to a text file: the result's name, the column headings, then each row's cells as text (an empty cell as empty text).</summary>
			public static void ExportTable ( string fileName, string resultName, IEnumerable<string> fieldNames, object[,] data )
			{
				// ToString runs under the caller's current culture, because this method does not
				// switch to the invariant culture as the XY and meter layouts do. Null cells
				// become empty strings.
				var text = new string[data.GetLength ( 0 ), data.GetLength ( 1 )];
				for ( int r = 0; r < text.GetLength ( 0 ); r++ )
					for ( int c = 0; c < text.GetLength ( 1 ); c++ )
						text [r, c] = data [r, c]?.ToString () ?? string.Empty;
				using ( var spread = new FakeSpreadsheet () )
				{
					spread.Sheets.Add ( PopulateSheet ( resultName, fieldNames, text ) );
					// Minimum-row checking is off, so a table with no data rows is still written.
					ExportSpreadsheet ( spread, fileName, false, false, null );
				}
			}

			/// <summary>
			/// Lays out Thiele-Small results: parameter names down column 0, one column per driver,
			/// and the lower and upper limits in the last two columns.
			/// </summary>
			public static FakeSpreadsheet.SheetView PopulateSheet ( string resultName, List<ThieleSmallDriverData> resultData )
			{
				var xlsView = new FakeSpreadsheet.SheetView () {Tag = ExportSheetType.ThieleSmall};
				// The row count is the largest parameter count of any driver plus the two header
				// rows, since parameter rows start at row 2.
				xlsView.RowCount = resultData.Max ( d => d.Count ) + 2;
				// For example, two drivers give five columns: parameters in 0, drivers in 1 and 2,
				// the lower limit in 3 and the upper limit in 4.
				xlsView.ColumnCount = resultData.Count + 3; //"title"+ 2 extra columns for limits
				xlsView.Columns [0].CellType = DataExportHelper2.TextCellType;
				xlsView.Cells [0, 0].Text = resultName;
				xlsView.Cells [1, 0].Text = UserModelResources.ColumnHeader_Parameter;
				int
					lowerColumn = resultData.Count + 1,
					upperColumn = lowerColumn + 1;
				xlsView.Cells [1, lowerColumn].Text = UserModelResources.ColumnHeader_LowerLimit;
				xlsView.Cells [1, upperColumn].Text = UserModelResources.ColumnHeader_UpperLimit;
				for ( int i = 0; i < resultData.Count; i++ )
				{
					var data = resultData [i];
					var column = i + 1;
					xlsView.Cells [1, column].Text = data.Name;
					// Each driver writes its parameters from row 2 in its own key order and
					// rewrites the name and limit cells of those rows, so the last driver's names
					// and limits remain.
					int row = 2;
					foreach ( ThieleSmallParameter key in data.Keys )
					{
						xlsView.Cells [row, 0].Text = key.MainText () + key.SubscriptText ();
						xlsView.Cells [row, lowerColumn].Value = GetSpreadsheetDoubleValue ( data [key].LowerLimit );
						xlsView.Cells [row, upperColumn].Value = GetSpreadsheetDoubleValue ( data [key].UpperLimit );
						var cell = xlsView.Cells [row, column];
						cell.Value = GetSpreadsheetDoubleValue ( data [key].Value );
						// A value that fails either limit gets a dark red cell with white text.
						if ( !data [key].PassedLower || !data [key].PassedUpper )
						{
							cell.BackColor = Color.DarkRed;
							cell.ForeColor = Color.White;
						}
						row++;
					}
				}
				foreach ( var xlsColumn in xlsView.Columns )
				{
					xlsColumn.Width = xlsColumn.GetPreferredWidth ();
					xlsColumn.Locked = false;
					xlsColumn.Resizable = true;
				}
				SetCommonSheetProperties ( xlsView, resultName, resultName );
				return xlsView;
			}

			// returns data is empty
			private static bool PopulateMeterSheet ( FakeSpreadsheet.SheetView exportSheet, string[] channelNames, int maxChs, bool[] selectedChs, IEnumerable<double[]> allValues, bool lowerLimitEnabled, double[] lowerLimitValues, bool[] passedLowerLimitValues, bool upperLimitEnabled, double[] upperLimitValues, bool[] passedUpperLimitValues )
			{
				// Writes one row per selected channel below the header rows. It returns true when
				// every reading value written is null.
				int rowHeaders = DataExportHelper2.GetNumHeaderRows ( ExportSheetType.MeterData );
				int rowOffset = rowHeaders;
				bool noData = true;
				if ( channelNames != null )
					maxChs = Math.Min ( channelNames.Length, maxChs );
				for ( int row = 0; row < Math.Min ( selectedChs.Length, maxChs ); row++ )
				{
					if ( selectedChs [row] )
					{
						// rowOffset advances only for selected channels, so the selected channels
						// fill consecutive rows.
						exportSheet.Cells [rowOffset, 0].CellType = DataExportHelper2.TextCellType;
						exportSheet.Cells [rowOffset, 0].Text = ( channelNames == null || channelNames.Length <= row || string.IsNullOrEmpty ( channelNames [row] ) )
																	? OmManager.Instance.GetInputChannelName ( row )
																	: channelNames [row];
						int col = 1;
						foreach ( double [] vals in allValues )
						{
							// Readings go in columns 1, 2 and so on, in sequence order. A NaN
							// reading is stored as null and leaves noData unchanged.
							var val = GetSpreadsheetDoubleValue ( vals [row] );
							exportSheet.Cells [rowOffset, col].Value = val;
							if ( val != null )
								noData = false;
							col++;
						}
						// The limit and pass arrays are indexed by channel and must cover every
						// written channel for each enabled limit. Pass flags are written as the
						// text "True" or "False".
						if ( lowerLimitEnabled || upperLimitEnabled )
						{
							var allLimitsPassed = true;
							if ( lowerLimitEnabled )
							{
								bool passed = passedLowerLimitValues [row];
								if ( !passed )
									allLimitsPassed = false;
								var limitVal = GetSpreadsheetDoubleValue ( lowerLimitValues [row] );
								exportSheet.Cells [rowOffset, col].Value = limitVal;
								exportSheet.Cells [rowOffset, ++col].CellType = DataExportHelper2.TextCellType;
								exportSheet.Cells [rowOffset, col].Text = passed.ToString ();
							}
							if ( upperLimitEnabled )
							{
								bool passed = passedUpperLimitValues [row];
								if ( !passed )
									allLimitsPassed = false;
								var limitVal = GetSpreadsheetDoubleValue ( upperLimitValues [row] );
								exportSheet.Cells [rowOffset, ++col].Value = limitVal;
								exportSheet.Cells [rowOffset, ++col].CellType = DataExportHelper2.TextCellType;
								exportSheet.Cells [rowOffset, col].Text = passed.ToString ();
							}
							if ( !allLimitsPassed )
							{
								// A failed limit colours the whole row, from column 0 through the
								// last limit column.
								exportSheet.Cells [rowOffset, 0, rowOffset, col].BackColor = Color.DarkRed;
								exportSheet.Cells [rowOffset, 0, rowOffset, col].ForeColor = Color.White;
							}
						}
						rowOffset++;
					}
				}
				return noData;
			}

			/// <summary>
			/// Names the sheet, unlocks every column and makes it resizable, and turns protection
			/// off. On a non-empty sheet it writes the name into [0,0]; a comment becomes both a
			/// note on [0,0] and text in [0,1], growing the sheet to two columns if needed.
			/// </summary>
			private static void SetCommonSheetProperties ( FakeSpreadsheet.SheetView exportSheet, string comment, string name )
			{
				exportSheet.SheetName = name;
				for ( int col = 0; col < exportSheet.ColumnCount; col++ )
				{
					exportSheet.Columns [col].Resizable = true;
					exportSheet.Columns [col].Locked = false;
				}
				exportSheet.Protect = false;
				if ( exportSheet.RowCount > 0 && exportSheet.ColumnCount > 0 )
				{
					exportSheet.Cells [0, 0].CellType = DataExportHelper2.TextCellType;
					exportSheet.Cells [0, 0].Text = name;
					if ( !string.IsNullOrEmpty ( comment ) )
					{
						exportSheet.SetNote ( 0, 0, comment );
						if ( exportSheet.ColumnCount < 2 )
							exportSheet.ColumnCount++;
						exportSheet.Cells [0, 1].CellType = DataExportHelper2.TextCellType;
						exportSheet.Cells [0, 1].Text = comment;
					}
				}
			}

			/// <summary>
			/// Adds a row, then:
			///  - In column 0 a text "Summary: [result name]"
			///  - In column 1 note text
			///  Adds another row, then:
			///  - In column 0 a header text for the values tested
			///  - In column 1 "Passed lower limit"
			///  - In column 2 "Passed upper limit"
			///  For each channel
			///  Adds a row, then:
			///  - In column 0 the channel name
			///  - In column 1 TRUE or FALSE or "N/A" if the limit is not enabled
			///  - In column 2 TRUE or FALSE or "N/A" if the limit is not enasbled
			/// </summary>
			/// <param name="summarySheet"></param>
			/// <param name="resultName"></param>
			/// <param name="note"></param>
			/// <param name="valueColumnHeader"></param>
			/// <param name="channelCount"></param>
			/// <param name="channelNames"></param>
			/// <param name="passedLowerLimit"></param>
			/// <param name="passedUpperLimit"></param>
			/// <param name="lowerLimitEnabled"></param>
			/// <param name="upperLimitEnabled"></param>
			public static void AddMeasurementSummaryToSheet ( FakeSpreadsheet.SheetView summarySheet, string resultName, string note, string valueColumnHeader, int channelCount, string[] channelNames, bool[] passedLowerLimit, bool[] passedUpperLimit, bool lowerLimitEnabled, bool upperLimitEnabled )
			{
				//Add the result name as a summary header
				summarySheet.RowCount++;
				// Each row is appended by growing RowCount and then writing to its last index.
				summarySheet.Cells [summarySheet.RowCount - 1, 0].CellType = DataExportHelper2.TextCellType;
				summarySheet.Cells [summarySheet.RowCount - 1, 0].Text = string.Format ( "{0}: {1}", UserModelResources.Summary, resultName );
				summarySheet.Cells [summarySheet.RowCount - 1, 1].CellType = DataExportHelper2.TextCellType;
				summarySheet.Cells [summarySheet.RowCount - 1, 1].Text = note;
				// add a note or detail about the summary
				// Add the column headers for the values measured
				summarySheet.RowCount++;
				summarySheet.Cells [summarySheet.RowCount - 1, 0].Text = valueColumnHeader;
				//column 1 is a boolean so it needs no units, just a note of a lower limit pass
				summarySheet.Cells [summarySheet.RowCount - 1, 1].Text = UserModelResources.PassedLowerLimitTitle;
				//column 2 is a boolean so it needs no units, just a note of an upper limit pass
				summarySheet.Cells [summarySheet.RowCount - 1, 2].Text = UserModelResources.PassedUpperLimitTitle;

				if ( channelNames != null )
					channelCount = Math.Min ( channelNames.Length, channelCount );
				for ( int channelNum = 0; channelNum < channelCount; channelNum++ )
				{
					summarySheet.RowCount++;
					summarySheet.Cells [summarySheet.RowCount - 1, 0].CellType = DataExportHelper2.TextCellType;
					summarySheet.Cells [summarySheet.RowCount - 1, 0].Text = channelNames == null || channelNames.Length < channelNum || channelNames.Length == 0 || string.IsNullOrEmpty ( channelNames [channelNum] ) ? OmManager.Instance.GetInputChannelName ( channelNum ) : channelNames [channelNum];
					FillSummaryCell ( summarySheet.Cells [summarySheet.RowCount - 1, 1], lowerLimitEnabled, passedLowerLimit [channelNum] );
					FillSummaryCell ( summarySheet.Cells [summarySheet.RowCount - 1, 2], upperLimitEnabled, passedUpperLimit [channelNum] );
				}
			}

			/// <summary>
			/// An enabled limit shows the localized yes or no, and a failure also colours the cell
			/// dark red with white text. A disabled limit shows the not-available resource text.
			/// </summary>
			private static void FillSummaryCell ( FakeSpreadsheet.Cell cell, bool limitEnabled, bool passedLimit )
			{
				string val;
				if ( limitEnabled )
				{
					if ( passedLimit )
					{
						val = ResourceService.GetString ( ResourceString.Yes );
					}
					else
					{
						val = ResourceService.GetString ( ResourceString.No );
						cell.BackColor = Color.DarkRed;
						cell.ForeColor = Color.White;
					}
				}
				else
				{
					val = ResourceService.ToResourceString ( ResourceString.NotAvailable );
				}
				cell.Text = val;
			}
		}
	}
