/*
 * Exposes one variable's membership in a sequence group's statistics list as a bindable item that
 * can also be passed across remoting boundaries. An instance wraps either a user variable object
 * or a system variable known only by name. Reads and writes go through DoInvoke. Enabled tests or
 * edits the group's StatsVariables array by name, and Dispose unhooks the name-change
 * subscription.
 */
using System;
using System.Runtime.CompilerServices;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using static DalleVex.Common.InvokeServices;
using static DalleVex.API.ApiExtensions;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;
using PropertyChangedEventHandler = System.ComponentModel.PropertyChangedEventHandler;

namespace DalleVex.FenmeVio.UserModel.Application
{
    internal class GroupVariableModel : MarshalByRefObject, ISequenceVariable, System.ComponentModel.INotifyPropertyChanged, IDisposable
    {
        private readonly SequenceGroupKind _group;
        private UserVariableKind _variable;
        /// <summary>
        /// Non-null only for the system-variable constructor, where _variable stays null; Name,
        /// Value and the existence check in Enabled branch on this.
        /// </summary>
        private readonly string _systemVariableName;

        public GroupVariableModel(UserVariableKind varKind, SequenceGroupKind group)
        {
            _variable = varKind;
            ((IScalarKind)_variable.Name).ValueChanged += NameOnValueChanged;
            _group = group;
        }

        public GroupVariableModel(string systemVarName, SequenceGroupKind group)
        {
            _systemVariableName = systemVarName;
            _group = group;
        }

        private void NameOnValueChanged(object sender, EventArgs eventArgs)
        {
            OnPropertyChanged("Name");
        }

        public string Name => DoInvoke(() => _systemVariableName ?? _variable.Name.Value);

        public bool Enabled
        {
            get
            {
                return DoInvoke(() => CoreUtils.Contains(_group.StatsVariables.Value, Name));
            }
            set
            {
                DoInvoke(() =>
                {
                    // Only user variables are checked for existence; system names are accepted as
                    // given.
                    if (string.IsNullOrEmpty(_systemVariableName))
                    {
                        if (!OmManager.Instance.Statebase.UserVariables.IsUserVariable(Name))
                        {
                            throw ApiExtensions.MakeException(APError.cUserVariableNotFound, null, Name);

                        }
                    }

                    // StatsVariables holds an array, so a copy is edited and a new array assigned
                    // back.
                    var vars = new System.Collections.Generic.List<string>(_group.StatsVariables.Value);

                    // With the list ["A"], enabling "B" gives ["A","B"]; enabling "A" again leaves
                    // the contents as they are, but the array is still reassigned.
                    if (value && !vars.Contains(Name))
                    {
                        vars.Add(Name);
                    }
                    else if(!value && vars.Contains(Name))
                    {
                        vars.Remove(Name);
                    }

                    _group.StatsVariables.Value = vars.ToArray();
                    // CallerMemberName fills in "Enabled" here.
                    OnPropertyChanged();
                });
            }
        }

        internal void OnEnabledChanged()
        {
            // Raises the Enabled notification without changing the group's list.
            OnPropertyChanged("Enabled");
        }

        public string Value
        {
            get
            {
                return DoInvoke(() =>
                {
                    var ret = _systemVariableName != null
                        ? OmManager.Instance.Statebase.UserVariables.GetTelviRixSystemVariable(_systemVariableName, false)
                        : _variable.Value.Value;
                    return ret;
                });
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            // The null check makes a second Dispose do nothing and skips system-variable
            // instances, which never subscribed.
            if (_variable != null)
            {
                ((IScalarKind)_variable.Name).ValueChanged -= NameOnValueChanged;
                _variable = null;
            }
        }
    }
}
