/*
 * Presents the result of comparing a received encoded bitstream against a reference file, as
 * labelled text rows, a grid, an export sheet, a sequence result and a report section. Frame data
 * is read from LatestReading, which falls back to CompareBitstreamMetaData.Default before any
 * comparison arrives. The reference frame count and the pre- and post-sync frame counts come from
 * the context settings. GetCsvResults is the shared producer: it yields "label,value" strings that
 * GetGridData, GetExportDataSheet and GetSequenceResult split on commas, while
 * SerializeReportSummary builds the same rows directly into a report. Error lists come from two
 * private wrapper classes that split the reading's error records into skipped and non-skipped
 * frames. Negative frame values mean "no value" and are shown as a unit-service placeholder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using System.Text;
using DalleVex.Common;
using DalleVex.Core;
using static DalleVex.Core.Services.FakeSpreadsheet;
using DalleVex.Om.Common;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// This is the result class for Compare Encoded Bitstream.
    /// </summary>
    public class CompareBitstreamResult : ResultBase, ICompareEncodedBitstreamResult
    {
        #region Data Members

        /// <summary>
        /// The measurement runtime context.
        /// </summary>
        private readonly CompareBitstreamContext _context;
        /// <summary>
        /// Relevant in case of Custom Graph and determines which graph is valid when there is more than one
        /// </summary>
        private ResultKindBase _resultConfig;
        /// <summary>
        /// Subscriptions are forwarded straight to the ValueChanged event of the context's
        /// ReferenceFileFrameCount setting, so this result keeps no handler list of its own;
        /// removal must pass the same delegate that was added.
        /// </summary>
        public event EventHandler ReferenceFrameCountChanged
        {
            add{((IScalarKind)_context.Settings.ReferenceFileFrameCount).ValueChanged += value; }
            remove {((IScalarKind)_context.Settings.ReferenceFileFrameCount).ValueChanged -= value; }
        }

        #endregion Data Members

        #region Construction and Disposal

        /// <summary>
        /// Constructor for <see cref="CompareBitstreamResult"/>
        /// </summary>
        /// <param name="context">The measurement runtime context.</param>
        /// <param name="resultParameters">Parameters necessary for any result object</param>
        /// <param name="resultConfig"></param>
        internal CompareBitstreamResult(
            CompareBitstreamContext context, ResultParameters resultParameters, ResultKindBase resultConfig)
            : base(resultParameters, resultConfig)
        {
            // Keeps the config for report field names and dataset names, and wraps the pre- and
            // post-sync frame settings in IntSetting objects that this result owns and releases in
            // Dispose.
            _resultConfig = resultConfig;
            _context = context;
            PreSyncSetting = new IntSetting(context.Settings.PreFramesSync);
            PostSyncSetting = new IntSetting(context.Settings.PostFramesSync);
        }

        /// <summary>
        /// This releases the resources held by this object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The two IntSetting wrappers created in the constructor are disposed and cleared
            // before the base class releases its own resources.
            _resultConfig = null;

            PreSyncSetting.Dispose();
            PreSyncSetting = null;

            PostSyncSetting.Dispose();
            PostSyncSetting = null;
            base.Dispose(disposing);
        }

        #endregion Construction And Disposal

        #region Overrides of ResultBase

        /// <summary>
        /// A flag indicating whether or not this graph supports the special pan/zoom feature.
        /// </summary>
        /// <summary>The last comparison, or the reading before anything was received (CompareBitstreamMetaData.Default).</summary>
        public override DalleVex.Om.Common.Data LatestReading => ResultKind.Data.Value ?? CompareBitstreamMetaData.Default;

        public override bool PanZoomVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Wrapper over the context's PreFramesSync setting, created in the constructor and cleared
        /// in Dispose.
        /// </summary>
        public IntSetting PreSyncSetting { get; private set; }

        public IntSetting PostSyncSetting { get; private set; }

        /// <summary>
        /// Read from the live setting on each access, not from the reading, so it follows the
        /// current setting value.
        /// </summary>
        public int ReferenceFileFrameCount
        {
            get { return _context.Settings.ReferenceFileFrameCount.Value; }
        }

        /// <summary>
        /// Only the text sheet from GetExportDataSheet is exported, with no summary sheet.
        /// </summary>
        public override bool IncludeSummarySheetInDataExport { get { return false; } }

        /// <summary>
        /// The paging and axis arguments are ignored; the full grid is always built, with colons
        /// removed and per-frame error detail rows included.
        /// </summary>
        public override object[,] GetGridData(int row = 0, int rowcount = -1, VerticalAxis vertAxis = default(VerticalAxis))
        {
            return GetGridData(true, true);
        }

        /// <summary>
        /// Get data as data[x,2]
        /// </summary>
        /// <returns></returns>
        public string[,] GetGridData(bool removeColon, bool includeErrorDetails)
        {
            // Display form (formatForExport false), so absent values appear as the
            // FormatSyncFrameValue placeholder rather than as blanks.
            var csvList = new List<string>(GetCsvResults(false, removeColon, includeErrorDetails));
            
            var gridData = new string[csvList.Count, 2];
            
            for (int i = 0; i < csvList.Count; i++)
            {
                // Every row from GetCsvResults has at least one comma from its format string, so
                // stringParts[1] exists. Values that contain commas themselves, such as a list of
                // several ranges or an error message, are split too; the loop below rejoins parts
                // 1 onward with ", " so column 1 holds the whole value again, e.g. parts ["Label",
                // "1 - 4", " 7"] become "1 - 4, 7".
                var stringParts = csvList[i].Split(',');
                gridData[i, 0] = stringParts[0];

                var builder = new StringBuilder();
                builder.Append(stringParts[1].TrimStart(' '));
                for (int j = 2; j < stringParts.Length; j++)
                {
                    builder.AppendFormat(", {0}", stringParts[j].TrimStart(' '));
                }
                gridData[i, 1] = builder.ToString();
            }

            return gridData;
        }

        /// <summary>
        /// Gets a collection containing <see cref="DataSet"/> objects which represent all datasets that would be exported.
        /// </summary>
        public override List<DataSet> AllDataSets
        {
            get
            {
                // A single text dataset is offered for export.
                return new List<DataSet>(new[] { new DataSet(DataType.Text) });
            }
        }

        /// <summary>
        /// Gets a data sheet for exporting.
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="selectedChannels"></param>
        /// <param name="progress">delegate to call periodically to report progress and check for cancellation</param>
        /// <returns>A spreadsheet.</returns>
        public override SheetView GetExportDataSheet(DataSet dataset, bool[] selectedChannels, MeasurementProgressEventHandler progress)
        {
            // Row 0 holds the result name, row 1 the field and value headers, and each CSV row
            // goes to row i + 2. The column count is that of the widest row after splitting on
            // commas, so a value with several ranges spreads across several columns instead of
            // being rejoined as in GetGridData.
            var sheet = new SheetView(Name);

            // Export form: missing counts and frames become empty strings, and "no skipped frames"
            // becomes "0" instead of the display placeholder.
            var csvList = new List<string>(GetCsvResults(true, true, true));

            int columnCount = 0;
            foreach (var row in csvList)
            {
                columnCount = Math.Max(columnCount, row.Split(',').Length);
            }

            // Two rows beyond the CSV rows hold the title and the header.
            sheet.RowCount = csvList.Count + 2;
            sheet.Tag = ExportSheetType.Text;
            sheet.ColumnCount = columnCount;
            sheet.Cells[0, 0].CellType = DataExportHelper2.TextCellType;
            sheet.Cells[0, 0].Text = Name;
            sheet.Cells[1, 0].CellType = DataExportHelper2.TextCellType;
            sheet.Cells[1, 0].Text = UserModelResources.ColumnHeader_Field;
            sheet.Cells[1, 1].CellType = DataExportHelper2.TextCellType;
            sheet.Cells[1, 1].Text = UserModelResources.ColumnHeader_Value;

            for (int i = 0; i < csvList.Count; i++)
            {
                var stringParts = csvList[i].Split(',');
                double tmp;
                // Only parts that fail to parse as a double are marked as text cells; numeric
                // parts keep the sheet's default cell type.
                if (!double.TryParse(stringParts[0], out tmp))
                {
                    sheet.Cells[i + 2, 0].CellType = DataExportHelper2.TextCellType;
                }
                sheet.Cells[i + 2, 0].Text = stringParts[0];

                for (int j = 1; j < stringParts.Length; j++)
                {
                    if (!double.TryParse(stringParts[j], out tmp))
                    {
                        sheet.Cells[i + 2, j].CellType = DataExportHelper2.TextCellType;
                    }
                    sheet.Cells[i + 2, j].Text = stringParts[j].TrimStart(' ');
                }
            }
            return sheet;
        }

        /// <summary>
        /// Returns true if the measurment passed (basically the opposite of Fail)
        /// This has to be explict in the abstract base becuase not all results have an Upper and Lower Limit
        /// </summary>
        public override bool PassedLimitChecks
        {
            // Channel 0 stands for the whole result; both per-channel checks return Passed, so
            // this property equals Passed.
            get { return InvokeServices.DoInvoke(() => { return PassedLowerLimitCheckOnChannel(0) && PassedUpperLimitCheckOnChannel(0); }); }
        }

        /// <summary>
        /// Returns true if the lower limit test passed.
        /// </summary>
        /// <returns>Just returns PassedLimitCheck.</returns>
        public override bool PassedLowerLimitCheckOnChannel(int ch)
        {
            // The channel argument is ignored; there is no separate lower limit, only the overall
            // Passed flag.
            return InvokeServices.DoInvoke(() => { return Passed; });
        }

        /// <summary>
        /// Returns true if the upper limit test passed.
        /// </summary>
        /// <returns>Just returns PassedLimitCheck.</returns>
        public override bool PassedUpperLimitCheckOnChannel(int ch)
        {
            // The channel argument is ignored, as in the lower-limit check.
            return InvokeServices.DoInvoke(() => { return Passed; });
        }

        public override SequenceResult GetSequenceResult(string errorMessage)
        {
            // Every comma-separated part of every export-form row becomes its own entry, so labels
            // and values mostly alternate, but a value that contains commas adds extra entries.
            var list = new List<string>();

            foreach (string row in GetCsvResults(true, true, true))
            {
                var stringParts = row.Split(',');
                list.AddRange(stringParts.Select(part => String.IsNullOrEmpty(part) ? String.Empty : part));
            }

            // The pass flag comes from PassedLimitChecks and the user pass flag from
            // ResultKind.UserPassed.
            return new SequenceResult(
                InputIndex,
                ResultID,
                Name,
                list.ToArray(),
                ViewType,
                Measurement.SignalPathName,
                Measurement.Name, 
                MeasurementType.CompareBitstreams, 
                errorMessage,
                PassedLimitChecks,
                ResultKind.UserPassed.Value);
        }

        /// <summary>
        /// Negative frame numbers mean no value and are rendered through UnitServices with
        /// ReferencedValues.Empty and NaN, the placeholder used across display and report rows; for
        /// example -1 gives the placeholder and 12 gives "12".
        /// </summary>
        private static string FormatSyncFrameValue(int frameValue)
        {
            if (frameValue < 0)
            {
                return UnitServices.GetString(ReferencedValues.Empty, Double.NaN, Unit.None, Unit.None);
            }

            return frameValue.ToString();
        }

        /// <summary>
        /// Index of the error frame number row in GetCsvResults output: rows 0 to 4 are the
        /// reference count, received count, valid sync range, skipped range and error or excluded
        /// range, each branch yielding exactly one row, so row 5 is the error frame number and row
        /// 6 its description. Adding or reordering rows must keep this value in step.
        /// </summary>
        public int ErrorRowIndex { get { return 5; } }

        /// <summary>
        /// A frame is valid when it lies within the reading's start and last sync frames inclusive
        /// and no non-skipped error record names it. Example: sync frames 10 to 20 with an error at
        /// 15 leave 10 to 14 and 16 to 20 valid. Each call re-reads the sync frames and builds a
        /// new InvalidFrames collection from the latest reading.
        /// </summary>
        private bool IsValidFrame(int frameNum)
        {
            if (frameNum >= FirstSyncFrame && frameNum <= LastSyncFrame)
            {
                foreach (ICompareEncodedBitstreamError info in InvalidFrames)
                {
                    if (info.ErrorFrame == frameNum)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when any skipped-frame record names this frame.
        /// </summary>
        private bool IsSkippedFrame(int frameNum)
        {
            return SkippedFrames.Cast<ICompareEncodedBitstreamError>().Any(info => info.ErrorFrame == frameNum);
        }

        /// <summary>
        /// True only for a frame that has a non-skipped error record and lies outside the band
        /// PreFramesSync to ReferenceFileFrameCount minus PostFramesSync, both ends inclusive.
        /// Example: pre 5, count 100, post 5 give the band 5 to 95; an error at frame 3 or 97 is
        /// reported here, an error at 50 is not.
        /// </summary>
        private bool IsErrorFrameInExcludedBand(int frameNum)
        {
            int start = _context.Settings.PreFramesSync.Value;
            int end = _context.Settings.ReferenceFileFrameCount.Value - _context.Settings.PostFramesSync.Value;
            foreach (ICompareEncodedBitstreamError info in InvalidFrames)
            {
                if (info.ErrorFrame == frameNum)
                {
                    if (info.ErrorFrame < start || info.ErrorFrame > end)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// With removeColon set every colon in the resource label is removed, e.g. "Frame Count:"
        /// becomes "Frame Count"; otherwise the label is returned as is.
        /// </summary>
        private static string FormatLabel(string label, bool removeColon)
        {
            if (!removeColon)
            {
                return label;
            }

            return label.Replace(":", String.Empty);
        }
        /// <summary>
        /// Separator passed to FormatRangeString; its presence in the formatted text is also how
        /// GetCsvResults and the report tell a span of frames from single frames.
        /// </summary>
        private const string RangeString = " - ";

        /// <summary>
        /// This will get a list of the results which is exactly what will be displayed for CSV and is the same format as used by
        /// GetSequenceResult except it does not concatenate the results into one row.
        /// The intention is that this is used to display human readable results in which case concatenation is problematic.
        /// </summary>
        /// <returns></returns>
        private IEnumerable<string> GetCsvResults(bool formatForExport, bool removeColon = true, bool includeErrorDetails = true)
        {
            // Each yield is one "label,value" row, and the comma is what consumers split on.
            yield return string.Format("{0},{1}", FormatLabel(UserModelResources.ReferenceFileFrameCount, removeColon), ReferenceFileFrameCount);
            // For export a negative received count becomes an empty cell; for display it becomes
            // the FormatSyncFrameValue placeholder.
            yield return string.Format("{0},{1}", FormatLabel(UserModelResources.ReceivedFrameCount, removeColon), formatForExport ? (ReceivedFrameCount >= 0 ? ReceivedFrameCount.ToString() : string.Empty) : FormatSyncFrameValue(ReceivedFrameCount));
            
            string rangeStr, labelStr;

            var firstSync = FirstSyncFrame;
            var lastSync = LastSyncFrame;
            // A negative FirstSyncFrame means no sync was found. Otherwise the bound passed is
            // LastSyncFrame + 1, the same one-past convention used for skipped frames below, so
            // the last sync frame is covered.
            if (firstSync >= 0)
            {
                rangeStr = CoreUtils.FormatRangeString(IsValidFrame, lastSync + 1, i => i.ToString(), RangeString);
                // A comma in the formatted text means more than one range, which selects the
                // plural label.
                labelStr = rangeStr.Contains(",") ? UserModelResources.ValidSyncFrameRanges : UserModelResources.ValidSyncFrameRange;
                yield return string.Format("{0},{1}", FormatLabel(labelStr, removeColon), rangeStr);
            }
            else
            {
                // No sync: export writes an empty value, display writes the placeholder.
                yield return string.Format("{0},{1}", FormatLabel(UserModelResources.ValidSyncFrameRange, removeColon), formatForExport ? string.Empty : FormatSyncFrameValue(firstSync));
            }

            if (SkippedFrames.Count == 0)
            {
                // No skipped frames: export writes "0", display writes the placeholder.
                yield return string.Format("{0},{1}", FormatLabel(UserModelResources.SkippedFrameRange, removeColon), formatForExport ? "0" : FormatSyncFrameValue(-1));
            }
            else
            {
                // The scan bound here is one past the highest skipped frame number, so every
                // skipped frame falls inside the scan.
                rangeStr = CoreUtils.FormatRangeString(IsSkippedFrame, SkippedFrames.Cast<ICompareEncodedBitstreamError>().Max(info => info.ErrorFrame) + 1, i => i.ToString(), RangeString);
                labelStr = rangeStr.Contains(",") ? UserModelResources.SkippedFrameRanges : UserModelResources.SkippedFrameRange;
                yield return string.Format("{0},{1}", FormatLabel(labelStr, removeColon), rangeStr);
            }
            
            // Excluded error frames are scanned up to ReferenceFileFrameCount. When the text
            // contains the " - " separator the label names error frame range(s); otherwise,
            // including when the text is empty, the ExcludedErrorFrames label is used.
            rangeStr = CoreUtils.FormatRangeString(IsErrorFrameInExcludedBand, ReferenceFileFrameCount, i => i.ToString(), RangeString);
            if (rangeStr.Contains(RangeString))
            {
                labelStr = rangeStr.Contains(",") ? UserModelResources.ErrorFrameRanges : UserModelResources.ErrorFrameRange;
            }
            else
            {
                labelStr = UserModelResources.ExcludedErrorFrames;
            }

            // Empty text means no non-skipped error fell outside the band; export leaves the value
            // blank and display shows the placeholder.
            if (string.IsNullOrEmpty(rangeStr))
            {
                yield return string.Format("{0},{1}", FormatLabel(labelStr, removeColon), formatForExport ? string.Empty : FormatSyncFrameValue(-1));
            }
            else
            {
                yield return string.Format("{0},{1}", FormatLabel(labelStr, removeColon), rangeStr);    
            }

            // Error comes from GetErrorInfo, and each access of Error builds a new wrapper, so
            // this row and the next each run GetErrorInfo again.
            yield return string.Format("{0},{1}", FormatLabel(UserModelResources.ErrorFrameNumber, removeColon), formatForExport ? (Error.ErrorFrame >= 0 ? Error.ErrorFrame.ToString() : string.Empty) : FormatSyncFrameValue(Error.ErrorFrame));
            // Display shows the placeholder for an empty message, while export writes the message
            // as is, even when empty.
            yield return string.Format("{0},{1}", FormatLabel(UserModelResources.ErrorFrameDescription, removeColon), string.IsNullOrEmpty(Error.ErrorMessage) && !formatForExport ? FormatSyncFrameValue(-1) : Error.ErrorMessage);
            // Detail rows list every skipped record and then every non-skipped record, each as
            // "label, (frame) message"; a comma inside a message splits it further in the
            // consumers.
            if (includeErrorDetails)
            {
                foreach (ICompareEncodedBitstreamError info in SkippedFrames)
                {
                    yield return string.Format("{0}, ({1}) {2}", FormatLabel(ResourceService.GetString(ReportLabel.Name), removeColon), info.ErrorFrame, info.ErrorMessage);
                }
                foreach (ICompareEncodedBitstreamError info in InvalidFrames)
                {
                    yield return string.Format("{0}, ({1}) {2}", FormatLabel(ResourceService.GetString(ReportLabel.Name), removeColon), info.ErrorFrame, info.ErrorMessage);
                }
            }
        }

        /// <summary>
        /// The main error from GetErrorInfo goes first with the SequenceFail image, or placeholder
        /// rows when its frame is -1. Then every skipped record follows, then each non-skipped
        /// record whose frame differs from the main error's frame, so the main error is not listed
        /// twice.
        /// </summary>
        private void SerializeErrorForReport(ReportSection.MeterResult meterResult)
        {
            var error = Error;
            if (error.ErrorFrame == -1)
            {
                meterResult.Add(ReportLabel.ErrorFrameNumberColumn, UserModelResources.ErrorFrameNumber, FormatSyncFrameValue(-1), UserModelImageDescriptor.None);
                meterResult.Add(ReportLabel.ErrorFrameDescriptionColumn, UserModelResources.ErrorFrameDescription, FormatSyncFrameValue(-1), UserModelImageDescriptor.None);
            }
            else
            {
                SerializeErrorDetails(meterResult, error, UserModelImageDescriptor.SequenceFail);
            }

            foreach (ICompareEncodedBitstreamError info in SkippedFrames)
            {
                SerializeErrorDetails(meterResult, info, UserModelImageDescriptor.None);
            }
            foreach (ICompareEncodedBitstreamError info in InvalidFrames)
            {
                if (info.ErrorFrame != error.ErrorFrame)
                {
                    SerializeErrorDetails(meterResult, info, UserModelImageDescriptor.None);
                }
            }
        }

        /// <summary>
        /// The frame number is always written; the message, reference data and error data are added
        /// only when the message is non-empty, with the data words formatted as hex by
        /// FormatErrorData.
        /// </summary>
        private static void SerializeErrorDetails(ReportSection.MeterResult meterResult, ICompareEncodedBitstreamError info, UserModelImageDescriptor imageDescriptor)
        {
            meterResult.Add(ReportLabel.ErrorFrameNumber, string.Empty, info.ErrorFrame.ToString(), imageDescriptor);
            if (!string.IsNullOrEmpty(info.ErrorMessage))
            {
                meterResult.Add(ReportLabel.Name, string.Empty, info.ErrorMessage, imageDescriptor);
                meterResult.Add(ReportLabel.ReferenceData, string.Empty, FormatErrorData(info.ReferenceData), imageDescriptor);
                meterResult.Add(ReportLabel.ErrorData, string.Empty, FormatErrorData(info.ErrorData), imageDescriptor);
            }
        }

        public override bool IncludeReportImage { get { return true; } }

        /// <summary>
        /// Report rows mirror GetCsvResults in display form. When ReceivedFrameCount is negative,
        /// all four frame rows get placeholders. The error rows follow, then the result is added to
        /// the section and the same object is returned.
        /// </summary>
        public override ReportSection.Result SerializeReportSummary(ReportSection section, ISequenceResult sequenceResult, LimitEvalType limitEval)
        {
            // The field name and index come from the config passed to the constructor.
            var meterResult = new ReportSection.MeterResult(
                ResultID, Name, ViewType, _resultConfig.FieldName, _resultConfig.FieldNameIndex, limitEval, GetMeasuredTime(),
                true, null);

            meterResult.Add(ReportLabel.ReferenceFileFrameCount, UserModelResources.ReferenceFileFrameCount, ReferenceFileFrameCount.ToString(), UserModelImageDescriptor.None);
            // A non-negative received count means a reading exists, so the sync, skipped and
            // excluded ranges are worked out as in GetCsvResults.
            if (ReceivedFrameCount >= 0)
            {
                meterResult.Add(ReportLabel.ReceivedFrameCount, UserModelResources.ReceivedFrameCount, ReceivedFrameCount.ToString(), UserModelImageDescriptor.None);

                string rangeStr, labelStr;

                var firstSync = FirstSyncFrame;
                var lastSync = LastSyncFrame;
                if (firstSync >= 0)
                {
                    rangeStr = CoreUtils.FormatRangeString(IsValidFrame, lastSync + 1, i => i.ToString(), RangeString);
                    labelStr = rangeStr.Contains(",") ? UserModelResources.ValidSyncFrameRanges : UserModelResources.ValidSyncFrameRange;
                    meterResult.Add(ReportLabel.ValidSyncFrames, labelStr, rangeStr, UserModelImageDescriptor.None);
                }
                else
                {
                    meterResult.Add(ReportLabel.ValidSyncFrames, UserModelResources.ValidSyncFrameRange, FormatSyncFrameValue(firstSync), UserModelImageDescriptor.None);
                }

                if (SkippedFrames.Count == 0)
                {
                    meterResult.Add(ReportLabel.SkippedFrames, UserModelResources.SkippedFrameRange, FormatSyncFrameValue(-1), UserModelImageDescriptor.None);
                }
                else
                {
                    rangeStr = CoreUtils.FormatRangeString(IsSkippedFrame, SkippedFrames.Cast<ICompareEncodedBitstreamError>().Max(info => info.ErrorFrame) + 1, i => i.ToString(), RangeString);
                    labelStr = rangeStr.Contains(",") ? UserModelResources.SkippedFrameRanges : UserModelResources.SkippedFrameRange;
                    meterResult.Add(ReportLabel.SkippedFrames, labelStr, rangeStr, UserModelImageDescriptor.None);
                }

                rangeStr = CoreUtils.FormatRangeString(IsErrorFrameInExcludedBand, ReferenceFileFrameCount, i => i.ToString(), RangeString);
                if (rangeStr.Contains(RangeString))
                {
                    labelStr = rangeStr.Contains(",") ? UserModelResources.ErrorFrameRanges : UserModelResources.ErrorFrameRange;
                }
                else
                {
                    labelStr = UserModelResources.ExcludedErrorFrames;
                }

                // An empty range text, meaning no error fell outside the band, is shown as the
                // placeholder.
                meterResult.Add(ReportLabel.ExcludedFrames, labelStr, string.IsNullOrEmpty(rangeStr) ? FormatSyncFrameValue(-1) : rangeStr, UserModelImageDescriptor.None);
            }
            else
            {
                meterResult.Add(ReportLabel.ReceivedFrameCount, UserModelResources.ReceivedFrameCount, FormatSyncFrameValue(-1), UserModelImageDescriptor.None);
                meterResult.Add(ReportLabel.ValidSyncFrames, UserModelResources.ValidSyncFrameRange, FormatSyncFrameValue(-1), UserModelImageDescriptor.None);
                meterResult.Add(ReportLabel.SkippedFrames, UserModelResources.SkippedFrameRange, FormatSyncFrameValue(-1), UserModelImageDescriptor.None);
                meterResult.Add(ReportLabel.ExcludedFrames, UserModelResources.ErrorFrameRange, FormatSyncFrameValue(-1), UserModelImageDescriptor.None);
            }

            SerializeErrorForReport(meterResult);
            section.AddResult(meterResult);
            return meterResult;
        }

        /// <summary>
        /// Each value is printed as four hex digits of its 16-bit form, comma-separated; e.g. {10,
        /// -1} gives "000A, FFFF". A null or empty array gives an empty string.
        /// </summary>
        private static string FormatErrorData(short[] values)
        {
            if (values == null || values.Length == 0)
            {
                return string.Empty;
            }

            var builder = new StringBuilder(values[0].ToString("X4"));
            for (int i = 1; i < values.Length; i++)
            {
                builder.AppendFormat(", {0}", values[i].ToString("X4"));
            }

            return builder.ToString();
        }

        /// <summary>
        /// Determines if the result has an upper limit that can be enabled or disabled.
        /// </summary>
        public override bool IsUpperLimitEnabled
        {
            // This result has no user-settable limits; pass or fail comes from
            // ResultKind.CheckPassedLimits through Passed.
            get { return false; }
        }

        public override bool IsLowerLimitEnabled
        {
            get { return false; }
        }

        /// <summary>
        /// One acquisition per comparison.
        /// </summary>
        public override int AcquisitionCount { get { return 1; } }

        #endregion

        /// <summary>
        /// <see cref="ResultBase.HasDataSet"/>
        /// </summary>
        protected override bool HasDataSet(int dataSetIndex)
        {
            // With no comparison data, or only the default reading that stands before any
            // comparison, there is nothing to export.
            var readingData = LatestReading.AsBitstreamCompareData();
            if (readingData == null || CompareBitstreamMetaData.Default.Equals(readingData))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the data set names, which may also include the "All Data Sets" dataset name.
        /// </summary>
        /// <param name="includeAllDataSets">Specify true to include the All Data Sets name (when present).</param>
        /// <returns>A list of data set names.</returns>
        public override string[] GetDataSetNames(bool includeAllDataSets)
        {
            // When the config holds data, the names are the optional "all data sets" name followed
            // by a single text dataset named from the DataType.Text resource and the number 1;
            // otherwise the base class supplies them.
            if (_resultConfig.Data.Value != null)
            {
                var result = new List<string>();

                if (includeAllDataSets)
                {
                    result.Add(DalleVex.FenmeVio.UserModel.Properties.UserModelResources.AllDataSets);
                }

                result.Add(string.Format("{0} {1}", ResourceService.GetString(DataType.Text), 1));

                return result.ToArray();
            }

            return base.GetDataSetNames(includeAllDataSets);
        }

        /// <summary>
        /// Importing data is not supported for this result; this method does nothing.
        /// </summary>
        /// <param name="fileName">The full path to the file.</param>
        /// <param name="resultid">Result id of the result with the reading being imported</param>
        /// <param name="notes">Result notes to be included wit the results</param>
        /// <param name="progress">delegate to call periodically to report progress and check for cancellation</param>
        internal override void ImportData(string fileName, MeasurementProgressEventHandler progress, long resultid, string notes = null) { }


        /// <summary>
        /// Each of these reads the latest reading on every access, so values change as new
        /// comparisons arrive.
        /// </summary>
        public int ReceivedFrameCount { get { return InvokeServices.DoInvoke(() => { return LatestReading.AsBitstreamCompareData().ReceivedFrameCount; }); } }
        public int FirstSyncFrame { get { return InvokeServices.DoInvoke(() => { return LatestReading.AsBitstreamCompareData().StartFrame; }); } }
        public int LastSyncFrame { get { return InvokeServices.DoInvoke(() => { return LatestReading.AsBitstreamCompareData().LastFrame; }); } }
        /// <summary>
        /// Any limit status other than Fail, including one with no limits evaluated, counts as
        /// passed.
        /// </summary>
        public bool Passed { get { return InvokeServices.DoInvoke(() => { return !(ResultKind.CheckPassedLimits(null) == LimitStatus.Fail); }); } }


        /// <summary>
        /// This gets the error information for the speficied measurement setup result.
        /// </summary>
        /// <returns>A structure containing the information.</returns>
        /// <remarks>The measurement setup result must be updated for current information.</remarks>
        internal CompareBitstreamErrorInfo GetErrorInfo()
        {
            // No error list in the reading means no error to report.
            var errors = LatestReading.AsBitstreamCompareData().Errors;
            if (errors == null)
            {
                return CompareBitstreamErrorInfo.None;
            }

            // Returns the first record in reading order, skipped or not, whose frame lies strictly
            // between PreFramesSync and ReferenceFileFrameCount minus PostFramesSync. Example: pre
            // 5, count 100, post 5 accept frames 6 to 94, so an error at frame 3 is passed over;
            // if no record qualifies, None is returned.
            int start = _context.Settings.PreFramesSync.Value;
            int end = _context.Settings.ReferenceFileFrameCount.Value - _context.Settings.PostFramesSync.Value;
            foreach (var info in errors)
            {
                if (info.ErrorFrame > start && info.ErrorFrame < end)
                {
                    return info;
                }
            }

            return CompareBitstreamErrorInfo.None;
        }

        /// <summary>
        /// Each access builds new wrappers from the latest reading; InvalidFrames holds the records
        /// whose SkippedFrame flag is false, and SkippedFrames those where it is true.
        /// </summary>
        public ICompareEncodedBitstreamError Error { get { return InvokeServices.DoInvoke(() => { return new CompareEncodedBitstreamError(GetErrorInfo()); }); } }
        public ICompareEncodedBitstreamErrorCollection InvalidFrames { get { return InvokeServices.DoInvoke(() => { return new CompareEncodedBitstreamErrorCollection(LatestReading.AsBitstreamCompareData().Errors, false); }); } }
        public ICompareEncodedBitstreamErrorCollection SkippedFrames { get { return InvokeServices.DoInvoke(() => { return new CompareEncodedBitstreamErrorCollection(LatestReading.AsBitstreamCompareData().Errors, true); }); } }

        public override bool HasGraphProperties
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The base help id is used when it is nonzero; otherwise the compare-bitstream help topic
        /// is used.
        /// </summary>
        public override HelpContextId HelpId
        {
            get
            {
                HelpContextId helpId = base.HelpId;
                if (helpId == 0)
                {
                    return DalleVex.FenmeVio.UserModel.HelpContextId.CompareBitstreamToReference;
                }
                return helpId;
            }
        }

        /// <summary>
        /// This class encapsulates the detailed information about an individual bitstream error.
        /// </summary>
        private class CompareEncodedBitstreamError : MarshalByRefObject, ICompareEncodedBitstreamError
        {
            /// <summary>
            /// The wrapped record; every property reads from it on demand.
            /// </summary>
            private readonly CompareBitstreamErrorInfo _errorInfo;

            public CompareEncodedBitstreamError(CompareBitstreamErrorInfo errorInfo)
            {
                _errorInfo = errorInfo;
            }

            public int ErrorFrame { get { return _errorInfo.ErrorFrame; } }

            /// <summary>
            /// Exposes the record's ErrorFrameWordIndex under the offset name.
            /// </summary>
            public int ErrorFrameWordOffset { get { return _errorInfo.ErrorFrameWordIndex; } }

            /// <summary>
            /// Each word is shifted right by 15 bits, keeping the sign for negative values, then
            /// cast to short, which keeps the low 16 bits of the shifted value; e.g. 98304 &gt;&gt;
            /// 15 gives 3. A null array gives an empty array.
            /// </summary>
            private static short[] ConvertErrorData(int[] errorWords)
            {
                if (errorWords == null)
                {
                    return new short[0];
                }

                var result = new short[errorWords.Length];
                for (int i = 0; i < errorWords.Length; i++)
                {
                    result[i] = (short)(errorWords[i] >> 15);
                }

                return result;
            }

            public short[] ErrorData { get { return ConvertErrorData(_errorInfo.ErrorData); } }

            public short[] ReferenceData { get { return ConvertErrorData(_errorInfo.ReferenceData); } }

            public string ErrorMessage
            {
                get
                {
                    // A null or empty message becomes string.Empty; otherwise the message is
                    // cloned.
                    return (string.IsNullOrEmpty(_errorInfo.ErrorMessage)) ? string.Empty : (string)_errorInfo.ErrorMessage.Clone();
                }
            }
        }

        /// <summary>
        /// This class encapsulates a collection of bitstream error information.
        /// </summary>
        private class CompareEncodedBitstreamErrorCollection : MarshalByRefObject, ICompareEncodedBitstreamErrorCollection
        {
            /// <summary>
            /// Holds, in input order, only the records whose SkippedFrame flag matches the
            /// constructor's skippedFrames argument.
            /// </summary>
            private readonly List<CompareEncodedBitstreamError> _errors = new List<CompareEncodedBitstreamError>();

            public CompareEncodedBitstreamErrorCollection(IEnumerable<CompareBitstreamErrorInfo> errorInfos, bool skippedFrames)
            {
                _errors = new List<CompareEncodedBitstreamError>();
                // A null error list gives an empty collection.
                if (errorInfos != null)
                {
                    foreach (var item in errorInfos)
                    {
                        // This is the same as item.SkippedFrame == skippedFrames.
                        if ((skippedFrames && item.SkippedFrame) || (!skippedFrames && !item.SkippedFrame))
                        {
                            _errors.Add(new CompareEncodedBitstreamError(item));
                        }
                    }
                }
            }

            public IEnumerator GetEnumerator()
            {
                return InvokeServices.DoInvoke(() => { return _errors.GetEnumerator(); });
            }

            public ICompareEncodedBitstreamError this[int index]
            {
                get
                {
                    return InvokeServices.DoInvoke(() =>
                        {
                            // The index is passed to UserModelUtils.CheckRange with the count
                            // before the list is indexed.
                            UserModelUtils.CheckRange(index, _errors.Count);
                            return _errors[index];
                        });
                }
            }

            public int Count { get { return InvokeServices.DoInvoke(() => { return _errors.Count; }); } }
        }
    }
}
