using System;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.Om.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// What the advanced settings dialog and the output channel controls show for a measurement: its signal path
    /// setup, analog input ranges, generator with its waveform and channel assignments, settling parameters and
    /// help topic.
    /// </summary>
    public interface IAdvancedSettingsParameters
    {
        SignalPathSetupContext SetupContext { get; }

        /// <summary>The analog input ranges of the measurement, or null where it has none.</summary>
        AnalogInputRanges AnalogInputRanges { get; }

        BoolSetting TrackFirstInputRangeSetting { get; }

        BoolSetting AutoRangeSetting { get; }

        /// <summary>The generator of the measurement, or null where it has none.</summary>
        BaseGenerator Gen { get; }

        /// <summary>Whether the generator applies (the generator panel follows it); null where nothing says so.</summary>
        IBoolKind_ReadOnly GeneratorActive { get; }

        /// <summary>Gives the settling parameters shown one tab each; null (or a null answer) for none.</summary>
        Func<SettlingParameters[]> GetSettlingParameters { get; }

        /// <summary>The help topic of the dialog where it is not the dialog's own.</summary>
        HelpContextId? OverrideHelpID { get; }

        /// <summary>The name under which the dialog's window position is kept.</summary>
        string WindowPrefsName { get; }

        /// <summary>The waveform settings of the generator, or null.</summary>
        WaveformFileSettings WaveformSettings { get; }

        /// <summary>The output channel assignments of a generator that splits its outputs (A/B), or null.</summary>
        IOutputChannelAssignments SplitGeneratorOutputChannelMappings { get; }
    }
}
