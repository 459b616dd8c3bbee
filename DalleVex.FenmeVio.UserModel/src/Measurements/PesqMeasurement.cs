using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Common;
using DalleVex.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// Derived from <see cref="API.IPesqMeasurement"/>.
    /// </summary>
    public class PesqMeasurement : BatchMeasurement, DalleVex.API.IPesqMeasurement
    {
        /// <summary>
        /// The PESQ generator used by this measurement.
        /// </summary>
        public PesqGenerator InternalGenerator { get; private set; }

        /// <summary>
        /// ExtendAcquisition setting for the batch. If the WavFile is larger than generator duration, ExtendAcquisition specifies additional time to record at the end wavfile.
        /// </summary>
        public DoubleSetting ExtendAcquisitionSetting { get; private set; }

        /// <summary>
        /// See <see cref="PesqAnalysisMode"/>.
        /// </summary>
        public EnumSetting<PesqAnalysisMode> ModeSetting { get; private set; }

        /// <summary>
        /// ConformanceAdjustment setting for the batch. See <see cref="API.IPesqMeasurement.ConformanceAdjustment"/>.
        /// </summary>
        public BoolSetting ConformanceAdjustmentSetting { get; private set; }

        internal PesqMeasurement(PesqContext context)
            : base(context)
        {
            // The generator is built from the shared setup context and generator state of this
            // measurement. It is disposed in Dispose and exposed as BaseGenerator and Generator.
            this.InternalGenerator = new PesqGenerator(context.SetupContext, context.Generator, false, null);

            // Each setting wraps a statevar of the context and is added to the report under its
            // label. Each is disposed again in Dispose.
            this.ModeSetting = new EnumSetting<PesqAnalysisMode>(context.Settings.AnalysisMode);
            this.AddSettingToReport(ReportLabel.Mode, this.ModeSetting);

            this.ExtendAcquisitionSetting = new DoubleSetting(context.Settings.ExtendAcquisition, context.UnitReferences);
            this.AddSettingToReport(ReportLabel.ExtendAcquisition, this.ExtendAcquisitionSetting);

            this.ConformanceAdjustmentSetting = new BoolSetting(context.Settings.ConformanceAdjustment);
            this.AddSettingToReport(ReportLabel.ConformanceAdjustment, this.ConformanceAdjustmentSetting);
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            // The generator and the settings are released before base.Dispose. They are nulled
            // afterwards, so later access to these properties fails rather than touching disposed
            // objects.
            this.InternalGenerator.Dispose();
            this.InternalGenerator = null;

            this.ExtendAcquisitionSetting.Dispose();
            this.ExtendAcquisitionSetting = null;

            this.ModeSetting.Dispose();
            this.ModeSetting = null;

            this.ConformanceAdjustmentSetting.Dispose();
            this.ConformanceAdjustmentSetting = null;

            // The base is disposed last, after the objects this class owns. base.Dispose may still
            // read BaseGenerator, which is null by then.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets the measurement type of this class.
        /// </summary>
        public new static API.MeasurementType MeasurementType
        {
            get { return API.MeasurementType.PesqMeasurement; }
        }

        /// <summary>
        /// <see cref="Common.AppendableMap.Create"/> method is suited to be called upon by TCC IPO's in the <see cref="Common.AppendableMap"/> pattern to create an instance relevant to the derived class.
        /// </summary>
        /// <param name="args"><see cref="FenmeVio.State.Statebase.Statevars.Concrete.PesqContext"/>.</param>
        public static PesqMeasurement Create(params object[] args)
        {
            // args[0] must be a PesqContext. Any other type throws InvalidCastException, and an
            // empty args array throws IndexOutOfRangeException.
            return new PesqMeasurement((PesqContext)args[0]);
        }

        /// <summary>
        /// The base generator for generator's disposal (<see cref="GenericBaseGenerator"/>).
        /// </summary>
        public override GenericBaseGenerator BaseGenerator
        {
            get { return this.InternalGenerator; }
        }

        /// <summary>
        /// Measurement-level SettlingParameters do not apply for PESQ measurement.
        /// </summary>
        public override SettlingParametersCollection SettlingParameters
        {
            // Returning null tells callers that measurement-level settling does not exist for
            // PESQ, so they must handle null.
            get { return null; }
        }

        /// <summary>
        /// Returns the waveform file settings of the generator.
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings
        {
            get
            {
                return this.InternalGenerator.InternalWaveformSettings;
            }
        }

        /// <summary>
        /// Returns the related TCC container object <see cref="ContextRecord"/>.
        /// </summary>
        public new PesqContext ContextRecord
        {
            get { return (PesqContext)base.ContextRecord; }
        }

        /// <inheritdoc />
        internal override Results.ResultBase CreateResult(ResultKindBase resultKind, Results.ResultParameters resultParams)
        {
            // Acquired-waveform results and both meter types (PESQ and MOS) get PESQ-specific
            // result classes. All other kinds use the base implementation. The kind must be of the
            // matching concrete type, or the cast throws.
            if (resultKind.ResultType.Equals(MeasurementResultType.AcquiredWaveform))
                return new Results.PesqAcquiredWaveformResult(resultParams, (PesqAcquiredWaveformResultKind)resultKind);
            if (resultKind.ResultType.Equals(MeasurementResultType.PesqMeter) || resultKind.ResultType.Equals(MeasurementResultType.MosMeter))
                return new Results.PesqMeterResult(resultParams, (PesqMeterKind)resultKind);

            return base.CreateResult(resultKind, resultParams);
        }

        #region IPesqMeasurement interface implementation

        /// <summary>
        /// Returns the PESQ generator.
        /// </summary>
        public DalleVex.API.IPesqGenerator Generator
        {
            get { return this.InternalGenerator; }
        }

        /// <summary>
        /// ExtendAcquisition setting for the batch. If the WavFile is larger than generator duration, ExtendAcquisition specifies additional time to record at the end wavfile.
        /// </summary>
        public DalleVex.API.IDoubleSetting ExtendAcquisition
        {
            get { return this.ExtendAcquisitionSetting; }
        }

        /// <inheritdoc/>
        public void LoadSignalFile(string fileName, bool selectIntoGenerator, bool replaceFile)
        {
            // The file is loaded into the context record, which selects it. selectIntoGenerator
            // and replaceFile have no effect here. A duplicate raises BlobHandleExistsException to
            // the caller.
            this.ContextRecord.LoadSignalFromFile(fileName);
            // Ignore selectIntoGenerator parameter
        }

        /// <inheritdoc/>
        public void SelectSignalHandle(DalleVex.Core.BlobHandle signalHandle, bool selectIntoGenerator)
        {
            // The handle is always selected as a User signal type, whatever it refers to.
            this.ContextRecord.SelectSignal(PesqSignalType.User, signalHandle);
            // Ignore selectIntoGenerator parameter
        }

        /// <inheritdoc />
        public void LoadReferenceFile(string fileName, bool replaceIfExists)
        {
            DoInvoke(() =>
            {
                // Allow the same name or the same content, if specified
                try
                {
                    this.LoadSignalFile(fileName, false, false);
                }
                catch (DalleVex.Core.BlobHandleExistsException e)
                {
                    // The exception means the file matched a stored blob by name, by content or
                    // both. With replaceIfExists the matching blobs are replaced. Without it, a
                    // name match is reported before a content match.
                    if (replaceIfExists)
                    {
                        // Replace blobs
                        IEnumerable<BlobHandle> overlapsByName = e.BlobHandleMatchesByName;
                        IEnumerable<BlobHandle> overlapsByContent = e.BlobHandleMatchesByContent;

                        // A blob that matches both by name and by content appears twice in this
                        // sequence. ReplaceBlobs receives the combined list as it is.
                        IEnumerable<BlobHandle> overlaps = overlapsByName.Concat(overlapsByContent);

                        OmManager.Instance.ReplaceBlobs(overlaps, fileName, false);

                        // Select the replaced wave file by its name
                        foreach (BlobHandle handle in BlobStore.Instance.GetBlobsOfType(BlobType.Wave))
                        {
                            if (string.Compare(handle.Name, Path.GetFileName(fileName), StringComparison.InvariantCultureIgnoreCase) == 0)
                            {
                                this.SelectSignalHandle(handle, false);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // When neither flag is set, the exception is swallowed and the load ends
                        // without an error.
                        if (e.MatchesByName)
                            throw API.ApiExtensions.MakeException(APError.PesqBlobOverlapsName);
                        if (e.MatchesByContent)
                            throw API.ApiExtensions.MakeException(APError.PesqBlobOverlapsContent);
                    }
                }
            });
        }

        /// <inheritdoc />
        public string ReferenceFile
        {
            get
            {
                return DoInvoke(() =>
                {
                    // For User signals the name comes from the stored blob handle. Built-in signal
                    // types return their resource string, so the getter and setter use the same
                    // names.
                    PesqSignalType signalType = this.ContextRecord.Settings.SignalType.Value;
                    if (signalType == PesqSignalType.User)
                    {
                        return this.ContextRecord.Settings.ReferenceFileHandle.Value.Name;
                    }
                    else
                    {
                        return ResourceService.GetString(signalType);
                    }
                });
            }

            set
            {
                DoInvoke(() =>
                {
                    // Setting the reference that is already selected returns at once, so a
                    // same-name assignment never reselects the signal or touches the blob store.
                    // The comparison ignores case.
                    if (string.Compare(value, this.ReferenceFile, true) == 0)
                        return;

                    // The value must be one of the names in ReferenceFileNames, compared without
                    // case. A name outside that list, including null or empty, falls through to
                    // the PesqReferenceFileNotFound exception.
                    foreach (string s in this.ReferenceFileNames)
                    {
                        if (string.Compare(s, value, true) == 0)
                        {
                            // Built-in signal types are matched first by their resource string. A
                            // user wave file whose name equals a built-in display name therefore
                            // selects the built-in signal, not the file.
                            foreach (PesqSignalType signalType in Enum.GetValues(typeof(PesqSignalType)))
                            {
                                if (string.Compare(value, ResourceService.GetString(signalType), true) == 0)
                                {
                                    this.ContextRecord.SelectSignal(signalType, null);
                                    return;
                                }
                            }

                            // Must be a user reference signal
                            foreach (BlobHandle b in BlobStore.Instance.GetAllBlobHandles())
                                if (b.Type == BlobType.Wave && 0 == string.Compare(b.Name, value, true))
                                {
                                    this.ContextRecord.SelectSignal(PesqSignalType.User, b);
                                    return;
                                }
                        }
                    }

                    throw API.ApiExtensions.MakeException(APError.PesqReferenceFileNotFound);
                });
            }
        }

        /// <inheritdoc />
        public string[] ReferenceFileNames
        {
            get
            {
                return DoInvoke(() => { return this.ContextRecord.WaveformNames; });
            }
        }

        /// <inheritdoc />
        public bool SaveAcquisitionToFile
        {
            get { return this.RecordSettings.SaveAcquisitionToFile; }
            set { this.RecordSettings.SaveAcquisitionToFile = value; }
        }

        /// <inheritdoc />
        public bool ReplaceSavedFile
        {
            get { return this.RecordSettings.ReplaceSavedFile; }
            set { this.RecordSettings.ReplaceSavedFile = value; }
        }

        /// <inheritdoc />
        public RecordedAudioType SavedAcquisitionAudioType
        {
            get { return this.RecordSettings.SavedAcquisitionAudioType; }
            set { this.RecordSettings.SavedAcquisitionAudioType = value; }
        }

        /// <inheritdoc />
        public MeasurementRecorderBitDepthType SavedAcquisitionAnalogBitDepth
        {
            get
            {
                // The saved bit depth may be Max, which MeasurementRecorderBitDepthType cannot
                // represent, so it is reported as 24-bit. Reading after writing Max therefore
                // yields TwentyFour.
                if (this.RecordSettings.SavedAcquisitionBitDepth == SavedAcquisitionBitDepthType.Max) // cannot return "max"
                    return MeasurementRecorderBitDepthType.TwentyFour;
                else
                    return this.RecordSettings.SavedAcquisitionAnalogBitDepth;
            }
            // The setter stores the value unchanged, so a value set here is read back the same
            // through SavedAcquisitionBitDepth.
            set { this.RecordSettings.SavedAcquisitionAnalogBitDepth = value; }
        }

        /// <inheritdoc />
        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
        {
            get { return this.RecordSettings.SavedAcquisitionBitDepth; }
            set { this.RecordSettings.SavedAcquisitionBitDepth = value; }
        }

        /// <inheritdoc />
        public string SavedAcquisitionFolderName
        {
            get { return this.RecordSettings.SavedAcquisitionFolderName; }
            set { this.RecordSettings.SavedAcquisitionFolderName = value; }
        }

        /// <inheritdoc />
        public string SavedAcquisitionFileName
        {
            get { return this.RecordSettings.SavedAcquisitionFileName; }
            set { this.RecordSettings.SavedAcquisitionFileName = value; }
        }

        /// <summary>
        /// See <see cref="API.IPesqMeasurement.ConformanceAdjustment"/>.
        /// </summary>
        public bool ConformanceAdjustment
        {
            get { return this.ConformanceAdjustmentSetting.Value; }
            set { this.ConformanceAdjustmentSetting.Value = value; }
        }

        #region PESQ analysis specific
        /// <summary>
        /// Specifies whether the <see cref="DalleVex.API.IPesqMeasurement"/> operates in VoIP network mode, or standard PESQ mode.
        /// </summary>
        public DalleVex.API.PesqAnalysisMode Mode
        {
            get { return this.ModeSetting.Value; }
            set { this.ModeSetting.Value = value; }
        }

        /// <summary>
        /// Returns the PESQ graph object.
        /// </summary>
        public DalleVex.API.IPesqMeterGraph Pesq
        {
            // Each graph is looked up by result type on the invoking thread. The cast assumes the
            // stored graph object implements the requested interface.
            get { return DoInvoke(() => { return (DalleVex.API.IPesqMeterGraph)this.GetGraphObject(MeasurementResultType.PesqMeter); }); }
        }

        /// <summary>
        /// Returns the MOS graph object.
        /// </summary>
        public DalleVex.API.IPesqMeterGraph Mos
        {
            get { return DoInvoke(() => { return (DalleVex.API.IPesqMeterGraph)this.GetGraphObject(MeasurementResultType.MosMeter); }); }
        }

        /// <summary>
        /// Returns the MOS vs Time graph object.
        /// </summary>
        public DalleVex.API.IXYGraph MosVsTime
        {
            get { return DoInvoke(() => { return (DalleVex.API.IXYGraph)this.GetGraphObject(MeasurementResultType.MosVsTime); }); }
        }

        /// <summary>
        /// Returns the average delay meter graph object.
        /// </summary>
        public DalleVex.API.IMeterGraph AverageDelay
        {
            get { return DoInvoke(() => { return (DalleVex.API.IMeterGraph)this.GetGraphObject(MeasurementResultType.AverageDelayMeter); }); }
        }

        /// <summary>
        /// Returns the delay vs Time graph object.
        /// </summary>
        public DalleVex.API.IXYGraph DelayVsTime
        {
            get { return DoInvoke(() => { return (DalleVex.API.IXYGraph)this.GetGraphObject(MeasurementResultType.DelayVsTime); }); }
        }

        /// <summary>
        /// Obtains the result graph object for the measured reference waveform.
        /// </summary>
        public DalleVex.API.IXYGraph ReferenceWaveform
        {
            get { return DoInvoke(() => { return (DalleVex.API.IXYGraph)this.GetGraphObject(MeasurementResultType.ReferenceWaveform); }); }
        }

        /// <summary>
        /// Returns the acquired waveform graph object.
        /// </summary>
        public DalleVex.API.IPesqAcquiredWaveformGraph AcquiredWaveform
        {
            get { return DoInvoke(() => { return (DalleVex.API.IPesqAcquiredWaveformGraph)this.GetGraphObject(MeasurementResultType.AcquiredWaveform); }); }
        }

        #endregion
        #endregion

        /// <inheritdoc/>
        public override string BrowseForWaveformsFolderPrefsKeyName
        {
            // This key names the stored last-browsed waveform folder for PESQ, separate from other
            // measurements.
            get { return "PesqWaveformsFolder"; }
        }

        /// <inheritdoc/>
        public override string BrowseForWaveformsSubFolder
        {
            get { return "PESQ"; }
        }
    }
}
