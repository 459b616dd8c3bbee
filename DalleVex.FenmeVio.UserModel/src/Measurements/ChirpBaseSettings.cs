/*
 * Wraps a chirp measurement's state kind in setting objects that the UI and reports use. The
 * constructor builds each setting from the matching state variable on the ChirpBaseSettingsKind it
 * is given, using unit references from the setup context, and registers most of them under report
 * labels. It also subscribes to the kind's IsOpenLoop events, which are relayed as PropertyChanged
 * notifications. Flags such as IsMeasuring and the open-loop properties read SettingsKind on every
 * access. Dispose releases the settings, unsubscribes from those events and sets SettingsKind to
 * null, so those reads fail after disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
public class ChirpBaseSettings : UserModelSettingsContainer, INotifyPropertyChanged
{
    public EnumSetting<FastFrequencyResponseSweepType> SweepTypeSetting { get; private set; }

    public IntSetting AveragesSetting { get; private set; }

    internal DoubleSetting TimeWindowStartSetting { get; private set; }

    public DoubleSetting TimeWindowEndSetting { get; private set; }

    public DoubleSetting AdditionalAcquisitionTimeSetting { get; private set; }

    public BoolSetting UseAutoDelayCompensation { get; private set; }

    public BoolSetting MeasureThdNSetting { get; private set; }

    internal NestedSweepSettings NestedSweepSettings { get; private set; }

    public PilotTriggerSettings TriggerSettings { get; private set; }

    internal ResultCollection ResultList { get; }

    public EnumSetting<ChirpCrosstalkType> CrosstalkSetting { get; private set; }

    public BoolSetting FreqCorrectSetting { get; private set; }

    public ChirpBaseSettingsKind SettingsKind { get; private set; }

    /// <summary>
    /// This and the flags below return the kind's live read-only bool kinds each time they are
    /// read, so callers see the current state rather than a snapshot taken at construction.
    /// </summary>
    internal IBoolKind_ReadOnly IsMeasuring => SettingsKind.IsRunning;

    internal IBoolKind_ReadOnly StartActive => SettingsKind.StartActive;

    internal IBoolKind_ReadOnly IsGenerating => SettingsKind.GenerateAvailable;

    internal IBoolKind_ReadOnly GeneratingActive => SettingsKind.GenerateActive;

    internal IBoolKind_ReadOnly IsAnalyzing => SettingsKind.AnalyzeAvailable;

    internal IBoolKind_ReadOnly AnalyzeActive => SettingsKind.AnalyzeActive;

    public bool IsAcousticResponse => SettingsKind.IsAcousticResponse;

    /// <summary>
    /// Both parts must hold: the kind must offer a time window and its TimeWindowActive value must
    /// be true. If either is false, the result is false.
    /// </summary>
    public bool TimeWindowAvailable => SettingsKind.TimeWindowAvailable && SettingsKind.TimeWindowActive.Value;

    internal ChirpBaseSettings(ChirpBaseSettingsKind settings, SignalPathSetupContext setup, ResultCollection results)
    {
        // SettingsKind is assigned first because Acquisition and several settings below read from
        // it.
        SettingsKind = settings;
        SweepTypeSetting = new EnumSetting<FastFrequencyResponseSweepType>(settings.SweepType, null);
        AddSettingToReport(ReportLabel.SweepType, SweepTypeSetting);
        // Acquisition is get-only, so this constructor is the only place it can be set.
        Acquisition = SettingsKind.Acquisition;
        AveragesSetting = new IntSetting(SettingsKind.Averages);
        AddSettingToReport(ReportLabel.SweepAverages, AveragesSetting);
        TimeWindowStartSetting = new DoubleSetting(SettingsKind.TimeWindowStart, setup.UnitReferences, null);
        AddSettingToReport(ReportLabel.TimeWindowStart, TimeWindowStartSetting);
        TimeWindowEndSetting = new DoubleSetting(SettingsKind.TimeWindowEnd, setup.UnitReferences, null);
        AddSettingToReport(ReportLabel.TimeWindowEnd, TimeWindowEndSetting);
        // IncrementAmount gives this setting a step of 0.1. The other double settings keep their
        // default step.
        AdditionalAcquisitionTimeSetting = new DoubleSetting(SettingsKind.Acquisition.ExtraAcqTime, setup.UnitReferences, null)
        {
            IncrementAmount = 0.1,
        };
        AddSettingToReport(ReportLabel.AdditionalAcquisitionTime, AdditionalAcquisitionTimeSetting);
        CrosstalkSetting = new EnumSetting<ChirpCrosstalkType>(settings.CrosstalkType, null);
        AddSettingToReport(ReportLabel.ChirpCrosstalk, CrosstalkSetting);
        // Nested sweep settings, open loop and auto sweep time are built here but are not
        // registered with the report.
        NestedSweepSettings = new NestedSweepSettings(settings.NestedSweepSettings, setup.UnitReferences);
        TriggerSettings = new PilotTriggerSettings(setup, settings.PilotToneDetectionSettings);
        // The trigger's level threshold, channel and timeout are reported as separate entries,
        // taken from the settings that PilotTriggerSettings exposes.
        AddSettingToReport(ReportLabel.PilotTriggerLevelThreshold, TriggerSettings.LevelThresholdSetting);
        AddSettingToReport(ReportLabel.TriggerChannel, TriggerSettings.TriggerChannelSetting);
        AddSettingToReport(ReportLabel.TriggerTimeout, TriggerSettings.TriggerTimeoutSetting);
        ResultList = results;

        OpenLoopSetting = new BoolSetting(settings.IsOpenLoop);
        // These handlers stay subscribed to the kind's IsOpenLoop until Dispose removes them.
        settings.IsOpenLoop.ValueChanged += OnOpenLoopChanged;
        settings.IsOpenLoop.ActiveChanged += OnOpenLoopActiveChanged;

        FreqCorrectSetting = new BoolSetting(settings.FrequencyCorrect);
        AddSettingToReport(ReportLabel.FrequencyCorrect, FreqCorrectSetting);
        
        UseAutoDelayCompensation = new BoolSetting(settings.Acquisition.UseAutoDelayCompensation);
        AddSettingToReport(ReportLabel.UseAutoDelayCompensation, UseAutoDelayCompensation);

        MeasureThdNSetting = new BoolSetting(settings.MeasureThdn);
        AddSettingToReport(ReportLabel.MeasureThdN, MeasureThdNSetting);

        AutoSweepTimeSetting = new BoolSetting(settings.AutoSweepTime);
        // Each sweep phase (discard, transition, measure) gets its own TimingDistribution, built
        // from that phase's minimum cycles, crossover frequency and minimum seconds.
        Discard = new TimingDistribution("Discard",
                                         settings.FastSweepTimeDistributionSettings.DiscardMinCycles,
                                         settings.FastSweepTimeDistributionSettings.DiscardCrossoverFrequency,
                                         settings.FastSweepTimeDistributionSettings.DiscardMinSeconds,
                                         setup.UnitReferences);
        Transition = new TimingDistribution("Transition",
                                            settings.FastSweepTimeDistributionSettings.TransitionMinCycles,
                                            settings.FastSweepTimeDistributionSettings.TransitionCrossoverFrequency,
                                            settings.FastSweepTimeDistributionSettings.TransitionMinSeconds,
                                            setup.UnitReferences);
        Measure = new TimingDistribution("Measure",
                                         settings.FastSweepTimeDistributionSettings.MeasurementMinCycles,
                                         settings.FastSweepTimeDistributionSettings.MeasurementCrossoverFrequency,
                                         settings.FastSweepTimeDistributionSettings.MeasurementMinSeconds,
                                         setup.UnitReferences);
        
        ImpedanceSettings = new ImpedanceAnalysisSettings(settings.ImpedanceAnalysisSettings, setup);
    }

    /// <summary>
    /// Yields the two state variables lazily, so each enumeration reads the current
    /// SweepTypeSetting and OpenLoopSetting. Enumerating after Dispose meets the null settings.
    /// </summary>
    public IEnumerable<IScalarKind> ObserveVariables
    {
        get
        {
            yield return SweepTypeSetting.StateVariable;
            yield return OpenLoopSetting.StateVariable;
        }
    }

    public ImpedanceAnalysisSettings ImpedanceSettings { get; private set; }

    public TimingDistribution Discard { get; private set; }

    public TimingDistribution Transition { get; private set; }

    public TimingDistribution Measure { get; private set; }

    public FastFrequencyResponseSweepType SweepType
    {
        get => SweepTypeSetting.Value;
        set => SweepTypeSetting.Value = value;
    }

    public bool IsOpenLoop
    {
        get
        {
            // Reads the kind's open-loop value through InvokeServices.DoInvoke instead of reading
            // SettingsKind directly. The setter below writes through it in the same way.
            return InvokeServices.DoInvoke(() => SettingsKind.IsOpenLoop.Value);
        }

        set
        {
            InvokeServices.DoInvoke(() => SettingsKind.IsOpenLoop.Value = value);
        }
    }

    private void OnOpenLoopChanged(object sender, EventArgs e)
    {
        // Raised when the state's value changes, so anything bound to IsOpenLoop refreshes even if
        // the change did not come through this property's setter.
        OnPropertyChanged(nameof(ChirpBaseSettings.IsOpenLoop));
    }

    /// <summary>
    /// Fixed at true; no state is consulted.
    /// </summary>
    public bool OpenLoopAvailable { get { return true; } }

    public bool IsOpenLoopActive
    {
        get
        {
            // Tests activity under the ActiveWhenMedium rule. OnOpenLoopActiveChanged raises a
            // notification when this may have changed.
            return InvokeServices.DoInvoke(() => SettingsKind.IsOpenLoop.IsActive(ActiveRuleType.ActiveWhenMedium));
        }
    }

    private void OnOpenLoopActiveChanged(object sender, EventArgs e)
    {
        OnPropertyChanged(nameof(ChirpBaseSettings.IsOpenLoopActive));
    }

    public ChirpAcquisitionKind Acquisition { get; }

    public int Averages { get { return AveragesSetting.Value; } set { AveragesSetting.Value = value; } }

    public BoolSetting AutoSweepTimeSetting { get; private set; }

    public BoolSetting OpenLoopSetting { get; private set; }

    /// <summary>
    /// True if any signal-processing control is active. The last term also makes it true for an
    /// acoustic response whose impedance settings cannot measure impedance, even when every listed
    /// setting is inactive. For example, IsAcousticResponse true with CanMeasureImpedance false
    /// gives true.
    /// </summary>
    public bool SignalProcessingSettingsActve =>
        TimeWindowAvailable
        || AdditionalAcquisitionTimeSetting.Active
        || CrosstalkSetting.Active
        || AveragesSetting.Active
        || FreqCorrectSetting.Active
        || UseAutoDelayCompensation.Active
        || MeasureThdNSetting.Active
        || (IsAcousticResponse && !ImpedanceSettings.CanMeasureImpedance);

    /// <summary>
    /// Each disposed member is also set to null, so a later read of that property returns null.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        Discard?.Dispose();
        Discard = null;
        Transition?.Dispose();
        Transition = null;
        Measure?.Dispose();
        Measure = null;
        AutoSweepTimeSetting?.Dispose();
        AutoSweepTimeSetting = null;
        OpenLoopSetting?.Dispose();
        OpenLoopSetting = null;
        SweepTypeSetting?.Dispose();
        SweepTypeSetting = null;
        AveragesSetting.Dispose();
        AveragesSetting = null;
        TimeWindowStartSetting.Dispose();
        TimeWindowStartSetting = null;
        TimeWindowEndSetting?.Dispose();
        TimeWindowEndSetting = null;
        AdditionalAcquisitionTimeSetting.Dispose();
        AdditionalAcquisitionTimeSetting = null;
        NestedSweepSettings?.Dispose();
        NestedSweepSettings = null;
        TriggerSettings?.Dispose();
        TriggerSettings = null;
        CrosstalkSetting.Dispose();
        CrosstalkSetting = null;
        FreqCorrectSetting.Dispose();
        FreqCorrectSetting = null;
        UseAutoDelayCompensation.Dispose();
        UseAutoDelayCompensation = null;
        MeasureThdNSetting.Dispose();
        MeasureThdNSetting = null;
        ImpedanceSettings?.Dispose();
        ImpedanceSettings = null;
        // The handlers are removed before SettingsKind is set to null, because removing them needs
        // the reference to the kind.
        SettingsKind.IsOpenLoop.ActiveChanged -= OnOpenLoopActiveChanged;
        SettingsKind.IsOpenLoop.ValueChanged -= OnOpenLoopChanged;
        SettingsKind = null;
    }

    #region INotifyPropertyChanged Implementation

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// CallerMemberName supplies the calling member's name when no name is passed. The open-loop
    /// handlers pass names explicitly because they run from event callbacks, not from the
    /// properties.
    /// </summary>
    protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion

    /// <summary>
    /// The base class writes the registered settings first. The impedance settings are then added
    /// to the same section only when impedance can be measured.
    /// </summary>
    internal override void SerializeReportSettings(Reports.ReportSection section)
    {
        base.SerializeReportSettings(section);

        if (ImpedanceSettings.CanMeasureImpedance)
        {
            ImpedanceSettings.SerializeReportSettings(section);
        }
    }
}
}
