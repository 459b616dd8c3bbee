using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using ResStrings = DalleVex.FenmeVio.Reports.ReportLabel;

namespace DalleVex.FenmeVio.UserModel.Measurements
{

    /// <summary>
    /// IEC 60118 IMD frequency sweep generator
    /// </summary>
    public class Iec60118ImdFrequencySweepGenerator : ImdGenericFrequencySweepGenerator, IIec60118ImdFrequencySweepGenerator
    {
        private BoolSetting _splitSetting;

        /// <summary>
        /// Start Frequency 2 (the lower high frequency)
        /// </summary>
        public IDoubleSetting StartFrequency2 => StartFrequency;

        /// <summary>
        /// Stop Frequency 2 (the lower high frequency)
        /// </summary>
        public IDoubleSetting StopFrequency2 => StopFrequency;

        /// <summary>
        /// Start Frequency 1 (the high frequency)
        /// </summary>
        public IDoubleReadOnlySetting StartFrequency1 => StartFreq1Setting;

        /// <summary>
        /// Stop Frequency 1 (the high frequency)
        /// </summary>
        public IDoubleReadOnlySetting StopFrequency1 => StopFreq1Setting;

        /// <summary>
        /// Frequency Sweep parameters
        /// </summary>
        public IFrequencySweepParameters SweepParameters => InternalSweepParams;

        /// <summary>
        /// This generator produces its two tones directly and is not bit exact, with no arbitrary
        /// waveform and no waveform selector.
        /// </summary>
        protected override bool IsBitExact => false;

        protected override bool HasArbWaveform => false;

        protected override bool IsWaveformSelectorActive => false;

        /// <summary>
        /// Setting that follows the start frequency
        /// </summary>
        public DisconnectedDoubleSetting StartFreq1Setting { get; private set; }

