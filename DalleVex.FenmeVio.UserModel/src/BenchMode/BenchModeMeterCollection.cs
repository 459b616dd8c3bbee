using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>A bench meter as the monitor panel offers it: a reading on an input.</summary>
    public sealed class BenchModeMeterKey : IEquatable<BenchModeMeterKey>
    {
        public BenchModeMeterKey(BenchModeMeterType meterType, int inputIndex)
        {
            MeterType = meterType;
            InputIndex = inputIndex;
        }

        public BenchModeMeterType MeterType { get; }

        public int InputIndex { get; }

        public bool Equals(BenchModeMeterKey other)
        {
            return other != null && Equals(MeterType, other.MeterType) && InputIndex == other.InputIndex;
        }

        public override bool Equals(object obj) => Equals(obj as BenchModeMeterKey);

        public override int GetHashCode() => (MeterType?.GetHashCode() ?? 0) ^ (InputIndex << 16);
    }

    /// <summary>
    /// The bench mode's meters (BenchModeKind.Meters), in the order the monitor panel shows them.
    /// The meters' results (their readings, display and limits) are the monitor panel's: it hands
    /// in how to find the result of a meter (<see cref="SetResultLookup"/>). Added, Removed and
    /// Moved tell the panel how the list changed.
    /// </summary>
    public class BenchModeMeterCollection : MarshalByRefObject, IBenchModeMeterCollection, IDisposable
    {
        private readonly BenchModeKind _benchMode;
        private readonly IBoolKind_ReadWrite _monitorsEnabled;
        private readonly Func<int, int> _getSignalPathNumChs;
        private Func<BenchModeMeterKey, MeterResult> _resultByKey;
        private Func<int, MeterResult> _resultByIndex;

        /// <param name="benchMode">The bench mode whose meters these are.</param>
        /// <param name="monitorsEnabled">Whether the signal monitors (and so the meters) read.</param>
        /// <param name="getSignalPathNumChs">The channel count of an input of the active signal path, read at each call.</param>
        internal BenchModeMeterCollection(BenchModeKind benchMode, IBoolKind_ReadWrite monitorsEnabled, Func<int, int> getSignalPathNumChs)
        {
            _benchMode = benchMode;
            _monitorsEnabled = monitorsEnabled;
            _getSignalPathNumChs = getSignalPathNumChs;
            _benchMode.Meters.ItemInserted += OnItemInserted;
            _benchMode.Meters.MultipleItemsInserted += OnMultipleItemsInserted;
            _benchMode.Meters.ItemsAdded += OnItemsAdded;
            _benchMode.Meters.ItemsRemoved += OnItemsRemoved;
            _benchMode.Meters.ItemMoved += OnItemMoved;
        }

        /// <summary>Meters that joined the list.</summary>
        public event ListKind<ResultKindBase>.AddedEventHandler Added;

        /// <summary>The places of meters that left the list.</summary>
        public event ListKind<ResultKindBase>.RemovedEventHandler Removed;

        /// <summary>A meter that moved to a new place.</summary>
        public event ListKind<ResultKindBase>.MovedEventHandler Moved;

        public event EventHandler EnabledChanged
        {
            add { _monitorsEnabled.ValueChanged += value; }
            remove { _monitorsEnabled.ValueChanged -= value; }
        }

        public event EventHandler MetersVisibleChanged
        {
            add { _benchMode.MetersVisible.ValueChanged += value; }
            remove { _benchMode.MetersVisible.ValueChanged -= value; }
        }

        /// <summary>How the result of a meter is found: by its reading and input, and by its place.</summary>
        public void SetResultLookup(Func<BenchModeMeterKey, MeterResult> resultByKey, Func<int, MeterResult> resultByIndex)
        {
            _resultByKey = resultByKey;
            _resultByIndex = resultByIndex;
        }

        /// <summary>The meter's kind at a place of the list.</summary>
        public ResultKindBase GetResultKind(int index)
        {
            UserModelUtils.CheckRange(index, _benchMode.Meters.Length);
            return _benchMode.Meters[index];
        }

        /// <summary>Moves a meter to another place.</summary>
        public void Move(int fromIndex, int toIndex)
        {
            InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRange(fromIndex, Count);
                UserModelUtils.CheckRange(toIndex, Count);
                _benchMode.Meters.Move(fromIndex, toIndex);
            });
        }

        public int Count => InvokeServices.DoInvoke(() => _benchMode.Meters.Length);

        public bool Enabled
        {
            get { return InvokeServices.DoInvoke(() => _monitorsEnabled.Value); }
            set { InvokeServices.DoInvoke(() => _monitorsEnabled.Value = value); }
        }

        public bool MetersVisible
        {
            get { return InvokeServices.DoInvoke(() => _benchMode.MetersVisible.Value); }
            set { InvokeServices.DoInvoke(() => _benchMode.MetersVisible.Value = value); }
        }

        /// <summary>What the bits meter counts (the bench signal path's setting).</summary>
        public ActiveDataBitsType BitsMeterType
        {
            get { return InvokeServices.DoInvoke(() => Setup.ActiveDataBits.Value); }
            set { InvokeServices.DoInvoke(() => Setup.ActiveDataBits.Value = value); }
        }

        private SignalPathSetupContext Setup => _benchMode.SignalPaths[0].SignalPathSetup;

        public BenchModeMeterType GetMeterType(int monitorIndex)
        {
            return InvokeServices.DoInvoke(() => GetResultKind(monitorIndex).ResultType.ToMonitor());
        }

        public void Add(BenchModeMeterType meterType) => Add(meterType, TelviRixInputSelection.Input1);

        /// <summary>Adds a meter of a reading on an input; one the input cannot read, or one already shown, is refused.</summary>
        public void Add(BenchModeMeterType meterType, TelviRixInputSelection input)
        {
            InvokeServices.DoInvoke(() =>
            {
                if (!IsValid(meterType, input))
                    throw ApiExtensions.MakeException(APError.MeasurementNotValidInCurrentConfiguration);
                if (Contains(meterType, input))
                    throw ApiExtensions.MakeException(APError.Meter_AlreadyIncluded);
                _benchMode.AddMeter(meterType, input.ToIndex());
            });
        }

        public void Remove(int monitorIndex)
        {
            InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRange(monitorIndex, Count);
                _benchMode.Meters.Remove(monitorIndex);
            });
        }

        public void Remove(BenchModeMeterType meterType) => Remove(meterType, TelviRixInputSelection.Input1);

        public void Remove(BenchModeMeterType meterType, TelviRixInputSelection input)
        {
            InvokeServices.DoInvoke(() => _benchMode.Meters.Remove(IndexOf(meterType, input)));
        }

        public bool IsValid(BenchModeMeterType meterType) => IsValid(meterType, TelviRixInputSelection.Input1);

        /// <summary>Whether the input, as its connector and domain are now, can read the meter's reading.</summary>
        public bool IsValid(BenchModeMeterType meterType, TelviRixInputSelection input)
        {
            return InvokeServices.DoInvoke(() =>
            {
                SignalPathInputConnectorSettingsKind inputSetting = Setup.InputSettings[input.ToIndex()];
                return Enums.IsValid(meterType.DataAxis, inputSetting.InputDomain.Value, inputSetting.EffectiveInputConnector.Value);
            });
        }

        public bool Contains(BenchModeMeterType meterType) => Contains(meterType, TelviRixInputSelection.Input1);

        public bool Contains(BenchModeMeterType meterType, TelviRixInputSelection input)
        {
            return InvokeServices.DoInvoke(() => _benchMode.IndexOfMeter(meterType, input.ToIndex()) >= 0);
        }

        public double[] GetReadings(BenchModeMeterType meterType, string unit) => GetReadings(meterType, TelviRixInputSelection.Input1, unit);

        /// <summary>The meter's readings, one a channel, in a unit of its family (its own with an empty unit).</summary>
        public double[] GetReadings(BenchModeMeterType meterType, TelviRixInputSelection input, string unit)
        {
            return InvokeServices.DoInvoke(() => ResultOf(meterType, input).GetValues(unit));
        }

        public double[] GetReadings(BenchModeMeterType meterType) => GetReadings(meterType, TelviRixInputSelection.Input1, string.Empty);

        public double[] GetReadings(BenchModeMeterType meterType, TelviRixInputSelection input) => GetReadings(meterType, input, string.Empty);

        public string[] GetWarnings(BenchModeMeterType meterType) => GetWarnings(meterType, TelviRixInputSelection.Input1);

        /// <summary>The warnings of the meter's channels that have one.</summary>
        public string[] GetWarnings(BenchModeMeterType meterType, TelviRixInputSelection input)
        {
            return InvokeServices.DoInvoke(() => ResultOf(meterType, input).Warnings.Select(gc => gc.Warning).ToArray());
        }

        /// <summary>Writes every meter's readings to a file, one after the other (after what the file holds with <paramref name="append"/>).</summary>
        public void SaveMeterData(string fileName, bool append)
        {
            InvokeServices.DoInvoke(() =>
            {
                if (Count == 0)
                    throw ApiExtensions.MakeException(APError.MissingMeter);
                for (int i = 0; i < Count; i++)
                {
                    MeterResult result = ResultAt(i);
                    result.ExportData(fileName, result.Unit, null, append || i > 0);
                }
            });
        }

        /// <summary>Shows the meters: the bench mode's first display.</summary>
        public void Show()
        {
            InvokeServices.DoInvoke(() => _benchMode.ActiveDisplayIndex.Value = 0);
        }

        public IGraphAxis GetDisplaySettings(BenchModeMeterType meterType) => GetDisplaySettings(meterType, TelviRixInputSelection.Input1);

        public IGraphAxis GetDisplaySettings(BenchModeMeterType meterType, TelviRixInputSelection input)
        {
            return InvokeServices.DoInvoke(() => ResultOf(meterType, input).Axis);
        }

        public IGraphAxis GetDisplaySettings(int meterIndex)
        {
            return InvokeServices.DoInvoke(() => ResultAt(meterIndex).Axis);
        }

        public IMeterLimits GetLimitSettings(BenchModeMeterType meterType) => GetLimitSettings(meterType, TelviRixInputSelection.Input1);

        public IMeterLimits GetLimitSettings(BenchModeMeterType meterType, TelviRixInputSelection input)
        {
            return InvokeServices.DoInvoke(() => ResultOf(meterType, input).Limits);
        }

        public IMeterLimits GetLimitSettings(int meterIndex)
        {
            return InvokeServices.DoInvoke(() => ResultAt(meterIndex).Limits);
        }

        public int GetChannelCount(BenchModeMeterType meterType) => GetChannelCount(meterType, TelviRixInputSelection.Input1);

        public int GetChannelCount(BenchModeMeterType meterType, TelviRixInputSelection input)
        {
            return InvokeServices.DoInvoke(() => ResultOf(meterType, input).ChannelCount);
        }

        public int GetChannelCount(int meterIndex)
        {
            return InvokeServices.DoInvoke(() => ResultAt(meterIndex).ChannelCount);
        }

        public void ResetMinMax(BenchModeMeterType meterType) => ResetMinMax(meterType, TelviRixInputSelection.Input1);

        /// <summary>Forgets the smallest and largest readings of the meter.</summary>
        public void ResetMinMax(BenchModeMeterType meterType, TelviRixInputSelection input)
        {
            InvokeServices.DoInvoke(() =>
            {
                IndexOf(meterType, input);
                OmManager.Instance.ResetMonitorMinMax(meterType, input.ToIndex());
            });
        }

        public double[] GetMinValues(BenchModeMeterType meterType, string unit = "") => GetMinValues(meterType, TelviRixInputSelection.Input1, unit);

        /// <summary>The smallest reading of each channel of the input since the last reset, in a unit of the meter's family.</summary>
        public double[] GetMinValues(BenchModeMeterType meterType, TelviRixInputSelection input, string unit = "")
        {
            return InvokeServices.DoInvoke(() => GetMinMaxValues(meterType, input, unit, true));
        }

        public double[] GetMaxValues(BenchModeMeterType meterType, string unit = "") => GetMaxValues(meterType, TelviRixInputSelection.Input1, unit);

        /// <summary>The largest reading of each channel of the input since the last reset, in a unit of the meter's family.</summary>
        public double[] GetMaxValues(BenchModeMeterType meterType, TelviRixInputSelection input, string unit = "")
        {
            return InvokeServices.DoInvoke(() => GetMinMaxValues(meterType, input, unit, false));
        }

        private double[] GetMinMaxValues(BenchModeMeterType meterType, TelviRixInputSelection input, string unit, bool min)
        {
            IndexOf(meterType, input);
            int inputIndex = input.ToIndex();
            int numChs = _getSignalPathNumChs(inputIndex);
            var values = new double[numChs];
            for (int ch = 0; ch < numChs; ch++)
            {
                double low = 0, high = 0;
                OmManager.Instance.GetMonitorMinMaxValues(meterType, inputIndex, ch, ref low, ref high);
                values[ch] = min ? low : high;
            }
            Unit baseUnit = Setup.GetAxisDataBaseUnit(meterType.DataAxis, numChs, Setup.InputSettings[inputIndex].InputDomain.Value, Setup.OutputDomain.Value);
            if (string.IsNullOrEmpty(unit))
                return values;
            return UnitServices.ConvertTo(Setup.UnitReferences.Value, values, baseUnit, UnitServices.GetUnitFromStringExact(unit, baseUnit, true));
        }

        /// <summary>The channel of the input a meter shows as its first or second reading.</summary>
        public int GetReadingChannel(int meterIndex, BenchModeMeterReadingIndex readingIndex)
        {
            return InvokeServices.DoInvoke(() => ReadingChannelOf(meterIndex, readingIndex).Value);
        }

        /// <summary>Shows a channel of the input as a meter's first or second reading; a channel the input does not have is refused.</summary>
        public void SetReadingChannel(int meterIndex, BenchModeMeterReadingIndex readingIndex, int channelIndex)
        {
            InvokeServices.DoInvoke(() =>
            {
                IntKind channel = ReadingChannelOf(meterIndex, readingIndex);
                UserModelUtils.CheckRange(channelIndex, _getSignalPathNumChs(_benchMode.Meters[meterIndex].InputIndex));
                channel.Value = channelIndex;
            });
        }

        private IntKind ReadingChannelOf(int meterIndex, BenchModeMeterReadingIndex readingIndex)
        {
            var meter = GetResultKind(meterIndex) as DisplayTwoChannelsMeterKind;
            if (meter == null)
                throw ApiExtensions.MakeException(APError.MissingMeter);
            return readingIndex == BenchModeMeterReadingIndex.MeterCh1 ? meter.Channel1 : meter.Channel2;
        }

        /// <summary>The place of a meter; a meter not shown is refused.</summary>
        private int IndexOf(BenchModeMeterType meterType, TelviRixInputSelection input)
        {
            int index = _benchMode.IndexOfMeter(meterType, input.ToIndex());
            if (index < 0)
                throw ApiExtensions.MakeException(APError.MissingMeter);
            return index;
        }

        private MeterResult ResultOf(BenchModeMeterType meterType, TelviRixInputSelection input)
        {
            IndexOf(meterType, input);
            if (_resultByKey == null)
                throw ApiExtensions.MakeException(APError.MissingMeter);
            return _resultByKey(new BenchModeMeterKey(meterType, input.ToIndex()));
        }

        private MeterResult ResultAt(int meterIndex)
        {
            UserModelUtils.CheckRange(meterIndex, Count);
            if (_resultByIndex == null)
                throw ApiExtensions.MakeException(APError.MissingMeter);
            return _resultByIndex(meterIndex);
        }

        private void OnItemInserted(int index, ResultKindBase item)
        {
            Added?.Invoke(new[] { item });
        }

        private void OnMultipleItemsInserted(IEnumerable<Tuple<int, ResultKindBase>> items)
        {
            Added?.Invoke(items.Select(i => i.Item2).ToList());
        }

        private void OnItemsAdded(IEnumerable<ResultKindBase> items)
        {
            Added?.Invoke(items);
        }

        private void OnItemsRemoved(IEnumerable<int> indices)
        {
            Removed?.Invoke(indices);
        }

        private void OnItemMoved(int index, ResultKindBase item)
        {
            Moved?.Invoke(index, item);
        }

        public void Dispose()
        {
            _benchMode.Meters.ItemInserted -= OnItemInserted;
            _benchMode.Meters.MultipleItemsInserted -= OnMultipleItemsInserted;
            _benchMode.Meters.ItemsAdded -= OnItemsAdded;
            _benchMode.Meters.ItemsRemoved -= OnItemsRemoved;
            _benchMode.Meters.ItemMoved -= OnItemMoved;
        }
    }
}
