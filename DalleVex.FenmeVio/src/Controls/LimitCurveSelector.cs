/*
 * Handles limit-offset curve signals. An imported file is parsed into channel data in the current
 * graph's X display unit, re-exported as a temporary CSV, added to the blob store and selected. A
 * new curve starts as a flat two-point table that is opened in the EQ table editor. When the
 * editor commits, the edited table is written to a temp CSV and either stored as a new blob or
 * used to replace the edited one. The result delegate is called again at each use, so every step
 * sees the current graph settings.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    internal class LimitCurveSelector : BlobHandleSignalSelector
    {
        private const HelpContextId HelpId = HelpContextId.GraphLimit;

        /// <summary>
        /// Read at every use rather than cached, so axis unit, range and compatible names follow
        /// the current result configuration.
        /// </summary>
        private readonly Func<DataResultConfigKind> _getResult;
        /// <summary>
        /// Optional; when null, a new curve's X range comes only from the graph axis.
        /// </summary>
        private readonly Func<OmDataChannelCollection> _getLoadData;

        public LimitCurveSelector(Func<DataResultConfigKind> getResult, BlobHandleSelector handleSelector,
                                      Control parentControl, ICustomKind_ReadOnly<ReferencedValues> unitReferences, 
                                      Func<OmDataChannelCollection> getLoadData = null)
            : base(handleSelector, parentControl, unitReferences)
        {
            _getResult = getResult;
            _getLoadData = getLoadData;
        }

        protected override IEnumerable<string> GetCompatibleBlobNames()
        {
            return GraphLimit.GetCompatibleLimitOffsetCurves(_getResult());
        }

        public override bool CanCreateNewSignals => true;

        /// <summary>
        /// The file is parsed first, with the axis display unit, so the blob stored later is the
        /// re-exported data, not the raw file.
        /// </summary>
        public override void LoadSignalFile(string fileName, bool selectIntoGenerator, bool replaceFile)
        {
            string tempFilePath = null;

            try
            {
                // get the unit type for the table
                var result = _getResult();
                var graph = result.Graph;
                var unit = graph.XAxis.DisplayUnit.Value;

                // get the table from the file
                ChannelData data = LimitCurve.ParseOffsetFile(fileName, unit, UnitRefs.Value, false);

                var ext = ".csv";
                var name = Path.GetFileNameWithoutExtension(fileName);
                const BlobType blobType = BlobType.LimitCurve;
                
                // An Excel source is converted to CSV and its path kept in tempFilePath, so the
                // finally block removes only that converted copy.
                bool isCsv = CsvImporter.TryParseCsv(fileName);
                if (!isCsv)
                    fileName = tempFilePath = OmManager.ConvertExcelToCsv(fileName);

                // The temp file keeps the source name without its extension plus ".csv", so the
                // blob is named after the imported file.
                fileName = SaveOffsetToTempFile(data, UnitRefs.Value, name, ext);

                // add it to the blob store
                BlobHandle handle = BlobStore.Instance.AddBlobFromFile(fileName, blobType, replaceFile);
                SelectSignalHandle(handle);
            }
            catch (BlobHandleExistsException cex)
            {
                // if replacing is requested, replace them with the new file
                if (replaceFile)
                {
                    // Exceptions thrown inside this catch clause bypass the sibling catch clauses
                    // and reach the caller; the finally block still runs.
                    OmManager.Instance.ReplaceBlobs(
                        cex.BlobHandleMatchesByName.Concat(cex.BlobHandleMatchesByContent), fileName);
                }

                if (cex.MatchesByName)
                    throw (APError.BLOB_WITH_NAME_EXISTS).MakeException();

                if (cex.MatchesByContent)
                    throw (APError.BLOB_WITH_CONTENT_EXISTS).MakeException();
                
            }
            catch (APException ex)
            {
                // Reported here, not rethrown, so the caller sees a normal return.
                ErrorService.ReportError(ex);
            }
            catch (Exception ex)
            {
                ErrorService.ReportError((APError.IMPORT_FAILED_CLASSNAMETAG).MakeException(ex));
            }
            finally
            {
                if (!string.IsNullOrEmpty(tempFilePath) && File.Exists(tempFilePath))
                    File.Delete(tempFilePath);
            }
        }

        public override void CreateNewSignalDefinition(bool selectIntoGenerator)
        {
            InitEqGraphSettings();
            var result = _getResult();

            var min = result.Graph.XAxis.Minimum.Value;
            var max = result.Graph.XAxis.Maximum.Value;
            var xUnit = result.Graph.XAxis.DisplayUnit.Value;
            var isLog = result.Graph.XAxis.IsLog.Value;

            if (_getLoadData != null)
            {
                // Any failure while reading load-data extents is swallowed, leaving the axis
                // minimum and maximum in place.
                try
                {
                    var extents = _getLoadData().MinMaxXValidChannels;
                    // A log axis takes the smallest positive X. With extents Min -5, PosMin 0.1
                    // and Max 1000, it uses 0.1..1000, while a linear axis uses -5..1000.
                    if (isLog)
                    {
                        min = extents.PosMin;
                        max = extents.Max;
                    }
                    else
                    {
                        min = extents.Min;
                        max = extents.Max;
                    }
                }
                catch
                {
                }
            }
            
            // Two points at min and max with Y values of 0 dB give a flat zero-offset line across
            // the range.
            var data = new ChannelData(
                new[] {min, max},
                new double[2],
                xUnit,
                Unit.Db,
                isLog);

            // Passing a null handle makes the commit callback create a new blob instead of
            // replacing one.
            EditEqTable(data, null, HelpId);
        }

        internal static string SaveOffsetToTempFile(ChannelData data, IReferencedValues unitRefs, string baseFileName, string ext)
        {
            string tempPath = Path.GetTempPath();
            // Invalid filename characters are stripped after the extension is dropped. The
            // caller's extension is appended only after any truncation.
            string fileName = FilePath.StripInvalidFileChars(Path.GetFileNameWithoutExtension(baseFileName));

            const int MaxPath = 260;

            // The name is shortened only when it exceeds 250 characters. With a 30-character temp
            // path and a 300-character name, it is cut to 260 - 30 - 10 = 220 characters.
            if (fileName.Length > MaxPath - 10)
                fileName = fileName.Substring(0, MaxPath - tempPath.Length - 10);

            fileName = fileName + ext;
            string tempFilePath = Path.Combine(tempPath, fileName);

            // The caller owns the written file and is responsible for deleting it.
            DataExportHelper.ExportOffsetData(data, tempFilePath, unitRefs);
            return tempFilePath;
        }

        /// <summary>
        /// Called by the EQ table dialog on commit. An existing handle keeps its name; otherwise
        /// the user is prompted, with a unique default limit-curve name offered.
        /// </summary>
        private void CommitEditChanges(OmDataArray data, Unit xUnit, Unit yUnit, bool isXLog, bool isYLog,
            BlobHandle bh, IWin32Window parentWindow)
        {
            string name;
            BlobType type;
            if (bh != null)
            {
                type = BlobType.LimitCurve;
                name = bh.Name;
            }
            else
            {
                type = BlobType.LimitCurve;
                name = BlobStore.GetUniqueBlobDefinitionName(DalleVex.FenmeVio.Properties.Resources.NewLimitCurveName, BlobType.LimitCurve);
                name = InputForm.InputBox(DalleVex.FenmeVio.Properties.Resources.NewLimitCurveNamePrompt, DalleVex.FenmeVio.Properties.Resources.NewLimitCurveTitle, true, name, null, null, parentWindow);
            }

            const string ext = ".csv";

            // This check sits outside the try, so an empty name throws to the dialog's caller
            // before any file is written.
            if (string.IsNullOrEmpty(name))
                throw (APError.FILENAME_MAY_NOT_BE_EMPTY).MakeException();

            string filePath = string.Empty;
            try
            {
                var creatingData = new ChannelData(
                    (double[])data.XValues,
                    (double[])data.YValues,
                    xUnit,
                    yUnit,
                    isXLog,
                    isYLog);
                
                filePath = SaveOffsetToTempFile(creatingData, UnitRefs.Value, name, ext);

                // A new blob is added without replacement and selected only if its name differs
                // from the current selection.
                if (bh == null)
                {
                    var newBlob = BlobStore.Instance.AddBlobFromFile(filePath, type, false);
                    if (!newBlob.MatchesName(SelectedSignal))
                        SelectedSignal = newBlob.Name;
                }
                else
                {
                    // The selection becomes the temp file's name, which is the chosen name plus
                    // ".csv".
                    OmManager.Instance.ReplaceBlobs(new[] { bh }, filePath);
                    SelectedSignal = Path.GetFileName(filePath);
                }
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex);
            }
            catch (BlobHandleExistsException ex)
            {
                // The helper decides whether to replace. If it did and nothing was selected, the
                // first content match, then the first name match, is used as the reference.
                BlobHandle handle = SelectedBlobHandle;
                if (DalleVex.Common.Controls.Utility.HandleBlobExistsExceptionAndDoReplaceIfRequested(ex, filePath))
                {
                    if (handle == null)
                    {
                        if (ex.BlobHandleMatchesByContent.Length > 0)
                            handle = ex.BlobHandleMatchesByContent[0];
                        else if (ex.BlobHandleMatchesByName.Length > 0)
                            handle = ex.BlobHandleMatchesByName[0];
                    }

                    // Reselect the signal causing the signal to reload from the blob store
                    var list = BlobStore.Instance.GetBlobsOfType(handle.Type);
                    // Finding the stored blob by digest or name and reselecting it makes the
                    // selector reload from the blob store.
                    foreach (BlobHandle blob in list)
                    {
                        if (blob.MatchesDigest(handle.Digest) || blob.MatchesName(handle.Name))
                        {
                            SelectedSignal = blob.Name;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorService.ReportError((APError.IMPORT_FAILED_CLASSNAMETAG).MakeException(ex));
            }
            finally
            {
                // filePath is still empty if saving never happened; File.Exists is false for an
                // empty string, so nothing is deleted then.
                if (File.Exists(filePath))
                    File.Delete(filePath);
            }
        }

        private void InitEqGraphSettings()
        {
            var result = _getResult();

            OmManager.Instance.Statebase.InitializeLimitOffsetEqGraph(result.Graph.XAxis);
        }

        internal bool EditEqTable(ChannelData data, BlobHandle bh, HelpContextId helpId)
        {
            // Captured before InitEqGraphSettings reinitialises the statebase graph, so the dialog
            // receives the prior settings.
            var origEqGraph = OmManager.Instance.Statebase.LimitOffsetEqGraph;

            InitEqGraphSettings();

            // The commit lambda binds the edited handle and the owner form. In the label, "{{0}}"
            // becomes a literal "{0}", so an axis named "X" gives "X ({0})" for the dialog to
            // fill.
            using (var dlg = new EditEQTableDialog(
                data,
                data.XUnit,
                data.YUnit,
                Unit.Linear,
                UnitRefs,
                EQType.DirectUserValues,
                true,
                (d, x, y, xlog, ylog, prompt) => CommitEditChanges(d, x, y, xlog, ylog, bh, ParentControl.FindOwnerForm()),
                origEqGraph,
                null,
                helpId,
                $"{_getResult().Graph.XAxis.AxisName.Value} ({{0}})",
                 false) { Text = DalleVex.FenmeVio.Properties.Resources.EditLimitOffsetCurveTitle })
            {
                // True only when the dialog closes with OK.
                return dlg.ShowDialog(ParentControl.FindOwnerForm()) == DialogResult.OK;
            }
        }
    }
}
