/*
 * Adapts a TransferFunctionSettings object to the transfer-function measurement interfaces. Nearly
 * every setting property reads or writes the matching member of MeasurementSettings, and each
 * result property indexes ResultCollection by result type and casts the entry. The constructor
 * hands the settings object this measurement's Show, StartMeasurement and StartGenerator methods,
 * its result collection and a live read of the IsStarting flag, so the settings can call back into
 * the measurement. Start and Generate run the batch and generate operations through
 * InvokeServices.DoInvoke. After Dispose, MeasurementSettings is null and every forwarding member
 * throws NullReferenceException.
 */
namespace DalleVex.FenmeVio.UserModel.Measurements
{
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using System;

public class TransferFunctionMeasurement : BaseMeasurement, ITransferFunctionMeasurement, ITransferFunctionSettings, ITransferFunctionResults
{
    internal TransferFunctionMeasurement(TransferFunctionContext context) : base(context)
    {
        // IsStarting is wrapped in a lambda, so the settings object reads the flag's value at each
        // call rather than its value at construction. The method groups are bound to this instance
        // before MeasurementSettings is assigned.
        this.MeasurementSettings = new TransferFunctionSettings(context.SetupContext, this.Show, this.StartMeasurement, this.StartGenerator, context.Settings, context.Generator, () => context.Settings.IsStarting.Value, this.ResultCollection, context.RecordFileSettings, context.AllowEncodedRecordings);
    }
    /// <summary>
    /// Unlike the TEDS and THD+N factories, this one has no params modifier, so callers must pass
    /// an array. args[0] must be a TransferFunctionContext or the cast throws InvalidCastException,
    /// and an empty array throws IndexOutOfRangeException.
    /// </summary>
    public static BaseMeasurement Create(object[] args)
    {
        const int i_context = 0;
        var context = (TransferFunctionContext)args[i_context];
        return new TransferFunctionMeasurement(context);
    }

    public TransferFunctionSettings MeasurementSettings { get; private set; }

    public INestedSweepSettings NestedSweep => this.MeasurementSettings.NestedSweepSettings;

    /// <summary>
    /// BaseGenerator and Generator return the same GeneratorSettings object under two types, and
    /// WaveformFileSettings is taken from that object.
    /// </summary>
    public override GenericBaseGenerator BaseGenerator => this.MeasurementSettings.GeneratorSettings;

    /// <summary>
    /// No settling parameters are kept for this measurement, so the base override returns null.
    /// </summary>
    public override SettlingParametersCollection SettlingParameters => null;

    protected override WaveformFileSettings WaveformFileSettings => this.MeasurementSettings.GeneratorSettings.InternalWaveformSettings;

    /// <summary>
    /// Returns the bool produced by RunBatchMeasurement, which runs through
    /// InvokeServices.DoInvoke.
    /// </summary>
    public bool Start()
    {
        return InvokeServices.DoInvoke(() => this.RunBatchMeasurement());
    }

    /// <summary>
    /// The base report is told to omit recording settings, even though the record file settings are
    /// passed to MeasurementSettings in the constructor.
    /// </summary>
    protected override bool IncludeRecordingSettingsOnReport => false;

    protected override void SerializeMeasurementSettings(Reports.ReportSection section)
    {
        // Measurement-specific settings are written to the section before the base class adds its
        // own entries.
        this.MeasurementSettings.SerializeReportSettings(section);
        base.SerializeMeasurementSettings(section);
    }

    public InputChannelIndex MatchChannel
    {
        get => this.MeasurementSettings.MatchChannel;
        set => this.MeasurementSettings.MatchChannel = value;
    }

    public TelviRixInputSelection MatchInput
    {
        get => this.MeasurementSettings.MatchInput;
        set => this.MeasurementSettings.MatchInput = value;
    }

    public TransferFunctionSignalMatchConfidence Match
    {
        get => this.MeasurementSettings.Match;
        set => this.MeasurementSettings.Match = value;
    }

    public TransferFunctionTriggerType Trigger
    {
        get => this.MeasurementSettings.Trigger;
        set => this.MeasurementSettings.Trigger = value;
    }

