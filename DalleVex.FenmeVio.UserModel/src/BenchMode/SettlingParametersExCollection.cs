/*
 * Wraps a time-domain settling parameter collection for one input. The constructor builds one
 * channel-collection wrapper per entry and sorts them by the localized name of their meter type.
 * The int indexer, GetSettling and enumeration all work on that sorted list. Enabled, TrackFirst
 * and ReadingTimeout go through setting wrappers, while HasChanged and ResetToDefaults act on the
 * state object directly. Because it derives from MarshalByRefObject, it can be used by reference
 * across application domains.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.BenchMode
{
    public class SettlingParametersExCollection : MarshalByRefObject, ISettlingParametersExCollection, IEnumerable<BenchTestSettlingParametersExChannelCollection>
    {
        private readonly TimeDomainSettlingParamsCollectionKind _settlingParamsCollection;
        /// <summary>
        /// Holds the wrappers in sorted order, not in the order the source collection yields them.
        /// </summary>
        private readonly List<BenchTestSettlingParametersExChannelCollection> _settlingParameters;

        public BoolSetting TrackFirstSetting { get; private set; }
        public BoolSetting EnabledSetting { get; private set; }
        public DoubleSetting ReadingTimeoutSetting { get; private set; }
        public int InputIndex { get { return _settlingParamsCollection.InputIndex; } }

        internal SettlingParametersExCollection(TimeDomainSettlingParamsCollectionKind settlingParamsCollection, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            _settlingParamsCollection = settlingParamsCollection;
            EnabledSetting = new BoolSetting(settlingParamsCollection.Enabled);
            TrackFirstSetting = new BoolSetting(settlingParamsCollection.TrackFirst);

            ReadingTimeoutSetting = new DoubleSetting(settlingParamsCollection.Timeout, unitRefs);
            _settlingParameters = new List<BenchTestSettlingParametersExChannelCollection>();
            foreach (TimeDomainSettlingParamsChannelCollectionKind dparams in settlingParamsCollection)
            {
                _settlingParameters.Add(new BenchTestSettlingParametersExChannelCollection(dparams, unitRefs));
            }

            // The order comes from ResourceService.GetString of each MeterType, compared
            // case-insensitively, so position 0 is the alphabetically first localized name.
            // List.Sort is not stable, so two entries with equal names may end up in either order.
            _settlingParameters.Sort(CompareSettlingParams);
        }

        public TelviRixInputSelection Input
        {
            get { return InputIndex.ToInputSelection(); }
        }

        private int CompareSettlingParams(BenchTestSettlingParametersExChannelCollection x, BenchTestSettlingParametersExChannelCollection y)
        {
            return string.Compare(ResourceService.GetString(x.MeterType), ResourceService.GetString(y.MeterType),
                StringComparison.InvariantCultureIgnoreCase);
        }

        public bool Enabled
        {
            get { return EnabledSetting.Value; }
            set { EnabledSetting.Value = value; }
        }

        public bool TrackFirst
        {
            get { return TrackFirstSetting.Value; }
            set { TrackFirstSetting.Value = value; }
        }

        public bool HasChanged
        {
            get { return InvokeServices.DoInvoke(() => _settlingParamsCollection.HasChanged); }
        }

        public void ResetToDefaults()
        {
            InvokeServices.DoInvoke(() =>
            {
                _settlingParamsCollection.ResetValues();
            });
        }

        public double ReadingTimeout
        {
            get { return ReadingTimeoutSetting.Value; }
            set { ReadingTimeoutSetting.Value = value; }
        }


        /// <summary>
        /// The index counts in sorted order and is checked against Count by
        /// UserModelUtils.CheckRange before the list is read.
        /// </summary>
        public ISettlingParametersExChannelCollection this[int index]
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    UserModelUtils.CheckRange(index, Count);
                    return _settlingParameters[index];
                });
            }
        }

        /// <summary>
        /// Linear search. With duplicate meter types the first one in sorted order wins, and a
        /// meter type with no entry throws the InvalidSettlingMeter error instead of returning
        /// null.
        /// </summary>
        internal BenchTestSettlingParametersExChannelCollection GetSettling(SettlingMeterType meterType)
        {
            foreach (var settling in _settlingParameters)
            {
                if (settling.MeterType == meterType)
                    return settling;
            }

            throw ApiExtensions.MakeException(APError.InvalidSettlingMeter);
        }

        public ISettlingParametersExChannelCollection this[SettlingMeterType index]
        {
            get
            {
                return InvokeServices.DoInvoke(() => GetSettling(index));
            }
        }

        public int Count
        {
            get { return InvokeServices.DoInvoke(() => _settlingParameters.Count); }
        }
        
        /// <summary>
        /// Disposes each channel wrapper and empties the list, so Count is 0 afterwards, then
        /// disposes and nulls the three settings. The underlying state collection is not disposed
        /// here.
        /// </summary>
        public void Dispose()
        {
            foreach (var p in _settlingParameters)
            {
                p.Dispose();
            }
            _settlingParameters.Clear();
            TrackFirstSetting.Dispose();
            TrackFirstSetting = null;
            EnabledSetting.Dispose();
            EnabledSetting = null;
            ReadingTimeoutSetting.Dispose();
            ReadingTimeoutSetting = null;
        }

        /// <summary>
        /// Walks the sorted list directly, in the same order as the int indexer.
        /// </summary>
        public IEnumerator<BenchTestSettlingParametersExChannelCollection> GetEnumerator()
        {
            return InvokeServices.DoInvoke(() => _settlingParameters.GetEnumerator());
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

}
