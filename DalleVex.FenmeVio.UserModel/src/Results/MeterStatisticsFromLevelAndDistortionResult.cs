/*
 * Adds level-and-distortion data selection to the statistical meter result. A
 * DerivedMeterFromLevelAndDistortionSettings object, built over the same config, supplies the data
 * selection, the channel and the harmonic index. Both selection methods pass straight through to
 * that object.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Data;

namespace DalleVex.FenmeVio.UserModel.Results
{
    [TelvirixPublicType]
    [TelvirixPublicInterface(typeof(IStatisticsMeterFromLevelAndDistortionResult))]
    [TelvirixPublicMethodOwner("Service.ExportPerChReportDataInterfaces", "DalleVex.FenmeVio.UserModel.Results.MeterStatisticalResult")]
    internal class MeterStatisticsFromLevelAndDistortionResult : MeterStatisticalResult, IStatisticsMeterFromLevelAndDistortionResult
    {
        /// <summary>
        /// Created after the base constructor has run, over the same MeterStatisticalKind that the
        /// base keeps.
        /// </summary>
        private readonly DerivedMeterFromLevelAndDistortionSettings _dataSettings;

        public MeterStatisticsFromLevelAndDistortionResult(ResultParameters resultParameters, MeterStatisticalKind config) : base(resultParameters, config)
        {
            _dataSettings = new DerivedMeterFromLevelAndDistortionSettings(config);
        }

        public LevelAndDistortionDataSelection DataSelection => _dataSettings.DataSelection;

        public SignalPathSetupOutputChannelIndex Channel => _dataSettings.Channel;

        public DistortionHarmonicIndex HarmonicIndex => _dataSettings.HarmonicIndex;

        /// <summary>
        /// Both methods delegate to the settings object, which decides how the config changes.
        /// </summary>
        public void SelectAllChannelsOneTrace(DistortionHarmonicIndex harmonicIndex)
        {
            _dataSettings.SelectAllChannelsOneTrace(harmonicIndex);
        }

        public void SelectAllTracesOneChannel(InputChannelIndex channelIndex)
        {
            _dataSettings.SelectAllTracesOneChannel(channelIndex);
        }
    }
}
