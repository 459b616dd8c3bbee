/*
 * Keeps a list of per-driver setting wrappers in step with a driver channel collection kind and
 * exposes it as an indexed, named and counted driver collection. All changes go to the underlying
 * collection; its ItemsAdded and ItemsRemoved events then add or dispose wrappers and write the
 * new count back to DriverCount. DriverCount is a disconnected setting whose getter reads the
 * collection size and whose validator limits requests to between 1 and the smaller of the
 * effective analog input channels and 8. Dispose unhooks the events before disposing the wrappers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class DriverCollectionSetting : MarshalByRefObject, IEnumerable<DriverChannelSetting>, IDriverCollection
    {     
        /// <summary>
        /// The underlying state that owns the drivers; _driverList holds one wrapper per item in
        /// matching order.
        /// </summary>
        private DriverChannelCollectionKind _collection;
        private List<DriverChannelSetting> _driverList;        
        private SignalPathSetupContext _setup;

        public DriverCollectionSetting(DriverChannelCollectionKind collection, SignalPathSetupContext setup)
        {
            _setup = setup;
            _collection = collection;

            _collection.ItemsAdded += CollectionKindItemsAdded;
            _collection.ItemsRemoved += CollectionKindItemsRemoved;

            _driverList = new List<DriverChannelSetting>();
            foreach (var driver in _collection.Items)
            {
                _driverList.Add(new DriverChannelSetting(driver, _setup));
            }

            // The getter reads the collection directly, so Count reflects the state even before
            // the list is updated.
            DriverCount = new DisconnectedIntSetting(
                                getVal:()=>_collection.Items.Count, 
                                setVal:SetDriverCount,
                                isActive:()=>true,
                                validator:ValidateDriverCount);
        }
  
        /// <summary>
        /// Example: with 4 effective input channels, 0 becomes 1, 6 becomes 4 and 3 stays 3; with
        /// 16 channels, 12 passes the channel check and is then capped to 8.
        /// </summary>
        private int ValidateDriverCount(int count)
        {
            int value;

            if (count <= 0)
            { 
                value = 1;
            }
            else if (count >= _setup.NumEffectiveAnalogInputChannels.Value)
            {
                value = _setup.NumEffectiveAnalogInputChannels.Value;
            }
            else
            { 
                value = count;
            }

            return Math.Min(value, 8);
         }

        /// <summary>
        /// Only the difference is asked for; the wrapper list itself grows or shrinks later through
        /// the collection events.
        /// </summary>
        private void SetDriverCount(int count)
        {
            var currentCount = _driverList.Count;

            if (currentCount < count)
            {
                _collection.AddDrivers(count-currentCount);
            }
            else if (currentCount > count)
            {
                _collection.RemoveDrivers(currentCount - count);
            }
        }


        /// <summary>
        /// Each reported index is looked up in the wrapper list, then that wrapper is disposed and
        /// removed; the count is then taken from the collection.
        /// </summary>
        private void CollectionKindItemsRemoved(IEnumerable<int> indeces)
        {
            foreach (var index in indeces)
            {
                var driver = _driverList[index];
                driver.Dispose();
                _driverList.Remove(driver);
            }

            DriverCount.Value = _collection.Items.Count;
        }

        /// <summary>
        /// One wrapper is built per added item, and it shares the setup context.
        /// </summary>
        private void CollectionKindItemsAdded(IEnumerable<DriverChannelSettingsKind> items)
        {
            foreach (var sett in items)
            {
                _driverList.Add(new DriverChannelSetting(sett, _setup));
            }

            DriverCount.Value = _driverList.Count;
        }
                                          
        public DisconnectedIntSetting DriverCount
        {
            get; set;
        }

        /// <summary>
        /// Each driver writes its own entries into the same section, in list order; the flags pick
        /// which fields they include.
        /// </summary>
        public void SerializeReportSettings(ReportSection section, 
                                            bool reportVdrvrChannel, 
                                            bool reportVsenseChannel,
                                            bool reportAmplifierGain)
        {
            foreach (var driver in _driverList)
            {
                driver.SerializeReportSettings(section, reportVdrvrChannel, reportVsenseChannel, reportAmplifierGain);
            }
        }

        /// <summary>
        /// Events are unhooked first so a collection change during or after teardown cannot touch
        /// the disposed list.
        /// </summary>
        public void Dispose()
        {
            _collection.ItemsAdded -= CollectionKindItemsAdded;
            _collection.ItemsRemoved -= CollectionKindItemsRemoved;

            foreach(var driver in this)
            {
                driver.Dispose();
            }

            DriverCount.Dispose();
            DriverCount = null;
            _setup = null;
            _collection = null;
            _driverList = null;
        }
        #region IDriverCollection
        public int Count
        {
            get => DriverCount.Value;
            set => DriverCount.Value = value;
        }

        /// <summary>
        /// The index is checked against Count before the list is read.
        /// </summary>
        public IDriverSettings this[int index]
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    UserModelUtils.CheckRange(index, Count);
                    return _driverList[index];
                });
            }
        }

        /// <summary>
        /// Returns the first driver whose Name matches; no match raises DriverDoesNotExist.
        /// </summary>
        public IDriverSettings this[string name]
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    var driver = _driverList.FirstOrDefault(d => d.Name.Equals(name));
                    if (driver == null)
                    {
                        throw ApiExtensions.MakeException(APError.DriverDoesNotExist);
                    }
                    return driver;
                });
            }
        }

        public IDriverSettings Add(string name)
        {
            return InvokeServices.DoInvoke(() =>
            {
                // Checks against the effective analog input channel count, with the same cap of 8
                // as ValidateDriverCount.
                var maxDrivers = Math.Min(_setup.NumEffectiveAnalogInputChannels.Value, 8);
                if (Count >= maxDrivers)
                    throw ApiExtensions.MakeException(APError.MaxNumDrivers, null, maxDrivers);

                _collection.AddDriver(name);
                // The wrapper is expected to have been added by the ItemsAdded handler during
                // AddDriver; with duplicate names the first match is returned, and null if none
                // matched.
                return _driverList.FirstOrDefault(d => d.Name.Equals(name));
            });
        }

        public void Remove(string name)
        {
            InvokeServices.DoInvoke(() =>
            {
                // At least one driver must remain, so removing the last one raises MinNumDrivers.
                if (Count == 1)
                    throw ApiExtensions.MakeException(APError.MinNumDrivers);

                // The name is matched against the collection items' Name values, not against the
                // wrappers.
                var driver = _collection.Items.FirstOrDefault(d => d.Name.Value.Equals(name));
                if(driver == null)
                    throw ApiExtensions.MakeException(APError.DriverDoesNotExist);

                _collection.Remove(driver);
            });
        }

        public void Remove(int driverIndex)
        {
            InvokeServices.DoInvoke(() =>
            {
                if (Count == 1)
                    throw ApiExtensions.MakeException(APError.MinNumDrivers);
                // Only the upper bound is checked here before the collection is asked to remove
                // the index.
                if (driverIndex >= Count)
                    throw ApiExtensions.MakeException(APError.DriverDoesNotExist);
                         
                _collection.Remove(driverIndex);
            });
        }

        #endregion
        #region IEnumerable<DriverChannelSetting>
        public IEnumerator<DriverChannelSetting> GetEnumerator()
        {
            // Enumerates _driverList through a TelviRixListEnumerator.
            return new TelviRixListEnumerator<DriverChannelSetting>(_driverList);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }     
}
