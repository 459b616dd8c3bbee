/*
 * Wraps one SequenceGroupKind inside its SequenceGroupCollectionKind as an editable set of
 * sequence settings. The constructor builds a setting object around each group member, plus a
 * statistics collection and a variables collection that read and write the same group. Statistic
 * and variable selections live in array values on the group; the models keep no flags of their own
 * and only raise notifications after a write. Moves and activation look up the group's current
 * position each time, and Dispose releases every setting and the variables collection.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;

#endregion

namespace DalleVex.FenmeVio.UserModel.Application
{
    public class SequenceGroup : MarshalByRefObject, ISequenceSettings, IDisposable
    {
        /// <summary>
        /// One statistic type's entry, viewed through the group: it holds only the type and the
        /// group, and reads Enabled and Value from the group on each access.
        /// </summary>
        public class SequenceStatisticModel : MarshalByRefObject, ISequenceStatistic, INotifyPropertyChanged
        {
            private readonly SequenceGroupKind _group;

            public SequenceStatisticModel(SequenceStatisticType stat, SequenceGroupKind group)
            {
                Id = stat;
                _group = group;
            }

            public SequenceStatisticType Id { get; private set; }

            /// <summary>
            /// Display text comes from ResourceService by statistic type, not from the enum name.
            /// </summary>
            public string Name { get { return ResourceService.GetString(Id); } }

            public bool Enabled
            {
                get
                {
                    // Enabled is true when the group's Stats array contains this Id anywhere in
                    // it.
                    return InvokeServices.DoInvoke(() => _group.Stats.Value.Any(stat => stat.Equals(Id)));
                }
                set
                {
                    InvokeServices.DoInvoke(() =>
                                                {
                                                    // Copies the array, edits the copy and stores a new
                                                    // array even when nothing changed. With Stats {A,
                                                    // B}, enabling C stores {A, B, C}; disabling A then
                                                    // stores {B, C}; enabling B again stores {B, C}
                                                    // unchanged.
                                                    var stats = new List<SequenceStatisticType>(_group.Stats.Value);
                                                    if (value && !stats.Contains(Id))
                                                    {
                                                        stats.Add(Id);
                                                    }
                                                    else if (!value && stats.Contains(Id))
                                                    {
                                                        stats.Remove(Id);
                                                    }
                                                    _group.Stats.Value = stats.ToArray();
                                                    // The name is passed explicitly because inside the
                                                    // lambda CallerMemberName would not yield the
                                                    // property name.
                                                    OnPropertyChanged("Enabled");
                                                });
                }
            }

            /// <summary>
            /// Lets a collection that rewrote the whole Stats array tell bindings that Enabled may
            /// have changed without going through the setter.
            /// </summary>
            internal void OnEnabledChanged()
            {
                OnPropertyChanged("Enabled");
            }

            public string Value { get { return InvokeServices.DoInvoke(() => _group.GetStatisticText(Id)); } }

            public event PropertyChangedEventHandler PropertyChanged;

            private void OnPropertyChanged([CallerMemberName] string propertyName = null)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        /// <summary>
        /// Holds one model per SequenceStatisticType value in the order Enum.GetValues returns
        /// them, so the int indexer follows that enum order.
        /// </summary>
        private class StatisticsCollection : MarshalByRefObject, ISequenceStatisticsCollection, IEnumerable
        {
            private readonly SequenceGroupKind _group;
            private readonly List<SequenceStatisticModel> _stats = new List<SequenceStatisticModel>();

            public StatisticsCollection(SequenceGroupKind group)
            {
                _group = group;
                var allStatValues = (SequenceStatisticType[]) Enum.GetValues(typeof (SequenceStatisticType));
                foreach (var stat in allStatValues)
                {
                    _stats.Add(new SequenceStatisticModel(stat, group));
                }
            }

            internal void CheckAll(bool isChecked)
            {
                // Replaces the whole selection in one write, with every enum value or the shared
                // empty NoStats array, then notifies each model once.
                _group.Stats.Value = isChecked
                    ? Enum.GetValues(typeof (SequenceStatisticType)).Cast<SequenceStatisticType>().ToArray()
                    : NoStats;
                foreach (var stat in _stats)
                {
                    stat.OnEnabledChanged();
                }
            }

            public IEnumerator GetEnumerator()
            {
                return _stats.GetEnumerator();
            }

            public int Count
            {
                get { return _stats.Count; }
            }

            ISequenceStatistic ISequenceStatisticsCollection.this[int index]
            {
                get
                {
                    return InvokeServices.DoInvoke(() =>
                                                       {
                                                           UserModelUtils.CheckRange(index, Count);
                                                           return _stats[index];
                                                       });
                }
            }

            ISequenceStatistic ISequenceStatisticsCollection.this[SequenceStatisticType index]
            {
                get
                {
                    return InvokeServices.DoInvoke(() =>
                                                       {
                                                           // Linear scan that returns the first model whose Id
                                                           // matches; a value with no model throws NotFound.
                                                           foreach (var stat in _stats)
                                                           {
                                                               if (stat.Id == index)
                                                               {
                                                                   return stat;
                                                               }
                                                           }
                                                           throw ApiExtensions.MakeException(APError.NotFound);
                                                       });
                }
            }
        }

        private readonly SequenceGroupCollectionKind _groupCollection;
        private readonly SequenceGroupKind _groupKind;
        private readonly StatisticsCollection _stats;
        /// <summary>
        /// Not readonly because Dispose sets it to null.
        /// </summary>
        private GroupVariablesCollection _variables;
        /// <summary>
        /// Shared empty selection for unchecking all statistics.
        /// </summary>
        private static readonly SequenceStatisticType[] NoStats = new SequenceStatisticType[] {};
        public readonly bool IsDefault;

        public StringSetting NameSetting { get; private set; }

        public BoolSetting RequiresPasswordSetting { get; private set; }

        public IntSetting MaxRetriesSetting { get; private set; }

        public BoolSetting ClearVariablesOnRetrySetting { get; private set; }

        public BoolSetting WriteSequenceLogFileSetting { get; private set; }

        public StringSetting SequenceLogFileNameSetting { get; private set; }

        public EnumSetting<SequencePassBehavior> AllMeasurementsPassedBehaviorSetting { get; private set; }

        public EnumSetting<SequenceFailBehavior> AnyMeasurementFailedBehaviorSetting { get; private set; }

        public SequenceGroupAuxControlStartSettings StartSettings { get; private set; }

        public SequenceGroupAuxControlEndSettings EndSettings { get; private set; }

        /// <summary>
        /// Each setting is built from the matching member of groupKind. The statistics and
        /// variables collections get the same groupKind, so edits through any of them land on one
        /// group.
        /// </summary>
        internal SequenceGroup(SequenceGroupCollectionKind groupCollection, SequenceGroupKind groupKind, bool isDefault)
        {
            _groupCollection = groupCollection;
            _groupKind = groupKind;
            IsDefault = isDefault;

            NameSetting = new StringSetting(groupKind.Name);
            RequiresPasswordSetting = new BoolSetting(groupKind.RequiresPassword);
            AllMeasurementsPassedBehaviorSetting = new EnumSetting<SequencePassBehavior>(groupKind.PassBehavior);
            AnyMeasurementFailedBehaviorSetting = new EnumSetting<SequenceFailBehavior>(groupKind.FailBehavior);
            MaxRetriesSetting = new IntSetting(groupKind.MaxRetries);
            ClearVariablesOnRetrySetting = new BoolSetting(groupKind.ClearVarsOnRetry);
            WriteSequenceLogFileSetting = new BoolSetting(groupKind.WriteStatsFile);
            SequenceLogFileNameSetting = new StringSetting(groupKind.StatsFileName);
            StartSettings = new SequenceGroupAuxControlStartSettings(groupKind);
            EndSettings = new SequenceGroupAuxControlEndSettings(groupKind);
            _stats = new StatisticsCollection(groupKind);
            _variables = new GroupVariablesCollection(groupKind);
        }

        /// <summary>
        /// Compares with == against the wrapped group, letting callers find the wrapper for a given
        /// group.
        /// </summary>
        internal bool Matches(SequenceGroupKind groupKind)
        {
            return _groupKind == groupKind;
        }

        /// <summary>
        /// Looked up in the collection on every read, so after a move it gives the new position
        /// without any cached value to refresh.
        /// </summary>
        public int Index
        {
            get { return _groupCollection.IndexOf(_groupKind); }
        }

        /// <summary>
        /// Fills a fresh list through CacheValues. A list taken here can be passed to HasChanges
        /// later to ask the group whether it differs from that snapshot.
        /// </summary>
        public IEnumerable<StatebaseChange> GetCurrentValues()
        {
            var values = new List<StatebaseChange>();
            _groupKind.CacheValues(values);
            return values;
        }

        public bool HasChanges(IEnumerable<StatebaseChange> cachedValues)
        {
            return _groupKind.AnyChanges(cachedValues);
        }

        public override string ToString()
        {
            return Name;
        }

        #region ISequenceSettings

        public string Name
        {
            get { return NameSetting.Value; }
            set { NameSetting.Value = value; }
        }

        public bool RequiresPassword
        {
            get { return RequiresPasswordSetting.Value; }
            set { RequiresPasswordSetting.Value = value; }
        }

        public SequencePassBehavior AllMeasurementsPassedBehavior
        {
            get { return AllMeasurementsPassedBehaviorSetting.Value; }
            set { AllMeasurementsPassedBehaviorSetting.Value = value; }
        }

        public SequenceFailBehavior AnyMeasurementFailedBehavior
        {
            get { return AnyMeasurementFailedBehaviorSetting.Value; }
            set { AnyMeasurementFailedBehaviorSetting.Value = value; }
        }

        public int MaxRetries
        {
            get { return MaxRetriesSetting.Value; }
            set { MaxRetriesSetting.Value = value; }
        }

        public bool CanRetry
        {
            get { return _groupKind.CanRetry; }
        }

        public bool ClearOperatorResponseVariablesOnRetry
        {
            get { return ClearVariablesOnRetrySetting.Value; }
            set { ClearVariablesOnRetrySetting.Value = value; }
        }

        public void CheckAllStatistics(bool isChecked)
        {
            _stats.CheckAll(isChecked);
        }

        public void CheckAllVariables(bool isChecked)
        {
            _variables.CheckAll(isChecked);
        }

        public ISequenceStatisticsCollection Statistics
        {
            get { return _stats; }
        }

        public bool WriteSequenceLogFile
        {
            get { return WriteSequenceLogFileSetting.Value; }
            set { WriteSequenceLogFileSetting.Value = value; }
        }

        public string SequenceLogFileName
        {
            get { return SequenceLogFileNameSetting.Value; }
            set { SequenceLogFileNameSetting.Value = value; }
        }

        public ISequenceStartAuxControlSettings StartAuxControlSettings
        {
            get { return StartSettings; }
        }

        public ISequenceEndAuxControlSettings EndAuxControlSettings
        {
            get { return EndSettings; }
        }

        #endregion

        #region ISequenceGroup

        /// <summary>
        /// Reads the current position then moves one slot toward the front: a group at 2 goes to 1.
        /// At index 0 the target is -1, so callers check CanMoveUp first, which tests the same
        /// pair.
        /// </summary>
        public void MoveUp()
        {
            InvokeServices.DoInvoke(() =>
                                        {
                                            var currentIndex = _groupCollection.IndexOf(_groupKind);
                                            _groupCollection.Move(currentIndex, currentIndex - 1);
                                        });
        }

        public bool CanMoveUp()
        {
            var currentIndex = _groupCollection.IndexOf(_groupKind);
            return _groupCollection.CanMove(currentIndex, currentIndex - 1);
        }

        /// <summary>
        /// Same as MoveUp but toward the end: a group at 2 goes to 3; CanMoveDown tests the same
        /// pair.
        /// </summary>
        public void MoveDown()
        {
            InvokeServices.DoInvoke(() =>
                                        {
                                            var currentIndex = _groupCollection.IndexOf(_groupKind);
                                            _groupCollection.Move(currentIndex, currentIndex + 1);
                                        });
        }

        /// <summary>
        /// Makes this group current by storing its present index in the collection's CurrentIndex.
        /// </summary>
        public void Activate()
        {
            InvokeServices.DoInvoke(() =>
                                        {
                                            _groupCollection.CurrentIndex.Value = _groupCollection.IndexOf(_groupKind);
                                        });
        }

        public bool CanMoveDown()
        {
            var currentIndex = _groupCollection.IndexOf(_groupKind);
            return _groupCollection.CanMove(currentIndex, currentIndex + 1);
        }

        public ISequenceVariablesCollection Variables
        {
            get { return _variables; }
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Disposes each setting and the variables collection and nulls the references, so
        /// properties that read a setting fail after this. A second call would dereference the
        /// nulled properties, so it must run at most once.
        /// </summary>
        public void Dispose()
        {
            NameSetting.Dispose();
            NameSetting = null;
            RequiresPasswordSetting.Dispose();
            RequiresPasswordSetting = null;
            AllMeasurementsPassedBehaviorSetting.Dispose();
            AllMeasurementsPassedBehaviorSetting = null;
            AnyMeasurementFailedBehaviorSetting.Dispose();
            AnyMeasurementFailedBehaviorSetting = null;
            MaxRetriesSetting.Dispose();
            MaxRetriesSetting = null;
            ClearVariablesOnRetrySetting.Dispose();
            ClearVariablesOnRetrySetting = null;
            WriteSequenceLogFileSetting.Dispose();
            WriteSequenceLogFileSetting = null;
            SequenceLogFileNameSetting.Dispose();
            SequenceLogFileNameSetting = null;
            _variables.Dispose();
            _variables = null;
            StartSettings.Dispose();
            StartSettings = null;
            EndSettings.Dispose();
            EndSettings = null;
        }

        #endregion
    }
}
