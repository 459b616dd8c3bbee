using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The sequence groups of the project; <see cref="CurrentIndex"/> is the one the sequence runs as. There is always one.</summary>
    public class SequenceGroupCollectionKind : ListKind<SequenceGroupKind>
    {
        public SequenceGroupCollectionKind()
            : base("SequenceGroups", name => new SequenceGroupKind())
        {
            CurrentIndex = Add(new IntKind("CurrentIndex", 0, 0));
        }

        public IntKind CurrentIndex { get; }

        /// <summary>The group the sequence runs as.</summary>
        public SequenceGroupKind Current
        {
            get { return Length == 0 ? null : this[Math.Min(CurrentIndex.Value, Length - 1)]; }
        }

        /// <summary>Adds a group of the given name (which no group may have yet) and returns it.</summary>
        public SequenceGroupKind AddGroup(string name)
        {
            if (string.IsNullOrEmpty(name) || Items.Any(g => string.Equals(g.Name.Value, name, StringComparison.OrdinalIgnoreCase)))
                throw ApiExtensions.MakeException(APError.ErrorCreatingTemplateGroup);
            var group = new SequenceGroupKind(name);
            Add(group);
            return group;
        }

        /// <summary>Removes a group; the last group stays. The current group follows the groups that remain.</summary>
        public void RemoveGroup(SequenceGroupKind group)
        {
            int index = IndexOf(group);
            if (index < 0 || Length <= 1)
                return;
            var changes = PrepareForRemove(new[] { group }, out PostRemovedHandler handler).ToList();
            int current = CurrentIndex.Value;
            if (current > index || current >= Length - 1)
                changes.Add(new ScalarChange(CurrentIndex, Math.Max(0, current - 1)));
            ChangeBatch.Commit(changes);
            handler();
        }

        public bool CanMove(int from, int to)
        {
            return from >= 0 && from < Length && to >= 0 && to < Length && from != to;
        }

        /// <summary>Moves the group at <paramref name="from"/> to <paramref name="to"/>; the current group stays current.</summary>
        public void Move(int from, int to)
        {
            if (!CanMove(from, to))
                return;
            SequenceGroupKind current = Current;
            SequenceGroupKind moved = this[from];
            ChangeBatch.Commit(MakeMoveChange(moved, to));
            ChangeBatch.Commit(new ScalarChange(CurrentIndex, IndexOf(current)));
        }
    }
}