    public TelviRixInputSelection TriggerInput
    {
        get => this.MeasurementSettings.TriggerInput;
        set => this.MeasurementSettings.TriggerInput = value;
    }

    /// <summary>
    /// Returns the setting object itself rather than a value, so callers change the trigger level
    /// through IDoubleSetting.
    /// </summary>
    public IDoubleSetting TriggerLevel => this.MeasurementSettings.TriggerLevelSetting;

    public LevelSlopeType LevelTriggerSlope
    {
        get => this.MeasurementSettings.LevelTriggerSlope;
        set => this.MeasurementSettings.LevelTriggerSlope = value;
    }

    public InputChannelIndex TriggerChannel
    {
        get => this.MeasurementSettings.TriggerChannel;
        set => this.MeasurementSettings.TriggerChannel = value;
    }

    public double TriggerTimeout
    {
        get => this.MeasurementSettings.TriggerTimeout;
        set => this.MeasurementSettings.TriggerTimeout = value;
    }

    public double MatchTimeout
    {
        get => this.MeasurementSettings.TriggerTimeout;
        set => this.MeasurementSettings.TriggerTimeout = value;
    }

    public TransferFunctionCalculationMode CalculationMode
    {
        get => this.MeasurementSettings.CalculationMode;
        set => this.MeasurementSettings.CalculationMode = value;
    }

    public string ReferenceType
    {
        get => this.MeasurementSettings.ReferenceType;
        set => this.MeasurementSettings.ReferenceType = value;
    }

    public string[] ReferenceTypes => this.MeasurementSettings.ReferenceTypes;

    public string[] ReferenceWaveforms => this.MeasurementSettings.ReferenceWaveforms;

    public OutputChannelIndex GeneratorReferenceChannel
    {
        get => this.MeasurementSettings.GeneratorReferenceChannel;
        set => this.MeasurementSettings.GeneratorReferenceChannel = value;
    }

    /// <summary>
    /// replaceIfExists defaults to false and is passed unchanged to MeasurementSettings, which
    /// decides how an existing entry is handled.
    /// </summary>
    public void LoadReferenceWaveformFile(string fileName, bool replaceIfExists = false)
    {
        this.MeasurementSettings.LoadReferenceWaveformFile(fileName, replaceIfExists);
    }

    public InputChannelIndex ReferenceInputChannel
    {
        get => this.MeasurementSettings.ReferenceInputChannel;
        set => this.MeasurementSettings.ReferenceInputChannel = value;
    }

    public TelviRixInputSelection ReferenceInput
    {
        get => this.MeasurementSettings.ReferenceInput;
        set => this.MeasurementSettings.ReferenceInput = value;
    }

    public TransferFunctionTimeAlignType TimeAlign
    {
        get => this.MeasurementSettings.TimeAlign;
        set => this.MeasurementSettings.TimeAlign = value;
    }

    public InputChannelIndex TimeAlignChannel
    {
        get => this.MeasurementSettings.TimeAlignChannel;
        set => this.MeasurementSettings.TimeAlignChannel = value;
    }

    public TelviRixInputSelection TimeAlignInput
    {
        get => this.MeasurementSettings.TimeAlignInput;
        set => this.MeasurementSettings.TimeAlignInput = value;
    }

    public FFTLength FFTLength
    {
        // FFTLength, Averages and WindowType go through a setting object's Value, while the
        // neighbouring properties use plain members of MeasurementSettings.
        get => this.MeasurementSettings.FftLengthSetting.Value;
        set => this.MeasurementSettings.FftLengthSetting.Value = value;
    }

    public Int32 Averages
    {
        get => this.MeasurementSettings.AveragesSetting.Value;
        set => this.MeasurementSettings.AveragesSetting.Value = value;
    }

    public TransferFunctionOverlapPercent OverlapPercent
    {
        get => this.MeasurementSettings.OverlapPercent;
        set => this.MeasurementSettings.OverlapPercent = value;
    }

    public WindowType WindowType
    {
        get => this.MeasurementSettings.WindowTypeSetting.Value;
        set => this.MeasurementSettings.WindowTypeSetting.Value = value;
    }