        /// <summary>
        /// Setting that follows the stop frequency
        /// </summary>
        public DisconnectedDoubleSetting StopFreq1Setting { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public Iec60118ImdFrequencySweepGenerator(SignalPathSetupContext setup, SquareGeneratorKind generator, SweepParamsBase generatorSweepParams)
            : base(setup, generator, generatorSweepParams, ResStrings.StartFrequency1_Rslt, ResStrings.StopFrequency1_Rslt)
        { 

			// The external start frequency control needs to be changed if the start frequency value changes so the controlled start frequency remains synchronized with the slave start frequency (high +/- 125)
			// To achieve this, add a dummy setting that listens to the Start Frequency Setting.
			// When Start Frequency Setting changes, update the dummy setting.

			// Hook this method to the StartSettingValueChanged event
			InternalSweepParams.StartSetting.ValueChanged += StartFreq1SettingOnValueChanged;

			// Create new setting to control the non-swept tone
			StartFreq1Setting = new DisconnectedDoubleSetting(GetStartFreq2, d => { }, CoreUtils.AlwaysTrue,
				d => d, InternalSweepParams.StartSetting.StateUnit, InternalSweepParams.StartSetting.Unit, setup.UnitReferences, false);

			// Insert the  dummy setting next to the Start Frequency
			InternalSweepParams.InsertSettingAfter(ResStrings.StartFreq1_Label, StartFreq1Setting,
				ResStrings.StartFrequency1_Rslt);

			// Hook this method to the StopSettingValueChanged event
			InternalSweepParams.StopSetting.ValueChanged += StopFreq1SettingOnValueChanged;

			// Create new setting to control the stop frequency
			StopFreq1Setting = new DisconnectedDoubleSetting(GetStopFreq2, d => { }, CoreUtils.AlwaysTrue,
				d => d, InternalSweepParams.StopSetting.StateUnit, InternalSweepParams.StopSetting.Unit,
				setup.UnitReferences, false);

			// Insert the dummy setting next to the Stop Frequency
			InternalSweepParams.InsertSettingAfter(ResStrings.StopFreq1_Label, StopFreq1Setting,
				ResStrings.StopFrequency1_Rslt);

			// Add the split setting to the report.
			_splitSetting = new BoolSetting(generator.ImdSplit);
			AddSettingToReport(ResStrings.Split_Label, _splitSetting);
		}

        // Notifies listeners of the start frequency 1 setting that the start frequency has changed
        private void StartFreq1SettingOnValueChanged(object sender, EventArgs e)
        {
            // The follower setting has no value of its own, so it must be told to raise its change
            // event whenever the start value it derives from changes.
            StartFreq1Setting.FireValueChanged();
        }

        // Gets the start frequency 2
        private double GetStartFreq2()
        {
            // The second tone sits 125 below the swept tone; a start of 1000 gives 875, in the
            // same units.
            return StartFrequency.Value - 125;
        }

		// Notifies listeners of the stop frequency 1 setting that the stop frequency has changed
		private void StopFreq1SettingOnValueChanged(object sender, EventArgs e)
		{
			StopFreq1Setting.FireValueChanged();
		}

		// Gets the Stop Frequency 2
		private double GetStopFreq2()
		{
			// This uses the same 125 offset as the start value, so a stop of 5000 gives 4875.
			return StopFrequency.Value - 125;
		}

		/// <summary>
		/// Indicates whether the second tone should be measured as a sideband on the first tone or measured separately.
		/// </summary>
		public bool Split
        {
            // SplitSetting returns _splitSetting, which is null after Dispose, so this property
            // then throws.
            get => SplitSetting.Value;
            set => SplitSetting.Value = value;
        }

        /// <summary>
        /// IMD type; not used by this generator.
        /// </summary>
        public override IEnumKind_ReadOnly<IMDType> ImdType => null;

        /// <summary>
        /// Indicates whether the second tone should be measured as a sideband on the first tone or measured separately.
        /// </summary>
        public override IBoolSetting SplitSetting => _splitSetting;

        /// <summary>
        /// Determines whether the sweep frequency sweeps linearly or at a rate based on the ISO Spacing setting.
        /// </summary>
        public override IEnumSetting<ImdFrequencySweepType> SweepTypeSetting => null;

        /// <summary>
        /// Wraps SweepParams.IsoR
        /// </summary>
        public override IEnumSetting<IsoRSpacingType> IsoSpacingSetting => InternalSweepParams.IsoSpacingSetting;

        /// <summary>
        /// Start Freq 1 label
        /// </summary>
        public override string StartFreq1Label => ResStrings.StartFrequency1_Rslt.ToResourceString();

        /// <summary>
        /// Start Frequency 2 setting
        /// </summary>
        public override ISetting StartFreq1 => StartFrequency2;

        /// <summary>
        /// Stop Freq 1 label
        /// </summary>
        public override string StopFreq1Label => ResStrings.StopFrequency1_Rslt.ToResourceString();

        /// <summary>
        /// Stop Frequency 2 setting
        /// </summary>
        public override ISetting StopFreq1 => StopFrequency2;

        /// <summary>
        /// Start Freq 2 label
        /// </summary>
        public override string StartFreq2Label => ResStrings.StartFreq1_Label.ToResourceString();

        /// <summary>
        /// Start Frequency 1 setting
        /// </summary>
        public override IReadOnlySetting StartFreq2 => StartFrequency1;

        /// <summary>
        /// Stop Freq 2 label
        /// </summary>
        public override string StopFreq2Label => ResStrings.StopFreq1_Label.ToResourceString();

        /// <summary>
        /// Stop Frequency 1 Value
        /// </summary>
        public override IReadOnlySetting StopFreq2 => StopFrequency1;

        /// <summary>
        /// Frequency Sweep Parameters
        /// </summary>
        public override BasicSweepParameters SweepParams => InternalSweepParams;

        /// <summary>
        /// Frequency2 setting
        /// </summary>
        public override ISetting Freq2Setting => null;

        /// <summary>
        /// Ratio Setting
        /// </summary>
        public override ISetting RatioSetting => null;

        /// <summary>
        /// For frequency settings, gets the setting label for the specified channel.
        /// </summary>
        public override string GetFrequencyLabel(int ch) => string.Empty;

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            _splitSetting?.Dispose();
            _splitSetting = null;

            // The handlers are detached before the follower settings are disposed, so a late start
            // or stop change cannot fire into a disposed setting.
            if (InternalSweepParams != null)
            {
                InternalSweepParams.StartSetting.ValueChanged -= StartFreq1SettingOnValueChanged;
                InternalSweepParams.StopSetting.ValueChanged -= StopFreq1SettingOnValueChanged;
            }

            StartFreq1Setting?.Dispose();
            StartFreq1Setting = null;

            StopFreq1Setting?.Dispose();
            StopFreq1Setting = null;

            // The base runs last, because the handlers above are detached through
            // InternalSweepParams, which must still be reachable at that point.
            base.Dispose(disposing);
        }
    }
}
