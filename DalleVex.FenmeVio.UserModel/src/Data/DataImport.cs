/*
 * Reads measurement exports from CSV text or spreadsheet workbooks into import results: meter
 * readings, X/Y tables, multi-result files, sweep points and limit tables. Each public entry point
 * tries the cultures of CultureUtils.Cultures one at a time. For each culture it gets rows of cell
 * strings from GetRows and parses them with that culture's number style, and the first culture
 * that parses (and passes any validation callback) wins. A missing file is rethrown at once. Other
 * failures are collected and, if no culture succeeds, wrapped in one AggregateException inside an
 * invalid-data-file error. ImportDataCsv is the shared state machine for multi-result files;
 * ParseMeterData and ParseRows read fixed-layout sheets and turn ParseError into APException
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Core.Services;
using static DalleVex.Core.Services.FakeSpreadsheet;
using DalleVex.Om.Common;
using DocumentFormat.OpenXml.Spreadsheet;
using Version = System.Version;
using SheetView = DalleVex.Core.Services.FakeSpreadsheet.SheetView;

namespace DalleVex.FenmeVio.UserModel.Data
{
    /// <summary>
    /// Stateless: every entry point takes a file name and builds its own rows, so calls share
    /// nothing but the static format strings below.
    /// </summary>
    public static class DataImport
    {
        /// <summary>
        /// Chooses which workbook sheets GetXlsRows passes on: None accepts any sheet, Meter wants
        /// the channel header in the second row, and Xy wants a number in the fifth row.
        /// </summary>
        internal enum SheetType
        {
            None,
            Meter,
            Xy,
        }

        /// <summary>
        /// States of ImportDataCsv for one result, normally in the order MeasLabel, SkipHeader1,
        /// SkipHeader2, Units, Data and back to MeasLabel. SkipUntilNextNonBlank is entered for a
        /// block that is not a data table and lasts until a row whose first cell is empty.
        /// </summary>
        private enum ParseState
        {
            MeasLabel,
            SkipHeader1,
            SkipHeader2,
            Units,
            Data,
            SkipUntilNextNonBlank,
        }

        /// <summary>
        /// Zero-based row positions of the fixed meter and X/Y layouts: row 0 holds the result name
        /// in both.
        /// </summary>
        private const int RESULTNAMEROW = 0;

        /// <summary>
        /// Row 1 holds the channel header; the meter parser reads the X title from its second cell.
        /// </summary>
        private const int CHANNELROW = 1;

        /// <summary>
        /// In the meter layout the unit sits in the second cell of row 2, and readings start at row
        /// 3.
        /// </summary>
        private const int METERUNITROW = 2;

        /// <summary>
        /// In the X/Y layout row 2 holds the X and Y titles and row 3 their units, so data starts
        /// at row 4.
        /// </summary>
        private const int XYAXISROW = 2;

        private const int XYUNITROW = 3;

        /// <summary>
        /// Reads a meter sheet (channel names and one reading each) and returns the first culture's
        /// successful parse; if every culture fails, the collected errors are thrown as one
        /// invalid-data-file error.
        /// </summary>
        public static ImportMeterResult ImportMeterData(string filename)
        {
            var exceptions = new List<Exception>();
            ImportMeterResult result = null;

            // The same file is read again for each culture, because decimal and list separators
            // differ, e.g. "1,5" is one number under a comma-decimal culture but two cells under a
            // comma-separated one.
            foreach (var culture in CultureUtils.Cultures)
            {
                try
                {
                    result = ParseMeterData(GetRows(filename, SheetType.Meter, culture), culture);
                }
                catch (APException ex)
                {
                    // A missing file fails the same way under every culture, so it is not worth
                    // trying the rest.
                    if (ex.ErrorCode == APError.Meter_FileNotFound)
                    {
                        throw;
                    }
                    exceptions.Add(ex);
                    continue;
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                    continue;
                }

                // Reached only when the parse did not throw, so the first working culture ends the
                // loop.
                break;
            }

            if (result != null)
            {
                return result;
            }

            // The AggregateException holds one entry per culture that failed, in the order they
            // were tried.
            throw ApiExtensions.MakeException(APError.Meter_InvalidDataFile, new AggregateException(exceptions));
        }

        /// <summary>
        /// Row 0 gives the name, row 1 the X title, row 2 the unit, and each later row a channel
        /// name and its value. A one-cell empty row (the end-of-sheet marker of GetXlsRows) ends
        /// reading; any other one-cell row after the first throws IncompleteDataRow.
        /// </summary>
        private static ImportMeterResult ParseMeterData(IEnumerable<IEnumerable<string>> rows, CultureInfo culture)
        {
            try
            {
                var numberStyle = CultureUtils.DetermineStyle(culture);
                string resultName = "Bar";
                string xTitle = "X";
                string meterUnit = string.Empty;
                List<double> meterValues = new List<double>();
                List<string> channels = new List<string>();

                // Zero-based here, so the switch cases match the row constants above.
                int rowNum = 0;
                foreach (var rowdata in rows)
                {
                    // Materialised once, because the row may be a lazy sequence and is read by
                    // position several times.
                    IEnumerable<string> line = rowdata as string[] ?? rowdata.ToArray();

                    // Checked before the row is read, so a seventeenth reading row and everything
                    // after it are ignored without error.
                    if (meterValues.Count == 16)
                    {
                        // meter only supports 16 channels
                        break;
                    }

                    // The name row is exempt because it may hold only the name in a single cell.
                    if ((rowNum != 0) && (line.Count() == 1))
                    {
                        if (string.IsNullOrEmpty(line.ElementAt(0)))
                        {
                            break;
                        }

                        throw new ParseError(ParseErrorCode.IncompleteDataRow, rowNum, line.ToArray());
                    }

                    switch (rowNum)
                    {
                        case RESULTNAMEROW:
                            resultName = line.ElementAt(0);
                            break;
                        case CHANNELROW:
                            // The channel row and unit row need at least two cells; a shorter row
                            // throws and ends up as the InvalidNumberFormat error below.
                            xTitle = line.ElementAt(1);
                            break;
                        case METERUNITROW:
                            meterUnit = line.ElementAt(1);
                            break;
                        default:
                            {
                                // The reading is the second cell; text that does not convert makes
                                // the whole culture attempt fail.
                                meterValues.Add(CultureUtils.ConvertToDouble(line.ElementAt(1), numberStyle, culture));
                                // An unnamed channel is numbered from its row: the first reading
                                // row (row 3) becomes channel 1, row 4 channel 2.
                                string channel = string.IsNullOrEmpty(line.ElementAt(0))
                                    ? string.Format(Properties.UserModelResources.ChannelFormat, rowNum - 2)
                                    : line.ElementAt(0);

                                channels.Add(channel);
                                break;
                            }
                    }
                    rowNum++;
                }

                return new ImportMeterResult(resultName, meterUnit, meterValues.ToArray(), channels.ToArray())
                {
                    XUnitTitle = xTitle
                };
            }
            catch (ParseError parseError)
            {
                // Turns the code and location into the invalid-data-file APException that callers
                // see.
                throw parseError.ToAPException();
            }
            catch (Exception ex)
            {
                // Every other failure, such as an unconvertible reading or a short row, is
                // reported as InvalidNumberFormat.
                throw ApiExtensions.MakeException(APError.InvalidNumberFormat, ex);
            }
        }

        /// <summary>
        /// Reads an X/Y sheet with ParseRows and hands the result to validateResult; if parsing or
        /// the callback throws, the next culture is tried.
        /// </summary>
        public static ImportDataResult ImportXYData(string filename, Action<ImportDataResult> validateResult)
        {
            ImportDataResult result = null;
            var exceptions = new List<Exception>();

            foreach (var culture in CultureUtils.Cultures)
            {
                try
                {
                    result = ParseRows(GetRows(filename, SheetType.Xy, culture), culture);
                    // Runs after parsing, so a culture that parses but yields unacceptable data
                    // can still be rejected by the caller.
                    validateResult(result);
                }
                catch (APException ex)
                {
                    if (ex.ErrorCode == APError.Meter_FileNotFound)
                    {
                        throw;
                    }
                    exceptions.Add(ex);
                    continue;
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                    continue;
                }

                break;
            }

            if (result != null)
            {
                return result;
            }

            throw ApiExtensions.MakeException(APError.Meter_InvalidDataFile, new AggregateException(exceptions));
        }

        /// <summary>
        /// Reads the fixed X/Y layout: name row, channel-name row, title row, unit row, then data
        /// rows holding one X,Y pair per channel. For example the data row "1,2,3,4" gives channel
        /// 1 the point (1,2) and channel 2 the point (3,4). Returns null when no data row is
        /// reached.
        /// </summary>
        private static ImportDataResult ParseRows(IEnumerable<IEnumerable<string>> rows, CultureInfo culture)
        {
            try
            {
                NumberStyles numberStyle = CultureUtils.DetermineStyle(culture);
                const int nameRow = 0;
                const int channelRow = 1;
                const int xyTitleRow = 2;
                const int xyUnitRow = 3;
                string name = "(X, Y)";
                string xTitle = "X";
                string yTitle = "Y";
                string xUnit = string.Empty;
                string yUnit = string.Empty;
                List<double>[] xData = null;
                List<double>[] yData = null;
                List<string> channels = new List<string>();
                var rowNum = 0;

                foreach (var rowdata in rows)
                {
                    // Kept as an array because it is counted and indexed several times below.
                    string[] line = rowdata as string[] ?? rowdata.ToArray();
                    if ((rowNum != 0) && (line.Count() == 1))
                    {
                        if (string.IsNullOrEmpty(line.ElementAt(0)))
                        {
                            break;
                        }

                        throw new ParseError(ParseErrorCode.IncompleteDataRow, rowNum, line.ToArray());
                    }

                    switch (rowNum)
                    {
                        case nameRow:
                            name = line.ElementAt(0);
                            // A non-empty second cell is added to the name, e.g. "Run" and "left"
                            // give "Run | left".
                            if (line.Count() == 2 && !string.IsNullOrEmpty(line.ElementAt(1)))
                            {
                                name += " | " + line.ElementAt(1);
                            }
                            break;
                        case channelRow:
                            // Channel names sit on the even columns, one per X,Y pair; the odd
                            // cells are skipped. An empty name becomes ChannelFormat with its
                            // one-based pair number, so the third pair gets 3.
                            IEnumerable<string> evens = line.Where((_, i) => i % 2 == 0);
                            int count = 1;
                            foreach (var channel in evens)
                            {
                                channels.Add(string.IsNullOrEmpty(channel)
                                    ? string.Format(Properties.UserModelResources.ChannelFormat, count)
                                    : channel);
                                count++;
                            }

                            break;
                        case xyTitleRow:
                            // Only the first pair's titles and units are kept; all channels share
                            // them.
                            xTitle = line.ElementAt(0);
                            yTitle = line.ElementAt(1);
                            break;
                        case xyUnitRow:
                            xUnit = line.ElementAt(0);
                            yUnit = line.ElementAt(1);
                            break;
                        default:
                            {
                                // The first data row fixes the channel count as half its cell
                                // count, rounded down, e.g. 5 cells give 2 channels and the fifth
                                // cell is never stored.
                                if (xData == null)
                                {
                                    xData = new List<double>[line.Length / 2];
                                }

                                if (yData == null)
                                {
                                    yData = new List<double>[line.Length / 2];
                                }

                                // Later rows are compared by half their cell count, so a 5-cell
                                // row still matches a 4-cell first row but a 6-cell row does not.
                                if (xData.Length != (line.Length / 2))
                                {
                                    throw new ParseError(ParseErrorCode.IncompleteDataRow, rowNum, line.ToArray());
                                }

                                try
                                {
                                    // Every cell is converted, including a trailing odd one that
                                    // is not stored, so any unconvertible cell rejects the row.
                                    var tokens = line.Select(entry => CultureUtils.ConvertToDouble(entry, numberStyle, culture)).ToList();
                                    for (int i = 0; i < xData.Length; i++)
                                    {
                                        xData[i] = xData[i] ?? new List<double>();
                                        xData[i].Add(tokens[i * 2]);
                                        yData[i] = yData[i] ?? new List<double>();
                                        yData[i].Add(tokens[(i * 2) + 1]);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // This APException is not a ParseError, so the outer handler
                                    // wraps it again in an invalid-data-file error.
                                    throw new APException(ResourceService.GetString(APError.InvalidNumberFormat), APError.InvalidNumberFormat, ex);
                                }
                                break;
                            }
                    }
                    rowNum++;
                }

                // Without any data row xData stays null and the method returns null rather than an
                // empty result.
                if (xData != null && xData.Length > 0)
                {
                    OmDataArray[] finalData = new OmDataArray[xData.Length];
                    for (int i = 0; i < xData.Length; i++)
                    {
                        // Each channel's X and Y lists are paired into one OmDataArray and passed
                        // through OmDataArray.SortAscending.
                        finalData[i] = OmDataArray.SortAscending(new OmDataArray(xData[i].ToArray(), yData[i].ToArray()));
                    }
                    return new ImportDataResult { Data = finalData, Name = name, ResultType = ImportResultType.Normal, XUnitTitle = xTitle, XUnit = xUnit, YUnitTitle = yTitle, YUnit = yUnit, ChannelNames = channels.ToArray() };
                }

                return null;
            }
            catch (ParseError parseError)
            {
                throw parseError.ToAPException();
            }
            catch (Exception ex)
            {
                throw ApiExtensions.MakeException(APError.Meter_InvalidDataFile, ex);
            }
        }

        /// <summary>
        /// Parses the file as a multi-result export and returns the first result whose name matches
        /// resultName, ignoring case under the invariant culture. A culture that parses but has no
        /// match adds no error and simply moves on to the next culture.
        /// </summary>
        public static ImportDataResult ImportDataByName(string filename, string resultName, Action<ImportDataResult> validate)
        {
            var exceptions = new List<Exception>();
            ImportDataResult result = null;

            foreach (var culture in CultureUtils.Cultures)
            {
                try
                {
                    foreach (ImportDataResult meas in DataImport.ImportDataCsv(
                        GetRows(filename, SheetType.None, culture), culture, null))
                    {
                        // validate runs before result is set, so if it throws, result stays null
                        // and the next culture is tried.
                        if (string.Compare(meas.Name, resultName, StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            validate(meas);
                            result = meas;
                            break;
                        }
                    }

                    // Only a match ends the culture loop; without one every culture is tried.
                    if (result != null)
                    {
                        break;
                    }
                }
                catch(APException ex)
                {
                    if (ex.ErrorCode == APError.Meter_FileNotFound)
                    {
                        throw;
                    }
                    exceptions.Add(ex);
                }
                catch(Exception ex)
                {
                    exceptions.Add(ex);
                }
            }

            if (result != null)
            {
                return result;
            }
            else
            {
                throw ApiExtensions.MakeException(APError.Meter_InvalidDataFile, new AggregateException(exceptions));
            }

        }

        /// <summary>
        /// Imports every result in a multi-result export. validate sees the whole list, and if it
        /// throws, the next culture is tried. skipLogarithmicUpdate leaves the axis scales unread
        /// (IsXLog/IsYLog null), so the results keep their own; without importAsDataAndMeterResult
        /// a result of a single reading per channel is meter data (Points), which graph results
        /// do not take. onlyFirstSheet reads only the first sheet of a workbook; without
        /// requireYAxis a table of X values alone is read (its Y values NaN); inThread parses on a
        /// worker thread of its own and waits for it; without reportProgressPct the progress
        /// handler gets the messages with no percentage.
        /// </summary>
        public static IEnumerable<ImportDataResult> ImportData(string filename, Action<IEnumerable<ImportDataResult>> validate, MeasurementProgressEventHandler progress = null, bool allowExternalSweep = false, bool iscustom = false,
                                                               bool skipLogarithmicUpdate = false, bool importAsDataAndMeterResult = true,
                                                               bool onlyFirstSheet = false, bool requireYAxis = true, bool inThread = false, bool reportProgressPct = true)
        {
            // Runs the same import with inThread false on a new background thread and blocks on
            // Join, so the caller still waits for the result but the parse runs on a thread with
            // its own stack.
            if (inThread)
            {
                IEnumerable<ImportDataResult> threadResults = null;
                Exception threadException = null;
                // The lambda writes the captured locals; Join below makes those writes visible
                // before they are read.
                var thread = new System.Threading.Thread(() =>
                {
                    try
                    {
                        threadResults = ImportData(filename, validate, progress, allowExternalSweep, iscustom, skipLogarithmicUpdate,
                            importAsDataAndMeterResult, onlyFirstSheet, requireYAxis, false, reportProgressPct);
                    }
                    catch (Exception ex)
                    {
                        threadException = ex;
                    }
                }) { Name = "DataImport", IsBackground = true };
                thread.Start();
                thread.Join();
                // ExceptionDispatchInfo rethrows the worker's exception with its original stack
                // trace instead of starting a new one here.
                if (threadException != null)
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(threadException).Throw();
                return threadResults;
            }

            var exceptions = new List<Exception>();
            List<ImportDataResult> results = null;

            foreach (var culture in CultureUtils.Cultures)
            {
                try
                {
                    // onlyFirstSheet only affects workbooks; for CSV text GetRows ignores it.
                    results = ImportDataCsv(GetRows(filename, SheetType.None, culture, onlyFirstSheet), culture, progress, allowExternalSweep, iscustom,
                        requireYAxis, reportProgressPct);
                    foreach (var result in results)
                    {
                        if (skipLogarithmicUpdate)
                        {
                            result.IsXLog = null;
                            result.IsYLog = null;
                        }
                        // For example, two channels of one point each become Points, while lengths
                        // 1 and 2 stay Normal; a result with no channels is left as it is.
                        if (!importAsDataAndMeterResult && result.ResultType == ImportResultType.Normal
                            && result.Data.Any() && result.Data.All(channel => channel.Length == 1))
                        {
                            result.ResultType = ImportResultType.Points;
                        }
                    }
                    // Runs after the adjustments above, so the callback sees the final log flags
                    // and result types.
                    validate(results);
                }
                catch (APException ex)
                {
                    if (ex.ErrorCode == APError.Meter_FileNotFound)
                    {
                        throw;
                    }
                    exceptions.Add(ex);
                    continue;
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                    continue;
                }

                break;
            }

            if (results != null)
            {
                return results;
            }
            throw ApiExtensions.MakeException(APError.Meter_InvalidDataFile, new AggregateException(exceptions));
        }

        /// <summary>
        /// Turns a file into rows of cell strings. The existence check comes first so callers get
        /// the file-not-found code they rethrow at once. An extension starting with ".xls" in any
        /// case (".xls", ".xlsx", ".xlsm") is read as a workbook; anything else is read as text
        /// split on the culture's list separator.
        /// </summary>
        private static IEnumerable<IEnumerable<string>> GetRows(string filename, SheetType type, CultureInfo culture, bool onlyFirstSheet = false)
        {
            if (!File.Exists(filename))
            {
                throw ApiExtensions.MakeException(APError.Meter_FileNotFound);
            }

            var extn = Path.GetExtension(filename);
            if (extn != null && extn.ToLowerInvariant().Trim().StartsWith(".xls"))
            {
                // Materialised so the workbook is read completely now; its rows do not depend on
                // the culture.
                return GetXlsRows(filename, type, onlyFirstSheet).ToArray();
            }

            // Lines is lazy, so the file is opened only when the rows are enumerated and is opened
            // again on each enumeration.
            return CsvImporter.Parse(Lines(filename), culture.TextInfo.ListSeparator);
        }

        /// <summary>
        /// Splits a multi-result file into results. Each result is a label row (name and optional
        /// notes), two header rows, a unit row and data rows; the first row that is not numeric
        /// closes the result and is read again as the next label. Results are returned in file
        /// order. Impulse blocks carry units only and no data.
        /// </summary>
        internal static List<ImportDataResult> ImportDataCsv(IEnumerable<IEnumerable<string>> rows,
            CultureInfo culture, MeasurementProgressEventHandler progress,
            bool allowExternalSweep = false, bool iscustom = false, bool requireYAxis = true, bool reportProgressPct = true)
        {
            ParseState state = ParseState.MeasLabel;
            int rowNum = 0;
            List<ImportDataResult> results = new List<ImportDataResult>();
            NumberStyles styles = CultureUtils.DetermineStyle(culture);
            ImportDataResult measurement = null;
            int dataColCount = 0;
            List<double>[] data = null;
            // Not reset per result: after a legacy-source result, a label row that is a number
            // starts another result with the previous result's name, type, units and column count.
            bool legacySource = false;
            // Set when the header has a "Data 3" column; the parser then inserts a copy of the X
            // column, so the third data column pairs with X.
            bool data3X = false;
            bool levelAndDistortion = false;

            // Progress count, capped at 50, shared by all results in the file.
            int progressStep = 0;
            // Declared outside the try so the catch below can report the row being read when an
            // error occurred.
            string[] rowText = null;

            try
            {
                foreach (IEnumerable<string> row in rows)
                {
                    // Incremented first, so row numbers in errors are one-based, unlike the
                    // zero-based meter and X/Y parsers.
                    rowNum++;
                    rowText = row as string[] ?? row.ToArray();

                    bool processRow = true;
                    // Lets a state pass the same row on: when Data meets a non-data row it closes
                    // the result and sets processRow, so the row is read again as a label in the
                    // same iteration.
                    while (processRow)
                    {
                        processRow = false;

                        switch (state)
                        {
                            case ParseState.MeasLabel:
                                {
                                    // Only the first cell matters here; a row with an empty first
                                    // cell is skipped, so blank lines between results are allowed.
                                    var measLabel = row.First();
                                    if (string.IsNullOrEmpty(measLabel))
                                    {
                                        break;
                                    }

                                    double val;
                                    // A number where a label is expected means the file starts
                                    // straight with data.
                                    if (CultureUtils.ConvertToDouble(measLabel, styles, culture, out val))
                                    {
                                        if (legacySource)
                                        {
                                            // Notes and log flags are not carried over, and
                                            // dataColCount keeps the previous result's value.
                                            measurement = new ImportDataResult
                                            {
                                                Name = measurement.Name,
                                                ResultType = measurement.ResultType,
                                                XUnit = measurement.XUnit,
                                                YUnit = measurement.YUnit,
                                            };
                                            data = InitializeData(dataColCount);
                                            state = ParseState.Data;
                                        }
                                        else
                                        {
                                            if (allowExternalSweep)
                                            {
                                                // An external sweep table: two columns in Hz and s,
                                                // named by SweepResultName. Its first two numbers
                                                // become the pilot-tone fields, not points.
                                                measurement = new ImportDataResult
                                                {
                                                    Name = UserModelResources.SweepResultName,
                                                    XUnit = "Hz",
                                                    YUnit = "s",
                                                    ResultType = ImportResultType.Sweep
                                                };
                                                dataColCount = 2;
                                                data = InitializeData(dataColCount);
                                                state = ParseState.Data;
                                            }
                                            else
                                            {
                                                // Without a legacy result to continue or
                                                // allowExternalSweep, leading numbers are an error;
                                                // measurement may still be null here.
                                                throw new ParseError(ParseErrorCode.InvalidMeasLabel, rowNum, measurement, data, rowText);
                                            }
                                        }

                                        // the label row is itself the first data row
                                        processRow = true;
                                    }
                                    else
                                    {
                                        // The second cell holds notes, when present and non-empty.
                                        string notes = string.Empty;
                                        if (rowText.Length > 1 && !string.IsNullOrEmpty(rowText[1]))
                                        {
                                            notes = rowText[1];
                                        }

                                        measurement = new ImportDataResult { Name = measLabel };
                                        // Custom imports add the notes to the name, e.g. "Level"
                                        // and "left" become "Level | left"; others keep them in
                                        // Notes.
                                        if (!iscustom)
                                        {
                                            measurement.Notes = notes;
                                        }
                                        else if (!string.IsNullOrEmpty(notes))
                                        {
                                            measurement.Name = measurement.Name + " | " + notes;
                                        }
                                        dataColCount = 0;
                                        data3X = false;
                                        state = ParseState.SkipHeader1;
                                    }
                                }
                                break;
                            case ParseState.SkipHeader1:
                                // The first header row is read only for a "(F)" suffix on its
                                // first cell.
                                levelAndDistortion = IsLevelAndDistortionColumn(rowText[0]);
                                state = ParseState.SkipHeader2;
                                break;
                            case ParseState.SkipHeader2:
                                // The second header row marks a data table when its first cell
                                // starts with "X", ends with "(F)" or starts with "Source";
                                // anything else sends the block to the else branch.
                                if (rowText.Length > 0 && (rowText[0].StartsWith("X") || IsLevelAndDistortionColumn(rowText[0]) || IsLegacySourceColumn(rowText[0])))
                                {
                                    legacySource = IsLegacySourceColumn(rowText[0]);
                                    // "Data 3" must be exactly the third or fourth cell.
                                    if ((rowText.Length >= 3 && string.Compare(rowText[2], "Data 3") == 0) || (rowText.Length >= 4 && string.Compare(rowText[3], "Data 3") == 0))
                                    {
                                        data3X = true;
                                    }
                                    // A header whose third cell is exactly "Y" is rejected.
                                    if (rowText.Length >= 3 && rowText[2] == "Y")
                                    {
                                        throw new ParseError(ParseErrorCode.ColumnCountError, rowNum, rowText);
                                    }
                                    state = ParseState.Units;

                                    // Counts non-empty header cells, e.g. "X,Y,X,Y" gives 4
                                    // columns (two channels); blank cells between titles are not
                                    // counted.
                                    for (int i = 0; i < rowText.Length; i++)
                                    {
                                        if (!string.IsNullOrEmpty(rowText[i]))
                                        {
                                            dataColCount++;
                                        }
                                    }

                                    // The extra column is the inserted X copy, e.g. "Source,Data
                                    // 1,Data 3" counts 3 and becomes 4.
                                    if (data3X)
                                    {
                                        dataColCount++;
                                    }
                                    // A table of X values alone pairs them with an empty Y column.
                                    if (!requireYAxis && dataColCount == 1)
                                    {
                                        dataColCount = 2;
                                    }
                                    // Either header row ending in "(F)" makes the result
                                    // LevelAndDistortion.
                                    measurement.ResultType = levelAndDistortion || IsLevelAndDistortionColumn(rowText[0]) ? ImportResultType.LevelAndDistortion : ImportResultType.Normal;

                                    if (rowText[0].StartsWith("X"))
                                    {
                                        // The axis scale sits in brackets after the letter:
                                        // "X(abc)" is trimmed to "abc" and compared with
                                        // LogarithmicLabel. A bare "X" leaves IsXLog unset.
                                        // TrimStart removes every leading 'X' and '(' character.
                                        string logX = rowText[0].TrimStart('X', '(').TrimEnd(')').Trim();
                                        // A table of X values alone has no Y header cell.
                                        string logY = rowText.Length > 1 ? rowText[1].TrimStart('Y', '(').TrimEnd(')').Trim() : string.Empty;

                                        if (!string.IsNullOrEmpty(logX))
                                        {
                                            measurement.IsXLog =
                                                string.Compare(logX, UserModelResources.LogarithmicLabel,
                                                    StringComparison.InvariantCultureIgnoreCase) == 0;
                                        }
                                        if (!string.IsNullOrEmpty(logY))
                                        {
                                            measurement.IsYLog =
                                                string.Compare(logY, UserModelResources.LogarithmicLabel,
                                                    StringComparison.InvariantCultureIgnoreCase) == 0;
                                        }
                                    }
                                }
                                else
                                {
                                    // A block that is not a data table is kept only when its
                                    // second cell is a unit string; it is stored as an Impulse
                                    // result with that X unit and no data.
                                    if (rowText.Length > 1 && UnitServices.IsUnitString(rowText[1]))
                                    {
                                        measurement.XUnit = rowText[1];
                                        measurement.YUnit = "";
                                        measurement.ResultType = ImportResultType.Impulse;
                                        results.Add(measurement);
                                    }

                                    state = ParseState.SkipUntilNextNonBlank;
                                }
                                break;
                            case ParseState.Units:
                                List<string> units = new List<string>();
                                // Legacy and custom unit rows are read as all non-empty cells in
                                // order, so at least an X and a Y unit must be present.
                                if (legacySource || iscustom)
                                {
                                    units.AddRange(row.Take(row.Count()));
                                    units.RemoveAll(string.IsNullOrEmpty);

                                    if (units.Count < 2 || string.IsNullOrEmpty(units[0]) || string.IsNullOrEmpty(units[1]))
                                    {
                                        throw new ParseError(ParseErrorCode.MissingUnits, rowNum, measurement, data, rowText);
                                    }

                                    if (data3X)
                                    {
                                        if (string.IsNullOrEmpty(units[2]))
                                        {
                                            throw new ParseError(ParseErrorCode.Data3UnitMissing, rowNum, measurement, data, rowText);
                                        }

                                        if (string.Compare(units[1], units[2], true) != 0) // Data1 and Data3 should have the same Y unit
                                        {
                                            throw new ParseError(ParseErrorCode.Data1AndData3UnitMismatch, rowNum, measurement, data, rowText);
                                        }

                                        // The X unit is inserted at index 2 to match the copied X
                                        // column, e.g. "Hz,dBV,dBV" becomes "Hz,dBV,Hz,dBV".
                                        units.Insert(2, units[0]);
                                    }
                                }
                                else
                                {
                                    // Otherwise the units are the leading run of cells that are
                                    // empty or unit strings; empty cells are kept so each unit
                                    // stays aligned with its column.
                                    units.AddRange(row.TakeWhile((s, _) => string.IsNullOrEmpty(s) || UnitServices.IsUnitString(s)));
                                }

                                if (units.Count == 0)
                                {
                                    throw new ParseError(ParseErrorCode.NoUnits, rowNum, measurement, data, rowText);
                                }

                                // The empty Y column of an X table takes the X unit.
                                if (!requireYAxis && units.Count == 1 && dataColCount == 2)
                                {
                                    units.Add(units[0]);
                                }

                                // Every counted column needs a unit.
                                if (units.Count < dataColCount)
                                {
                                    throw new ParseError(ParseErrorCode.UnevenUnits, rowNum, measurement, data, rowText);
                                }

                                // Every further pair must repeat the first pair's units exactly,
                                // with case counting: "Hz,dBV,Hz,dBV" passes, "Hz,dBV,Hz,V" throws
                                // NonUniformUnits.
                                for (int i = 1; i < dataColCount / 2; i++)
                                {
                                    int? errorCellIndex = null;
                                    if (string.Compare(units[i * 2], units[0]) != 0)
                                    {
                                        errorCellIndex = 0;
                                    }

                                    if (string.Compare(units[(i * 2) + 1], units[1]) != 0)
                                    {
                                        errorCellIndex = 1;
                                    }

                                    if (errorCellIndex != null)
                                    {
                                        throw new ParseError(ParseErrorCode.NonUniformUnits, rowNum, measurement, data, rowText);
                                    }
                                }
                                // For legacy sources GetTelviRixUnitString rewrites the unit
                                // spelling; otherwise the text is kept.
                                measurement.XUnit = GetTelviRixUnitString(units[0], legacySource);
                                measurement.YUnit = GetTelviRixUnitString(units[1], legacySource);

                                // Fresh lists for each result, so points from one result never
                                // carry over into the next.
                                data = InitializeData(dataColCount);
                                state = ParseState.Data;
                                break;

                            case ParseState.Data:
                                // Cells beyond the counted columns are ignored.
                                List<string> dataValues = new List<string>(row.Take(dataColCount));
                                // A row of an X table holds the X value alone: its Y is empty.
                                if (!requireYAxis && dataValues.Count == 1 && !string.IsNullOrEmpty(dataValues[0]))
                                {
                                    dataValues.Add(string.Empty);
                                }

                                // A data row has at least two cells, and each is empty, a number,
                                // or the text of double.MinValue or double.MaxValue. The one-cell
                                // empty row that ends a workbook sheet fails the count test and
                                // closes the result.
                                if (!(dataValues.Count > 1 && dataValues.All(s =>
                                        (string.IsNullOrEmpty(s) ||
                                         CultureUtils.ConvertToDouble(s, styles, culture, out var _) ||
                                         string.Compare(s, MinDoubleAsString, true) == 0 ||
                                         string.Compare(s, MaxDoubleAsString, true) == 0))))
                                {
                                    // not a data row: finish this result and read the row again as a label
                                    AddResultData(data, rowNum, measurement, rowText, dataColCount, legacySource, results);
                                    state = ParseState.MeasLabel;
                                    processRow = true;
                                }
                                else
                                {
                                    // Column 2 becomes a copy of X: a short row "100,1.5,2.5"
                                    // becomes "100,1.5,100,2.5", and a full row has its third cell
                                    // overwritten.
                                    if (data3X)
                                    {
                                        if (dataValues.Count < dataColCount)
                                        {
                                            dataValues.Insert(2, dataValues[0]);
                                        }
                                        else
                                        {
                                            dataValues[2] = dataValues[0];
                                        }
                                    }

                                    if (dataValues.Count() < dataColCount)
                                    {
                                        throw new ParseError(ParseErrorCode.IncompleteDataRow, rowNum, measurement, data, rowText);
                                    }

                                    for (int i = 0; i < dataColCount; i++)
                                    {
                                        // An empty X cell is an error only when its Y cell has
                                        // text; an empty Y cell next to a filled X stores NaN so
                                        // both lists stay the same length; a pair with both cells
                                        // empty adds nothing.
                                        if (string.IsNullOrEmpty(dataValues[i]))
                                        {
                                            if (i % 2 == 0)
                                            {
                                                if (!string.IsNullOrEmpty(dataValues[i + 1])) // X value present but no Y value
                                                {
                                                    throw new ParseError(ParseErrorCode.IncompleteDataRow, rowNum, measurement, data, rowText);
                                                }
                                            }
                                            else if (!string.IsNullOrEmpty(dataValues[i - 1])) // Y value present but no X value
                                            {
                                                data[i].Add(double.NaN);
                                            }
                                        }
                                        else
                                        {
                                            double dataValue;
                                            // Only the MinValue and MaxValue texts reach here
                                            // unparsed, because the row test above rejected other
                                            // text.
                                            if (!CultureUtils.ConvertToDouble(dataValues[i], styles, culture, out dataValue))
                                            {
                                                if (string.Compare(dataValues[i], MinDoubleAsString, true) == 0)
                                                {
                                                    dataValue = double.MinValue;
                                                }
                                                else if (string.Compare(dataValues[i], MaxDoubleAsString, true) == 0)
                                                {
                                                    dataValue = double.MaxValue;
                                                }
                                                else
                                                {
                                                    dataValue = double.NaN;
                                                }
                                            }

                                            // For a sweep result the first two numbers fill the
                                            // pilot-tone fields while they are still NaN: the row
                                            // "1000,0.5" sets tone 1000 and duration 0.5 and adds
                                            // no point.
                                            if (measurement.ResultType == ImportResultType.Sweep && double.IsNaN(measurement.sweepPilotTone))
                                            {
                                                measurement.sweepPilotTone = dataValue;
                                            }
                                            else if (measurement.ResultType == ImportResultType.Sweep && double.IsNaN(measurement.sweepPilotToneDuration))
                                            {
                                                measurement.sweepPilotToneDuration = dataValue;
                                            }
                                            else
                                            {
                                                data[i].Add(dataValue);
                                            }
                                        }
                                    }

                                    // Reported when the longest column's count is a multiple of
                                    // 100 (100, 200 and so on); the step grows by one per report
                                    // and stops at 50.
                                    if (progress != null)
                                    {
                                        int total = GetMaxDataLength(data);
                                        if (total % 100 == 0)
                                        {
                                            progressStep = Math.Min(progressStep + 1, 50);
                                            progress(reportProgressPct ? progressStep : 0, string.Format(Properties.UserModelResources.ImportDataRowProgressMessage, total, measurement.Name));
                                        }
                                    }
                                }
                                break;
                            case ParseState.SkipUntilNextNonBlank:
                                // Ends the skip at the first row whose first cell is empty; that
                                // row itself is not read as a label.
                                if (string.IsNullOrEmpty(row.First()))
                                {
                                    state = ParseState.MeasLabel;
                                }
                                break;
                            default:
                                throw new ParseError(ParseErrorCode.InternalError, rowNum, measurement, data, rowText);
                        }
                    }
                }
            }
            catch (ParseError)
            {
                // Parse errors keep their code and location.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, such as an empty row reaching First(), becomes InternalError
                // at the row being read.
                throw new ParseError(ParseErrorCode.InternalError, rowNum, rowText ?? EmptyRowText, ex);
            }

            // Rows ending in the middle of data still close the last result, so a file needs no
            // trailing non-data row.
            if (state == ParseState.Data)
            {
                AddResultData(data, rowNum, measurement, new string[0], dataColCount, legacySource, results);
            }
            else if (state != ParseState.MeasLabel && state != ParseState.SkipUntilNextNonBlank)
            {
                // Running out of rows inside the headers or units means the last result is
                // incomplete.
                throw new ParseError(ParseErrorCode.InvalidHeader, rowNum, measurement, data, EmptyRowText);
            }

            return results;
        }

        /// <summary>
        /// Parse failure with a code from ParseErrorCode, the offending row's cells and a readable
        /// location; ToAPException turns it into the invalid-data-file error shown to callers.
        /// </summary>
        public class ParseError : Exception
        {
            public ParseErrorCode Code;
            public readonly string[] RowText;
            public readonly string ErrorLocation;

            /// <summary>
            /// Locates the error by row number only; used when no result has been started or an
            /// inner exception is kept.
            /// </summary>
            public ParseError(ParseErrorCode code, int row, string[] rowText, Exception innerException = null) : base(string.Empty, innerException)
            {
                Code = code;
                RowText = rowText;
                ErrorLocation = string.Format(Properties.UserModelResources.ParseErrorRowFormat, row);
            }

            /// <summary>
            /// Locates the error by result when one is known.
            /// </summary>
            public ParseError(ParseErrorCode code, int row, ImportDataResult result, List<double>[] data, string[] rowText)
            {
                Code = code;
                RowText = rowText;
                ErrorLocation = MakeErrorLocation(row, result, data);
            }

            private static string MakeErrorLocation(int row, ImportDataResult result, List<double>[] data)
            {
                if (result != null)
                {
                    // The count is the longest column read so far, e.g. 37 points give 42; with no
                    // data lists yet it is 0.
                    return string.Format(UserModelResources.ParseErrorRowWithNameFormat, data == null ? 0 : DataImport.GetMaxDataLength(data) + 5 /*usually at least five rows in plot*/, result.Name);
                }
                else
                {
                    return string.Format(UserModelResources.ParseErrorRowFormat, row);
                }
            }

            /// <summary>
            /// The message combines the location with the resource text for the code, inside an
            /// invalid-data-file error.
            /// </summary>
            public APException ToAPException()
            {
                var builder = new System.Text.StringBuilder();
                builder.AppendFormat(Properties.UserModelResources.ParseErrorFormat, ErrorLocation, ResourceService.GetString(Code));
                return ApiExtensions.MakeException(APError.Meter_InvalidDataFile, new Exception(builder.ToString()));
            }
        }

        /// <summary>
        /// The text double.MinValue gets from ToString under the culture current when the class is
        /// first used; a data cell with this text, in any case, reads as double.MinValue.
        /// </summary>
        private static readonly string MinDoubleAsString = double.MinValue.ToString();

        private static readonly string MaxDoubleAsString = double.MaxValue.ToString();

        /// <summary>
        /// Shared zero-length row used when there is no row text to report.
        /// </summary>
        private static readonly string[] EmptyRowText = new string[0];

        /// <summary>
        /// Closes a result: it needs at least one value in some column, then pairs columns 0 and 1,
        /// 2 and 3 and so on into OmDataArrays and appends the result to results.
        /// </summary>
        private static void AddResultData(List<double>[] data, int rowNum, ImportDataResult result, string[] rowText,
            int colCount, bool isLegacy, List<ImportDataResult> results)
        {
            bool hasData = false;
            // The increment part does the work: it ORs in the current column's count before moving
            // on, and the loop stops at the first non-empty column.
            for (int i = 0; i < data.Length && !hasData; hasData |= data[i].Count > 0, i++)
            {
            }

            if (!hasData)
            {
                throw new ParseError(ParseErrorCode.EmptyData, rowNum, result, data, rowText);
            }

            int datasetsPerResult = result.ResultType == ImportResultType.LevelAndDistortion ? 3 : 1;
            // LevelAndDistortion results may hold three times as many pairs as
            // OmManager.MaxTraceChannelCount allows; pairs over the cap, and a lone last column,
            // are dropped.
            int reps = Math.Min(colCount / 2, OmManager.MaxTraceChannelCount * datasetsPerResult);
            var omData = new OmDataArray[reps];

            for (int i = 0; i < reps; i++)
            {
                // Each column's list is copied into an array, so later changes to the lists do not
                // reach the result.
                omData[i] = new OmDataArray(data[i * 2].ToArray(), data[i * 2 + 1].ToArray());
            }

            result.Data = omData;

            // Legacy results all take the LegacySweep name, whatever their label was.
            if (isLegacy)
            {
                result.Name = UserModelResources.LegacySweep;
            }

            results.Add(result);
        }

        /// <summary>
        /// Longest column length; null lists count as zero.
        /// </summary>
        private static int GetMaxDataLength(List<double>[] data)
        {
            int max = 0;

            for (int i = 0; i < data.Length; i++)
            {
                max = Math.Max(max, data[i] != null ? data[i].Count : 0);
            }

            return max;
        }

        /// <summary>
        /// Every column gets an empty list, so Data rows can add without null checks.
        /// </summary>
        private static List<double>[] InitializeData(int colCount)
        {
            var data = new List<double>[colCount];

            for (int i = 0; i < colCount; i++)
            {
                data[i] = new List<double>();
            }

            return data;
        }

        /// <summary>
        /// True when the text ends in "(F)", ignoring case, e.g. "Level (F)" or "(f)"; null and
        /// text under three characters give false.
        /// </summary>
        private static bool IsLevelAndDistortionColumn(string colText)
        {
            if (string.IsNullOrEmpty(colText) || colText.Length < 3)
            {
                return false;
            }
            return string.Compare(colText.Substring(colText.Length - 3, 3), "(F)", StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// Case-sensitive prefix test for "Source", the header of the legacy layout.
        /// </summary>
        private static bool IsLegacySourceColumn(string colText)
        {
            return colText.StartsWith("Source");
        }

        /// <summary>
        /// Legacy units only: "V" becomes "Vrms", "dBr A" or "dBr 1" becomes "dBrA", and "dBr B" or
        /// "dBr 2" becomes "dBrB", ignoring case; everything else is returned unchanged.
        /// </summary>
        private static string GetTelviRixUnitString(string unitString, bool isLegacy)
        {
            if (isLegacy)
            {
                if (string.Compare(unitString, "V", true) == 0)
                {
                    return "Vrms";
                }

                if (string.Compare(unitString, "dBr A", true) == 0 || string.Compare(unitString, "dBr 1", true) == 0)
                {
                    return "dBrA";
                }

                if (string.Compare(unitString, "dBr B", true) == 0 || string.Compare(unitString, "dBr 2", true) == 0)
                {
                    return "dBrB";
                }
            }

            return unitString;
        }

        /// <summary>
        /// Lazy line reader: the file opens on the first read and closes when enumeration ends or
        /// the enumerator is disposed.
        /// </summary>
        private static IEnumerable<string> Lines(string filename)
        {
            using (StreamReader reader = new StreamReader(filename))
            {
                while (!reader.EndOfStream)
                {
                    yield return reader.ReadLine();
                }
            }
        }

        /// <summary>
        /// Reads sweep points and converts them from the unit in the file to baseUnit. Cultures are
        /// tried in turn, and the first one that returns a result wins.
        /// </summary>
        public static IEnumerable<double> ImportSweepPoints(Unit baseUnit, Unit displayUnit, IReferencedValues unitRefs, string fileName, MeasurementProgressEventHandler progress)
        {
            var exceptions = new List<Exception>();
            IEnumerable<double> sweepPoints = null;
            // The break sits inside the try, so only a parse that returns ends the loop; every
            // failure, of any type, is collected.
            foreach (var culture in CultureUtils.Cultures)
            {

                try
                {
                    sweepPoints = ImportSweepPointsCsv(GetRows(fileName, SheetType.None, culture), culture, baseUnit, displayUnit,
                    unitRefs, progress);
                    break;
                }
                catch (APException ex)
                {
                    if (ex.ErrorCode == APError.Meter_FileNotFound)
                    {
                        throw;
                    }
                    exceptions.Add(ex);
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                }

            }

            if (sweepPoints != null)
            {
                return sweepPoints;
            }

            throw ApiExtensions.MakeException(APError.Meter_InvalidDataFile, new AggregateException(exceptions));
        }

        internal static IEnumerable<double> ImportSweepPointsCsv(IEnumerable<IEnumerable<string>> rows, CultureInfo culture, Unit baseUnit, Unit displayUnit,
            IReferencedValues unitRefs, MeasurementProgressEventHandler progress)
        {
            // A file of a single row is taken as a plain list of X values and rebuilt into the
            // table layout ImportDataCsv expects.
            if (rows.Count() == 1)
            {
                IEnumerable<string> xValues = rows.First();
                // The Y column is "None" followed by one empty cell for each remaining value, so
                // both columns have the same length.
                IEnumerable<string> yValues = YieldOne("None").Concat(xValues.Skip(1).Select((s, i) => ""));
                IEnumerable<IEnumerable<string>> columns = new IEnumerable<string>[] { xValues, yValues }.Transpose();

                // The label, channel and "X,Y" header rows come first. The first value of the
                // single row then lands in the unit row, and each later value becomes a data row
                // with an empty Y, which ImportDataCsv stores as NaN.
                rows = new string[][] { new[] { "SweepTable", "" }, new[] { "Ch1", "" }, new[] { "X", "Y" } }.Concat(columns);
            }

            // Only the first result and its first channel are used; Y values are ignored.
            ImportDataResult imported = ImportDataCsv(rows, culture, progress).First();
            Unit unit = UnitServices.GetUnitFromStringExact(imported.XUnit, displayUnit, true);
            var data = imported.Data.First();

            // The file's X unit is looked up exactly, with displayUnit passed along, and the X
            // values are converted from it to baseUnit through unitRefs.
            return UnitServices.ConvertTo(unitRefs, data.XValues, unit, baseUnit);
        }

        /// <summary>
        /// Reads a limit table from the file, choosing a result by name when there are several.
        /// </summary>
        public static ImportDataResult ImportLimits(string filename, string measurementName, MeasurementProgressEventHandler progress)
        {
            ImportDataResult result = null;
            var exceptions = new List<Exception>();

            foreach (var culture in CultureUtils.Cultures)
            {
                // Only APException and ParseError move on to the next culture; any other exception
                // leaves this method at once.
                try
                {
                    result = ImportLimitsCsv(GetRows(filename, SheetType.Xy, culture), culture, measurementName, progress);
                }
                catch (APException ex)
                {
                    if (ex.ErrorCode == APError.Meter_FileNotFound)
                    {
                        throw;
                    }
                    exceptions.Add(ex);
                    continue;
                }
                catch (ParseError ex)
                {
                    exceptions.Add(ex);
                    continue;
                }

                break;
            }

            if (result != null)
            {
                return result;
            }

            throw ApiExtensions.MakeException(APError.Meter_InvalidDataFile,
                new AggregateException(exceptions));
        }

        /// <summary>
        /// One result is used whatever its name; with several, the first whose name equals
        /// measurementName exactly is used, and none matching, including no results at all, throws
        /// InvalidFileFormat.
        /// </summary>
        internal static ImportDataResult ImportLimitsCsv(IEnumerable<IEnumerable<string>> rows, CultureInfo culture, string measurementName, MeasurementProgressEventHandler progress)
        {
            List<ImportDataResult> results = ImportDataCsv(rows, culture, progress);
            ImportDataResult measurement;

            if (results.Count() == 1)
            {
                measurement = results.First();
            }
            else
            {
                var xyData = results.Where(meas => meas.Name == measurementName);

                if (xyData.Count() == 0)
                {
                    throw new APException(ResourceService.GetString(APError.InvalidFileFormat), APError.InvalidFileFormat);
                }

                measurement = xyData.First();
            }

            // Limits must be plain X/Y data, so impulse, sweep, points and level-and-distortion
            // results are rejected.
            if (measurement.ResultType != ImportResultType.Normal)
            {
                throw new APException(ResourceService.GetString(APError.InvalidFileFormat), APError.InvalidFileFormat);
            }

            return measurement;
        }


        /// <summary>
        /// Reads each worksheet of an Open XML workbook that passes the type test, stopping each
        /// sheet at its first empty row and ending it with a one-cell empty row.
        /// </summary>
        private static IEnumerable<IEnumerable<string>> GetOpenXmlRows(string fileName, SheetType type)
        {
            using (XlsxImporter importer = new XlsxImporter(fileName))
            {
                foreach (XlsxImporter.XlsxWorksheet sheet in importer.Worksheets)
                {
                    // checking whether the file is the right type can cause rows to be enumerated twice we do
                    // have to enumerate the rows once to see if it is the right type and we have to come back
                    // to them again if it is. by bringing them in as a list, this should prevent the rows from
                    // being gotten twice
                    List<Row> rows = sheet.Rows.ToList();
                    if (IsSheetType(type, rows, importer.Sst))
                    {
                        foreach (Row openXmlRow in rows)
                        {
                            var rowText = XlsxImporter.GetOpenXmlCols(openXmlRow, importer.Sst);
                            // Rows after the first empty one are never returned, even if the sheet
                            // has more data below it.
                            if (!rowText.Any())
                            {
                                // stop getting rows at the first completely empty row.
                                break;
                            }

                            yield return rowText;
                        }

                        // add an empty line to signal the end of the sheet onto the rows parser
                        yield return YieldOne<string>("");
                    }
                }
            }
        }

        /// <summary>
        /// Type test for a sheet from the workbook reader. Meter needs the trimmed cell at row 1,
        /// column 0 to equal ColumnHeader_Channel and the cell below it to be empty.
        /// </summary>
        private static bool IsSheetType(SheetType type, SheetView sheet)
        {
            switch (type)
            {
                case SheetType.None:
                    return true;
                case SheetType.Meter:
                    return String.CompareOrdinal(sheet.Cells[1, 0].Text.Trim(),
                               UserModelResources.ColumnHeader_Channel) == 0 &&
                           String.IsNullOrEmpty(sheet.Cells[2, 0].Text);
                case SheetType.Xy:
                    // Xy scans the fifth row from the left: the first cell that parses as a number
                    // accepts the sheet, the first non-blank other cell rejects it, and an
                    // all-blank row rejects it.
                    for (int col = 0; col < sheet.ColumnCount; col++)
                    {
                        if (sheet.RowCount <= 4)
                        {
                            return false; // there are less than the minimum number of rows before the data
                        }

                        string trimmedString = sheet.Cells[4, col].Text;
                        double result;
                        // Double.TryParse here uses the current culture, not the culture being
                        // tried by the caller.
                        if (Double.TryParse(trimmedString, out result))
                        {
                            return true;
                        }

                        if (!String.IsNullOrWhiteSpace(trimmedString))
                        {
                            return false; // hit a column that isn't valid, assuming they are all the same
                        }
                    }

                    return false;
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// Same tests for Open XML rows, except that Xy needs at least six rows and an unknown type
        /// gives false instead of throwing.
        /// </summary>
        private static bool IsSheetType(SheetType type, List<Row> rows, DocumentFormat.OpenXml.Spreadsheet.SharedStringTable sst)
        {
            switch (type)
            {
                case SheetType.None:
                    return true;
                case SheetType.Xy:
                    if (rows.Count < 6) // there are less than the minimum number of rows before the data
                    {
                        return false;
                    }

                    List<string> cols = XlsxImporter.GetOpenXmlCols(rows[4], sst).ToList();
                    for (int col = 0; col < cols.Count; col++)
                    {
                        string trimmedString = cols[col].Trim();
                        double result;
                        if (Double.TryParse(trimmedString, out result))
                        {
                            return true;
                        }

                        if (!String.IsNullOrWhiteSpace(trimmedString))
                        {
                            return false; // hit a column that isn't valid, assuming they are all the same
                        }
                    }

                    return false;
                case SheetType.Meter:
                    // Meter reads the first cells of rows 1 and 2, so the sheet needs at least
                    // three rows.
                    List<string> m_cols = XlsxImporter.GetOpenXmlCols(rows[1], sst).ToList();
                    return String.CompareOrdinal(m_cols[0].Trim(), UserModelResources.ColumnHeader_Channel) == 0 &&
                           String.IsNullOrEmpty(XlsxImporter.GetOpenXmlCols(rows[2], sst).ToArray()[0]);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Yields the rows of each sheet that passes the type test, each row as wide as the sheet's
        /// non-empty column count, and follows each sheet with a one-cell empty row that ends a
        /// result or a sheet for the parsers.
        /// </summary>
        private static IEnumerable<IEnumerable<string>> GetXlsRows(string fileName, SheetType type, bool onlyFirstSheet = false)
        {
            foreach (SheetView sheet in XlsImporter.OpenExcelFile(fileName))
            {
                if (IsSheetType(type, sheet))
                {
                    // The whole non-empty block is read into one grid first, so each row is taken
                    // from memory rather than from the sheet.
                    var gridValues =
                        sheet.GetArray(0, 0, sheet.NonEmptyRowCount, sheet.NonEmptyColumnCount) as object[,];
                    // A legacy sheet has no label row, so its sheet name is yielded first:
                    // ImportDataCsv reads it as the label, row 0 as the first header and the
                    // "Source" row as the second header.
                    if (sheet.RowCount > 2 && sheet.ColumnCount > 0 && sheet.GetText(1, 0).StartsWith("Source"))
                    {
                        yield return YieldOne(sheet.SheetName);
                    }

                    // Rows are read up to NonEmptyRowCount, so blank rows inside that range are
                    // yielded as rows of empty cells.
                    for (int row = 0; row < sheet.NonEmptyRowCount; row++)
                    {
                        yield return GetXlsCols(sheet, row, gridValues);
                    }

                    // indicate the end of the sheet to the rows parser.
                    yield return YieldOne("");
                    // Stops after the first sheet that passed the type test; with SheetType.None
                    // that is the first sheet.
                    if (onlyFirstSheet)
                    {
                        yield break;
                    }
                }
            }
        }

        /// <summary>
        /// Lazy one-element sequence, used for the sheet name row and the end-of-sheet marker.
        /// </summary>
        internal static IEnumerable<T> YieldOne<T>(T item)
        {
            yield return item;
        }

        /// <summary>
        /// Empty grid cells become empty strings, so every row has the same width and columns keep
        /// their positions.
        /// </summary>
        internal static IEnumerable<string> GetXlsCols(SheetView sheet, int row, object[,] gridValues)
        {
            for (int col = 0; col < sheet.NonEmptyColumnCount; col++)
            {
                yield return gridValues[row, col] != null ? gridValues[row, col].ToString() : "";
            }
        }

        /// <summary>
        /// Sorts the pairs by X in place, writes them into xvals and yvals (each at least xy.Count
        /// long), and returns whether any X value moved, e.g. keys 3,1,2 give 1,2,3 and true, while
        /// sorted keys give false.
        /// </summary>
        internal static bool SortByXVal(List<KeyValuePair<double, double>> xy, double[] xvals, double[] yvals)
        {
            double[] originalX = new double[xy.Count];

            for (int i = 0; i < xy.Count; i++)
            {
                originalX[i] = xy[i].Key;
            }

            // List.Sort is not stable, so pairs with equal X may come out in either order.
            xy.Sort((xy1, xy2) => xy1.Key.CompareTo(xy2.Key));

            bool changed = false;

            for (int i = 0; i < xy.Count; i++)
            {
                xvals[i] = xy[i].Key;
                yvals[i] = xy[i].Value;
                // Compares X values by position, so swapping two pairs with equal X does not count
                // as a change.
                changed |= originalX[i] != xvals[i];
            }

            return changed;
        }
    }
}
