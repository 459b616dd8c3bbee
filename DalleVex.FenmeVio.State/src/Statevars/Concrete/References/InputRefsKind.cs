using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The references of an input domain: its dBr pair and its dBSPL pair.</summary>
    public abstract class InputRefsKind : ContainerKind
    {
        protected InputRefsKind(string name, Unit levelUnit, Unit dbrA, Unit dbrB, Unit splA, Unit splB)
            : base(name)
        {
            dBr = Add(new ReferencePairKind("Dbrs", "Dbr", levelUnit, 1, 0, dbrA, dbrB));
            dBSpl = Add(new ReferencePairKind("DbSpl", "DbSpl", levelUnit, 1, 94, splA, splB));
            RefsActive = AddTransient(new BoolKind("RefsActive"));
        }

        public ReferencePairKind dBr { get; }

        public ReferencePairKind dBSpl { get; }

        /// <summary>Whether an input of the signal path measures in this domain.</summary>
        public BoolKind RefsActive { get; }
    }
}
