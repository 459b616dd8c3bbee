using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.UserModel.BenchMode
{
    /// <summary>Contains analyzer settings.</summary>
    public class BenchModeAnalyzer : MarshalByRefObject, IBenchModeAnalyzer, IDisposable
    {
        #region Private members.

        private BenchModeKind _benchMode;

        #endregion

        #region Public and internal interfaces.

        /// <summary>
        /// Gets the noise weighting setting wrapper.
        /// </summary>
        public EnumSetting<SignalPathWeightingFilterType> NoiseWeightingSetting { get; private set; }

        /// <summary>
        /// Gets the phase-ref channel setting wrapper.
        /// </summary>
        public InputChannelSetting[] PhaseRefChannelSettings { get; private set; }

        /// <summary>
        /// Gets the IMD analysis type setting wrapper.
        /// </summary>
        public EnumSetting<ImdAnalysisType> ImdTypeSetting { get; private set; }

        /// <summary>
        /// Gets the settling parameters wrapper.
        /// </summary>
        public SettlingParametersExCollection[] SettlingParameters { get; private set; }

        /// <summary>
        /// Gets the bandpass filter frequency mode setting wrapper.
        /// </summary>
        public EnumSetting<FilterTuningType> BandpassFilterTuningSetting { get; private set; }

        /// <summary>
        /// Gets the bandpass filter frequency setting wrapper.
        /// </summary>
        public DoubleSetting BandpassFixedTuningFrequencySetting { get; private set; }

        /// <summary>
        /// Gets the bandpass filter bandwidth setting wrapper.
        /// </summary>
        public EnumSetting<NthOctave> BandpassFilterBandwidthSetting { get; private set; }

        /// <summary>
        /// Gets the notch filter frequency mode setting wrapper.
        /// </summary>
        public EnumSetting<FilterTuningType> NotchFilterTuningSetting { get; private set; }

        /// <summary>
        /// Gets the notch filter frequency setting wrapper.
        /// </summary>
        public DoubleSetting NotchFilterFrequencySetting { get; private set; }

        /// <summary>
        /// Gets the output amplitude regulation settings.
        /// </summary>
        public RegulationSettings RegulationSettingsInternal { get; private set; }

        /// <summary>
        /// Initializes a new instance for the given bench mode.
        /// </summary>
        internal BenchModeAnalyzer(BenchModeKind benchMode)
        {
            _benchMode = benchMode;
            // Every wrapper below binds to the setup of the first signal path only, so other
            // signal paths of the bench mode are never read or written through this object.
            SignalPathSetupContext setup = benchMode.SignalPaths[0].SignalPathSetup;

            // Tuning-mode wrappers also take IsTuningAllowed, so whether the mode may change is
            // decided by that state variable rather than here.
            BandpassFilterTuningSetting = new EnumSetting<FilterTuningType>(setup.BandpassFilterTuning.FilterTuningMode, setup.BandpassFilterTuning.IsTuningAllowed);
            // Fixed frequencies are converted through the setup's unit references, so a value read
            // back depends on the unit currently chosen.
            BandpassFixedTuningFrequencySetting = new DoubleSetting(setup.BandpassFilterTuning.FixedTuningFrequency, setup.UnitReferences, null);
            BandpassFilterBandwidthSetting = new EnumSetting<NthOctave>(setup.BandpassFilterTuning.Bandwidth);

            NotchFilterTuningSetting = new EnumSetting<FilterTuningType>(setup.NotchFilterTuning.FilterTuningMode, setup.NotchFilterTuning.IsTuningAllowed);
            NotchFilterFrequencySetting = new DoubleSetting(setup.NotchFilterTuning.FixedTuningFrequency, setup.UnitReferences, null);

            NoiseWeightingSetting = new EnumSetting<SignalPathWeightingFilterType>(setup.NoiseWeighting);
            ImdTypeSetting = new EnumSetting<ImdAnalysisType>(setup.ImdMeterType);

            // One wrapper per phase-reference channel, indexed by input position; the wrapper also
            // gets its own index n so it can look up that input's variables.
            PhaseRefChannelSettings = new InputChannelSetting[benchMode.PhaseRefChannels.Length];
            for (int n = 0; n < PhaseRefChannelSettings.Length; ++n)
                PhaseRefChannelSettings[n] = new InputChannelSetting(benchMode.PhaseRefChannels[n], setup.GetInputVars, n);

            // One settling collection per time-domain settling entry, indexed by input position in
            // the same way as the phase references.
            SettlingParameters = new SettlingParametersExCollection[setup.TimeDomainSettling.Length];
            for (int n = 0; n < SettlingParameters.Length; ++n)
                SettlingParameters[n] = new SettlingParametersExCollection(setup.TimeDomainSettling[n], setup.UnitReferences);

            RegulationSettingsInternal = new RegulationSettings(benchMode.Regulation, setup);
        }

        /// <summary>
        /// Gets the setup context.
        /// </summary>
        internal SignalPathSetupContext SetupContext
        {
            // Read on each call rather than cached, so it follows whatever the first signal path
            // holds at the time; it fails once Dispose has cleared the bench mode.
            get { return _benchMode.SignalPaths[0].SignalPathSetup; }
        }

        #endregion

        #region IBenchModeAnalyzer Members

        /// <summary>
        /// Gets or sets the THD+N noise weighting filter type.
        /// </summary>
        public SignalPathWeightingFilterType ThdNWeighting
        {
            get { return NoiseWeightingSetting.Value; }
            set { NoiseWeightingSetting.Value = value; }
        }

        /// <summary>
        /// Gets or sets the bandpass filter tuning mode.
        /// </summary>
        public FilterTuningType BandpassFilterTuning
        {
            get { return BandpassFilterTuningSetting.Value; }
            set { BandpassFilterTuningSetting.Value = value; }
        }

        /// <summary>
        /// Gets bandpass filter fixed frequency setting.
        /// </summary>
        public IDoubleSetting BandpassFixedFilterFrequency
        {
            get { return BandpassFixedTuningFrequencySetting; }
        }

        /// <summary>
        /// Gets or sets the bandpass filter bandwidth.
        /// </summary>
        public NthOctave BandpassFilterBandwidth
        {
            get { return BandpassFilterBandwidthSetting.Value; }
            set { BandpassFilterBandwidthSetting.Value = value; }
        }

        /// <summary>
        /// Gets or sets the notch filter tuning mode.
        /// </summary>
        public FilterTuningType NotchFilterTuning
        {
            get { return NotchFilterTuningSetting.Value; }
            set { NotchFilterTuningSetting.Value = value; }
        }

        /// <summary>
        /// Gets notch filter fixed frequency setting.
        /// </summary>
        public IDoubleSetting NotchFilterFrequency
        {
            get { return NotchFilterFrequencySetting; }
        }

        /// <summary>
        /// Gets or sets the reference channel the first input channel.
        /// </summary>
        public InputChannelIndex ReferenceChannel
        {
            // This property covers input 1 only; other inputs go through
            // GetReferenceChannelForInput and SetReferenceChannelForInput.
            get { return GetReferenceChannelForInput(TelviRixInputSelection.Ch1); }
            set { SetReferenceChannelForInput(TelviRixInputSelection.Ch1, value); }
        }

        /// <summary>
        /// Gets the reference channel for the given input.
        /// </summary>
        public InputChannelIndex GetReferenceChannelForInput(TelviRixInputSelection input)
        {
            // Runs through the invoke service so the state is read on the thread that owns it, not
            // directly on the calling automation thread.
            return Common.InvokeServices.DoInvoke<InputChannelIndex>(delegate
            {
                int index = input.ToIndex();
                // An input beyond the number of phase-reference channels is rejected here before
                // it can index the array.
                UserModelUtils.CheckRange(index, PhaseRefChannelSettings.Length);
                // The stored value is a plain int, so the cast assumes the stored number matches
                // an InputChannelIndex value.
                return (InputChannelIndex)PhaseRefChannelSettings[index].Value;
            });
        }

        /// <summary>
        /// Sets the reference channel for the given input.
        /// </summary>
        public void SetReferenceChannelForInput(TelviRixInputSelection input, InputChannelIndex ch)
        {
            Common.InvokeServices.DoInvoke(delegate()
            {
                int index = input.ToIndex();
                UserModelUtils.CheckRange(index, PhaseRefChannelSettings.Length);
                // The enum is stored as its integer value, matching the cast back in the getter.
                PhaseRefChannelSettings[index].Value = (int)ch;
            });
        }

        /// <summary>
        /// Gets or sets the THD and Distortion mode.
        /// </summary>
        public ImdAnalysisType ImdMeterType
        {
            get { return ImdTypeSetting.Value; }
            set { ImdTypeSetting.Value = value; }
        }

        /// <summary>
        /// Gets the settling parameters of the first analyzer channel.
        /// </summary>
        public ISettlingParametersExCollection Settling
        {
            // Same pattern as ReferenceChannel: input 1 by default, other inputs through
            // SettlingForInput.
            get { return SettlingForInput(TelviRixInputSelection.Ch1); }
        }

        /// <summary>
        /// Gets the settling parameters of the given analyzer input channel.
        /// </summary>
        public ISettlingParametersExCollection SettlingForInput(TelviRixInputSelection input)
        {
            return Common.InvokeServices.DoInvoke<SettlingParametersExCollection>(delegate()
            {
                // Unlike the phase-reference calls, the index is not range-checked here, so an
                // input past the settling array length throws from the array access itself.
                return SettlingParameters[input.ToIndex()];
            });
        }

        /// <summary>
        /// Gets the analyzer regulation settings.
        /// </summary>
        public IAnalyzerRegulationSettings Regulation
        {
            get { return RegulationSettingsInternal; }
        }

        #endregion

        #region Implement IDisposable.

        /// <summary>
        /// Performs object-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Each wrapper is disposed and then set to null, so any use of this object after
            // Dispose fails on a null reference.
            BandpassFilterTuningSetting.Dispose();
            BandpassFilterTuningSetting = null;

            BandpassFixedTuningFrequencySetting.Dispose();
            BandpassFixedTuningFrequencySetting = null;

            BandpassFilterBandwidthSetting.Dispose();
            BandpassFilterBandwidthSetting = null;

            NotchFilterTuningSetting.Dispose();
            NotchFilterTuningSetting = null;

            NotchFilterFrequencySetting.Dispose();
            NotchFilterFrequencySetting = null;

            NoiseWeightingSetting.Dispose();
            NoiseWeightingSetting = null;

            // Array entries are cleared one by one before the array itself is dropped.
            for (int n = 0; n < SettlingParameters.Length; ++n)
            {
                SettlingParameters[n].Dispose();
                SettlingParameters[n] = null;
            }
            SettlingParameters = null;

            for (int n = 0; n < PhaseRefChannelSettings.Length; ++n)
            {
                PhaseRefChannelSettings[n].Dispose();
                PhaseRefChannelSettings[n] = null;
            }
            PhaseRefChannelSettings = null;

            ImdTypeSetting.Dispose();
            ImdTypeSetting = null;

            RegulationSettingsInternal.Dispose();
            RegulationSettingsInternal = null;

            // Clearing the bench mode also makes SetupContext unusable from here on.
            _benchMode = null;
        }

        #endregion
    }
}
