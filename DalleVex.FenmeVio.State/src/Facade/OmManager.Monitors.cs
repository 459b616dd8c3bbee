using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Facade
{
    /// <summary>
    /// The history of the monitors' meters: the smallest and largest reading of each channel since
    /// the last reset, per monitor type and input, in the readings' base unit. Each meter outside
    /// the project's signal paths (the monitors' meters) adds its readings when its data changes.
    /// </summary>
    public sealed partial class OmManager
    {
        private readonly Dictionary<Tuple<BenchModeMeterType, int>, Dictionary<int, MinMaxAccum>> _monitorMinMax =
            new Dictionary<Tuple<BenchModeMeterType, int>, Dictionary<int, MinMaxAccum>>();

        /// <summary>
        /// The smallest and largest reading of a channel of a monitor's meter since its last reset;
        /// negative and positive infinity while it has none.
        /// </summary>
        public void GetMonitorMinMaxValues(BenchModeMeterType meterType, int inputIndex, int channel, ref double min, ref double max)
        {
            min = double.NegativeInfinity;
            max = double.PositiveInfinity;
            if (_monitorMinMax.TryGetValue(Tuple.Create(meterType, inputIndex), out Dictionary<int, MinMaxAccum> channels)
                && channels.TryGetValue(channel, out MinMaxAccum range) && !range.IsEmpty)
            {
                min = range.Min;
                max = range.Max;
            }
        }

        /// <summary>The FFT spectrum monitor, whose averaging of an input's spectra can be started anew.</summary>
        public FFTSpectrumMonitorKind FFTSpectrumMonitor => Statebase.FftSpectrumMonitor;

        /// <summary>Forgets the history of every channel of a monitor's meter on an input.</summary>
        public void ResetMonitorMinMax(BenchModeMeterType meterType, int inputIndex)
        {
            _monitorMinMax.Remove(Tuple.Create(meterType, inputIndex));
        }

        /// <summary>The monitor type that shows the readings of a meter: the one of the same data axis.</summary>
        private static BenchModeMeterType MonitorTypeOf(MeasurementResultType resultType)
        {
            return BenchModeMeterType.Elements.FirstOrDefault(t => t.DataAxis == resultType.DataAxis);
        }

        /// <summary>Adds the readings of the monitors' meters whose data a batch changed.</summary>
        private void TrackMonitorReadings(IEnumerable<object> sources)
        {
            foreach (MeterKind meter in sources.OfType<Om.StatebaseServices.ConcreteKinds.Kind>()
                         .Select(k => k.Parent is MeterKind m && k == m.Data ? m : null)
                         .Where(m => m != null && m.Data.Value != null && !m.IsDescendant(Statebase.SignalPaths)))
            {
                OmMeterDataChannelCollection readings = meter.Data.Value.AsMeter();
                BenchModeMeterType type = readings == null ? null : MonitorTypeOf(meter.ResultType);
                if (type == null)
                    continue;
                var key = Tuple.Create(type, meter.InputIndex);
                if (!_monitorMinMax.TryGetValue(key, out Dictionary<int, MinMaxAccum> channels))
                    _monitorMinMax[key] = channels = new Dictionary<int, MinMaxAccum>();
                for (int ch = 0; ch < readings.ChannelCount; ch++)
                {
                    var reading = new MinMaxAccum(new[] { readings[ch] });
                    channels[ch] = channels.TryGetValue(ch, out MinMaxAccum range) ? range.Union(reading) : reading;
                }
            }
        }
    }
}
