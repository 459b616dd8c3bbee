using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Whether an item of the project (signal path, measurement, step, result, report) takes part
    /// in the sequence: <see cref="CurrentState"/> is its check box in the project tree.
    /// </summary>
    public class CheckedStateKind : ContainerKind
    {
        public CheckedStateKind(bool defaultChecked = true, CheckedStateType checkType = CheckedStateType.Checkable)
            : base("CheckedState")
        {
            CheckType = checkType;
            CurrentState = Add(new BoolKind("CurrentState", defaultChecked));
        }

        /// <summary>Whether the user can check and uncheck the item.</summary>
        public CheckedStateType CheckType { get; }

        public BoolKind CurrentState { get; }
    }

    public enum CheckedStateType
    {
        /// <summary>The user checks and unchecks the item.</summary>
        Checkable,

        /// <summary>The item follows another (a measurement's own step follows the measurement) and has no check box.</summary>
        Static,
    }
}
