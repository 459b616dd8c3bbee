/*
 * Wraps a POLQA batch measurement's context record in a typed user model. The constructor builds a
 * PolqaGenerator and wraps each POLQA statevar from the context in a typed setting registered for
 * the report, and the public properties read and write through those settings. Graph and table
 * properties look up result objects by MeasurementResultType through GetGraphObject inside
 * InvokeServices.DoInvoke. Reference signals are chosen by display name, which can be either a
 * built-in PolqaSignalType label or the name of a stored reference-file blob. Dispose releases the
 * generator and every setting before handing over to the base class.
 */
namespace DalleVex.FenmeVio.UserModel.Measurements
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    
    using DalleVex.API;
    using DalleVex.FenmeVio.Reports;
    using DalleVex.FenmeVio.UserModel;
    using DalleVex.FenmeVio.UserModel.Generators;
    using DalleVex.FenmeVio.UserModel.Reports;
    using DalleVex.FenmeVio.UserModel.Results;
    using DalleVex.Common;
    using DalleVex.FenmeVio.State.Facade;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
    using DalleVex.Core;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
    using DalleVex.SbServices;

    public class PolqaMeasurement : BatchMeasurement, IPolqaMeasurement, IBatchMeasurementWithAppend
    {
        #region Statevars
        /// <summary>
        /// Built once in the constructor; BaseGenerator and Generator both return this same
        /// instance, and WaveformFileSettings reads its waveform settings from it.
        /// </summary>
        public PolqaGenerator InternalGenerator
        {
            get;
            private set;
        }
        #endregion

        #region Settings
        /// <summary>
        /// Also exposed through the IDoubleSetting property ExtendAcquisition, which returns this
        /// same object.
        /// </summary>
        public DoubleSetting ExtendAcquisitionSetting
        {
            get;
            private set;
        }
        
        public EnumSetting<PolqaAnalysisMode> ModeSetting
        {
            get;
            private set;
        }

        public EnumSetting<PolqaItuVersion> ItuVersionSetting
        {
            get;
            private set;
        }
        
        public BoolSetting HighAccuracyModeSetting
        {
            get;
            private set;
        }

        /// <summary>
        /// Exposed to API callers through OverloadReference, which returns this same object.
        /// </summary>
        public DoubleSetting OlReferenceSetting
        {
            get;
            private set;
        }

        public BoolSetting AutoResamplingAdjustmentSetting
        {
            get;
            private set;
        }

        public BoolSetting AutoLevelAlignmentAdjustmentSetting
        {
            get;
            private set;
        }
        #endregion Settings

        #region Settings

        internal PolqaMeasurement(PolqaContext context)
            : base(context)
        {
            // The generator is created before any setting is wrapped and registered for the
            // report.
            this.InternalGenerator = new PolqaGenerator(context.SetupContext, context.Generator, false, null);

            var settings = context.Settings;

            // Each setting wraps the matching statevar from context.Settings and is added to the
            // report under its label, in the order written here.
            this.ItuVersionSetting = new EnumSetting<PolqaItuVersion>(settings.ItuVersion);
            this.AddSettingToReport(ReportLabel.Gui_ITU_P863, ItuVersionSetting);

            this.ModeSetting = new EnumSetting<PolqaAnalysisMode>(settings.AnalysisMode);
            this.AddSettingToReport(ReportLabel.Gui_PolqaAnalysisMode, ModeSetting);

            // Both double settings take context.UnitReferences, which supplies their unit
            // references.
            this.ExtendAcquisitionSetting = new DoubleSetting(settings.ExtendAcquisition, context.UnitReferences);
            this.AddSettingToReport(ReportLabel.Gui_ExtendAcquisition, ExtendAcquisitionSetting);

            this.OlReferenceSetting = new DoubleSetting(settings.OlReference, context.UnitReferences);
            this.AddSettingToReport(ReportLabel.Gui_OlReferenceMeter, OlReferenceSetting);

            this.AutoResamplingAdjustmentSetting = new BoolSetting(
                settings.AutoResamplingAdjustment, 
                ResourceService.ToResourceString(ResourceString.AutoResamplingTooltip),
                ResourceService.ToResourceString(ResourceString.AutoResamplingToolTipTitle));
            this.AddSettingToReport(ReportLabel.Gui_AutoResamplingAdjustment, AutoResamplingAdjustmentSetting);

            this.AutoLevelAlignmentAdjustmentSetting = new BoolSetting(
                settings.AutoLevelAlignmentAdjustment, 
                ResourceService.ToResourceString(ResourceString.AutoResamplingTooltip),
                ResourceService.ToResourceString(ResourceString.AutoResamplingToolTipTitle));
            this.AddSettingToReport(ReportLabel.Gui_AutoLevelAlignmentAdjustment, AutoLevelAlignmentAdjustmentSetting);

            this.HighAccuracyModeSetting = new BoolSetting(
                settings.HighAccuracyMode, 
                ResourceService.ToResourceString(ResourceString.AutoResamplingTooltip),
                ResourceService.ToResourceString(ResourceString.AutoResamplingToolTipTitle));
            this.AddSettingToReport(ReportLabel.Gui_HighAccuracyMode, HighAccuracyModeSetting);
        }

        /// <summary>
        /// The generator and all seven settings are disposed and nulled whatever the value of
        /// disposing, and then the base class runs its own dispose.
        /// </summary>
        override protected void Dispose(bool disposing)
        {
            this.InternalGenerator.Dispose();
            this.InternalGenerator = null;

            this.ExtendAcquisitionSetting.Dispose();
            this.ExtendAcquisitionSetting = null;

            this.ModeSetting.Dispose();
            this.ModeSetting = null;

            this.ItuVersionSetting.Dispose();
            this.ItuVersionSetting = null;

            this.AutoLevelAlignmentAdjustmentSetting.Dispose();
            this.AutoLevelAlignmentAdjustmentSetting = null;

            this.OlReferenceSetting.Dispose();
            this.OlReferenceSetting = null;

            this.AutoResamplingAdjustmentSetting.Dispose();
            this.AutoResamplingAdjustmentSetting = null;

            this.HighAccuracyModeSetting.Dispose();
            this.HighAccuracyModeSetting = null;

            base.Dispose(disposing);
        }
        
        #endregion Settings

        /// <summary>
        /// A static member, so it can be read without an instance; it identifies this class as the
        /// Polqa measurement type.
        /// </summary>
        public static MeasurementType MeasurementType
        {
            get
            {
                return MeasurementType.Polqa;
            }
        }

        /// <summary>
        /// Factory taking a params array: args[0] must be a PolqaContext. An empty array throws
        /// IndexOutOfRangeException, and any other type throws InvalidCastException at the cast.
        /// </summary>
        public static new PolqaMeasurement Create(params object[] args)
        {
            var context = (PolqaContext)args[0];

            return new PolqaMeasurement(context);
        }

        override public GenericBaseGenerator BaseGenerator
        {
            get
            {
                return this.InternalGenerator;
            }
        }

        /// <summary>
        /// No settling collection exists for POLQA, so callers of the base property get null and
        /// must check for it.
        /// </summary>
        override public SettlingParametersCollection SettlingParameters
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Waveform file settings belong to the generator, so this reads them through
        /// InternalGenerator on each access.
        /// </summary>
        override protected WaveformFileSettings WaveformFileSettings
        {
            get
            {
                return this.InternalGenerator.InternalWaveformSettings;
            }
        }

        /// <summary>
        /// Hides the base ContextRecord with a typed view. The cast through BaseMeasurement reaches the
        /// base property, and it throws if the record is not a PolqaContext.
        /// </summary>
        new public PolqaContext ContextRecord
        {
            get
            {
                return (PolqaContext)((BaseMeasurement)this).ContextRecord;
            }
        }

        /// <summary>
        /// PolqaMeter and MosMeter both produce a PolqaMeterResult, which is why Mos and G107 can
        /// both cast their graph to IPolqaMeterGraph; the kind must then be a PolqaMeterKind or the
        /// cast throws. Any other result type falls through to the base factory.
        /// </summary>
        internal override ResultBase CreateResult(ResultKindBase resultKind, ResultParameters resultParams)
        {
            if (resultKind.ResultType.Equals(MeasurementResultType.PolqaMeter) || resultKind.ResultType.Equals(MeasurementResultType.MosMeter))
                return new PolqaMeterResult(resultParams, (PolqaMeterKind)resultKind);
            if (resultKind.ResultType.Equals(MeasurementResultType.AcquiredWaveform))
                return new PolqaAcquiredWaveformResult(resultParams, (PolqaAcquiredWaveformResultKind)resultKind);

            return base.CreateResult(resultKind, resultParams);
        }
        public IPolqaGenerator Generator
        {
            get
            {
                return this.InternalGenerator;
            }
        }

        public IDoubleSetting ExtendAcquisition
        {
            get
            {
                return this.ExtendAcquisitionSetting;
            }
        }

        /// <summary>
        /// The whole load runs inside InvokeServices.DoInvoke. LoadSignalFile reports a clash with
        /// stored blobs by throwing BlobHandleExistsException, and the catch below decides between
        /// replacing the blobs and raising an API error. If the exception flags neither a name nor
        /// a content match and replaceIfExists is false, it is swallowed and nothing is loaded.
        /// </summary>
        public void LoadReferenceFile(string fileName, bool replaceIfExists)
        {
            InvokeServices.DoInvoke(delegate()
            {
                try
                {
                    LoadSignalFile(fileName, false, false);
                }
                catch (BlobHandleExistsException ex)
                {
                    if (replaceIfExists)
                    {
                        // Blobs matched by name and by content are passed together as one
                        // sequence, so a single call replaces both kinds of match with the file.
                        OmManager.Instance.ReplaceBlobs(
                            ex.BlobHandleMatchesByName.Concat(ex.BlobHandleMatchesByContent),
                            fileName, false);

                        // Search the reference files for the one whose name matches
                        // the file that is being imported and select it.
                        foreach (var handle in BlobStore.Instance.GetBlobsOfType(BlobType.PolqaReferenceFile))
                        {
                            // Only the file part of the path is compared, without regard to case.
                            // For example, importing C:\refs\Speech.wav selects a blob named
                            // speech.wav.
                            if (string.Compare(handle.Name, Path.GetFileName(fileName), StringComparison.InvariantCultureIgnoreCase) == 0)
                            {
                                SelectSignalHandle(handle, false);
                                // The search stops at the first matching handle; if none matches,
                                // the blobs are still replaced but no selection changes.
                                break;
                            }
                        }
                    }
                    else if (ex.MatchesByName)
                    {
                        // Name matches are checked before content matches, so when both match the
                        // caller gets the name error.
                        throw ApiExtensions.MakeException(APError.Polqa_RefFileNameAlreadyExists);
                    }
                    else if (ex.MatchesByContent)
                    {
                        throw ApiExtensions.MakeException(APError.Polqa_RefFileContentAlreadyExists);
                    }
                }
            });
        }

        /// <summary>
        /// Reads as a display string. When the signal type is a reference file, the value is the
        /// selected blob's name; for any other type it is the resource string for that
        /// PolqaSignalType value.
        /// </summary>
        public string ReferenceFile
        {
            get
            {
                return InvokeServices.DoInvoke<string>(delegate()
                {
                    var sigType = ContextRecord.Settings.RefSignalType.Value;

                    if (sigType == PolqaSignalType.PolqaSignalReferenceFile)
                        return ContextRecord.Settings.ReferenceFileHandle.Value.Name;

                    return ResourceService.GetString(sigType);
                });
            }
            set
            {
                InvokeServices.DoInvoke(delegate()
                    {
                        // Setting the name that is already selected, ignoring case, returns
                        // without reselecting and without raising any signal change.
                        if (string.Compare(value, ReferenceFile, StringComparison.InvariantCultureIgnoreCase) == 0)
                            return;

                        // The value must first appear in ReferenceFileNames. A name missing from
                        // that list, or listed but matching neither a signal type nor a blob, ends
                        // at the Polqa_UnknownRefFile error below.
                        foreach (var name in ReferenceFileNames)
                        {
                            if (string.Compare(name, value, StringComparison.InvariantCultureIgnoreCase) == 0)
                            {
                                // check for enum string
                                foreach (PolqaSignalType sigType in Enum.GetValues(typeof(PolqaSignalType)))
                                {
                                    if (string.Compare(value, ResourceService.GetString(sigType), StringComparison.InvariantCultureIgnoreCase) == 0)
                                    {
                                        ContextRecord.SelectSignal(sigType, null);
                                        return;
                                    }
                                }

                                // Scans every blob handle and keeps only reference-file blobs,
                                // matching their names without regard to case; the first match
                                // wins.
                                foreach (var handle in BlobStore.Instance.GetAllBlobHandles())
                                {
                                    if (handle.Type == BlobType.PolqaReferenceFile && string.Compare(handle.Name, value, StringComparison.InvariantCultureIgnoreCase) == 0)
                                    {
                                        ContextRecord.SelectSignal(PolqaSignalType.PolqaSignalReferenceFile, handle);
                                        return;
                                    }
                                }
                            }
                        }

                        throw ApiExtensions.MakeException(APError.Polqa_UnknownRefFile);
                    });
            }
        }

        /// <summary>
        /// The names come from ContextRecord.WaveformNames on each read; SignalNames returns this
        /// same list.
        /// </summary>
        public string[] ReferenceFileNames
        {
            get
            {
                return InvokeServices.DoInvoke<string[]>(delegate()
                {
                    return ContextRecord.WaveformNames;
                });
            }
        }

        #region Recorder

        /// <summary>
        /// The recorder properties below pass straight through to RecordSettings; they add no
        /// invocation wrapper or checks of their own.
        /// </summary>
        public Boolean SaveAcquisitionToFile
        {
            get { return this.RecordSettings.SaveAcquisitionToFile; }
            set { this.RecordSettings.SaveAcquisitionToFile = value; }
        }

        public Boolean ReplaceSavedFile
        {
            get { return this.RecordSettings.ReplaceSavedFile; }
            set { this.RecordSettings.ReplaceSavedFile = value; }
        }

        public RecordedAudioType SavedAcquisitionAudioType
        {
            get { return this.RecordSettings.SavedAcquisitionAudioType; }
            set { this.RecordSettings.SavedAcquisitionAudioType = value; }
        }

        /// <summary>
        /// When the saved bit depth type is FloatingPoint, the getter reports Depth32 whatever
        /// analog depth is stored. For example, a stored depth of 24 with FloatingPoint selected
        /// reads back as 32. The setter stores the value unchanged.
        /// </summary>
        public MeasurementRecorderBitDepthType SavedAcquisitionAnalogBitDepth
        {
            get
            {
                if (this.RecordSettings.SavedAcquisitionBitDepth == SavedAcquisitionBitDepthType.FloatingPoint)
                    return (MeasurementRecorderBitDepthType)MeasurementRecorderBitDepth.Depth32;

                return this.RecordSettings.SavedAcquisitionAnalogBitDepth;
            }

            set { this.RecordSettings.SavedAcquisitionAnalogBitDepth = value; }
        }

        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
        {
            get { return this.RecordSettings.SavedAcquisitionBitDepth; }
            set { this.RecordSettings.SavedAcquisitionBitDepth = value; }
        }

        public String SavedAcquisitionFolderName
        {
            get { return this.RecordSettings.SavedAcquisitionFolderName; }
            set { this.RecordSettings.SavedAcquisitionFolderName = value; }
        }

        public String SavedAcquisitionFileName
        {
            get { return this.RecordSettings.SavedAcquisitionFileName; }
            set { this.RecordSettings.SavedAcquisitionFileName = value; }
        }

        #endregion Recorder

        /// <summary>
        /// Each of these properties forwards to its setting's Value, with no InvokeServices
        /// wrapper, unlike the graph properties.
        /// </summary>
        public bool AutoResamplingAdjustment
        {
            get
            {
                return this.AutoResamplingAdjustmentSetting.Value;
            }
            set
            {
                this.AutoResamplingAdjustmentSetting.Value = value;
            }
        }

        public bool AutoLevelAlignmentAdjustment
        {
            get
            {
                return this.AutoLevelAlignmentAdjustmentSetting.Value;
            }
            set
            {
                this.AutoLevelAlignmentAdjustmentSetting.Value = value;
            }
        }

        public PolqaAnalysisMode Mode
        {
            get
            {
                return this.ModeSetting.Value;
            }
            set
            {
                this.ModeSetting.Value = value;
            }
        }

        public PolqaItuVersion ItuVersion
        {
            get
            {
                return this.ItuVersionSetting.Value;
            }
            set
            {
                this.ItuVersionSetting.Value = value;
            }
        }

        public bool HighAccuracyMode
        {
            get
            {
                return this.HighAccuracyModeSetting.Value;
            }
            set
            {
                this.HighAccuracyModeSetting.Value = value;
            }
        }

        /// <summary>
        /// Reads the MosMeter result, while G107 below reads the PolqaMeter result; CreateResult
        /// builds both as PolqaMeterResult.
        /// </summary>
        public IPolqaMeterGraph Mos
        {
            get
            {
                return InvokeServices.DoInvoke<IPolqaMeterGraph>(delegate()
                {
                    // A direct cast, so a stored object of another type throws
                    // InvalidCastException instead of returning null.
                    return (IPolqaMeterGraph)GetGraphObject(MeasurementResultType.MosMeter);
                });
            }
        }
        
        public IDoubleSetting OverloadReference
        {
            get
            {
                return this.OlReferenceSetting;
            }
        }
        
        public IPolqaMeterGraph G107
        {
            get
            {
                return InvokeServices.DoInvoke<IPolqaMeterGraph>(delegate()
                {
                    return (IPolqaMeterGraph)GetGraphObject(MeasurementResultType.PolqaMeter);
                });
            }
        }

        public IXYGraph MosVsTime
        {
            get
            {
                return InvokeServices.DoInvoke<IXYGraph>(delegate()
                {
                    return (IXYGraph)GetGraphObject(MeasurementResultType.MosVsTime);
                });
            }
        }

        public IMeterGraph AverageDelay
        {
            get
            {
                return InvokeServices.DoInvoke<IMeterGraph>(delegate()
                {
                    return (IMeterGraph)GetGraphObject(MeasurementResultType.AverageDelayMeter);
                });
            }
        }

        public IXYGraph DelayVsTime
        {
            get
            {
                return InvokeServices.DoInvoke<IXYGraph>(delegate()
                {
                    return (IXYGraph)GetGraphObject(MeasurementResultType.DelayVsTime);
                });
            }
        }

        public IXYGraph DelayVsTimeResampled
        {
            get
            {
                return InvokeServices.DoInvoke<IXYGraph>(delegate()
                {
                    return (IXYGraph)GetGraphObject(MeasurementResultType.DelayVsTimeResampled);
                });
            }
        }

        public IXYGraph ReferenceWaveform
        {
            get
            {
                return InvokeServices.DoInvoke<IXYGraph>(delegate()
                {
                    return (IXYGraph)GetGraphObject(MeasurementResultType.ReferenceWaveform);
                });
            }
        }

        public IPolqaAcquiredWaveformGraph AcquiredWaveform
        {
            get
            {
                return InvokeServices.DoInvoke<IPolqaAcquiredWaveformGraph>(delegate()
                {
                    return (IPolqaAcquiredWaveformGraph)GetGraphObject(MeasurementResultType.AcquiredWaveform);
                });
            }
        }

        /// <summary>
        /// The POLQA data table is fetched through the same GetGraphObject lookup as the graphs and
        /// cast to ITabularResult.
        /// </summary>
        public ITabularResult PolqaResultData
        {
            get
            {
                return InvokeServices.DoInvoke<ITabularResult>(delegate()
                {
                    return (ITabularResult)GetGraphObject(MeasurementResultType.PolqaDataTable);
                });
            }
        }

        /// <summary>
        /// Returns the number of licensed channels
        /// </summary>
        public int NumberOfLicensedChannels
        {
            get
            {
                return InvokeServices.DoInvoke<int>(delegate()
                {
                    // Read from the context settings on each access, inside the invoke wrapper.
                    return this.ContextRecord.Settings.NumberLicensedChannels;
                });
            }
        }

        #region Load/Save Signals and Files (xafe)

        /// <summary>
        /// Returns a list of signal names for the Signal drop down
        /// </summary>
        public string[] SignalNames
        {
            get { return ReferenceFileNames; }
        }

        /// <summary>
        /// Loads a POLQA signal from a signal file
        /// </summary>
        /// <param name="fileName">Full path to a POLQA signal file to load</param>
        public void LoadSignalFile(string fileName, bool selectIntoGenerator, bool replaceFile)
        {
            // Loads through the context record; LoadReferenceFile relies on this call to raise
            // BlobHandleExistsException when the file clashes with stored blobs.
            ContextRecord.LoadSignalFromFile(fileName);
        }

        /// <summary>
        /// Select a signal by its BlobHandle
        /// </summary>
        /// <param name="signalHandle">BlobHandle to a POLQA signal to select</param>
        public void SelectSignalHandle(BlobHandle signalHandle, bool selectIntoGenerator)
        {
            // The handle is always selected as a reference-file signal type, so it should point to
            // a PolqaReferenceFile blob.
            ContextRecord.SelectSignal(PolqaSignalType.PolqaSignalReferenceFile, signalHandle);
        }

        /// <summary>
        /// Occurs when the signal definition is changed
        /// </summary>
        public event EventHandler SignalDefinitionChanged
        {
            // Subscriptions are forwarded to ReferenceSignalChanged on the context settings, and
            // nothing is stored here. Removing a handler takes the same delegate instance that was
            // added.
            add
            {
                ContextRecord.Settings.ReferenceSignalChanged += value;
            }
            remove
            {
                ContextRecord.Settings.ReferenceSignalChanged -= value;
            }
        }
        #endregion

        #region Load/Save Waveforms (wfm)

        /// <summary>
        /// A fixed preference key, kept apart from other measurements so POLQA remembers its own
        /// waveforms folder.
        /// </summary>
        public override string BrowseForWaveformsFolderPrefsKeyName
        {
            get
            {
                return "PolqaWaveformsFolder";
            }
        }

        /// <summary>
        /// A fixed subfolder name used when browsing for POLQA waveforms.
        /// </summary>
        public override string BrowseForWaveformsSubFolder
        {
            get
            {
                return "POLQA";
            }
        }

        #endregion Load/Save Waveforms
    }
}
