using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    /// <summary>
    /// The analog ranges of a measurement's inputs or of the signal path's outputs, as settings: one
    /// range a channel of the analog connector, auto-range and track-first. A range grid shows
    /// <see cref="ActiveRangeCount"/> rows while <see cref="Enabled"/>, that is while the signal
    /// path has analog channels.
    /// </summary>
    public abstract class AnalogRanges : MarshalByRefObject, IAnalogRanges, INotifyPropertyChanged, IDisposable, IEnumerable<DoubleSetting>
    {
        private readonly IIntKind_ReadOnly _channelCount;
        private readonly List<DoubleSetting> _ranges;
        private bool _enabled;

        protected AnalogRanges(SignalPathSetupContext setup, AnalogRangesKind ranges, IIntKind_ReadOnly channelCount)
        {
            Setup = setup;
            RangesKind = ranges;
            _channelCount = channelCount;
            AutoRangeSetting = new BoolSetting(ranges.AutoRange);
            TrackFirstSetting = new BoolSetting(ranges.TrackFirst);
            _ranges = ranges.RangeArray.Elements.Select(r => new DoubleSetting(r, setup.UnitReferences)).ToList();
            _enabled = Enabled;
            _channelCount.ValueChanged += OnChannelCountChanged;
        }

        protected SignalPathSetupContext Setup { get; }

        protected AnalogRangesKind RangesKind { get; }

        public BoolSetting AutoRangeSetting { get; private set; }

        public BoolSetting TrackFirstSetting { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raised when the signal path gets its first analog channel or loses its last.</summary>
        public event EventHandler EnabledChanged;

        /// <summary>Whether the ranges apply: the signal path has analog channels.</summary>
        public bool Enabled => ActiveRangeCount > 0;

        /// <summary>The ranges in use: one a channel of the analog connector.</summary>
        public int ActiveRangeCount => InvokeServices.DoInvoke(() => Math.Min(_channelCount.Value, _ranges.Count));

        /// <summary>The range of a channel.</summary>
        public IDoubleSetting this[int channel] => _ranges[channel];

        public bool AutoRange
        {
            get { return AutoRangeSetting.Value; }
            set { AutoRangeSetting.Value = value; }
        }

        public bool TrackFirstChannel
        {
            get { return TrackFirstSetting.Value; }
            set { TrackFirstSetting.Value = value; }
        }

        /// <summary>The unit the ranges are shown and typed in.</summary>
        public string Unit
        {
            get { return ((IUnitSettings)_ranges[0]).Unit; }
            set { ((IUnitSettings)_ranges[0]).Unit = value; }
        }

        public string[] UnitList => ((IUnitSettings)_ranges[0]).UnitList;

        public int Count => ActiveRangeCount;

        /// <summary>Every range of the connector, the inactive ones too, so a grid can let go of all it watched.</summary>
        public IEnumerator<DoubleSetting> GetEnumerator() => _ranges.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>The name a range grid shows for a channel's row.</summary>
        public abstract string GetChannelName(int channel);

        /// <summary>The range a channel runs with (the first channel's while track-first is on).</summary>
        protected DoubleSetting RangeOf(int channel)
        {
            CheckChannel(channel);
            return TrackFirstChannel ? _ranges[0] : _ranges[channel];
        }

        /// <summary>Sets a channel's range, in the display unit; with track-first on, the first channel's.</summary>
        protected void SetRange(int channel, double level)
        {
            RangeOf(channel).Value = level;
        }

        /// <summary>Sets a channel's range from a text with or without unit.</summary>
        protected void SetRange(int channel, string level)
        {
            RangeOf(channel).Text = level;
        }

        protected void CheckChannel(int channel)
        {
            UserModelUtils.CheckRange(channel, ActiveRangeCount);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnChannelCountChanged(object sender, EventArgs e)
        {
            bool enabled = Enabled;
            OnPropertyChanged(nameof(ActiveRangeCount));
            if (enabled == _enabled)
                return;
            _enabled = enabled;
            EnabledChanged?.Invoke(this, EventArgs.Empty);
            OnPropertyChanged(nameof(Enabled));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing || AutoRangeSetting == null)
                return;
            _channelCount.ValueChanged -= OnChannelCountChanged;
            AutoRangeSetting.Dispose();
            AutoRangeSetting = null;
            TrackFirstSetting.Dispose();
            TrackFirstSetting = null;
            foreach (var range in _ranges)
                range.Dispose();
            _ranges.Clear();
        }
    }
}
