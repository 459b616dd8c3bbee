using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Om.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// The advanced settings of a measurement as its view model hands them to the advanced settings dialog. The
    /// dialog picks an extra panel by the exact class name of the parameters (the Advanced*Parameters classes).
    /// </summary>
    public class AdvancedSettingsParameters : IAdvancedSettingsParameters
    {
        public AdvancedSettingsParameters(BaseMeasurement measurement, Func<SettlingParameters[]> getSettlingParameters,
            IBoolKind_ReadOnly generatorActive, WaveformFileSettings waveformSettings = null, IDoubleSetting frequency = null,
            IDoubleSetting frequencyB = null, IDoubleSetting phaseB = null, IOutputChannelAssignments outputChannelAssignments = null,
            HelpContextId? helpContextId = null)
            : this(measurement, measurement.BaseGenerator as BaseGenerator, getSettlingParameters, generatorActive, waveformSettings,
                  frequency, frequencyB, phaseB, outputChannelAssignments, helpContextId)
        {
        }

        /// <summary>For parameters whose measurement names its generator itself.</summary>
        protected AdvancedSettingsParameters(BaseMeasurement measurement, BaseGenerator generator, Func<SettlingParameters[]> getSettlingParameters,
            IBoolKind_ReadOnly generatorActive, WaveformFileSettings waveformSettings, IDoubleSetting frequency,
            IDoubleSetting frequencyB, IDoubleSetting phaseB, IOutputChannelAssignments outputChannelAssignments, HelpContextId? helpContextId)
        {
            SetupContext = measurement.SetupContext;
            AnalogInputRanges = measurement.InternalAnalogInputRanges;
            TrackFirstInputRangeSetting = AnalogInputRanges?.TrackFirstSetting;
            AutoRangeSetting = AnalogInputRanges?.AutoRangeSetting;
            Gen = generator;
            GetSettlingParameters = getSettlingParameters;
            GeneratorActive = generatorActive;
            WaveformSettings = waveformSettings;
            Frequency = frequency;
            FrequencyB = frequencyB;
            PhaseB = phaseB;
            SplitGeneratorOutputChannelMappings = outputChannelAssignments;
            OverrideHelpID = helpContextId;
            // One window position per kind of measurement: the panels, and so the size, differ between them.
            WindowPrefsName = "AdvancedSettings" + measurement.Type;
        }

        public SignalPathSetupContext SetupContext { get; }

        public AnalogInputRanges AnalogInputRanges { get; }

        public BoolSetting TrackFirstInputRangeSetting { get; }

        public BoolSetting AutoRangeSetting { get; }

        public BaseGenerator Gen { get; }

        public IBoolKind_ReadOnly GeneratorActive { get; }

        public Func<SettlingParameters[]> GetSettlingParameters { get; }

        public HelpContextId? OverrideHelpID { get; }

        public string WindowPrefsName { get; }

        public WaveformFileSettings WaveformSettings { get; }

        public IOutputChannelAssignments SplitGeneratorOutputChannelMappings { get; }

        /// <summary>The generator frequency the generator panel shows, or null.</summary>
        public IDoubleSetting Frequency { get; }

        /// <summary>The frequency of the B outputs of a generator with split frequencies, or null.</summary>
        public IDoubleSetting FrequencyB { get; }

        /// <summary>The phase of the B outputs of a generator with split phase, or null.</summary>
        public IDoubleSetting PhaseB { get; }
    }
}
