/*
 * Wraps a comparison of an encoded bitstream against a reference signal and exposes its settings
 * through the API interface. The constructor builds a generator and setting wrappers from the
 * context record. The public members then read and write those wrappers or the context record's
 * settings, most of them through DoInvoke. The reference is held either by the generator, when the
 * context's generator is active, or by a waveform blob handle in the settings that is picked by
 * name from the blob store. Results of the comparison kind are created as CompareBitstreamResult,
 * and report serialization writes the reference and sync limits. The nested prompt class forwards
 * each of its properties to the prompt settings in the same context.
 */
using System;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using static DalleVex.Common.InvokeServices;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.Wave;
using ICompareEncodedBitstreamGenerator = DalleVex.API.ICompareEncodedBitstreamGenerator;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    // The concrete class must have the same name as the InterfaceApi measurement and must implement that same interface.
    // This is required for framework support.
    [Serializable]
    public class CompareEncodedBitstreamMeasurement : BatchMeasurement, ICompareEncodedBitstreamMeasurement
    {
        #region Static Properties and Methods

        // The MeasurementType property is required for framework support (see the MeasurementFactory class).
        public static MeasurementType MeasurementType { get { return MeasurementType.CompareEncodedBitstream; } }

        // The Create() method is required for framework support (see the MeasurementFactory class).
        // The state framework creates the measurement and its associated context record together,
        // binding them together in the abstract base class and then invokes this method to create and return it.
        public static BaseMeasurement Create(object[] args)
        {
            // The cast needs args[0] to be a CompareBitstreamContext: an empty array throws
            // IndexOutOfRangeException and a different type throws InvalidCastException.
            return new CompareEncodedBitstreamMeasurement(((CompareBitstreamContext)args[0]));
        }

        #endregion

        #region constructors

        // By convention, this class is never constructed directly, but rather by calling its static Create() method.
        internal CompareEncodedBitstreamMeasurement(CompareBitstreamContext context)
            :
            base(context)
        {
            // The generator and the three integer wrappers are built over settings of the same
            // context. The frame-limit and timeout properties below go through these wrappers, so
            // these properties only work after construction and before Dispose.
            _generator = new CompareBitstreamGenerator(context);
            _preFrameSync = new IntSetting(context.Settings.PreFramesSync);
            _timeout = new IntSetting(context.Settings.Timeout);
            _postFrameSync = new IntSetting(context.Settings.PostFramesSync);
            // These two properties have private setters and are assigned only here and in Dispose,
            // which sets them to null.
            ShowPromptSetting = new BoolSetting(context.Settings.ShowPrompt);
            PromptSettingsConcrete = new CompareBitstreamPromptSettings(context);
        }
        #endregion

        /// <summary>The comparison's result is a CompareBitstreamResult; every other kind goes to the base class.</summary>
        internal override Results.ResultBase CreateResult(State.Statebase.Statevars.Concrete.Results.ResultKindBase resultKind, Results.ResultParameters resultParams)
        {
            // Only the CompareBitstream result type gets the specialised result, built over this
            // measurement's context record; every other kind is created by the base class.
            if (resultKind.ResultType.Equals(MeasurementResultType.CompareBitstream))
                return new Results.CompareBitstreamResult((CompareBitstreamContext)((BaseMeasurement)this).ContextRecord, resultParams, resultKind);
            return base.CreateResult(resultKind, resultParams);
        }

        public override void SerializeReportSettings(ReportSection section)
        {
            // Base settings are written first, so the comparison-specific lines come after them in
            // the section.
            base.SerializeReportSettings(section);

            string preSyncSeconds, postSyncSeconds, desc, frames;
            // Fills the pre-sync and post-sync seconds as formatted strings, the reference
            // description, and the frame count text; the same values are reported below.
            GetReferenceFileInfo(out preSyncSeconds, out postSyncSeconds, out desc, out frames);

            // note that default settings don't serialize reference & sync file settings because they're  dependent on generator configuration
            if (ContextRecord.SetupContext.IsOutputExternal.Value)
            {
                // File, description and frames are written only when the output is external. A
                // null handle is reported as an empty file name.
                BlobHandle file = ContextRecord.Settings.ReferenceFileHandle.Value;
                section.AddSetting(ReportLabel.CompareBitstream_File, file != null ? file.Name : string.Empty);
                section.AddSetting(ReportLabel.CompareBitstream_Description, desc);
                section.AddSetting(ReportLabel.CompareBitstream_Frames, frames);
            }

            // Each sync line joins the wrapper's frame text and the formatted seconds with " / ",
            // so a frame text of 10 is written as "10 / " followed by the seconds string.
            section.AddSetting(ReportLabel.CompareBitstream_PreRefMinFrms, $"{_preFrameSync.Text} / {preSyncSeconds}");
            // The timeout is passed as the IntSetting object itself, not its Text, so this goes
            // through a different AddSetting overload from the two sync lines.
            section.AddSetting(ReportLabel.CompareBitstream_Timeout, _timeout);
            section.AddSetting(ReportLabel.CompareBitstream_PostRefMaxFrms, $"{_postFrameSync.Text} / {postSyncSeconds}");
        }

        public BoolSetting ShowPromptSetting { get; private set; }
        public CompareBitstreamPromptSettings PromptSettingsConcrete { get; private set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each owned object is disposed and then nulled, and the base class is disposed
                // last. After this the wrapper-backed properties and the generator accessors have
                // nothing to use.
                _generator.Dispose();  _generator = null;
                _preFrameSync.Dispose(); _preFrameSync = null;
                _postFrameSync.Dispose(); _postFrameSync = null;
                _timeout.Dispose(); _timeout = null;
                ShowPromptSetting.Dispose(); ShowPromptSetting = null;
                PromptSettingsConcrete = null;  // an imposter, not tracked by base
            }

            base.Dispose(disposing);
        }

        #region data
        /// <summary>
        /// This single generator instance is what BaseGenerator, InternalGenerator and the API
        /// Generator property all return.
        /// </summary>
        private CompareBitstreamGenerator _generator;

        /// <summary>
        /// The wrappers back the frame limits and the timeout. Their seconds counterparts are not
        /// stored here but are read from the context settings.
        /// </summary>
        private IntSetting _preFrameSync;
        private IntSetting _postFrameSync;
        private IntSetting _timeout;

        #endregion data

        #region accessors
        // These provides concrete access for applicable framework methods.
        public new CompareBitstreamContext ContextRecord { get { return (CompareBitstreamContext)base.ContextRecord; } }

        /// <summary>
        /// These return the wrapper objects themselves, so callers share state with the API
        /// properties InitialSyncFrameLimit, LossOfSyncFrameLimit and TimeoutSeconds.
        /// </summary>
        public IntSetting PreFrameSyncSetting { get { return _preFrameSync; } }
        public IntSetting PostFrameSyncSetting { get { return _postFrameSync; } }
        public IntSetting TimeoutSecondsSetting { get { return _timeout; } }

        // This provides access to the concrete generator for applicable common framework methods
        public override GenericBaseGenerator BaseGenerator { get { return _generator; } }

        // This provides access to the concrete generator type for applicable non-framework methods
        public BaseSineGenerator InternalGenerator { get { return _generator; } }

        /// <summary>
        /// This measurement supplies no settling parameters collection, so callers of this override
        /// get null.
        /// </summary>
        public override SettlingParametersCollection SettlingParameters { get { return null; } }

        /// <summary>
        /// Waveform file settings come from the generator, so they follow whatever waveform the
        /// generator holds.
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings { get { return _generator.InternalWaveformSettings; } }
        #endregion accessors

        #region ICompareBitstreamMeasurement

        #region IBitstreamSourceSettings
        /// <summary>
        /// Reads and writes the pre-sync frame count through its wrapper; InitialSyncLimitInSeconds
        /// reports the matching time from the context.
        /// </summary>
        public int InitialSyncFrameLimit
        {
            get { return _preFrameSync.Value; }
            set { _preFrameSync.Value =  value; }
        }

        /// <summary>
        /// seconds, read only
        /// </summary>
        public double InitialSyncLimitInSeconds { get { return DoInvoke(() => ContextRecord.Settings.PreFramesSyncInSeconds.Value); } }

        /// <summary>
        /// The post-sync counterpart of InitialSyncFrameLimit, backed by _postFrameSync, with
        /// LossOfSyncLimitInSeconds as its time.
        /// </summary>
        public int LossOfSyncFrameLimit
        {
            get { return _postFrameSync.Value; }
            set { _postFrameSync.Value = value; }
        }

        /// <summary>
        /// seconds, read only
        /// </summary>
        public double LossOfSyncLimitInSeconds { get { return DoInvoke(() => ContextRecord.Settings.PostFramesSyncInSeconds.Value); } }

        /// <summary>
        /// A whole number of seconds, stored through the _timeout wrapper with no range check in
        /// this class.
        /// </summary>
        public int TimeoutSeconds
        {
            get { return _timeout.Value; }
            set { _timeout.Value = value; }
        }

        /// <summary>
        /// Only available when Reference File selected, not Prompt. Defaults to explorer directory.
        /// </summary>
        public int ReferenceFrameCount { get { return DoInvoke(() => ContextRecord.Settings.ReferenceFileFrameCount.Value); } }

        /// <summary>
        /// The same generator object as BaseGenerator, typed as the API interface.
        /// </summary>
        public ICompareEncodedBitstreamGenerator Generator { get { return _generator; } }
        #endregion IBitsreamSourceSettings

        /// <summary>
        /// The context record loads the file inside a blocking action that passes a progress
        /// callback, and Start runs it.
        /// </summary>
        public void LoadSignalFile(string fileName, bool selectIntoGenerator, bool replaceFile)
        {
            // note that load signal doesn't update many of the main generator settings, this is only used for 1) playing a reference file (DirectOut), 2) advanced settings..reference file..load file, and 3) as a subCompRsltState in the repair-file operation (also load into ref file setting)
            using (BlockingAction action = BlockingActionFactory.CreateBlockingAction(progress => ContextRecord.LoadSignalFromFile(fileName, progress), true))
            {
                action.Start();

                // A CancelException is swallowed, so a cancelled load returns normally; any other
                // exception from the action is rethrown to the caller.
                if (action.Exception != null && !(action.Exception is CancelException))
                    throw action.Exception;
            }
        }

        /// <summary>
        /// When the reference file handle is not active under the generator rule, the file is
        /// loaded into the generator's waveform. Otherwise it is loaded as the signal file, and a
        /// blob name or content collision is handled in the catch below.
        /// </summary>
        public void LoadReferenceFile(string fileName, bool replaceIfExists)
        {
            DoInvoke(
                () =>
                {
                    if (!ContextRecord.Settings.ReferenceFileHandle.IsActive(ActiveRuleType.Generator)) // play reference file
                        _generator.LoadWaveformFile(fileName, replaceIfExists);
                    else
                    {
                        try
                        {
                            LoadSignalFile(fileName, false, false);
                        }
                        catch (BlobHandleExistsException bhee)
                        {
                            // Without replace, a match by name is reported before a match by
                            // content. With replace, every blob matching by name or by content is
                            // replaced from the file.
                            if (!replaceIfExists)
                            {
                                if (bhee.MatchesByName)
                                    throw ApiExtensions.MakeException(APError.BlobHandleExistsByName);
                                else if (bhee.MatchesByContent)
                                    throw ApiExtensions.MakeException(APError.BlobHandleExistsByContent);
                            }
                            else
                                OmManager.Instance.ReplaceBlobs(bhee.BlobHandleMatchesByName.Concat(bhee.BlobHandleMatchesByContent),
                                    fileName, false);
                        }
                    }
                }
            );
        }

        /// <summary>
        /// With the generator active the name comes from the generator's waveform. Otherwise it is
        /// the handle's name, and a null handle is shown as the SquareBasic resource string, so
        /// that string stands for "no reference file".
        /// </summary>
        public string ReferenceFile
        {
            get
            {
                return DoInvoke(
                    () =>
                    {
                        if (ContextRecord.GeneratorActive.Value)
                            return _generator.Waveform;
                        BlobHandle handle = ContextRecord.Settings.ReferenceFileHandle.Value;
                        return handle == null ? ResourceService.GetString(SquarewaveGeneratorType.SquareBasic) : handle.Name;

                    });
            }
            set
            {
                DoInvoke(
                    () =>
                    {
                        // The setter first compares the new name with the current getter result,
                        // ignoring case; an equal name changes nothing.
                        if (string.Compare(value, ReferenceFile, true) == 0)
                            return;
                        if (ContextRecord.GeneratorActive.Value)
                            _generator.Waveform = value;
                        else
                        {
                            // Setting the SquareBasic name, in any case, clears the handle instead
                            // of searching for a blob.
                            if (String.Compare(value, ResourceService.GetString(SquarewaveGeneratorType.SquareBasic), true) == 0)
                            {
                                ContextRecord.Settings.ReferenceFileHandle.Value = null;
                                return;
                            }
                            // The first WaveForm blob whose name matches, ignoring case, becomes
                            // the reference; if none matches, CouldNotFindBlob is thrown and the
                            // handle keeps its old value.
                            foreach (BlobHandle handle in BlobStore.Instance.GetAllBlobHandles())
                            {
                                if (handle.Type == BlobType.WaveForm && String.Compare(handle.Name, value, true) == 0)
                                {
                                    ContextRecord.Settings.ReferenceFileHandle.Value = handle;
                                    return;
                                }
                            }
                            throw ApiExtensions.MakeException(APError.CouldNotFindBlob);
                        }
                    }
                );
            }
        }
        /// <summary>
        /// Handlers attach directly to the ValueChanged event of the ReferenceFileInfo setting, so
        /// they fire whenever that setting changes.
        /// </summary>
        public event EventHandler ReferenceFileChanged
        {
            add { ContextRecord.Settings.ReferenceFileInfo.ValueChanged += value; }
            remove { ContextRecord.Settings.ReferenceFileInfo.ValueChanged -= value; }
        }

        /// <summary>
        /// The list of names comes from the generator, not from the blob store.
        /// </summary>
        public string[] ReferenceFileNames { get { return _generator.WaveformNames; } }

        public bool ShowPrompt
        {
            get { return ShowPromptSetting.Value; }
            set { ShowPromptSetting.Value = value; }
        }
        /// <summary>
        /// Returns the one prompt settings object created in the constructor, which writes straight
        /// into this context.
        /// </summary>
        public ICompareEncodeBitstreamPromptSettings PromptSettings
        {
            get { return DoInvoke(() => PromptSettingsConcrete); }
        }
        #endregion ICompareBitstreamMeasurement
        
        public ICompareEncodedBitstreamResult CompareBitstream
        {
            // The cast requires the entry stored for the CompareBitstream result type to implement
            // the API result interface.
            get { return (ICompareEncodedBitstreamResult)ResultCollection[MeasurementResultType.CompareBitstream]; }
        }
        #region state management

        #region ICompareBitstreamMeasurement

        /// <summary>
        /// Forwards the subscription to the context record's ReferenceSignalChanged event.
        /// </summary>
        public event EventHandler SignalDefinitionChanged
        {
            add { ContextRecord.ReferenceSignalChanged += value; }
            remove { ContextRecord.ReferenceSignalChanged -= value; }
        }

        public void GetReferenceFileInfo(out string preSyncSeconds, out string postSyncSeconds, out string description, out string frames)
        {
            // Both sync limits are formatted as times in seconds from the context's computed
            // seconds values.
            preSyncSeconds = UnitServices.GetString(ReferencedValues.Empty, ContextRecord.Settings.PreFramesSyncInSeconds.Value, Unit.time_s, Unit.time_s);
            postSyncSeconds = UnitServices.GetString(ReferencedValues.Empty, ContextRecord.Settings.PostFramesSyncInSeconds.Value, Unit.time_s, Unit.time_s);
            WfmFileInfo info = ContextRecord.Settings.ReferenceFileInfo.Value;
            // A null file info gives an empty description.
            description = info == null ? string.Empty : info.Description;
            // A count above zero is written as digits, so 1200 becomes "1200"; a count of 0 or
            // below becomes "----".
            frames = ContextRecord.Settings.ReferenceFileFrameCount.Value > 0 ? ContextRecord.Settings.ReferenceFileFrameCount.Value.ToString() : "----";
        }
        #endregion
         #endregion state management

        /// <summary>
        /// Derives from MarshalByRefObject, so callers in another application domain reach it
        /// through a proxy. Every member reads or writes a prompt setting of the held context
        /// through DoInvoke.
        /// </summary>
        public class CompareBitstreamPromptSettings : MarshalByRefObject, ICompareEncodeBitstreamPromptSettings
        {
            public CompareBitstreamPromptSettings(CompareBitstreamContext context)
            {
                _context = context;
            }

            public string Text
            {
                // The getter turns the stored RTF into plain text. The setter stores the value as
                // given, in the same setting that RTF writes.
                get { return DoInvoke(() => UserModelServices.GetRtfAsText(_context.Settings.PromptMessage.Value, false)); }
                set { DoInvoke(() => _context.Settings.PromptMessage.Value = value); }
            }

            public string RTF
            {
                get { return DoInvoke(() => _context.Settings.PromptMessage.Value); }
                set { DoInvoke(() => _context.Settings.PromptMessage.Value = value); }
            }

            public string ImageName
            {
                get
                {
                    return DoInvoke(
                        () =>
                        {
                            BlobHandle handle = _context.Settings.PromptImageHandle.Value;
                            // A null handle is shown as the NoImage resource string.
                            return (handle == null) ? Properties.UserModelResources.NoImage : handle.Name;
                        }
                        );
                }
                set
                {
                    DoInvoke(
                        () =>
                        {
                            // The NoImage name, in any case, clears the image. Any other name must
                            // match an Image blob, ignoring case, or CouldNotFindBlob is thrown
                            // and the image is left unchanged.
                            if (String.Compare(value, Properties.UserModelResources.NoImage, true) == 0)
                            {
                                _context.Settings.PromptImageHandle.Value = null;
                            }
                            else
                            {
                                foreach (BlobHandle handle in BlobStore.Instance.GetBlobsOfType(BlobType.Image))
                                {
                                    if (String.Compare(handle.Name, value, true) == 0)
                                    {
                                        _context.Settings.PromptImageHandle.Value = handle;
                                        return;
                                    }
                                }
                                throw ApiExtensions.MakeException(APError.CouldNotFindBlob);
                            }
                        }
                    );
                }
            }

            public string[] ImageNames
            {
                get
                {
                    // Lists the names of every Image blob in the store, not only the one in use.
                    return DoInvoke(
                        () =>
                        BlobStore.Instance.GetBlobsOfType(BlobType.Image).Select(bh => bh.Name).ToArray()
                        );
                }
            }

            public void LoadImage(string fileName, bool replaceIfExists)
            {
                DoInvoke(() =>
                {
                    try
                    {
                        // A null or empty file name clears the image; otherwise the file is added
                        // to the blob store as an Image and becomes the prompt image.
                        _context.Settings.PromptImageHandle.Value = string.IsNullOrEmpty(fileName) ? null : BlobStore.Instance.AddBlobFromFile(fileName, BlobType.Image, false);
                    }
                    catch (BlobHandleExistsException e)
                    {
                        // The ImageAlreadyExists exception thrown here is not caught by the
                        // general catch below, because catch clauses only handle exceptions raised
                        // inside the try block.
                        if (!replaceIfExists)
                            throw ApiExtensions.MakeException(APError.ImageAlreadyExists, e);
                        // With replace, the blob of the file's name takes its content (for every setting
                        // that shows it) and the image shows the file, or the stored blob of its content.
                        OmManager.Instance.ReplaceBlob(_context.Settings.PromptImageHandle, fileName, e);
                    }
                    catch (Exception e)
                    {
                        // Any other failure to load is wrapped as CouldNotLoadBlob, with the
                        // original exception as its inner exception.
                        throw new APException(ResourceService.GetString(APError.CouldNotLoadBlob), APError.CouldNotLoadBlob, e);
                    }
                });
            }

            public void ClearImage()
            {
                // Has the same effect as calling LoadImage with an empty file name.
                DoInvoke(() => _context.Settings.PromptImageHandle.Value = null);
            }

            public bool ShowCancel
            {
                get { return DoInvoke(() => _context.Settings.PromptDisplayCancel.Value); }
                set { DoInvoke(() => _context.Settings.PromptDisplayCancel.Value = value); }

            }

            public bool PlayAlertSound
            {
                get { return DoInvoke(() => _context.Settings.PromptPlayAlertSound.Value); }
                set { DoInvoke(() => _context.Settings.PromptPlayAlertSound.Value = value); }
            }

            public bool TimeoutEnabled
            {
                get { return DoInvoke(() => _context.Settings.PromptTimeoutEnabled.Value); }
                set { DoInvoke(() => _context.Settings.PromptTimeoutEnabled.Value = value); }
            }

            public double TimeoutInSeconds
            {
                get { return DoInvoke(() => _context.Settings.PromptTimeoutSeconds.Value); }
                // The value is stored as given; this class applies no range check.
                set { DoInvoke(() => _context.Settings.PromptTimeoutSeconds.Value = value); }
            }

            /// <summary>
            /// Set once by the constructor, so every instance stays bound to the context of the
            /// measurement that created it.
            /// </summary>
            private readonly CompareBitstreamContext _context;
        }
    }
}
