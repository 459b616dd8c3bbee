/*
 * Builds a THD+N meter measurement from a ThdNContext. It owns a private sine-with-arbitrary
 * generator, a settling collection keyed by settling type, and filter-tuning mode and
 * fixed-frequency settings that are also registered with the report. Result properties fetch meter
 * and bar graphs by result type and cast them to the interface each caller expects. The generator
 * backs both BaseGenerator and the waveform file settings, and one settling collection is returned
 * by both Settling and SettlingParameters. Dispose releases all four owned objects before the base
 * class releases its own.
 */
namespace DalleVex.FenmeVio.UserModel.Measurements
{
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om;
using System;

public class ThdNMeasurement : MeterBaseMeasurement, IThdNMeasurement
{
    ThdNGenerator generator;
    ThdNSettlingParametersCollection settling;
    DoubleSetting _fixedTuningFrequency;

    public EnumSetting<FilterTuningType> FilterTuningTypeSetting { get; private set; }

    internal ThdNMeasurement(ThdNContext context) : base(context)
    {
        this.generator = new ThdNGenerator(context, this);
        this.settling = new ThdNSettlingParametersCollection(context);
        // The tuning mode setting also receives the IsTuningAllowed variable from the same tuning
        // group, alongside the mode variable itself.
        this.FilterTuningTypeSetting = new EnumSetting<FilterTuningType>(context.Settings.FilterTuning.FilterTuningMode,
            context.Settings.FilterTuning.IsTuningAllowed);
        this.AddSettingToReport(ReportLabel.ThdnFilterTuning, this.FilterTuningTypeSetting);
        // Only the fixed frequency setting is given the setup's unit references; the tuning mode
        // setting does not receive them.
        this._fixedTuningFrequency = new DoubleSetting(context.Settings.FilterTuning.FixedTuningFrequency, context.SetupContext.UnitReferences);
        this.AddSettingToReport(ReportLabel.ThdnFixedTuningFrequency, _fixedTuningFrequency);
    }

    public static MeasurementType MeasurementType => MeasurementType.THDN;

    public static ThdNMeasurement Create(params object[] args)
    {
        const int i_context = 0;
        // args[0] must be a ThdNContext, or the cast throws InvalidCastException; an empty array
        // throws IndexOutOfRangeException.
        return new ThdNMeasurement((ThdNContext)args[i_context]);
    }

    public ThdNContext ContextRecord => (ThdNContext) ((BaseMeasurement) this).ContextRecord;

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.generator.Dispose();
            this.generator = null;
            this.settling.Dispose();
            this.settling = null;
            this.FilterTuningTypeSetting.Dispose();
            this.FilterTuningTypeSetting = null;
            this._fixedTuningFrequency.Dispose();
            this._fixedTuningFrequency = null;
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Marked obsolete with error set to true, so any code that still refers to it fails to
    /// compile; it forwards to NotchTuningMode.
    /// </summary>
    [Obsolete("This property is obsolete", true)]
    public FilterTuningType FilterTuningMode { get => this.NotchTuningMode; set => this.NotchTuningMode = value; }

    public FilterTuningType NotchTuningMode { get => this.FilterTuningTypeSetting.Value; set => this.FilterTuningTypeSetting.Value = value; }

    /// <summary>
    /// Same compile-error obsolete form as above; it returns the NotchFilterFrequency setting
    /// object.
    /// </summary>
    [Obsolete("This property is obsolete.", true)]
    public IDoubleSetting FixedTuningFrequency => this.NotchFilterFrequency;

    public IDoubleSetting NotchFilterFrequency => this._fixedTuningFrequency;

    private class ThdNGenerator : SplitSineWithArbGenerator, IThdNGenerator
    {
        /// <summary>
        /// The measurement passes itself as the IGeneratorOnOff parent, alongside the setup context
        /// and the context's generator state.
        /// </summary>
        public ThdNGenerator(ThdNContext context, IGeneratorOnOff parent) :
            base(context.SetupContext, context.Generator, parent)
        { }
    }

    public override GenericBaseGenerator BaseGenerator => this.generator;

    public IThdNGenerator Generator => this.generator;

    /// <summary>
    /// Each meter and bar property looks its graph up through GetGraphObject by result type; a
    /// stored object of another type makes the cast throw InvalidCastException.
    /// </summary>
    public IMeterGraph ThdNRatio => (IMeterGraph)this.GetGraphObject(MeasurementResultType.ThdNRatioMeter);

    public IMeterGraph ThdNLevel => (IMeterGraph)this.GetGraphObject(MeasurementResultType.ThdNLevelMeter);

    public IMeterGraph ThdRatio => (IMeterGraph)this.GetGraphObject(MeasurementResultType.ThdRatioMeter);

    public IMeterGraph ThdLevel => (IMeterGraph)this.GetGraphObject(MeasurementResultType.ThdLevelMeter);

    public IMeterGraph NoiseRatio => (IMeterGraph)this.GetGraphObject(MeasurementResultType.NoiseRatioMeter);

    public IMeterGraph NoiseLevel => (IMeterGraph)this.GetGraphObject(MeasurementResultType.NoiseLevelMeter);

    public IVerticalBarGraph DistortionProductLevel => (IVerticalBarGraph)this.GetGraphObject(MeasurementResultType.DistortionProductLevelMeter);

    public IVerticalBarGraph DistortionProductRatio => (IVerticalBarGraph)this.GetGraphObject(MeasurementResultType.DistortionProductRatioMeter);

    public IThdNSettlingParametersCollection Settling => this.settling;

    public override SettlingParametersCollection SettlingParameters => this.settling;

    protected override WaveformFileSettings WaveformFileSettings => this.generator.InternalWaveformSettings;

    private class ThdNSettlingParametersCollection : SettlingParametersCollection, IThdNSettlingParametersCollection
    {
        /// <summary>
        /// The ThdNContext is accepted here as ISettlingInfo, so the base collection is built from
        /// that context.
        /// </summary>
        public ThdNSettlingParametersCollection(ISettlingInfo settling) : base(settling)
        {            
        }

        /// <summary>
        /// Returns the entry stored under SettlingParametersType.ThdN through the base indexer.
        /// </summary>
        public ISettlingParameters ThdN => this[SettlingParametersType.ThdN];
    }
}
}
