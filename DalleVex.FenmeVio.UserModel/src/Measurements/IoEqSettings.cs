/*
 * Lets callers read and change one EQ curve setting, for input or output: selecting an EQ table by
 * name, loading curves from files, saving edited curves back into the blob store, and writing the
 * setting into a report. The current table, handle, unit references and flags come in as read-only
 * state objects. Selections leave through the select callback and file loads through the load
 * callback. Static helpers parse and check EQ files: exactly one channel, at least two points,
 * values converted to ratio and to the axis unit, sorted by X with no duplicate X. The constructor
 * subscribes to the static BlobStore.Changed event, so Dispose must be called to detach the
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Processing.Vector;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class IoEqSettings : MarshalByRefObject, IEqSettings, IDisposable
    {
        /// <summary>
        /// Returned by both value properties when no table is loaded, so callers get an empty array
        /// rather than null.
        /// </summary>
        private static readonly double[] EmptyArray = new double[] {};

        private readonly IBoolKind_ReadOnly _channelsExceeded;
        private readonly Action<BlobHandle> _selectEqTable;
        /// <summary>
        /// Takes (fileName, replaceIfExists, invertData, renameIfInverted, fromApi) in that order.
        /// This differs from the parameter order of PrivateLoadEqFromFile.
        /// </summary>
        private readonly Action<string, bool, bool, bool, bool> _loadEqFile;
        private readonly ReportLabel _eqReportLabel;

        public ICustomKind_ReadOnly<BlobHandle> EqHandle { get; }

        internal ICustomKind_ReadOnly<OmDataArray> EqTable { get; }

        public ICustomKind_ReadOnly<ReferencedValues> UnitRefs { get; }

        public EqGraphKind EqGraph { get; }

        public IBoolKind_ReadOnly EditEnabled { get; }

        public bool IsOutput { get; }

        /// <summary>
        /// The callbacks and state objects are stored as given. channelsExceeded may be null, and
        /// the members that use it treat null as "not exceeded".
        /// </summary>
        public IoEqSettings(bool isOutputEq, 
            ICustomKind_ReadOnly<BlobHandle> eqHandle, 
            ICustomKind_ReadOnly<OmDataArray> eqTable, 
            IBoolKind_ReadOnly channelsExceeded, 
            ICustomKind_ReadOnly<ReferencedValues> unitRefs, 
            EqGraphKind eqGraph,
            IBoolKind_ReadOnly editEnabled,
            Action<BlobHandle> selectEqTable, 
            Action<string, bool, bool, bool, bool> loadEqFile,
            ReportLabel eqLabel)
        {
            IsOutput = isOutputEq;
            EqHandle = eqHandle;
            EqTable = eqTable;
            EditEnabled = editEnabled;
            _channelsExceeded = channelsExceeded;
            UnitRefs = unitRefs;
            EqGraph = eqGraph;
            _selectEqTable = selectEqTable;
            _loadEqFile = loadEqFile;
            _eqReportLabel = eqLabel;
            BlobStore.Changed += BlobStore_Changed;
        }

        /// <summary>
        /// Raises EqNamesChanged only when the added or removed items include a Raw or IEC61606
        /// handle. Changes to other blob types leave the name list alone.
        /// </summary>
        private void BlobStore_Changed(Object sender, NotifyCollectionChangedEventArgs args)
        {
            if (args.OldItems != null && args.OldItems
                    .OfType<BlobHandle>()
                    .Any(IsBlobEqType) ||
                args.NewItems != null && args.NewItems
                    .OfType<BlobHandle>()
                    .Any(IsBlobEqType))
            {
                EqNamesChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Forwards subscriptions to the channels-exceeded flag. When that flag is null, add and
        /// remove do nothing, so the handler is never called.
        /// </summary>
        public event EventHandler EqChannelsExceededChanged
        {
            add
            {
                if (_channelsExceeded != null)
                    _channelsExceeded.ValueChanged += value;
            }
            remove
            {
                if (_channelsExceeded != null)
                    _channelsExceeded.ValueChanged -= value;
            }
        }

        public event EventHandler EqNamesChanged;

        /// <summary>
        /// The localized "None" entry always comes first, followed by EQ-type blob names in store
        /// order. List.Contains compares names case-sensitively, so two names that differ only in
        /// case both appear.
        /// </summary>
        public string[] EqNames
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    var names = new List<string> { ResourceService.ToResourceString(ResourceString.None) };
                    foreach (var blob in BlobStore.Instance.GetAllBlobHandles())
                    {
                        if (IsBlobEqType(blob) && !names.Contains(blob.Name))
                            names.Add(blob.Name);
                    }
                    
                    return names.ToArray();
                });
            }
        }

        /// <summary>
        /// The override label, when given, replaces the label passed to the constructor. Exceeded
        /// channels are written as the localized "Multiple" instead of a single EQ name.
        /// </summary>
        internal void SerializeReportSettings(ReportSection section, ReportLabel? overrideLabel = null)
        {
            ReportLabel actualLabel = overrideLabel.HasValue ? overrideLabel.GetValueOrDefault() : _eqReportLabel;
            section.AddSetting(actualLabel, EqChannelsExceeded ? ResourceService.ToResourceString(ResourceString.Multiple) : Eq);
        }

        /// <summary>
        /// A null handle reads as the localized "None", and setting "None" clears the selection, so
        /// the text from the getter can always be fed back to the setter.
        /// </summary>
        public string Eq
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    var eqHandle = EqHandle.Value;
                    if (eqHandle == null) 
                        return ResourceService.ToResourceString(ResourceString.None);
                    return eqHandle.Name;
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    // Names are compared case-insensitively in the current UI culture. For
                    // example, "none" or "NONE" selects no table, and "myeq" matches a blob named
                    // "MyEq".
                    if (string.Compare(value, ResourceService.ToResourceString(ResourceString.None), true, CultureInfo.CurrentUICulture) == 0)
                    {
                        _selectEqTable(null);
                        return;
                    }
                    // The first EQ-type blob whose name matches is selected. If none matches, the
                    // setter throws OmObjectNameNotFound and the selection stays as it was.
                    foreach (var blob in BlobStore.Instance.GetAllBlobHandles())
                    {
                        if (IsBlobEqType(blob) && string.Compare(value, blob.Name, true, CultureInfo.CurrentUICulture) == 0)
                        {
                            _selectEqTable(blob);
                            return;
                        }
                    }
                    throw ApiExtensions.MakeException(APError.OmObjectNameNotFound);
                });
            }
        }

        /// <summary>
        /// Handed to DataImport.ImportData as a check on the import result: an empty result is an
        /// unsupported file, and more than one entry means multiple channels.
        /// </summary>
        private static void Validate(IEnumerable<ImportDataResult> result)
        {
            if (result.FirstOrDefault() == null)
                throw ApiExtensions.MakeException(APError.OmFileUnsupportedDataType);
            if (result.Count() > 1)
                throw ApiExtensions.MakeException(APError.OmFileMultipleChannels);
        }

        /// <summary>
        /// Returns true only when the file's X unit string resolves to something other than
        /// Unit.None against the requested axis unit, and its Y unit string does the same against
        /// Ratio.
        /// </summary>
        public static bool CheckEqAxisSettings(string fileName, Unit xAxisUnit)
        {
            var result = DataImport.ImportData(fileName, Validate).ToArray();
            return result[0].XUnit.GetUnitFromStringExact(xAxisUnit, false) != Unit.None &&
                   result[0].YUnit.GetUnitFromStringExact(Unit.Ratio, false) != Unit.None;
        }

        /// <summary>
        /// Gives back the unit strings exactly as read from the file, without resolving them.
        /// </summary>
        public static void ParseEqFileUnits(string fileName, out string xUnit, out string yUnit)
        {
            var result = DataImport.ImportData(fileName, Validate).ToArray();
            if(result.Length == 0)
                throw ApiExtensions.MakeException(APError.OmFileUnsupportedDataType);
            if(result.Length > 1)
                throw ApiExtensions.MakeException(APError.OmFileMultipleChannels);

            xUnit = result[0].XUnit;
            yUnit = result[0].YUnit;
        }

        /// <summary>
        /// Runs during the import and repeats the checks of ParseEqFile without the inversion, so a
        /// bad file is rejected before ImportData returns. Any change to the rules must be made in
        /// both places.
        /// </summary>
        private static void ValidateEq(IEnumerable<ImportDataResult> result, IReferencedValues unitRefs, Unit xAxisUnit)
        {
            Validate(result);
            var fileResult = result.FirstOrDefault();
            if (fileResult == null)
                throw ApiExtensions.MakeException(APError.OmFileUnsupportedDataType);

            var eqUnit = fileResult.YUnit.GetUnitFromStringExact(Unit.Ratio, true);
            var xUnit = fileResult.XUnit.GetUnitFromStringExact(xAxisUnit, true);
            var data = fileResult.GetDataCollection(xUnit, eqUnit);
            if (data.Length == 0)
                throw ApiExtensions.MakeException(APError.OmFileUnsupportedDataType);
            if (data[0].XValues.Length < 2)
                throw ApiExtensions.MakeException(APError.FormatEqNeedMoreThanOnePoint);

            // Values are converted before sorting, so the duplicate check and CheckXValues see
            // data in the axis unit, not the file's unit.
            var convertedEqData = UnitServices.ConvertTo(unitRefs, (double[])data[0].YValues, eqUnit, Unit.Ratio);
            var convertedXData = UnitServices.ConvertTo(unitRefs, (double[])data[0].XValues, xUnit, xAxisUnit);
            var sortedArray = OmDataArray.SortAscending(new OmDataArray(convertedXData, convertedEqData));
            if(!sortedArray.AreAllXValuesUnique)
                throw ApiExtensions.MakeException(APError.GenEquXyFileCannotUseDuplicateXValues);

            GenEqSettingsKind.CheckXValues(convertedXData, unitRefs, xAxisUnit, true);
        }

        public static OmDataArray ParseEqFile(string fileName, Unit xAxisUnit, IReferencedValues unitRefs, bool invert)
        {
            var result = DataImport.ImportData(fileName, r => ValidateEq(r, unitRefs, xAxisUnit)).ToArray();
            if (result.Length == 0)
                throw ApiExtensions.MakeException(APError.OmFileUnsupportedDataType);
            if (result.Length > 1)
                throw ApiExtensions.MakeException(APError.OmFileMultipleChannels);

            var fileResult = result[0];
            var eqUnit = fileResult.YUnit.GetUnitFromStringExact(Unit.Ratio, true);
            var xUnit = fileResult.XUnit.GetUnitFromStringExact(xAxisUnit, true);
            var data = fileResult.GetDataCollection(xUnit, eqUnit);
            if (data.Length == 0)
                throw ApiExtensions.MakeException(APError.OmFileUnsupportedDataType);
            if (data[0].XValues.Length < 2)
                throw ApiExtensions.MakeException(APError.FormatEqNeedMoreThanOnePoint);

            var convertedEqData = UnitServices.ConvertTo(unitRefs, (double[])data[0].YValues, eqUnit, Unit.Ratio);
            var convertedXData = UnitServices.ConvertTo(unitRefs, (double[])data[0].XValues, xUnit, xAxisUnit);
            // Each ratio becomes its reciprocal. For example, a point with ratio 2 is stored as
            // 0.5 and one with ratio 0.25 as 4.
            if(invert)
                convertedEqData = (double[])(1d / new MathArray(convertedEqData));
            // Sorting by ascending X happens after the conversion. Two X values that differ in the
            // file but become equal after conversion are reported as duplicates.
            var sortedArray = OmDataArray.SortAscending(new OmDataArray(convertedXData, convertedEqData));
            if(!sortedArray.AreAllXValuesUnique)
                throw ApiExtensions.MakeException(APError.GenEquXyFileCannotUseDuplicateXValues);

            GenEqSettingsKind.CheckXValues(convertedXData, unitRefs, xAxisUnit, true);
            return sortedArray;
        }

        /// <summary>
        /// Both public overloads pass fromApi as true. This one never renames an inverted curve.
        /// </summary>
        public void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists)
        {
            PrivateLoadEqFromFile(fileName, invertData, false, replaceIfExists, true);
        }

        public void LoadEqFromFile(string fileName, bool invertData, bool renameIfInverted, bool replaceIfExists)
        {
            PrivateLoadEqFromFile(fileName, invertData, renameIfInverted, replaceIfExists, true);
        }

        public double[] FrequencyValues
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    var values = EqTable.Value;

                    // A copy of the X values is returned, so changing the array leaves the table
                    // untouched.
                    return values == null ? EmptyArray : values.XValues.ToArray();
                });
            }
        }

        public double[] LevelValues
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    var data = EqTable.Value;
                    // Stored levels are ratios and are converted to dB for callers.
                    return data == null
                        ? EmptyArray
                        : UnitServices.ConvertTo(UnitRefs.Value, (double[])data.YValues, Unit.Ratio, Unit.dB);
                });
            }
        }

        private void PrivateLoadEqFromFile(string fileName, bool invertData, bool renameIfInverted, bool replaceIfExists, bool fromApi)
        {
            InvokeServices.DoInvoke(() =>
                _loadEqFile(fileName, replaceIfExists, invertData, renameIfInverted, fromApi));
        }

        /// <summary>
        /// editEq turns fileName into a temporary file path. An empty result loads nothing and ends
        /// the loop. When the name already exists and the user chooses to replace, the loop runs
        /// again with doReplace set: it reuses the same temporary file without calling editEq again
        /// and loads it with replace enabled. Errors are reported through ErrorService instead of
        /// being thrown.
        /// </summary>
        public void LoadEqFromFileAndHandleReplace(string fileName, Func<string, string> editEq)
        {
            bool doReplace = false;
            string tfn = string.Empty;
            while (true)
            {
                // Clears a temporary file left over from an earlier pass before editEq makes a new
                // one. It is skipped while replacing, because the retry needs that file.
                if (File.Exists(tfn) && !doReplace)
                {
                    File.Delete(tfn);
                    tfn = String.Empty;
                }
                try
                {
                    if(!doReplace)
                        tfn = editEq(fileName);
                    if (!string.IsNullOrEmpty(tfn))
                        PrivateLoadEqFromFile(tfn, false, false, doReplace, false);
                    break;
                }
                catch (BlobHandleExistsException bhe)
                {
                    // fileName, not the temporary path, is passed here. A false return means the
                    // user declined, and the loop ends without loading.
                    if (bhe.HandleBlobExistsExceptionAndDoReplaceIfRequested(fileName))
                    {
                        doReplace = true;
                        continue;
                    }

                    break;
                }
                catch (APException ape)
                {
                    ErrorService.ReportError(ape);
                    break;
                }
                catch (Exception ex)
                {
                    // Exceptions other than APException are wrapped as GenFileLoadFailed, so every
                    // failure reaches the user through the same reporting path.
                    ErrorService.ReportError(ApiExtensions.MakeException(APError.GenFileLoadFailed, ex));
                    break;
                }
                finally
                {
                    // The temporary file is kept while doReplace is set, so the retry that follows
                    // `continue` can still load it.
                    if (!String.IsNullOrEmpty(tfn) && File.Exists(tfn) && !doReplace)
                        File.Delete(tfn);
                }
            }
        }

        public bool EqChannelsExceeded
        {
            get { return _channelsExceeded != null && _channelsExceeded.Value; }
        }

        /// <summary>
        /// Loads with no inversion and no rename, with replaceFile as given and fromApi set to
        /// false.
        /// </summary>
        public void LoadSignalFile(string fileName, bool selectIntoGenerator, bool replaceFile)
        {
            PrivateLoadEqFromFile(fileName, false, false, replaceFile, false);
        }

        public void SelectSignalHandle(BlobHandle signalHandle, bool selectIntoGenerator)
        {
            _selectEqTable(signalHandle);
        }

        /// <summary>
        /// Fires whenever the selected EQ handle changes.
        /// </summary>
        public event EventHandler SignalDefinitionChanged
        {
            add => EqHandle.ValueChanged += value;
            remove => EqHandle.ValueChanged -= value;
        }

        /// <summary>
        /// The file name comes from baseFileName with its extension removed and invalid characters
        /// stripped. A name longer than 250 characters is cut to 250 minus the temp directory
        /// length. For example, with a 20-character temp path a 300-character name becomes 230
        /// characters, then ".csv" is added. The data is converted to Hz and dB before export, and
        /// the file path is returned.
        /// </summary>
        public static string SaveEqToTempFile(OmDataArray data, Unit yUnit, IReferencedValues unitRefs, string baseFileName)
        {
            var tmpDir = Path.GetTempPath();
            var fileName = Path.GetFileNameWithoutExtension(baseFileName).StripInvalidFileChars();
            if (fileName.Length > 250)
                fileName = fileName.Substring(0, (250 - tmpDir.Length));
            fileName += ".csv";
            var tfn = Path.Combine(tmpDir, fileName);
            var orderedData =
                data.ConvertArray(unitRefs, Unit.Hz, Unit.Hz, yUnit, Unit.dB);
            GenEqSettings.DoExport(tfn, ResourceService.GetString(ResourceString.Eq), null, orderedData, Unit.Hz,
                Unit.dB, unitRefs);
            
            return tfn;
        }

        public void CommitEditChanges(OmDataArray data, Unit yUnit, BlobHandle bh, Func<string, string> promptForEqName)
        {
            // A new table gets a unique default name among Raw and IEC61606 blobs, which the user
            // may then change. An existing table keeps its name and type.
            string newName;
            BlobType type;
            if (bh == null)
            {
                type = BlobType.Raw;
                newName = BlobStore.GetUniqueBlobDefinitionName(UserModelResources.NewEqTableName,
                    BlobType.Raw, BlobType.IEC61606);
                newName = promptForEqName(newName);
            }
            else
            {
                type = bh.Type;
                newName = bh.Name;
            }

            // validation
            if (String.IsNullOrEmpty(newName)) 
                throw ApiExtensions.MakeException(APError.EqEqntNameInvalid);
            // Starts empty so the finally block can run even if SaveEqToTempFile throws;
            // File.Exists returns false for an empty path.
            var tfn = string.Empty;
            try
            {
                tfn = SaveEqToTempFile(data, yUnit, UnitRefs.Value, newName);
                if (bh == null)
                {
                    var newBlob = BlobStore.Instance.AddBlobFromFile(tfn, type);
                    // The new blob is selected unless it already equals the current handle, so the
                    // select callback does not run for no change.
                    if (!newBlob.Equals(EqHandle.Value))
                        _selectEqTable(newBlob);
                }
                else
                {
                    // For an existing table, the blob's contents are replaced from the temporary
                    // file, and its handle and name stay the same.
                    OmManager.Instance.ReplaceBlobs(new[] { bh }, tfn);
                }
            }
            catch (APException apex)
            {
                ErrorService.ReportError(apex);
            }
            catch (BlobHandleExistsException ex)
            {
                // Failures are handled or reported here and not rethrown, so callers cannot tell
                // whether the commit succeeded.
                ex.HandleBlobExistsExceptionAndDoReplaceIfRequested(tfn);
            }
            catch (Exception ex)
            {
                ErrorService.ReportError(ApiExtensions.MakeException(APError.OmCreateBlobFailed, ex));
            }
            finally
            {
                // The temporary file is deleted on every path once it exists, including after
                // errors.
                if(File.Exists(tfn))
                    File.Delete(tfn);
            }
        }

        public EditEqParams GetEditEqParams()
        {
            // The table and handle are captured now. The commit callback, however, reads
            // EqHandle.Value when it runs, so it saves to whatever handle is selected at that
            // moment.
            return new EditEqParams(EqTable.Value, 
                EqHandle.Value, 
                EqGraph, 
                (data, xUnit, yUnit, xLog, yLog, prompt) => CommitEditChanges(data, yUnit, EqHandle.Value, prompt),
                UnitRefs);
        }

        /// <summary>
        /// Raw and IEC61606 are the only blob types treated as EQ tables. Naming, selection and
        /// change notification all use this test.
        /// </summary>
        private static bool IsBlobEqType(BlobHandle blob)
        {
            return blob.Type == BlobType.Raw || blob.Type == BlobType.IEC61606;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(Boolean disposing)
        {
            // There is no finalizer, so without Dispose the static BlobStore.Changed event keeps
            // this instance alive and keeps calling its handler.
            BlobStore.Changed -= BlobStore_Changed;
        }
    }
}
