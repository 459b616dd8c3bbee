using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// The data a meter derived from a level and distortion source reads, through the first reading
    /// of its config: every trace (fundamental, harmonics, total) of one channel, or one trace of
    /// every channel.
    /// </summary>
    internal class DerivedMeterFromLevelAndDistortionSettings : IDerivedMeterFromLevelAndDistortionSettings
    {
        private readonly DerivedMeterKindBase _config;

        public DerivedMeterFromLevelAndDistortionSettings(DerivedMeterKindBase config)
        {
            _config = config;
        }

        private MeterDataConfig Reading => _config.TraceConfigs.Value?.FirstOrDefault();

        public LevelAndDistortionDataSelection DataSelection =>
            InvokeServices.DoInvoke(() => Reading != null && Reading.SelectedTrace >= 0
                ? LevelAndDistortionDataSelection.AllChannelsOneTrace
                : LevelAndDistortionDataSelection.AllTracesOneChannel);

        /// <summary>The channel read when all its traces are (the first one selected), else all channels.</summary>
        public SignalPathSetupOutputChannelIndex Channel =>
            InvokeServices.DoInvoke(() =>
            {
                if (DataSelection == LevelAndDistortionDataSelection.AllChannelsOneTrace)
                    return SignalPathSetupOutputChannelIndex.AllChannels;
                int ch = Array.IndexOf(Reading?.SelectedChs ?? new bool[0], true);
                return ch < 0 ? SignalPathSetupOutputChannelIndex.Ch1 : (SignalPathSetupOutputChannelIndex)ch;
            });

        /// <summary>The trace read on every channel (the fundamental when every trace of one channel is).</summary>
        public DistortionHarmonicIndex HarmonicIndex =>
            InvokeServices.DoInvoke(() => Reading != null && Reading.SelectedTrace >= 0
                ? (DistortionHarmonicIndex)Reading.SelectedTrace
                : DistortionHarmonicIndex.Fundamental);

        public void SelectAllChannelsOneTrace(DistortionHarmonicIndex harmonicIndex)
        {
            InvokeServices.DoInvoke(() => Select(true, Enumerable.Repeat(true, MeterChannelsKind.MaxChannels).ToArray(), (int)harmonicIndex));
        }

        public void SelectAllTracesOneChannel(InputChannelIndex channelIndex)
        {
            var channels = new bool[MeterChannelsKind.MaxChannels];
            channels[(int)channelIndex] = true;
            InvokeServices.DoInvoke(() => Select(false, channels, -1));
        }

        /// <summary>Replaces the first reading, keeping its name and the data set it reads.</summary>
        private void Select(bool allChannels, bool[] channels, int trace)
        {
            MeterDataConfig[] readings = _config.TraceConfigs.Value ?? new MeterDataConfig[0];
            MeterDataConfig old = readings.FirstOrDefault();
            string name = old?.Name ?? string.Empty;
            MeterDataConfig reading = old == null || old.DataSetType == MeterDataSetType.MostRecent
                ? MeterDataConfig.MostRecent(name, allChannels, channels, trace)
                : MeterDataConfig.SpecificAcq(name, old.SelectedAcq, old.SourceDataSetType, allChannels, channels, trace);
            _config.TraceConfigs.Value = new[] { reading }.Concat(readings.Skip(1)).ToArray();
        }
    }
}
