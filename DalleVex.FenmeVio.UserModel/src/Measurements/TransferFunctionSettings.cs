/*
 * Wraps the transfer function's state kinds in setting objects, exposes them as typed properties,
 * derives frequency resolution and acquisition length from them, and hands out results by type.
 * The constructor builds every setting from its kind and registers a subset with the report
 * serializer, in the order they are later written to the report. Reference selection uses two
 * paths. The names Generator and InputChannel go through ReferenceTypeSetting. A loaded file is
 * chosen by committing the handle list, the selected handle and the File type to the state
 * together. Reads that touch the state directly or the sample rate run through
 * InvokeServices.DoInvoke. Dispose releases every setting object once, using _settings as its
 * marker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// The settings and results of a transfer function, of a measurement or of the bench mode (the
    /// API's ITransferFunction): the FFT, its averaging and window, how the acquisition is matched to
    /// the stimulus or triggered, the reference (the generator's waveform, a measured input channel
    /// or a loaded reference file), the time alignment, the stimulus and where the acquisition and
    /// the impulse response are saved. Showing, starting and generating go through the delegates of
    /// the owner.
    /// </summary>
    public class TransferFunctionSettings : BenchModeMeasurementBase, ITransferFunction, IGeneratorOnOff
    {
        /// <summary>
        /// Called each time IsStarted is read, so the answer follows the owner's current state
        /// rather than a value captured at construction.
        /// </summary>
        private readonly Func<bool> _isRunning;
        /// <summary>
        /// The owner's result collection, shared rather than created here, and handed back by
        /// Results.
        /// </summary>
        private readonly ResultCollection _results;
        /// <summary>
        /// The state kinds behind the settings. The reference properties read and commit them
        /// directly. Dispose sets this to null, and that null is what stops a second Dispose from
        /// releasing the settings again.
        /// </summary>
        private TransferFunctionSettingsKind _settings;
        /// <summary>
        /// Keeps the settings passed to AddSettingToReport in call order. SerializeReportSettings
        /// writes them in that order, so reordering the constructor's calls reorders the report.
        /// </summary>
        private ReportSettingsSerializer _reportSerializer = new ReportSettingsSerializer();

        /// <summary>
        /// startGenerator is passed to the base in two positions. Not every setting is registered
        /// for the report. Overlap, window, match input and channel, the reference settings and the
        /// time-alignment settings are built but never handed to AddSettingToReport, so the report
        /// serializer leaves them out.
        /// </summary>
        internal TransferFunctionSettings(SignalPathSetupContext setup, Action activateMeasurement, Action<bool> startMeasurement, Action startGenerator,
            TransferFunctionSettingsKind settings, TransferFunctionGeneratorKind generator, Func<bool> isRunning, ResultCollection results,
            SaveFileSettingsKind recordFileSettings, bool allowEncodedRecordings)
            : base(activateMeasurement, startMeasurement, startGenerator, BenchTestFunction.TransferFunction, startGenerator)
        {
            _settings = settings;
            _isRunning = isRunning;
            _results = results;
            var units = setup.UnitReferences;

            FftLengthSetting = new EnumSetting<FFTLength>(settings.FFTLength);
            AddSettingToReport(ReportLabel.FFT_LENGTHSAMPLES, FftLengthSetting);
            AveragesSetting = new IntSetting(settings.Averages);
            AddSettingToReport(ReportLabel.Averages, AveragesSetting);
            OverlapPercentSetting = new EnumSetting<TransferFunctionOverlapPercent>(settings.OverlapPercent);
            WindowTypeSetting = new EnumSetting<WindowType>(settings.WindowType);

            TriggerSetting = new EnumSetting<TransferFunctionTriggerType>(settings.Trigger);
            AddSettingToReport(ReportLabel.Sett_TriggerType, TriggerSetting);
            MatchSetting = new EnumSetting<TransferFunctionSignalMatchConfidence>(settings.Match);
            AddSettingToReport(ReportLabel.PercentMatch, MatchSetting);
            MatchInputSetting = new EnumSetting<TelviRixInputSelection>(settings.MatchInput);
            MatchChannelSetting = new IntSetting(settings.MatchChannel);
            TriggerInputSetting = new EnumSetting<TelviRixInputSelection>(settings.TriggerInput);
            AddSettingToReport(ReportLabel.Sett_TriggerInput, TriggerInputSetting);
            TriggerChannelSetting = new IntSetting(settings.TriggerChannel);
            AddSettingToReport(ReportLabel.Sett_TriggerChannel, TriggerChannelSetting);
            // Trigger level and timeout are the only scalar settings built with the setup's unit
            // references. The rest are enum or int settings.
            TriggerLevelSetting = new DoubleSetting(settings.LevelTrigger.TriggerLevel, units);
            AddSettingToReport(ReportLabel.Sett_TriggerLevel, TriggerLevelSetting);
            LevelSlopeSetting = new EnumSetting<LevelSlopeType>(settings.LevelTrigger.LevelSlope);
            AddSettingToReport(ReportLabel.Sett_TriggerLevelSlope, LevelSlopeSetting);
            TriggerTimeoutSetting = new DoubleSetting(settings.TriggerTimeout, units);
            AddSettingToReport(ReportLabel.Sett_TriggerTimeout, TriggerTimeoutSetting);

            CalculationModeSetting = new EnumSetting<TransferFunctionCalculationMode>(settings.CalculationMode);
            AddSettingToReport(ReportLabel.Calculation, CalculationModeSetting);
            ReferenceTypeSetting = new EnumSetting<TransferFunctionReferenceType>(settings.ReferenceType);
            GeneratorReferenceChannelSetting = new IntSetting(settings.GeneratorReferenceChannel);
            RefInputSetting = new EnumSetting<TelviRixInputSelection>(settings.ReferenceInput);
            ReferenceInputChannelSetting = new IntSetting(settings.ReferenceInputChannel);
            TimeAlignSetting = new EnumSetting<TransferFunctionTimeAlignType>(settings.TimeAlign);
            TimeAlignInputSetting = new EnumSetting<TelviRixInputSelection>(settings.TimeAlignInput);
            TimeAlignChannelSetting = new IntSetting(settings.TimeAlignChannel);

            NestedSweepSettings = new NestedSweepSettings(settings.NestedSweepSettings, units);
            // The effective input connectors are collected once and shared by both recorders. The
            // acquisition recorder follows allowEncodedRecordings, while the impulse-response
            // recorder is always built with false and takes its file settings from the transfer
            // function kind.
            var connectors = setup.InputSettings.Select(i => i.EffectiveInputConnector).ToList();
            RecordSettings = new RecordToFileSettings(recordFileSettings, allowEncodedRecordings, connectors, setup.AsioInputScalingMode);
            ImpulseResponseRecordSettings = new RecordToFileSettings(settings.ImpulseResponseFileSettings, false, connectors, setup.AsioInputScalingMode);
            // The generator settings receive this object. Every other setting is already assigned
            // by the time they are built.
            GeneratorSettings = new TransferFunctionGeneratorSettings(setup, generator, this);
            // Only the sample-rate kind is stored, not its value, so FrequencyResolution and
            // AcquisitionLength read the current rate on every call.
            _inputSampleRate = setup.FixedInputSampleRate;
        }

        private readonly DalleVex.Om.StatebaseServices.ConcreteKinds.DoubleKind _inputSampleRate;

        public EnumSetting<FFTLength> FftLengthSetting { get; private set; }
        public IntSetting AveragesSetting { get; private set; }
        public EnumSetting<TransferFunctionOverlapPercent> OverlapPercentSetting { get; private set; }
        public EnumSetting<WindowType> WindowTypeSetting { get; private set; }
        public EnumSetting<TransferFunctionTriggerType> TriggerSetting { get; private set; }
        public EnumSetting<TransferFunctionSignalMatchConfidence> MatchSetting { get; private set; }
        public EnumSetting<TelviRixInputSelection> MatchInputSetting { get; private set; }
        public IntSetting MatchChannelSetting { get; private set; }
        public EnumSetting<TelviRixInputSelection> TriggerInputSetting { get; private set; }
        public IntSetting TriggerChannelSetting { get; private set; }
        public DoubleSetting TriggerLevelSetting { get; private set; }
        public EnumSetting<LevelSlopeType> LevelSlopeSetting { get; private set; }
        public DoubleSetting TriggerTimeoutSetting { get; private set; }
        public EnumSetting<TransferFunctionCalculationMode> CalculationModeSetting { get; private set; }
        /// <summary>What the response is referred to; a change clears the data (the view asks first through BeforeValueChanged).</summary>
        public EnumSetting<TransferFunctionReferenceType> ReferenceTypeSetting { get; private set; }
        public IntSetting GeneratorReferenceChannelSetting { get; private set; }
        /// <summary>The input of a measured reference; a change clears the data, as the reference type's.</summary>
        public EnumSetting<TelviRixInputSelection> RefInputSetting { get; private set; }
        public IntSetting ReferenceInputChannelSetting { get; private set; }
        public EnumSetting<TransferFunctionTimeAlignType> TimeAlignSetting { get; private set; }
        public EnumSetting<TelviRixInputSelection> TimeAlignInputSetting { get; private set; }
        public IntSetting TimeAlignChannelSetting { get; private set; }
        public override NestedSweepSettings NestedSweepSettings { get; }
        public RecordToFileSettings RecordSettings { get; private set; }
        public RecordToFileSettings ImpulseResponseRecordSettings { get; private set; }
        public TransferFunctionGeneratorSettings GeneratorSettings { get; private set; }

        public override ResultCollection Results => _results;

        /// <summary>The transfer function has no inner sweep parameter.</summary>
        public override IEnumSetting InnerSweepParam => null;

        /// <summary>
        /// The running delegate is invoked through DoInvoke on each read, with no caching.
        /// </summary>
        public override bool IsStarted => InvokeServices.DoInvoke(() => _isRunning());

        public override bool IsAnalyzing => false;

        public override bool IsValidForFileInput => false;

        /// <summary>
        /// The false and two nulls are the same for every setting registered here. Only the label
        /// and the setting differ between calls.
        /// </summary>
        private void AddSettingToReport(ReportLabel label, ISetting setting)
        {
            _reportSerializer.AddSetting(label, setting, false, null, null);
        }

        /// <summary>The settings in report order, then the recording settings and the nested sweep.</summary>
        public void SerializeReportSettings(ReportSection section)
        {
            // Order is fixed: the registered settings first, then the acquisition recording
            // settings, then the nested sweep. The impulse-response recording settings are not
            // written here.
            _reportSerializer.SerializeReportSettings(section);
            RecordSettings.SerializeReportSettings(section);
            NestedSweepSettings.SerializeReportSettings(section);
        }

        #region IGeneratorOnOff

        public void TurnGeneratorOn()
        {
            // Turning on goes through the base's StartGenerator, built from the owner's start
            // delegate. Turning off goes straight to OmManager, so the two directions take
            // different paths.
            StartGenerator();
        }

        public void TurnGeneratorOff()
        {
            // The stop call is marshalled through DoInvoke, as the state reads in this class are.
            InvokeServices.DoInvoke(() => OmManager.Instance.StopGenerator());
        }

        #endregion

        #region ITransferFunctionSettings

        public FFTLength FFTLength { get => FftLengthSetting.Value; set => FftLengthSetting.Value = value; }
        public int Averages { get => AveragesSetting.Value; set => AveragesSetting.Value = value; }
        public TransferFunctionOverlapPercent OverlapPercent { get => OverlapPercentSetting.Value; set => OverlapPercentSetting.Value = value; }
        public WindowType WindowType { get => WindowTypeSetting.Value; set => WindowTypeSetting.Value = value; }
        /// <summary>
        /// Channel properties store the channel as an int in an IntSetting and cast to and from the
        /// index enum. No range check is made here, so any int value round-trips.
        /// </summary>
        public InputChannelIndex MatchChannel { get => (InputChannelIndex)MatchChannelSetting.Value; set => MatchChannelSetting.Value = (int)value; }
        public TelviRixInputSelection MatchInput { get => MatchInputSetting.Value; set => MatchInputSetting.Value = value; }
        public TransferFunctionSignalMatchConfidence Match { get => MatchSetting.Value; set => MatchSetting.Value = value; }
        /// <summary>Matching waits as long as a trigger does: one timeout serves both.</summary>
        public double MatchTimeout { get => TriggerTimeout; set => TriggerTimeout = value; }
        public TransferFunctionTriggerType Trigger { get => TriggerSetting.Value; set => TriggerSetting.Value = value; }
        public TelviRixInputSelection TriggerInput { get => TriggerInputSetting.Value; set => TriggerInputSetting.Value = value; }
        public IDoubleSetting TriggerLevel => TriggerLevelSetting;
        public LevelSlopeType LevelTriggerSlope { get => LevelSlopeSetting.Value; set => LevelSlopeSetting.Value = value; }
        public InputChannelIndex TriggerChannel { get => (InputChannelIndex)TriggerChannelSetting.Value; set => TriggerChannelSetting.Value = (int)value; }
        public double TriggerTimeout { get => TriggerTimeoutSetting.Value; set => TriggerTimeoutSetting.Value = value; }
        public TransferFunctionCalculationMode CalculationMode { get => CalculationModeSetting.Value; set => CalculationModeSetting.Value = value; }

        /// <summary>
        /// The reference by name: Generator, InputChannel, or the name of a loaded reference file
        /// (the reference is then that file).
        /// </summary>
        public string ReferenceType
        {
            // The name of the selected file is returned only when the type is File and a handle is
            // set. With type File and a null handle the result falls back to the enum name,
            // "File". With type InputChannel the result is "InputChannel".
            get => InvokeServices.DoInvoke(() => _settings.ReferenceType.Value == TransferFunctionReferenceType.File && _settings.ReferenceFileHandle.Value != null
                ? _settings.ReferenceFileHandle.Value.Name : _settings.ReferenceType.Value.ToString());
            set => InvokeServices.DoInvoke(() =>
            {
                // The names are compared with ==, so the match is exact and case-sensitive. Any
                // other string, including "File", is treated as the name of a loaded reference
                // file.
                if (value == TransferFunctionReferenceType.Generator.ToString() || value == TransferFunctionReferenceType.InputChannel.ToString())
                {
                    ReferenceTypeSetting.Value = (TransferFunctionReferenceType)Enum.Parse(typeof(TransferFunctionReferenceType), value);
                    return;
                }
                // The first loaded handle whose MatchesName accepts the value is taken. If no
                // handle matches, ValueOutOfRange is thrown and nothing is committed. On success
                // the loaded list is committed unchanged, along with the chosen handle.
                BlobHandle handle = _settings.ReferenceWaveformHandles.Value.FirstOrDefault(h => h.MatchesName(value));
                if (handle == null)
                    throw ApiExtensions.MakeException(APError.ValueOutOfRange);
                SelectReferenceFile(handle, _settings.ReferenceWaveformHandles.Value);
            });
        }

        /// <summary>The names ReferenceType takes: the generator, a measured input channel and each loaded reference file.</summary>
        public string[] ReferenceTypes => new[] { TransferFunctionReferenceType.Generator.ToString(), TransferFunctionReferenceType.InputChannel.ToString() }
            .Concat(ReferenceWaveforms).ToArray();

        /// <summary>The names of the loaded reference files.</summary>
        public string[] ReferenceWaveforms => InvokeServices.DoInvoke(() => _settings.ReferenceWaveformHandles.Value.Select(h => h.Name).ToArray());

        /// <summary>
        /// The generator reference is an output channel, stored as an int like the input channels.
        /// </summary>
        public OutputChannelIndex GeneratorReferenceChannel { get => (OutputChannelIndex)GeneratorReferenceChannelSetting.Value; set => GeneratorReferenceChannelSetting.Value = (int)value; }

        /// <summary>
        /// Adds a waveform file to the project and makes it the reference. A loaded file of the
        /// same name is replaced when <paramref name="replaceIfExists"/> is set, else it is refused.
        /// </summary>
        public void LoadReferenceWaveformFile(string fileName, bool replaceIfExists = false)
        {
            InvokeServices.DoInvoke(() =>
            {
                // The blob store does the loading and the name clash check; replaceIfExists is
                // passed through unchanged. The returned handle's name is what the loaded list is
                // keyed on.
                BlobHandle handle = BlobStore.Instance.AddBlobFromFile(fileName, BlobType.Wave, replaceIfExists);
                // Any loaded handle with the new handle's name is dropped and the new handle is
                // appended. For example, [a, b] plus a reloaded b gives [a, b′], and adding c to
                // that gives [a, b′, c]. The list keeps one entry per name, with the newest file
                // last.
                BlobHandle[] loaded = _settings.ReferenceWaveformHandles.Value.Where(h => !h.MatchesName(handle.Name)).Concat(new[] { handle }).ToArray();
                SelectReferenceFile(handle, loaded);
            });
        }

        private void SelectReferenceFile(BlobHandle handle, BlobHandle[] loaded)
        {
            // All three changes go in one CommitMultipleChanges call: the handle list, the
            // selected handle (which is in that list) and the File type.
            OmManager.Instance.CommitMultipleChanges(new List<StatebaseChange>
            {
                new ScalarChange(_settings.ReferenceWaveformHandles, loaded),
                new ScalarChange(_settings.ReferenceFileHandle, handle),
                new ScalarChange(_settings.ReferenceType, TransferFunctionReferenceType.File),
            }, false);
        }

        /// <summary>
        /// Reference and time-align channels follow the same int-backed casting as the match and
        /// trigger channels.
        /// </summary>
        public InputChannelIndex ReferenceInputChannel { get => (InputChannelIndex)ReferenceInputChannelSetting.Value; set => ReferenceInputChannelSetting.Value = (int)value; }
        public TelviRixInputSelection ReferenceInput { get => RefInputSetting.Value; set => RefInputSetting.Value = value; }
        public TransferFunctionTimeAlignType TimeAlign { get => TimeAlignSetting.Value; set => TimeAlignSetting.Value = value; }
        public InputChannelIndex TimeAlignChannel { get => (InputChannelIndex)TimeAlignChannelSetting.Value; set => TimeAlignChannelSetting.Value = (int)value; }
        public TelviRixInputSelection TimeAlignInput { get => TimeAlignInputSetting.Value; set => TimeAlignInputSetting.Value = value; }
        public ISaveAcquisitionToFileSettings SaveToFileSettings => RecordSettings;
        public ISaveAcquisitionToFileSettings SaveImpulseResponseToFileSettings => ImpulseResponseRecordSettings;

        /// <summary>The spacing of the spectrum's bins: the input sample rate over the FFT length.</summary>
        public double FrequencyResolution => InvokeServices.DoInvoke(() => _inputSampleRate.Value / FFTLength.LengthInSamples());

        /// <summary>
        /// The time the averages take: the first FFT record whole, each further one only the part
        /// that does not overlap the one before.
        /// </summary>
        public double AcquisitionLength => InvokeServices.DoInvoke(() =>
        {
            // The FFT length is taken as double so the overlap arithmetic below stays in floating
            // point.
            double samples = FFTLength.LengthInSamples();
            // Example: 16384 samples, 4 averages and 50% overlap at 48000 Hz give (16384 + 3 ×
            // 16384 × 0.5) / 48000 = 40960 / 48000 ≈ 0.853 s. With one average the result is a
            // single record, 16384 / 48000 ≈ 0.341 s, whatever the overlap.
            return (samples + (Averages - 1) * samples * (1 - OverlapFraction(OverlapPercent))) / _inputSampleRate.Value;
        });

        private static double OverlapFraction(TransferFunctionOverlapPercent overlap)
        {
            // Maps each overlap choice to the fraction of a record shared with the previous one.
            // Overlap33 gives 1/3, so each further average adds two thirds of a record.
            switch (overlap)
            {
                case TransferFunctionOverlapPercent.Overlap25: return 0.25;
                case TransferFunctionOverlapPercent.Overlap33: return 1.0 / 3;
                case TransferFunctionOverlapPercent.Overlap50: return 0.5;
                case TransferFunctionOverlapPercent.Overlap67: return 2.0 / 3;
                case TransferFunctionOverlapPercent.Overlap75: return 0.75;
                // Any value not listed, including a no-overlap choice, counts as zero overlap, so
                // each further average then adds a whole record.
                default: return 0;
            }
        }

        #endregion

        #region ITransferFunction

        public ITransferFunctionGenerator Generator => GeneratorSettings;

        public INestedSweepSettings NestedSweep => NestedSweepSettings;

        #endregion

        #region ITransferFunctionResults

        /// <summary>
        /// Each result is looked up by its result type and cast to the interface its consumer
        /// expects. A stored object of another type throws InvalidCastException, while a null
        /// result casts to null.
        /// </summary>
        public IXYGraph FFTSpectrum => (IXYGraph)GetResult(MeasurementResultType.FFTSpectrum);
        public IXYGraph FFTSpectrumReference => (IXYGraph)GetResult(MeasurementResultType.FFTSpectrumReference);
        public IXYGraph AmplitudeSpectralDensity => (IXYGraph)GetResult(MeasurementResultType.AmplitudeSpectralDensity);
        public IXYGraph AmplitudeSpectralDensityReference => (IXYGraph)GetResult(MeasurementResultType.AmplitudeSpectralDensityReference);
        public IXYGraph PowerSpectralDensity => (IXYGraph)GetResult(MeasurementResultType.PowerSpectralDensity);
        public IXYGraph PowerSpectralDensityReference => (IXYGraph)GetResult(MeasurementResultType.PowerSpectralDensityReference);
        public IWaveformDataGraph ImpulseResponse => (IWaveformDataGraph)GetResult(MeasurementResultType.FrfImpulseResponse);
        public IAcquiredWaveformGraph AcquiredWaveform => (IAcquiredWaveformGraph)GetResult(MeasurementResultType.AcquiredWaveform);
        public IXYGraph ReferenceWaveform => (IXYGraph)GetResult(MeasurementResultType.ReferenceWaveform);
        public IMeterGraph Delay => (IMeterGraph)GetResult(MeasurementResultType.DelaySecondsMeter);
        public IXYGraph FrfMagnitudeSpectrum => (IXYGraph)GetResult(MeasurementResultType.FrfMagnitudeSpectrum);
        public IFrfPhaseSpectrum FrfPhaseSpectrum => (IFrfPhaseSpectrum)GetResult(MeasurementResultType.FrfPhaseSpectrum);
        public IXYGraph FrfRealSpectrum => (IXYGraph)GetResult(MeasurementResultType.FrfRealSpectrum);
        public IXYGraph FrfImaginarySpectrum => (IXYGraph)GetResult(MeasurementResultType.FrfImaginarySpectrum);
        public IXYGraph Coherence => (IXYGraph)GetResult(MeasurementResultType.Coherence);
        public IXYGraph Correlation => (IXYGraph)GetResult(MeasurementResultType.CorrelationVsTime);

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Settings are released only on an explicit dispose and only while _settings is still
            // set. A repeated call, or a call from the finalizer path, skips this block.
            if (disposing && _settings != null)
            {
                // The array holds each disposable this object builds: every setting, the nested
                // sweep, both recorders, the generator settings and the report serializer. They
                // are disposed in the order listed.
                foreach (IDisposable setting in new IDisposable[]
                {
                    FftLengthSetting, AveragesSetting, OverlapPercentSetting, WindowTypeSetting, TriggerSetting, MatchSetting, MatchInputSetting,
                    MatchChannelSetting, TriggerInputSetting, TriggerChannelSetting, TriggerLevelSetting, LevelSlopeSetting, TriggerTimeoutSetting,
                    CalculationModeSetting, ReferenceTypeSetting, GeneratorReferenceChannelSetting, RefInputSetting, ReferenceInputChannelSetting,
                    TimeAlignSetting, TimeAlignInputSetting, TimeAlignChannelSetting, NestedSweepSettings, RecordSettings, ImpulseResponseRecordSettings,
                    GeneratorSettings, _reportSerializer,
                })
                    setting.Dispose();
                _reportSerializer = null;
                // Clearing _settings marks the release as done, so a second Dispose passes over
                // the loop.
                _settings = null;
            }
            // The base is disposed on every call, whether or not this class released anything.
            base.Dispose(disposing);
        }
    }
}
