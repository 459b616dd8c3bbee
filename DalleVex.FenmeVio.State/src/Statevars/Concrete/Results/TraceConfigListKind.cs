using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The traces of an EQ result, each a kind of its own in the list.</summary>
    public class TraceConfigListKind : ListKind<EqTraceConfigKind>, IDataConfigCollection
    {
        public TraceConfigListKind(string name = "TraceConfigList")
            : base(name, itemName => new EqTraceConfigKind(itemName))
        {
            ListChanged += (s, e) => ConfigArrayChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler ConfigArrayChanged;

        public IDataConfig[] GetConfigArray()
        {
            return Items.Cast<IDataConfig>().ToArray();
        }

        /// <summary>Makes the list hold the given traces in their order, in one change: traces left out go, new ones come in.</summary>
        public void SetConfigArray(IDataConfig[] configs)
        {
            List<EqTraceConfigKind> wanted = configs.Cast<EqTraceConfigKind>().ToList();
            var changes = new List<StatebaseChange>(PrepareForRemove(Items.Where(i => !wanted.Contains(i)), out PostRemovedHandler removed));
            for (int i = 0; i < wanted.Count; i++)
                changes.Add(wanted[i].Parent == this ? MakeMoveChange(wanted[i], i) : MakeInsertChange(i, wanted[i]));
            ChangeBatch.Commit(changes);
            removed();
        }

        public IDataConfig CreateNewConfig()
        {
            string traceName = DataConfigCollectionKind<TraceConfig>.NewConfigName(Items.Select(i => i.Name.Value), "Trace");
            return new EqTraceConfigKind(MakeNewItemName(), traceName);
        }
    }
}
