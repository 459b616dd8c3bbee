/*
 * Exposes a TEDS data-table measurement. It wraps the context's TEDS interface, source channel and
 * microphone channel variables in three setting objects and registers each one with the report. A
 * tabular result is created through CreateResult. The typed properties read and write the Value of
 * those settings, so they work only until Dispose clears the settings. The measurement has no
 * generator, settling parameters or waveform file settings, and the base overrides for these
 * return null.
 */
namespace DalleVex.FenmeVio.UserModel.Measurements
{
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;

public class TedsDataMeasurement : BatchMeasurement, ITedsDataMeasurement
{
    public EnumSetting<TransducerTedsChannel> TedsChannelSetting { get; private set; }
    public EnumSetting<TedsInterfaceType> TedsInterfaceSetting { get; private set; }
    public IntSetting TedsMicChannelSetting { get; private set; }

    internal TedsDataMeasurement(TedsContext context) : base(context)
    {
        TedsInterfaceSetting = new EnumSetting<TedsInterfaceType>(context.Settings.TedsInterface);
        this.AddSettingToReport(ReportLabel.TedsInterfaceSetting, this.TedsInterfaceSetting);
        TedsChannelSetting = new EnumSetting<TransducerTedsChannel>(context.Settings.TedsSourceChannel);
        this.AddSettingToReport(ReportLabel.TedsSourceSetting, this.TedsChannelSetting);
        // The microphone channel setting is built with the Min and Max carried by the same context
        // variable, so its range follows that state variable.
        TedsMicChannelSetting = new MinMaxIntSetting(context.Settings.TedsMicChannel, context.Settings.TedsMicChannel.Min, context.Settings.TedsMicChannel.Max);
        this.AddSettingToReport(ReportLabel.TedsMicChannelSetting, this.TedsMicChannelSetting);
    }

    public static MeasurementType MeasurementType => MeasurementType.TedsDataTable;

    /// <summary>
    /// args[0] must be a TedsContext: an empty array throws IndexOutOfRangeException, any other
    /// type throws InvalidCastException, and further arguments are ignored.
    /// </summary>
    public static TedsDataMeasurement Create(params object[] args)
    {
        return new TedsDataMeasurement((TedsContext)args[0]);
    }

    public TedsContext ContextRecord => (TedsContext) ((BaseMeasurement) this).ContextRecord;

    /// <summary>
    /// Only the TedsDataTable result type gets a TedsTabularResult, and its kind must then be a
    /// TedsResultKind for the cast to succeed; every other kind falls through to the base class.
    /// </summary>
    internal override ResultBase CreateResult(ResultKindBase resultKind, ResultParameters resultParams)
    {
        if (resultKind.ResultType.Equals(MeasurementResultType.TedsDataTable))
            return new TedsTabularResult((TedsResultKind)resultKind, resultParams);

        return base.CreateResult(resultKind, resultParams);
    }

    public override GenericBaseGenerator BaseGenerator => null;

    public override SettlingParametersCollection SettlingParameters => null;

    protected override WaveformFileSettings WaveformFileSettings => null;

    public TedsInterfaceType TedsInterface
    {
        get => this.TedsInterfaceSetting.Value;
        set => this.TedsInterfaceSetting.Value = value;
    }

    public int TedsMicrophoneId
    {
        get => this.TedsMicChannelSetting.Value;
        set => this.TedsMicChannelSetting.Value = value;
    }

    public TransducerTedsChannel TedsSource
    {
        get => this.TedsChannelSetting.Value;
        set => this.TedsChannelSetting.Value = value;
    }

    public ITedsTabularResult TedsTabularData
    {
        // The graph lookup and cast both run inside InvokeServices.DoInvoke; if the stored object
        // is not an ITedsTabularResult, the cast throws InvalidCastException.
        get => InvokeServices.DoInvoke(() => (ITedsTabularResult)GetGraphObject(MeasurementResultType.TedsDataTable));
    }

    public override bool ShowAcquisitionAndAnalysisLabel => false;

    protected override void Dispose(bool disposing)
    {
        // The null-conditional calls let this block run even when a setting is already null. Once
        // it has run, the TedsInterface, TedsMicrophoneId and TedsSource accessors throw
        // NullReferenceException.
        if (disposing)
        {
            TedsChannelSetting?.Dispose();
            TedsChannelSetting = null;
            TedsInterfaceSetting?.Dispose();
            TedsInterfaceSetting = null;
            TedsMicChannelSetting?.Dispose();
            TedsMicChannelSetting = null;
        }
        base.Dispose(disposing);
    }
}
}
