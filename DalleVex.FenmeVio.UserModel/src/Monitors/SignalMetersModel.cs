/*
 * Presents the level, THD+N and frequency meters of one scope-monitor input. The constructor picks
 * that input's results, wraps each meter in a SignalMonitorMeterResult and builds 16 graph
 * channels tied to the level meter. GetGridData and GetToolTip turn the meter texts into a
 * channel-by-meter table and per-cell tooltips. Activate and IsSelectedMonitor work against the
 * monitor's shared ActiveInput value, which the meter models of other inputs also read and write.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    public class SignalMetersModel : MarshalByRefObject, ISignalMeters, IDisposable
    {
        private readonly ScopeMonitorKind _scopeMonitor;
        private readonly ScopeMonitorResultsCollectionKind _scopeMonitorResults;

        public SignalMonitorMeterResult ThdMeterResult { get; private set; }

        public SignalMonitorMeterResult LevelMeterResult { get; private set; }

        public SignalMonitorMeterResult FreqMeterResult { get; private set; }

        internal List<GraphChannel> GraphChannels { get; }

        internal SignalMetersModel(ScopeMonitorKind scopeMonitor, int inputIndex)
        {
            _scopeMonitor = scopeMonitor;
            // Fixes the input once; every other member reads this entry, so an invalid index fails
            // here.
            _scopeMonitorResults = scopeMonitor.Results[inputIndex];

            ThdMeterResult = new SignalMonitorMeterResult(new ResultParameters(null, null, PreferencesType.Chassis), _scopeMonitorResults.ThdNRatioMeter);
            LevelMeterResult = new SignalMonitorMeterResult(new ResultParameters(null, null, PreferencesType.Chassis), _scopeMonitorResults.LevelMeter);
            FreqMeterResult = new SignalMonitorMeterResult(new ResultParameters(null, null, PreferencesType.Chassis), _scopeMonitorResults.FrequencyMeter);

            GraphChannels = new List<GraphChannel>();
            // Sixteen channels are made up front, each bound to the level meter result;
            // GetGridData uses one per row.
            for (var i = 0; i < 16; i++)
            {
                GraphChannels.Add(new GraphChannel(new DataChannelInfo(i), LevelMeterResult, null, null));
            }
        }

        public IBoolKind_ReadOnly IsInputActive => _scopeMonitorResults.IsActive;

        public TelviRixInputSelection Input => InvokeServices.DoInvoke(() =>
            SignalMonitorExtensions.GetInputSelection(_scopeMonitorResults.InputIndex));

        /// <summary>
        /// Writes this input's index into the monitor-wide ActiveInput, which is the value
        /// IsSelectedMonitor checks.
        /// </summary>
        public void Activate()
        {
            InvokeServices.DoInvoke(() =>
            {
                _scopeMonitor.ActiveInput.Value = _scopeMonitorResults.InputIndex;
            });
        }

        /// <summary>
        /// Round-trips index to selection and back, so an index other than 0 or 1 throws inside
        /// GetInputSelection.
        /// </summary>
        public bool IsSelectedMonitor => InvokeServices.DoInvoke(() =>
            _scopeMonitor.ActiveInput.Value == Input.ToIndex());

        public event EventHandler DataChanged
        {
            add => _scopeMonitorResults.DataChanged += value;
            remove => _scopeMonitorResults.DataChanged -= value;
        }

        public IMeterValues LevelMeter => LevelMeterResult.Values;

        public string LevelMeterUnit
        {
            get => LevelMeterResult.Unit;
            set => LevelMeterResult.Unit = value;
        }

        public IMeterValues ThdNMeter => ThdMeterResult.Values;

        public string ThdNMeterUnit
        {
            get => ThdMeterResult.Unit;
            set => ThdMeterResult.Unit = value;
        }

        public IMeterValues FrequencyMeter => FreqMeterResult.Values;

        public string FrequencyMeterUnit
        {
            get => FreqMeterResult.Unit;
            set => FreqMeterResult.Unit = value;
        }

        public void Dispose()
        {
            ThdMeterResult.Dispose();
            ThdMeterResult = null;

            LevelMeterResult.Dispose();
            LevelMeterResult = null;

            FreqMeterResult.Dispose();
            FreqMeterResult = null;
        }

        /// <summary>
        /// Row i holds the graph channel, then level, THD+N and frequency text. Before level data
        /// exists, the row count comes from the input's NumTraces. A meter with fewer texts shows
        /// "----": with 2 channels and one THD+N text, row 1 column 2 is "----".
        /// </summary>
        public object[,] GetGridData()
        {
            var textRows = new[]
            {
                LevelMeterResult.Values.Text,
                ThdMeterResult.Values.Text,
                FreqMeterResult.Values.Text,
            };

            var channelCount = LevelMeterResult.Data != null
                ? LevelMeterResult.ChannelCount
                : OmManager.Instance.Statebase.Inputs(LevelMeterResult.ResultKind.InputIndex).NumTraces.Value;

            var result = new object[channelCount, 4];

            for (var i = 0; i < channelCount; i++)
            {
                result[i, 0] = GraphChannels[i];
                result[i, 1] = textRows[0].Length > i ? textRows[0][i] : "----";
                result[i, 2] = textRows[1].Length > i ? textRows[1][i] : "----";
                result[i, 3] = textRows[2].Length > i ? textRows[2][i] : "----";
            }

            return result;
        }

        /// <summary>
        /// meterIndex follows the grid columns: 1 level, 2 THD+N, 3 frequency. Any other index, or
        /// a channel at or beyond the meter's Count, gives an empty string. Otherwise every
        /// unit-converted text for the channel is joined with CRLF, e.g. two texts become "a\r\nb".
        /// </summary>
        public string GetToolTip(int ch, int meterIndex)
        {
            IMeterValues values = null;
            switch (meterIndex)
            {
                case 1: values = LevelMeterResult.Values; break;
                case 2: values = ThdMeterResult.Values; break;
                case 3: values = FreqMeterResult.Values; break;
            }

            if (values != null && values.Count > ch)
            {
                var sb = new StringBuilder();
                foreach (var s in values.GetAllUnitConvertedText(ch))
                {
                    if (sb.Length > 0)
                    {
                        sb.Append("\r\n");
                    }
                    sb.Append(s);
                }
                return sb.ToString();
            }

            return string.Empty;
        }
    }
}
