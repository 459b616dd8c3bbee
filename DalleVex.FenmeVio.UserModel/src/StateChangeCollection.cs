using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Facade;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// The changes a remote caller gathers (each made by a Create...Change method) and applies
    /// together: CommitChanges hands them to the state engine as one batch, after which the
    /// instrument is brought to the new state once.
    /// </summary>
    [ComVisible(true)]
    class StateChangeCollection : MarshalByRefObject, IStateChangeCollection
    {
        private readonly List<StateChange> _changes = new List<StateChange>();

        public void AddChange(IStateChange change)
        {
            if (change == null)
                throw new ArgumentNullException(nameof(change));
            _changes.Add((StateChange)change);
        }

        public void CommitChanges()
        {
            InvokeServices.DoInvoke(() =>
                OmManager.Instance.CommitMultipleChanges(_changes.Select(c => c.StatebaseChange).ToList(), false));
        }

        public IEnumerator GetEnumerator()
        {
            return _changes.GetEnumerator();
        }
    }
}
