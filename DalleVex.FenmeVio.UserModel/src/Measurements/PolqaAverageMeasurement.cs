/*
 * Builds a batch measurement that scores audio against a user-chosen set of reference waveform
 * files, with one setup generator and a group of analysis settings. The constructor copies each
 * analysis value from the context's settings into a setting object and registers it for the
 * report. Dispose releases the generator and those settings again. The list of reference files is
 * kept as blob handles in the context's average settings. The name-based setter and the
 * file-loading methods resolve files to blobs in the shared BlobStore and then hand the full list
 * to ContextRecord.SelectWaveformHandles. Results of the meter type and the per-file XY type are
 * built here, and every other result kind goes to the base class.
 */
using System.Linq;
using System.Collections.Generic;
using DalleVex.Core;
using DalleVex.FenmeVio.Reports;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Wave;

namespace DalleVex.FenmeVio.UserModel.Measurements
    {
    /// <summary>
    /// Most public properties forward to either the context's average settings or the setting
    /// objects created in the constructor, so the two views stay in step.
    /// </summary>
    public class PolqaAverageMeasurement : BatchMeasurement, IPolqaAverageMeasurement, IPesqPolqaReferenceFiles
        {
        public static MeasurementType MeasurementType
            {
            get
                {
                return MeasurementType.PolqaAveraging;
                }
            }

        /// <summary>
        /// Factory taking untyped arguments, of which only the first is read; an empty array throws
        /// IndexOutOfRangeException, and a first argument that is not a PolqaAverageContext throws
        /// InvalidCastException.
        /// </summary>
        public static PolqaAverageMeasurement Create(params object[] args)
            {
            return new PolqaAverageMeasurement((PolqaAverageContext)args[0]);
            }

        public PolqaGenerator InternalGenerator { get; private set; }

        #region Create
        /// <summary>
        /// The generator is created before the settings, and the settings are then registered for
        /// the report in a fixed order: ITU version, mode, extend acquisition, overload reference,
        /// and then the three flags.
        /// </summary>
        internal PolqaAverageMeasurement(PolqaAverageContext context)
            : base(context)
            {
            InternalGenerator = new PolqaGenerator(context.SetupContext, context.Generator, true, context.Settings.AverageSettings.BitExactVisible);

            PolqaSettingsKind polqaSettings = context.Settings;

            ItuVersionSetting = new EnumSetting<PolqaItuVersion>(polqaSettings.ItuVersion);
            AddSettingToReport(ReportLabel.PolqaItuVersion, ItuVersionSetting, false);

            ModeSetting = new EnumSetting<PolqaAnalysisMode>(polqaSettings.AnalysisMode);
            AddSettingToReport(ReportLabel.PolqaMode, ModeSetting, false);

            ExtendAcquisitionSetting = new DoubleSetting(polqaSettings.ExtendAcquisition, context.UnitReferences);
            AddSettingToReport(ReportLabel.ExtendAcquisition, ExtendAcquisitionSetting, false);

            OlReferenceSetting = new DoubleSetting(polqaSettings.OlReference, context.UnitReferences);
            AddSettingToReport(ReportLabel.PolqaOlReference, OlReferenceSetting, false);

            // The two display strings are passed as false text first and true text second; each
            // BoolSetting here uses the same pair.
            AutoResamplingAdjustmentSetting = new BoolSetting(polqaSettings.AutoResamplingAdjustment, ResourceService.ToResourceString(ResourceString.False_Display), ResourceService.ToResourceString(ResourceString.True_Display));
            AddSettingToReport(ReportLabel.PolqaAutoResamplingAdjustment, AutoResamplingAdjustmentSetting, false);

            AutoLevelAlignmentAdjustmentSetting = new BoolSetting(polqaSettings.AutoLevelAlignmentAdjustment, ResourceService.ToResourceString(ResourceString.False_Display), ResourceService.ToResourceString(ResourceString.True_Display));
            AddSettingToReport(ReportLabel.PolqaAutoLevelAlignmentAdjustment, AutoLevelAlignmentAdjustmentSetting, false);

            HighAccuracyModeSetting = new BoolSetting(polqaSettings.HighAccuracyMode, ResourceService.ToResourceString(ResourceString.False_Display), ResourceService.ToResourceString(ResourceString.True_Display));
            AddSettingToReport(ReportLabel.PolqaHighAccuracyMode, HighAccuracyModeSetting, false);
            }

        #region Dispose

        /// <summary>
        /// Each owned object is disposed and set to null whatever the value of disposing, and the
        /// base class is disposed only after its members are released.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            InternalGenerator.Dispose();
            InternalGenerator = null;

            ExtendAcquisitionSetting.Dispose();
            ExtendAcquisitionSetting = null;

            ModeSetting.Dispose();
            ModeSetting = null;

            ItuVersionSetting.Dispose();
            ItuVersionSetting = null;

            AutoLevelAlignmentAdjustmentSetting.Dispose();
            AutoLevelAlignmentAdjustmentSetting = null;

            OlReferenceSetting.Dispose();
            OlReferenceSetting = null;

            AutoResamplingAdjustmentSetting.Dispose();
            AutoResamplingAdjustmentSetting = null;

            HighAccuracyModeSetting.Dispose();
            HighAccuracyModeSetting = null;

            base.Dispose(disposing);
            }

        #endregion Dispose

        /// <summary>
        /// Adds one report row per reference file after the base settings, and the label is offset
        /// by position. For example, with files "a" and "b", "a" gets PolqaReferenceFile1 and "b"
        /// gets PolqaReferenceFile1 + 1. With no files, no rows are added.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
            {
            base.SerializeReportSettings(section);

            int refIdx = 0;
            foreach (string s in ReferenceFileNames)
                {
                section.AddSetting(ReportLabel.PolqaReferenceFile1 + refIdx, ResourceService.GetString(ReportLabel.PolqaReferenceFiles), s);
                refIdx++;
                }
            }

        #endregion Create

        #region API related code

        public PolqaAverageContext ContextRecord
            {
            get
                {
                return (PolqaAverageContext)base.ContextRecord;
                }
            }

        public override GenericBaseGenerator BaseGenerator
            {
            get { return InternalGenerator; }
            }

        /// <summary>
        /// No settling parameters are provided for this measurement.
        /// </summary>
        public override SettlingParametersCollection SettlingParameters
            {
            get { return null; }
            }

        /// <summary>
        /// The waveform file settings come from the generator, so they follow its lifetime and are
        /// unavailable once Dispose has set it to null.
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings
            {
            get { return InternalGenerator.InternalWaveformSettings; }
            }

        /// <summary>
        /// Chooses the result class by result type and casts the kind to match. A MosAverageMeter
        /// kind must be a PolqaMeterKind, and a FileMos kind must be a PolqaAverageResultKind, or
        /// the cast throws.
        /// </summary>
        internal override ResultBase CreateResult(ResultKindBase resultKind, ResultParameters resultParams)
            {
            if(resultKind.ResultType.Equals(MeasurementResultType.MosAverageMeter))
                {
                return new PolqaMeterResult(resultParams, (PolqaMeterKind)resultKind);
                }
            else if(resultKind.ResultType.Equals(MeasurementResultType.FileMos))
                {
                return new PolqaAverageXYResult(resultParams, (PolqaAverageResultKind)resultKind);
                }
            return base.CreateResult(resultKind, resultParams);
            }

        public IPolqaAverageGenerator Generator
            {
            get
                {
                return InternalGenerator;
                }
            }

        public IDoubleSetting ExtendAcquisition
            {
            get
                {
                return ExtendAcquisitionSetting;
                }
            }

        /// <summary>
        /// Subscribers are attached directly to the context's reference-handle value, so they are
        /// raised whenever that stored list changes, whichever path changed it.
        /// </summary>
        public event System.EventHandler ReferenceFileNamesChanged
            {
            add
                {
                ContextRecord.Settings.AverageSettings.ReferenceWaveformHandles.ValueChanged += value;
                }
            remove
                {
                ContextRecord.Settings.AverageSettings.ReferenceWaveformHandles.ValueChanged -= value;
                }
            }

        public bool ProjectHasValidWaveforms()
            {
            return PolqaContextBase.ProjectHasValidWaveforms();
            }

        public IEnumerable<BlobHandle> GetValidWaveformsFromProject()
            {
            return PolqaContextBase.GetValidWaveformsFromProject();
            }

        /// <summary>
        /// Getter returns an empty array when no handles are stored, and otherwise returns the
        /// handle names in stored order.
        /// </summary>
        public string[] ReferenceFileNames
            {
            get
                {
                return InvokeServices.DoInvoke<string[]>( () =>
                     {
                     var bh = ContextRecord.Settings.AverageSettings.ReferenceWaveformHandles.Value;
                     if(bh == null)
                         {
                         return new string[0];
                         }
                     return bh.Select(bh1 => bh1.Name).ToArray();
                     } );
                }

            // Setter resolves every name before selecting anything, so one unknown name leaves the
            // current selection untouched. A null array throws ArgumentNull, and an empty array
            // selects no files.
            set
                {
                InvokeServices.DoInvoke( () =>
                    {
                    if(value == null)
                        throw ApiExtensions.MakeException(APError.ArgumentNull);

                    var currentBlobHandles = BlobStore.Instance.GetBlobsOfType(BlobType.TimeDomain);
                    List<BlobHandle> handles = new List<BlobHandle>();
                    foreach(var bh in value)
                        {
                        bool found = false;
                        // Only time-domain blobs are searched, and the first name match wins. A
                        // name given twice in the value therefore adds the same handle twice.
                        foreach(var bhFromStore in currentBlobHandles)
                            {
                            // The comparison is case-insensitive under the invariant culture, so
                            // "Ref.WAV" matches a stored "ref.wav".
                            if(string.Compare(bhFromStore.Name, bh, System.StringComparison.InvariantCultureIgnoreCase) == 0)
                                {
                                found = true;
                                handles.Add(bhFromStore);
                                break;
                                }
                            }
                        if(!found)
                            {
                            throw ApiExtensions.MakeException(APError.PolqaFileNotFound);
                            }
                        }

                    ContextRecord.SelectWaveformHandles(handles.ToArray());
                    } );
                }
            }

        /// <summary>
        /// Reads the sample rate of the file at the given position and returns it formatted as
        /// Hertz without the unit text.
        /// </summary>
        public string GetSampleRate(int fileIndex)
            {
            var sampleRate = ContextRecord.Settings.AverageSettings.GetSampleRate(fileIndex);
            return UnitServices.GetStringWithoutUnit(ReferencedValues.Empty, sampleRate, Unit.Hertz, Unit.Hertz);
            }

        /// <summary>
        /// Builds a new array from the stored handles plus bh and selects it as a whole. The stored
        /// list is therefore replaced, not edited in place.
        /// </summary>
        private void AddBlobHandle(BlobHandle bh)
            {
            List<BlobHandle> list = new List<BlobHandle>();
            var oldbh = ContextRecord.Settings.AverageSettings.ReferenceWaveformHandles.Value;
            if(oldbh != null)
                {
                list.AddRange(oldbh);
                }

            // We can only select files we have just added, if they were not already referenced
            bool ourNewReferenceOnly = !list.Contains(bh);

            // bh is appended even when it is already in the list, so ourNewReferenceOnly is the
            // only record of whether it was new.
            list.Add(bh);
            try
                {
                ContextRecord.SelectWaveformHandles(list.ToArray());
                }
            catch(APException)
                {
                // Remove the blob we (hopefully) inserted as the reference
                // is not valid for what we want to do.
                if(ourNewReferenceOnly && (OmManager.Instance.GetBlobReferences(bh).Count == 0))
                    {
                    // The blob is removed from the store only when it was new to this list and
                    // nothing else references it. A blob that other measurements or earlier
                    // selections use is kept.
                    BlobStore.Instance.RemoveBlob(bh);
                    }
                // The original exception is rethrown unchanged, so the caller sees why the
                // selection was rejected.
                throw;
                }
            }

        public bool ConfirmSameMode(string fileName)
            {
            return ConfirmSameMode(WfmUtil.GetWaveformFileInfoFromFile(fileName, false).WfmFileInfo);
            }

        /// <summary>
        /// Compares the current Mode with the mode derived from the file's carrier sample rate. For
        /// example, with Mode set to WideBand, a 16000 Hz file gives true and an 8000 Hz file gives
        /// false.
        /// </summary>
        public bool ConfirmSameMode(WfmFileInfo wfmFileInfo)
            {
            return Mode == GetAnalysisMode(wfmFileInfo.GetCarrierSampleRate());
            }

        /// <summary>
        /// Maps a rate to a mode using NumUtil.FuzzyIsSame with a tolerance of 0.01. 8000 gives
        /// NarrowBand and 16000 gives WideBand. Any other rate, such as 48000 or 11025, falls
        /// through to SuperWideBand.
        /// </summary>
        internal static PolqaAnalysisMode GetAnalysisMode(double sampleRate)
            {
            if(NumUtil.FuzzyIsSame(sampleRate, 8000, 0.01))
                {
                return PolqaAnalysisMode.NarrowBand;
                }
            else if(NumUtil.FuzzyIsSame(sampleRate, 16000, 0.01))
                {
                return PolqaAnalysisMode.WideBand;
                }
            return PolqaAnalysisMode.SuperWideBand;
            }

        /// <summary>
        /// Adds the file to the BlobStore as a time-domain blob and appends it to the selection. A
        /// file already in the store raises BlobHandleExistsException, which is handled below.
        /// </summary>
        public void LoadReferenceFile(string fileName, bool replaceIfExists, bool fromAPI)
            {
            try
                {
                var bh = BlobStore.Instance.AddBlobFromFile(fileName, BlobType.TimeDomain);
                AddBlobHandle(bh);
                }
            catch(BlobHandleExistsException e)
                {
                // Callers outside the API get the store's exception unchanged. Only API calls get
                // replacement or mapping to API errors.
                if(!fromAPI)
                    throw;

                if(replaceIfExists)
                    {
                    // Blobs that match by name and blobs that match by content are both replaced
                    // with the file's data.
                    var allExistingBlobs = e.BlobHandleMatchesByName.Concat<BlobHandle>(e.BlobHandleMatchesByContent);
                    OmManager.Instance.ReplaceBlobs(allExistingBlobs, fileName);
                    // Find blobhandle from name in external file
                    var currentBlobHandles = BlobStore.Instance.GetBlobsOfType(BlobType.TimeDomain);
                    // After replacement the blob is looked up again by a case-insensitive
                    // comparison with fileName. If no stored name matches, nothing is appended and
                    // no error is raised.
                    foreach(var bhFromStore in currentBlobHandles)
                        {
                        if(string.Compare(bhFromStore.Name, fileName, System.StringComparison.InvariantCultureIgnoreCase) == 0)
                            {
                            AddBlobHandle(bhFromStore);
                            break;
                            }
                        }
                    }
                else
                    {
                    // The name match is checked first, so a file that matches both by name and by
                    // content reports PolqaFileNameExists. If neither flag is set, the method
                    // returns without adding anything.
                    if(e.MatchesByName)
                        throw ApiExtensions.MakeException(APError.PolqaFileNameExists);
                    if(e.MatchesByContent)
                        throw ApiExtensions.MakeException(APError.PolqaFileAlreadyReferencedByAnotherName);
                    }
                }
            }

        /// <summary>
        /// Can be null when no reference has ever been stored, which is the case the
        /// ReferenceFileNames getter handles.
        /// </summary>
        public BlobHandle[] ReferenceWaveformHandles { get { return ContextRecord.Settings.AverageSettings.ReferenceWaveformHandles.Value; } }

        public void SelectWaveformHandles(BlobHandle[] blobHandles)
            {
            ContextRecord.SelectWaveformHandles(blobHandles);
            }

        /// <summary>
        /// Public entry point, which always takes the API path, so existing blobs are replaced or
        /// mapped to API errors instead of surfacing BlobHandleExistsException.
        /// </summary>
        public void LoadReferenceFile(string fileName, bool replaceIfExists)
            {
            InvokeServices.DoInvoke(() => LoadReferenceFile(fileName, replaceIfExists, true) );
            }

        public PolqaAnalysisMode Mode
            {
            get
                {
                return ModeSetting.Value;
                }
            set
                {
                ModeSetting.Value = value;
                }
            }

        public PolqaItuVersion ItuVersion
            {
            get
                {
                return ItuVersionSetting.Value;
                }
            set
                {
                ItuVersionSetting.Value = value;
                }
            }

        public bool HighAccuracyMode
            {
            get
                {
                return HighAccuracyModeSetting.Value;
                }
            set
                {
                HighAccuracyModeSetting.Value = value;
                }
            }

        /// <summary>
        /// Returns the setting object itself, so callers change the overload reference through the
        /// setting and not through a plain value.
        /// </summary>
        public IDoubleSetting OverloadReference
            {
            get
                {
                return OlReferenceSetting;
                }
            }

        public bool AutoResamplingAdjustment
            {
            get
                {
                return AutoResamplingAdjustmentSetting.Value;
                }
            set
                {
                AutoResamplingAdjustmentSetting.Value = value;
                }
            }

        public bool AutoLevelAlignmentAdjustment
            {
            get
                {
                return AutoLevelAlignmentAdjustmentSetting.Value;
                }
            set
                {
                AutoLevelAlignmentAdjustmentSetting.Value = value;
                }
            }

        #region Result objects

        /// <summary>
        /// The graph object for the meter result type is cast to the interface. A graph of another
        /// type throws InvalidCastException inside the invoke.
        /// </summary>
        public IPolqaMeterGraph MosAverage
            {
            get
                {
                return InvokeServices.DoInvoke<IPolqaMeterGraph>(() => (IPolqaMeterGraph)GetGraphObject(MeasurementResultType.MosAverageMeter));
                }
            }

        public IPolqaAverageXYGraph FileMos
            {
            get
                {
                return InvokeServices.DoInvoke<IPolqaAverageXYGraph>(() => (IPolqaAverageXYGraph)GetGraphObject(MeasurementResultType.FileMos));
                }
            }

        #endregion Result objects

        #endregion API related code

        #region Settings

        /// <summary>
        /// Each setting is created once in the constructor, seeded from the context's settings, and
        /// is null after Dispose.
        /// </summary>
        public DoubleSetting ExtendAcquisitionSetting { get; private set; }
        public EnumSetting<PolqaAnalysisMode> ModeSetting { get; private set; }
        public EnumSetting<PolqaItuVersion> ItuVersionSetting { get; private set; }
        public BoolSetting HighAccuracyModeSetting { get; private set; }
        public BoolSetting AutoResamplingAdjustmentSetting { get; private set; }
        public BoolSetting AutoLevelAlignmentAdjustmentSetting { get; private set; }
        public DoubleSetting OlReferenceSetting { get; private set; }

        #endregion Settings
        }
    }
