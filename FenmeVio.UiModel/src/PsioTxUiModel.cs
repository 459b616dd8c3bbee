/*
 * Exposes the programmable serial transmitter's settings for binding, on top of the timing
 * settings PsioBaseUiModel already shares. It keeps its own reference typed as PsioTxSettings,
 * because the base holds the same object privately and only as PsioBaseSettings. The calculated
 * rates and validity flags are settings read from that object, not values computed here.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Bindable view of the programmable serial transmitter: format, framing, clocks, data lines
    /// and voltage, with the rates and validity flags the settings calculate.
    /// </summary>
    public class PsioTxUiModel : PsioBaseUiModel
    {
        /// <summary>
        /// The same object the base keeps. Several properties below return setting objects the base
        /// also exposes under other names, such as FrameDelaySetting and FrameDelay, or
        /// ChannelsPerDataLineSetting and NumChsPerDataLineSetting.
        /// </summary>
        private readonly PsioTxSettings _settings;

        public PsioTxUiModel(PsioTxSettings settings) : base(settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Settings that only this class adds, such as sample rate, format, justification or master
        /// clock, do not raise TimingDiagramChange when they change, since the base subscribes only
        /// to its own list.
        /// </summary>
        public DoubleSetting SampleRateSetting => _settings.SampleRateSetting;
        public EnumSetting<PsioFormat> FormatSetting => _settings.FormatSetting;
        public EnumSetting<PsioJustification> JustificationSetting => _settings.JustificationSetting;
        public IntSetting FrameDelaySetting => _settings.FrameDelaySetting;
        public BoolSetting FrameDelayEnabledSetting => _settings.FrameDelayEnabledSetting;
        public BoolSetting FrameDutyCycleNumBitsEnabledSetting => _settings.FrameDutyCycleNumBitsEnabledSetting;
        public BoolSetting IsFrameInvertedSetting => _settings.IsFrameInverted;
        public EnumSetting<BitClockAndFrameDir> BitClockAndFrameDirectionSetting => _settings.BitClockAndFrameDirection;
        public IntSetting ChannelsPerDataLineSetting => _settings.ChannelsPerDataLinesSetting;
        public EnumSetting<PSIOMasterClockSource> MasterClockSourceSetting => _settings.MasterClockSourceSetting;
        public BoolSetting IsMasterClockInvertedSetting => _settings.IsMasterClockInverted;
        public DoubleSetting MasterClockRateSetting => _settings.MasterClockRateSetting;
        public IntSetting MasterClockFrameClockRatioSetting => _settings.MasterClockFrameClockRatioSetting;
        public EnumSetting<PsioVoltage> VoltageSetting => _settings.VoltageSetting;
        public DoubleSetting CustomVoltageSetting => _settings.CustomVoltageSetting;
        public BoolSetting EnableOutputsSetting => _settings.EnableOutputsSetting;
        public DoubleSetting CalculatedBitRateSetting => _settings.CalculatedBitRateSetting;
        public DoubleSetting CalculatedSampleRateSetting => _settings.CalculatedSampleRateSetting;
        public DoubleSetting CalculatedMasterClockRateSetting => _settings.CalculatedMasterClockRateSetting;
        public BoolSetting IsBitRateValidSetting => _settings.IsBitRateValidSetting;
        public BoolSetting IsDataThroughputValidSetting => _settings.IsDataThroughputValidSetting;
        public BoolSetting IsMasterClockFrameClockRatioValidSetting => _settings.IsMasterClockFrameClockRatioValidSetting;
    }
}
