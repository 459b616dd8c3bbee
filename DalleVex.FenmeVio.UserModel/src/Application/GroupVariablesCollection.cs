/*
 * Presents one sequence group's view of all variables as a list of GroupVariableModel entries,
 * each pairing a variable with the group. The list holds user variables, then system variables,
 * then measurement variables. It is torn down and rebuilt whenever the shared user-variable
 * collection raises CollectionChanged. CheckAll writes the group's selected names in one step and
 * then has every entry refresh.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Collections.Specialized;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Application
{
    internal class GroupVariablesCollection : MarshalByRefObject, ISequenceVariablesCollection, IEnumerable, IDisposable
    {
        private readonly SequenceGroupKind _group;
        private readonly ObservableCollection<GroupVariableModel> _variables;

        public GroupVariablesCollection(SequenceGroupKind groupKind)
        {
			_group = groupKind;
			// Every add, remove or reset on the user variables will rebuild this list from here
			// on, so Dispose must remove the handler again.
			OmManager.Instance.Statebase.UserVariables.CollectionChanged += UserVariablesOnCollectionChanged;
			_variables = new ObservableCollection<GroupVariableModel>();
			UpdateVariableList();
        }

        /// <summary>
        /// Rebuilds from scratch instead of applying the event's delta; each old model is disposed
        /// before Clear so none outlives the list.
        /// </summary>
        private void UserVariablesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            foreach (var i in _variables)
                i.Dispose();
            _variables.Clear();
            UpdateVariableList();
        }

        /// <summary>
        /// Only appends, so callers clear first. The order fixes the int indexer: with 3 user, 2
        /// system and 1 measurement variable, indexes 0-2 are user, 3-4 system and 5 measurement.
        /// </summary>
        private void UpdateVariableList()
        {
            foreach (var item in OmManager.Instance.Statebase.UserVariables.Items)
                _variables.Add(new GroupVariableModel(item, _group));
            foreach (var sysVar in UserVariableCollectionKind.SystemVariables)
                _variables.Add(new GroupVariableModel(sysVar, _group));
            foreach (var meas in OmManager.Instance.Statebase.UserVariables.GetMeasurementVariables())
                _variables.Add(new GroupVariableModel(meas, _group));
		}

        #region IEnumerable

        public IEnumerator GetEnumerator()
        {
            return _variables.GetEnumerator();
        }

        #endregion

        #region ISequenceVariablesCollection

        public int Count { get { return _variables.Count; } }

        ISequenceVariable ISequenceVariablesCollection.this[int index]
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                    {
                        UserModelUtils.CheckRange(index, Count);
                        return _variables[index];
                    });
            }
        }

        ISequenceVariable ISequenceVariablesCollection.this[string name]
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    foreach (var stat in _variables)
                    {
                        // Case-insensitive invariant comparison and the first hit wins, so a user
                        // variable hides a later system variable of the same name; no match throws
                        // NotFound.
                        if (String.Compare(name, stat.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            return stat;
                        }
                    }
                    throw ApiExtensions.MakeException(APError.NotFound);
                });
            }
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            OmManager.Instance.Statebase.UserVariables.CollectionChanged -= UserVariablesOnCollectionChanged;
            foreach (var i in _variables)
                i.Dispose();
            _variables.Clear();
        }
        #endregion

        internal void CheckAll(bool isChecked)
        {
            var allVars = new List<string>();
            // Checking stores the user and system variable names but adds no measurement
            // variables; unchecking stores an empty array.
            if (isChecked)
            {
                allVars.AddRange(OmManager.Instance.Statebase.UserVariables.GetUserVariables());
                allVars.AddRange(UserVariableCollectionKind.SystemVariables);
            }

            _group.StatsVariables.Value = allVars.ToArray();

            // Entries take their enabled state from the group, so each raises its change
            // notification once the new array is stored.
            foreach (var stat in _variables)
            {
                stat.OnEnabledChanged();
            }
        }
    }
}
