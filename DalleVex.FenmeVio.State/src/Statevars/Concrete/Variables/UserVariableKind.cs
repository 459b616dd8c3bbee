using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>A variable the user defined for the project: its name and its text.</summary>
    public class UserVariableKind : ContainerKind
    {
        public UserVariableKind()
            : this(string.Empty)
        {
        }

        public UserVariableKind(string name, string value = "")
            : base("UserVariable")
        {
            Name = Add(new StringKind("Name", name));
            Value = Add(new StringKind("Value", value));
        }

        public new StringKind Name { get; }

        public StringKind Value { get; }
    }
}
