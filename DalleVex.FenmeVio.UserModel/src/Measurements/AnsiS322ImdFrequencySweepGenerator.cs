/*
 * Defines the ANSI S3.22 variant of the intermodulation frequency sweep generator, which adds
 * second start and stop frequencies and an IMD split flag to a sweep that otherwise comes from the
 * generic base. The second frequencies are read-only settings derived from the first, always 125
 * below them, and they are refreshed by forwarding the change events of the start and stop
 * frequency 1 settings. Both derived settings are inserted into the sweep parameter report
 * directly after their frequency 1 entries. Members of the generic base that do not apply return
 * null or an empty string, and Dispose unhooks the forwarded events before releasing the derived
 * settings.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om.Common;
using System;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class AnsiS322ImdFrequencySweepGenerator : ImdGenericFrequencySweepGenerator, IAnsiS322ImdFrequencySweepGenerator
    {
        /// <summary>
        /// Wraps the generator's ImdSplit state; it is reported under ReportLabel.ImdSplit and
        /// reached through SplitSetting and Split.
        /// </summary>
        private BoolSetting _splitSetting;

        #region Public Properties

        public DisconnectedDoubleSetting StartFreq2Setting { get; private set; }

        public DisconnectedDoubleSetting StopFreq2Setting { get; private set; }

        #endregion

        #region Construction
        
        internal AnsiS322ImdFrequencySweepGenerator(SignalPathSetupContext setup, SquareGeneratorKind gen, SweepParamsBase sweepParams)
            : base(setup, gen, sweepParams, ReportLabel.FrequencySweepStart, ReportLabel.FrequencySweepStop)
        {
            // Update Start/Stop Frequency 2 settings anytime Start/Stop Frequency 1 are updated.
            InternalSweepParams.StartSetting.ValueChanged += StartFreq1SettingOnValueChanged;                        
            // The getter is GetStartFreq2 and the setter lambda discards writes, so the value can
            // only come from frequency 1; the identity lambda passes values through unchanged, and
            // the units are copied from start frequency 1 so both display alike.
            StartFreq2Setting = new DisconnectedDoubleSetting(
                GetStartFreq2,
                d => { },
                CoreUtils.AlwaysTrue,
                d => d,
                InternalSweepParams.StartSetting.StateUnit,
                InternalSweepParams.StartSetting.Unit,
                setup.UnitReferences);
            // Placing the entry right after FrequencySweepStart keeps start 1 and start 2 next to
            // each other in the report.
            InternalSweepParams.InsertSettingAfter(ReportLabel.FrequencySweepStart2, StartFreq2Setting, ReportLabel.FrequencySweepStart);

            // Same wiring as for the start frequency: a change to stop frequency 1 must
            // re-announce stop frequency 2.
            InternalSweepParams.StopSetting.ValueChanged += StopFreq1SettingOnValueChanged;            
            StopFreq2Setting = new DisconnectedDoubleSetting(
                GetStopFreq2,
                d => { },
                CoreUtils.AlwaysTrue,
                d => d,
                InternalSweepParams.StopSetting.StateUnit,
                InternalSweepParams.StopSetting.Unit,
                setup.UnitReferences);            
            InternalSweepParams.InsertSettingAfter(ReportLabel.FrequencySweepStop2, StopFreq2Setting, ReportLabel.FrequencySweepStop);

            // Created last, after both derived settings have been placed in the sweep parameters.
            _splitSetting = new BoolSetting(gen.ImdSplit);
            AddSettingToReport(ReportLabel.ImdSplit, _splitSetting);
        }

        private void StartFreq1SettingOnValueChanged(object sender, EventArgs e)
        {
            // The derived setting keeps no value of its own, so raising its change event is what
            // makes listeners re-read GetStartFreq2 after frequency 1 moves.
            StartFreq2Setting.FireValueChanged();
        }

        private double GetStartFreq2()
        {
            // Example: a start frequency 1 of 1000 gives 1000 - 125 = 875, in the units the
            // setting holds.
            return StartFrequency.Value - 125;
        }

        private void StopFreq1SettingOnValueChanged(object sender, EventArgs e)
        {
            StopFreq2Setting.FireValueChanged();
        }

        private double GetStopFreq2()
        {
            // Same offset as the start value: a stop frequency 1 of 20000 gives 19875.
            return StopFrequency.Value - 125;
        }

        #endregion

        #region IAnsiS322ImdFrequencySweepGenerator

        /// <summary>
        /// This variant is never bit exact, has no arbitrary waveform and keeps the waveform
        /// selector inactive (see the overrides below).
        /// </summary>
        protected override bool IsBitExact => false;

        protected override bool HasArbWaveform => false;

        /// <summary>
        /// Frequency 1 is the base generator's own StartFrequency and StopFrequency, so a write
        /// through these properties changes the sweep and triggers the frequency 2 refresh.
        /// </summary>
        public IDoubleSetting StartFrequency1 => StartFrequency;

        public IDoubleSetting StopFrequency1 => StopFrequency;

        public IDoubleReadOnlySetting StartFrequency2 => StartFreq2Setting;

        public IDoubleReadOnlySetting StopFrequency2 => StopFreq2Setting;

        public IFrequencySweepParameters SweepParameters => InternalSweepParams;

        protected override bool IsWaveformSelectorActive => false;

        /// <summary>
        /// Reads and writes go through SplitSetting, which returns _splitSetting.
        /// </summary>
        public bool Split
        {
            get => SplitSetting.Value;
            set => SplitSetting.Value = value;
        }

        #region IDYNImdGenericFrequencySweepGenerator

        /// <summary>
        /// The generic members with no counterpart here (frequency 2 setting, ratio, IMD type,
        /// sweep type) return null, and GetFrequencyLabel returns an empty string for any channel,
        /// so callers using the base type must allow for these.
        /// </summary>
        public override ISetting Freq2Setting => null;

        public override ISetting RatioSetting => null;

        public override string GetFrequencyLabel(int ch)
        {
            return string.Empty;
        }
        
        public override IEnumKind_ReadOnly<IMDType> ImdType => null;

        public override IBoolSetting SplitSetting => _splitSetting;

        public override IEnumSetting<ImdFrequencySweepType> SweepTypeSetting => null;

        public override IEnumSetting<IsoRSpacingType> IsoSpacingSetting => InternalSweepParams.IsoSpacingSetting;

        /// <summary>
        /// Labels are resolved from the same ReportLabel values used when the settings were added
        /// to the report, so displayed and reported names agree.
        /// </summary>
        public override string StartFreq1Label => ResourceService.ToResourceString(ReportLabel.FrequencySweepStart);
        public override ISetting StartFreq1 => StartFrequency1;

        public override string StopFreq1Label => ResourceService.ToResourceString(ReportLabel.FrequencySweepStop);
        public override ISetting StopFreq1 => StopFrequency1;

        public override string StartFreq2Label => ResourceService.ToResourceString(ReportLabel.FrequencySweepStart2);
        public override IReadOnlySetting StartFreq2 => StartFrequency2;

        public override string StopFreq2Label => ResourceService.ToResourceString(ReportLabel.FrequencySweepStop2);
        public override IReadOnlySetting StopFreq2 => StopFrequency2;

        public override BasicSweepParameters SweepParams => InternalSweepParams;

        #endregion

        /// <summary>
        /// Handlers are removed from the frequency 1 settings before the frequency 2 settings are
        /// disposed, so a late change cannot reach a disposed setting; base.Dispose runs last
        /// because InternalSweepParams belongs to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _splitSetting?.Dispose();
            _splitSetting = null;

            if (InternalSweepParams != null)
            {
                InternalSweepParams.StartSetting.ValueChanged -= StartFreq1SettingOnValueChanged;
                InternalSweepParams.StopSetting.ValueChanged -= StopFreq1SettingOnValueChanged;
            }

            StartFreq2Setting?.Dispose();
            StartFreq2Setting = null;
            StopFreq2Setting?.Dispose();
            StopFreq2Setting = null;

            base.Dispose(disposing);
        }

        #endregion
    }
}
