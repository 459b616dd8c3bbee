using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Om.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Advanced settings of a measurement that waits a delay and acquires for a time instead of settling
    /// (DC level, noise, Q-peak noise): the dialog adds the delay and acquisition time panel.
    /// </summary>
    public class AdvancedSettingsWithDelayAndAcqTimeParameters : AdvancedSettingsParameters
    {
        public AdvancedSettingsWithDelayAndAcqTimeParameters(BaseMeasurement measurement, IBoolKind_ReadOnly generatorActive,
            WaveformFileSettings waveformSettings, IDoubleSetting delayTimeSetting, IDoubleSetting acqTimeSetting, HelpContextId? helpContextId = null)
            : base(measurement, null, generatorActive, waveformSettings, helpContextId: helpContextId)
        {
            DelayTimeSetting = delayTimeSetting;
            AcqTimeSetting = acqTimeSetting;
        }

        public IDoubleSetting DelayTimeSetting { get; }

        /// <summary>Null where the measurement has no acquisition time of its own.</summary>
        public IDoubleSetting AcqTimeSetting { get; }
    }
}
