/*
 * Turns a RegulationSettingsKind into separate settings for the target, tolerance, adjusted
 * source, start and stop values, step count and measured channel. Both the current API properties
 * and the obsolete older names map onto those same settings, so every route reads and writes one
 * store. Running is left to the owner: Start calls the regulation routine passed to the
 * constructor inside a blocking action that also receives the owner's graph results. Start counts
 * the routine's progress reports and rethrows a failure the action recorded. IsStarted is true
 * only while a run lasts, and Dispose releases every setting once.
 */
using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// The settings of a regulation (<see cref="RegulationSettingsKind"/>): the generator setting
    /// that is moved between a start and a stop value, the reading that is brought to a target
    /// within a tolerance, and the channel it is read on. <see cref="Start"/> runs the regulation
    /// its owner hands in, with the owner's results shown while it runs.
    /// </summary>
    public class RegulationSettings : UserModelSettingsContainer, IAnalyzerRegulationSettings, IAcousticRegulationSettings, IReferenceLevelsAutoGeneratorLevelSetter
    {
        /// <summary>
        /// The variables the settings are built over; RegulationSettingsType is read straight from
        /// it rather than from a setting.
        /// </summary>
        private readonly RegulationSettingsKind _settings;
        private readonly SignalPathSetupContext _setupContext;
        /// <summary>
        /// The owner's regulation routine, which is handed the counting progress callback that
        /// Start builds. It is null for settings without a regulation of their own, and then Start
        /// throws.
        /// </summary>
        private readonly Action<MeasurementProgressEventHandler> _doRegulation;
        /// <summary>
        /// Asked for the owner's results at each Start; only the results that are graphs go to the
        /// blocking action.
        /// </summary>
        private readonly Func<ResultBase[]> _getResults;
        /// <summary>
        /// Backing field of IsStarted. It is changed only through that property's setter, so every
        /// change raises IsStartedChanged.
        /// </summary>
        private bool _isStarted;

        internal RegulationSettings(RegulationSettingsKind settings, SignalPathSetupContext setupContext,
            Action<MeasurementProgressEventHandler> doRegulation = null, Func<ResultBase[]> getResults = null)
        {
            _settings = settings;
            _setupContext = setupContext;
            _doRegulation = doRegulation;
            _getResults = getResults;
            var unitRefs = setupContext.UnitReferences;
            TargetTypeSetting = new EnumSetting<RegulationTarget>(settings.Target);
            TargetValueTypeSetting = new EnumSetting<RegulationTargetValueType>(settings.TargetValueType);
            TargetValueSetting = new DoubleSetting(settings.TargetValue, unitRefs);
            ToleranceSetting = new DoubleSetting(settings.Tolerance, unitRefs);
            AdjustSourceSetting = new EnumSetting<RegulationSource>(settings.Source);
            StartValueSetting = new DoubleSetting(settings.MinVal, unitRefs);
            StopValueSetting = new DoubleSetting(settings.MaxVal, unitRefs);
            NumStepsSetting = new IntSetting(settings.NumSteps);
            TargetChannelTypeSetting = new EnumSetting<RegulationTargetChannel>(settings.TargetChannelType);
            RegulationInputSetting = new EnumSetting<TelviRixInputSelection>(settings.RegulationInput);
            // The input index given to the channel setting is the one RegulationInput holds when
            // these settings are built.
            MeasuredChannelSetting = new InputChannelSetting(settings.RegulationChannel, setupContext.GetInputVars, settings.RegulationInput.Value.ToIndex());
            // Of the settings made here, only the step count is registered for the report.
            AddSettingToReport(ReportLabel.LblRegulationSteps, NumStepsSetting);
        }

        public EnumSetting<RegulationTarget> TargetTypeSetting { get; private set; }

        public EnumSetting<RegulationTargetValueType> TargetValueTypeSetting { get; private set; }

        public DoubleSetting TargetValueSetting { get; private set; }

        public DoubleSetting ToleranceSetting { get; private set; }

        public EnumSetting<RegulationSource> AdjustSourceSetting { get; private set; }

        /// <summary>The regulation's method: the source it adjusts. The views show and enable their regulate buttons with it.</summary>
        public EnumSetting<RegulationSource> MethodSetting => AdjustSourceSetting;

        public DoubleSetting StartValueSetting { get; private set; }

        public DoubleSetting StopValueSetting { get; private set; }

        /// <summary>The number of steps of the first pass between the start and the stop value.</summary>
        public IntSetting NumStepsSetting { get; private set; }

        public EnumSetting<RegulationTargetChannel> TargetChannelTypeSetting { get; private set; }

        public EnumSetting<TelviRixInputSelection> RegulationInputSetting { get; private set; }

        /// <summary>The channel the target is read on when one channel is named.</summary>
        public InputChannelSetting MeasuredChannelSetting { get; private set; }

        /// <summary>A single level (Normal) or a regulation at each point of a sweep (Sweep).</summary>
        public RegulationSettingsKind.SettingsType RegulationSettingsType => _settings.RegulationSettingsType;

        /// <summary>Whether the generator drives a transducer: the acoustic output level is regulated.</summary>
        public bool IsAcousticOutput => InvokeServices.DoInvoke(() => _setupContext.AcousticOutputs.Value);

        /// <summary>Whether the regulation runs now.</summary>
        public bool IsStarted
        {
            get { return _isStarted; }
            private set
            {
                // Assigning the value it already holds raises nothing, so each Start that gets
                // past its first check produces one true and one false notification.
                if (_isStarted == value)
                    return;
                _isStarted = value;
                IsStartedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler IsStartedChanged;

        /// <summary>
        /// The API properties from here on are views over the settings above, so a change made
        /// through either side is seen by both.
        /// </summary>
        public RegulationTarget TargetType
        {
            get { return TargetTypeSetting.Value; }
            set { TargetTypeSetting.Value = value; }
        }

        public IDoubleSetting TargetValue => TargetValueSetting;

        public RegulationTargetValueType TargetValueType
        {
            get { return TargetValueTypeSetting.Value; }
            set { TargetValueTypeSetting.Value = value; }
        }

        public RegulationSource AdjustSource
        {
            get { return AdjustSourceSetting.Value; }
            set { AdjustSourceSetting.Value = value; }
        }

        public IDoubleSetting StartValue => StartValueSetting;

        public IDoubleSetting StopValue => StopValueSetting;

        public RegulationTargetChannel TargetChannelType
        {
            get { return TargetChannelTypeSetting.Value; }
            set { TargetChannelTypeSetting.Value = value; }
        }

        public InputChannelIndex TargetChannel
        {
            // The channel is stored as an int in MeasuredChannelSetting; this property casts it to
            // and from InputChannelIndex.
            get { return (InputChannelIndex)MeasuredChannelSetting.Value; }
            set { MeasuredChannelSetting.Value = (int)value; }
        }

        public TelviRixInputSelection RegulationInput
        {
            get { return RegulationInputSetting.Value; }
            set { RegulationInputSetting.Value = value; }
        }

        public int InitialSteps
        {
            get { return NumStepsSetting.Value; }
            set { NumStepsSetting.Value = value; }
        }

        /// <summary>
        /// The older names are aliases of the same settings. Using the ones marked with true as the
        /// second Obsolete argument is a compile error for callers; the others only raise warnings.
        /// </summary>
        [Obsolete("This property is obsolete. Use StartValue and StopValue instead.")]
        public IDoubleSetting SourceMinValue => StartValue;

        [Obsolete("This property is obsolete. Use StartValue and StopValue instead.")]
        public IDoubleSetting SourceMaxValue => StopValue;

        [Obsolete("This property is obsolete. Use StartValue or StopValue instead.", true)]
        public IDoubleSetting MaxOutputLevel => StopValue;

        [Obsolete("This property is obsolete. Use TargetValue instead.", true)]
        public IDoubleSetting TargetLevel => TargetValue;

        [Obsolete("This property is obsolete. Use TargetChannel instead.")]
        public InputChannelIndex MeasuredChannel
        {
            get { return TargetChannel; }
            set { TargetChannel = value; }
        }

        // The reference levels' older names of the regulation (IReferenceLevelsAutoGeneratorLevelSetter).

        [Obsolete("This property is obsolete. Use TargetType && TargetValueType instead.")]
        public AutoGeneratorLevelMode Mode
        {
            get
            {
                // Any target other than THD+N ratio reads as MeasuredLevel. For example, ThdNRatio
                // with value type Minimum gives MinimumDistortion, and ThdNRatio with Target gives
                // TargetDistortion.
                if (TargetType != RegulationTarget.ThdNRatio)
                    return AutoGeneratorLevelMode.MeasuredLevel;
                return TargetValueType == RegulationTargetValueType.Minimum ? AutoGeneratorLevelMode.MinimumDistortion : AutoGeneratorLevelMode.TargetDistortion;
            }
            set
            {
                // Both settings are written so that the getter gives the same mode back.
                // MeasuredLevel sets RmsLevel with Target, MinimumDistortion sets ThdNRatio with
                // Minimum, and TargetDistortion sets ThdNRatio with Target.
                TargetType = value == AutoGeneratorLevelMode.MeasuredLevel ? RegulationTarget.RmsLevel : RegulationTarget.ThdNRatio;
                TargetValueType = value == AutoGeneratorLevelMode.MinimumDistortion ? RegulationTargetValueType.Minimum : RegulationTargetValueType.Target;
            }
        }

        [Obsolete("This property is obsolete. Use TargetValue instead.")]
        public IDoubleSetting TargetThdN => TargetValue;

        [Obsolete("This property is obsolete. Use TargetChannelType instead.")]
        public bool MeasureWorstChannel
        {
            // Only HighestMeasuredValue counts as the worst channel. Setting false always selects
            // SpecificChannel, replacing whatever channel type was set before.
            get { return TargetChannelType == RegulationTargetChannel.HighestMeasuredValue; }
            set { TargetChannelType = value ? RegulationTargetChannel.HighestMeasuredValue : RegulationTargetChannel.SpecificChannel; }
        }

        [Obsolete("This property is obsolete. Use StartValue or StopValue instead.")]
        public IDoubleSetting MaximumGeneratorAmplitude => StopValue;

        /// <summary>Runs the regulation; a regulation that does not reach its target throws, so true comes back once it has.</summary>
        public bool SetGeneratorLevel()
        {
            Start();
            return true;
        }

        /// <summary>
        /// Runs the regulation with the owner's results shown while it runs; gives the number of
        /// steps it reported. Settings without a regulation of their own (those of a sweep) have
        /// nothing to start.
        /// </summary>
        public double Start()
        {
            // This check comes before IsStarted is set, so a missing routine raises no change
            // event.
            if (_doRegulation == null)
                throw ApiExtensions.MakeException(APError.InternalError);
            // Counts the progress reports the routine makes; Start returns this count as a double.
            int steps = 0;
            // Set before the try block so that the finally block always clears it, even when the
            // action throws.
            IsStarted = true;
            try
            {
                // This is null when no results callback was given or the callback returns null;
                // otherwise it holds only the results that implement IGraph.
                var graphs = _getResults?.Invoke()?.OfType<IGraph>().ToArray();
                using (var action = BlockingActionFactory.CreateBlockingAction(graphs, progress =>
                       {
                           // Each progress report from the routine is counted first, then passed
                           // on unchanged to the blocking action's own progress callback.
                           _doRegulation((value, message) =>
                           {
                               steps++;
                               progress(value, message);
                           });
                       }))
                {
                    action.Start();
                    // An exception the action recorded is rethrown here. The using block still
                    // disposes the action, and the finally block clears IsStarted.
                    if (action.Exception != null)
                        throw action.Exception;
                }
            }
            finally
            {
                IsStarted = false;
            }
            return steps;
        }

        /// <summary>
        /// Runs the same regulation as Start and drops the step count.
        /// </summary>
        public void RegulateAndSetOutputLevel()
        {
            Start();
        }

        protected override void Dispose(bool disposing)
        {
            // TargetTypeSetting is the only setting set to null, and it marks the settings as
            // released, so a second Dispose skips them all.
            if (disposing && TargetTypeSetting != null)
            {
                TargetTypeSetting.Dispose();
                TargetValueTypeSetting.Dispose();
                TargetValueSetting.Dispose();
                ToleranceSetting.Dispose();
                AdjustSourceSetting.Dispose();
                StartValueSetting.Dispose();
                StopValueSetting.Dispose();
                NumStepsSetting.Dispose();
                TargetChannelTypeSetting.Dispose();
                RegulationInputSetting.Dispose();
                MeasuredChannelSetting.Dispose();
                TargetTypeSetting = null;
            }
            base.Dispose(disposing);
        }
    }
}
