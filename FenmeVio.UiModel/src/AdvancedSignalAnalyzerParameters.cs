using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Om.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Advanced settings of the signal analyzer and signal acquisition: a triggered acquisition (delay in time or
    /// in frames) and the analog input bandwidth, which the dialog shows as the FFT bandwidth panel.
    /// </summary>
    public class AdvancedSignalAnalyzerParameters : AdvancedSettingsParameters
    {
        public AdvancedSignalAnalyzerParameters(BaseMeasurement measurement, IBoolKind_ReadOnly generatorActive,
            BoolSetting useDelayTimeSetting, DoubleSetting delayTimeSetting, DoubleSetting delayFramesSetting,
            BaseSineGenerator generator, SignalAnalyzerBandwidthSetting fftBandwidth)
            : base(measurement, generator, null, generatorActive, generator?.InternalWaveformSettings, null, null, null, null, null)
        {
            UseDelayTimeSetting = useDelayTimeSetting;
            DelayTimeSetting = delayTimeSetting;
            DelayFramesSetting = delayFramesSetting;
            FftBandwidth = fftBandwidth;
        }

        public BoolSetting UseDelayTimeSetting { get; }

        public DoubleSetting DelayTimeSetting { get; }

        public DoubleSetting DelayFramesSetting { get; }

        public SignalAnalyzerBandwidthSetting FftBandwidth { get; }
    }
}