    /// <summary>
    /// Frequency resolution and acquisition length are read-only here and come straight from
    /// MeasurementSettings.
    /// </summary>
    public double FrequencyResolution => this.MeasurementSettings.FrequencyResolution;

    public double AcquisitionLength => this.MeasurementSettings.AcquisitionLength;

    public ISaveAcquisitionToFileSettings SaveToFileSettings
    {
        get => this.MeasurementSettings.RecordSettings;
    }

    public ISaveAcquisitionToFileSettings SaveImpulseResponseToFileSettings
    {
        get => this.MeasurementSettings.SaveImpulseResponseToFileSettings;
    }

    public ITransferFunctionGenerator Generator => this.MeasurementSettings.GeneratorSettings;
    /// <summary>
    /// Guards Dispose so that a second call skips both the settings release and base.Dispose.
    /// </summary>
    private bool _disposed;

    protected override void Dispose(bool disposing)
    {
        // If MeasurementSettings.Dispose throws, the finally block still runs base.Dispose, but
        // _disposed stays false and the field is not cleared, so a later call repeats both steps.
        if (!_disposed)
        {
            try
            {
                if (disposing)
                {
                    this.MeasurementSettings.Dispose();
                    this.MeasurementSettings = null;
                }
                _disposed = true;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }

    public void Generate()
    {
        // Runs OnGenerate through InvokeServices.DoInvoke; unlike Start, it returns nothing to the
        // caller.
        InvokeServices.DoInvoke(() => this.OnGenerate());
    }

    /// <summary>
    /// These result properties index ResultCollection directly rather than going through
    /// GetGraphObject; a stored entry of another type makes the cast throw InvalidCastException.
    /// </summary>
    public IXYGraph FFTSpectrum => (IXYGraph)this.ResultCollection[MeasurementResultType.FFTSpectrum];

    public IXYGraph FFTSpectrumReference => (IXYGraph)this.ResultCollection[MeasurementResultType.FFTSpectrumReference];

    public IXYGraph AmplitudeSpectralDensity => (IXYGraph)this.ResultCollection[MeasurementResultType.AmplitudeSpectralDensity];

    public IXYGraph AmplitudeSpectralDensityReference => (IXYGraph)this.ResultCollection[MeasurementResultType.AmplitudeSpectralDensityReference];

    public IXYGraph PowerSpectralDensity => (IXYGraph)this.ResultCollection[MeasurementResultType.PowerSpectralDensity];

    public IXYGraph PowerSpectralDensityReference => (IXYGraph)this.ResultCollection[MeasurementResultType.PowerSpectralDensityReference];

    public IWaveformDataGraph ImpulseResponse => (IWaveformDataGraph)this.ResultCollection[MeasurementResultType.FrfImpulseResponse];

    public IAcquiredWaveformGraph AcquiredWaveform => (IAcquiredWaveformGraph)this.ResultCollection[MeasurementResultType.AcquiredWaveform];

    public IXYGraph ReferenceWaveform => (IXYGraph)this.ResultCollection[MeasurementResultType.ReferenceWaveform];

    public IMeterGraph Delay => (IMeterGraph)this.ResultCollection[MeasurementResultType.DelaySecondsMeter];

    public IXYGraph FrfMagnitudeSpectrum => (IXYGraph)this.ResultCollection[MeasurementResultType.FrfMagnitudeSpectrum];

    public IFrfPhaseSpectrum FrfPhaseSpectrum => (IFrfPhaseSpectrum)this.ResultCollection[MeasurementResultType.FrfPhaseSpectrum];

    public IXYGraph FrfRealSpectrum => (IXYGraph)this.ResultCollection[MeasurementResultType.FrfRealSpectrum];

    public IXYGraph FrfImaginarySpectrum => (IXYGraph)this.ResultCollection[MeasurementResultType.FrfImaginarySpectrum];

    public IXYGraph Coherence => (IXYGraph)this.ResultCollection[MeasurementResultType.Coherence];

    /// <summary>
    /// Correlation is stored under the CorrelationVsTime result type, and Delay above is stored
    /// under DelaySecondsMeter, so these property names differ from their keys.
    /// </summary>
    public IXYGraph Correlation => (IXYGraph)this.ResultCollection[MeasurementResultType.CorrelationVsTime];
}
}
