/*
 * Wraps the signal path's analog output ranges and keeps a second, derived set of per-channel
 * maximum output levels. A channel's maximum is the range voltage the real-time status reports for
 * it when that voltage is positive. Otherwise it is the channel's range, or the first channel's
 * range while track-first is on. The maxima are computed at construction and again when the
 * status, any range, track-first or the display unit changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    /// <summary>
    /// The ranges of the analog output channels of the signal path (the setup's AnalogOutputRanges),
    /// with the largest level each channel can put out in its range (<see cref="MaxRanges"/>): the
    /// range voltage the instrument reports while it runs, else the range asked for.
    /// </summary>
    public class AnalogOutputRanges : AnalogRanges, IAnalogOutputRanges
    {
        /// <summary>
        /// The maxima live in a range kind of their own, so writing them leaves RangesKind
        /// untouched.
        /// </summary>
        private readonly AnalogRangesKind _maxRangesKind;
        private readonly List<DoubleSetting> _maxRanges;

        public AnalogOutputRanges(SignalPathSetupContext setup, AnalogRangesKind ranges)
            : base(setup, ranges, setup.NumAnalogOutputChannels)
        {
            _maxRangesKind = new AnalogRangesKind("AnalogOutputMaxRanges", 0);
            // Each maximum uses the setup's unit references, so it can be read as text or in
            // another unit, like the ranges.
            _maxRanges = _maxRangesKind.RangeArray.Elements.Select(r => new DoubleSetting(r, setup.UnitReferences)).ToList();
            // The maxima are filled before any handler is attached, so MaxRanges is valid right
            // after construction.
            UpdateMaxRanges();
            // The status belongs to a shared singleton, and this subscription keeps the object
            // reachable until Dispose removes it.
            OmManager.Instance.Statebase.RealTimeStatus.ValueChanged += OnRangesOrStatusChanged;
            foreach (var range in ranges.RangeArray.Elements)
                range.ValueChanged += OnRangesOrStatusChanged;
            ranges.TrackFirst.ValueChanged += OnRangesOrStatusChanged;
            ranges.DisplayUnit.ValueChanged += OnRangesOrStatusChanged;
        }

        /// <summary>The largest level each channel can put out in its range, in the ranges' unit.</summary>
        public IReadOnlyList<DoubleSetting> MaxRanges => _maxRanges;

        public override string GetChannelName(int channel)
        {
            return OmManager.Instance.GetOutputChannelName(channel);
        }

        public void SetValue(OutputChannelIndex ch, double level) => SetRange((int)ch, level);

        public void SetValue(OutputChannelIndex ch, string level) => SetRange((int)ch, level);

        public double GetValue(OutputChannelIndex ch, string unit) => RangeOf((int)ch).GetValue(unit);

        public double GetValue(OutputChannelIndex ch) => RangeOf((int)ch).Value;

        public string GetText(OutputChannelIndex ch, string unit) => RangeOf((int)ch).GetText(unit);

        public string GetText(OutputChannelIndex ch) => RangeOf((int)ch).Text;

        public double GetMaxValue(OutputChannelIndex ch)
        {
            CheckChannel((int)ch);
            // CheckChannel tests against ActiveRangeCount, so only active channels can be read,
            // although UpdateMaxRanges writes all RangeCount entries.
            return _maxRanges[(int)ch].Value;
        }

        public string GetMaxText(OutputChannelIndex ch)
        {
            CheckChannel((int)ch);
            return _maxRanges[(int)ch].Text;
        }

        public string GetMaxText(OutputChannelIndex ch, string unit)
        {
            CheckChannel((int)ch);
            return _maxRanges[(int)ch].GetText(unit);
        }

        private void OnRangesOrStatusChanged(object sender, EventArgs e)
        {
            UpdateMaxRanges();
        }

        /// <summary>Each channel's largest level: the instrument's range voltage for it while it runs, else its range.</summary>
        private void UpdateMaxRanges()
        {
            InvokeServices.DoInvoke(() =>
            {
                // A null status gives no voltages, so every channel falls back to its range.
                double[] voltages = OmManager.Instance.Statebase.RealTimeStatus.Value?.AnalogOutputRangeVoltages ?? new double[0];
                // The display unit is copied first, so the maxima show in the same unit as the
                // ranges.
                _maxRangesKind.DisplayUnit.Value = RangesKind.DisplayUnit.Value;
                for (int i = 0; i < AnalogRangesKind.RangeCount; i++)
                {
                    var range = RangesKind.TrackFirst.Value ? RangesKind.RangeArray[0] : RangesKind.RangeArray[i];
                    // A voltage counts only if it exists for the channel and is positive. Example:
                    // voltages {2.5, 0} with ranges {1, 4} and track-first off give maxima {2.5,
                    // 4}; with track-first on they give {2.5, 1}.
                    _maxRangesKind.RangeArray[i].Value = i < voltages.Length && voltages[i] > 0 ? voltages[i] : range.Value;
                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            // Handlers are removed before base.Dispose sets AutoRangeSetting to null, otherwise
            // the guard would skip this block; the check also makes a second Dispose skip it.
            if (disposing && AutoRangeSetting != null)
            {
                OmManager.Instance.Statebase.RealTimeStatus.ValueChanged -= OnRangesOrStatusChanged;
                foreach (var range in RangesKind.RangeArray.Elements)
                    range.ValueChanged -= OnRangesOrStatusChanged;
                RangesKind.TrackFirst.ValueChanged -= OnRangesOrStatusChanged;
                RangesKind.DisplayUnit.ValueChanged -= OnRangesOrStatusChanged;
                foreach (var maxRange in _maxRanges)
                    maxRange.Dispose();
                _maxRanges.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
