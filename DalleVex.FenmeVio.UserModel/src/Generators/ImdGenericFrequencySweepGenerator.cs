/*
 * Defines an abstract stepped-frequency generator with sweep-type, spacing, ratio and split
 * settings, per-channel labels and start/stop frequencies for two frequencies. All construction
 * work is forwarded unchanged to SteppedFrequencyGeneratorBase.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    /// The class keeps no state of its own, so each concrete subclass must implement every abstract
    /// member below.
    /// </summary>
    public abstract class ImdGenericFrequencySweepGenerator : SteppedFrequencyGeneratorBase
    {
        public abstract ISetting Freq2Setting { get; }
        public abstract ISetting RatioSetting { get; }
        public abstract string GetFrequencyLabel(int ch);
        public abstract IBoolSetting SplitSetting { get; }
        public abstract IEnumSetting<ImdFrequencySweepType> SweepTypeSetting { get; }
        public abstract IEnumSetting<IsoRSpacingType> IsoSpacingSetting { get; }
        public abstract string StartFreq1Label { get; }
        public abstract ISetting StartFreq1 { get; }
        public abstract string StopFreq1Label { get; }
        public abstract ISetting StopFreq1 { get; }
        public abstract string StartFreq2Label { get; }
        /// <summary>
        /// Unlike StartFreq1 and StopFreq1, the Freq2 start and stop values are exposed only as
        /// IReadOnlySetting, so callers can't assign them through this type.
        /// </summary>
        public abstract IReadOnlySetting StartFreq2 { get; }
        public abstract string StopFreq2Label { get; }
        public abstract IReadOnlySetting StopFreq2 { get; }
        public abstract BasicSweepParameters SweepParams { get; }
        public abstract IEnumKind_ReadOnly<IMDType> ImdType { get; }

        /// <summary>
        /// Report labels default to ReportLabel.StartFreq and ReportLabel.StopFreq unless a
        /// subclass passes others, and all five arguments go straight to the base constructor.
        /// </summary>
        protected ImdGenericFrequencySweepGenerator(SignalPathSetupContext setup, SquareGeneratorKind generator, SweepParamsBase generatorSweepParams,
            ReportLabel startFreqLabel = ReportLabel.StartFreq, ReportLabel stopFreqLabel = ReportLabel.StopFreq)
            : base(setup, generator, generatorSweepParams, startFreqLabel, stopFreqLabel)
        {
        }
    }
}
