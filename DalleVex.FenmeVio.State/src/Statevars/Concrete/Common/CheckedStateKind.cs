using System.Collections.Generic;
using System.Linq;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Whether an item of the project (signal path, measurement, step, result, report) takes part
    /// in the sequence. Each sequence group has its own check: <see cref="CurrentState"/> is the
    /// check box of the group the sequence runs as, <see cref="GroupStates"/> keeps the others.
    /// </summary>
    public class CheckedStateKind : ContainerKind
    {
        public CheckedStateKind(bool defaultChecked = true, CheckedStateType checkType = CheckedStateType.Checkable)
            : base("CheckedState")
        {
            CheckType = checkType;
            DefaultChecked = defaultChecked;
            CurrentState = Add(new BoolKind("CurrentState", defaultChecked));
            GroupStates = Add(new CustomKind<bool[]>("GroupStates", new bool[0]));
        }

        /// <summary>Whether the user can check and uncheck the item.</summary>
        public CheckedStateType CheckType { get; }

        public bool DefaultChecked { get; }

        /// <summary>The check box in the sequence group the sequence runs as.</summary>
        public BoolKind CurrentState { get; }

        /// <summary>The check per sequence group, by group position, as last stored; groups past its end take the default.</summary>
        public CustomKind<bool[]> GroupStates { get; }

        /// <summary>Whether the item is checked in a sequence group.</summary>
        public bool IsChecked(int groupIndex)
        {
            if (groupIndex == ActiveGroupIndex)
                return CurrentState.Value;
            bool[] states = GroupStates.Value;
            return groupIndex >= 0 && groupIndex < states.Length ? states[groupIndex] : DefaultChecked;
        }

        /// <summary>
        /// Adds the changes that keep the check of group <paramref name="from"/> and show the one
        /// of group <paramref name="to"/> in <see cref="CurrentState"/>.
        /// </summary>
        public void MakeGroupSwitchChanges(int from, int to, ICollection<StatebaseChange> changes)
        {
            bool[] states = GroupStates.Value;
            int length = System.Math.Max(states.Length, System.Math.Max(from, to) + 1);
            bool[] updated = Enumerable.Range(0, length).Select(i => i < states.Length ? states[i] : DefaultChecked).ToArray();
            if (from >= 0)
                updated[from] = CurrentState.Value;
            changes.Add(new ScalarChange(GroupStates, updated));
            changes.Add(new ScalarChange(CurrentState, updated[to]));
        }

        private int ActiveGroupIndex
        {
            get { return FindAncestor<CoronaKind>()?.ActiveSequenceGroupIndex ?? 0; }
        }
    }

    public enum CheckedStateType
    {
        /// <summary>The user checks and unchecks the item.</summary>
        Checkable,

        /// <summary>The item follows another (a measurement's own step follows the measurement) and has no check box.</summary>
        Static,
    }
}
