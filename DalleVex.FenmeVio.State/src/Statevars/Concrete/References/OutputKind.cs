using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The references of an output domain: the generator level that reads 0 dBrG. Its element is its name.</summary>
    public class OutputKind : ContainerKind
    {
        public OutputKind(string name, Unit unit, double defaultDbrG)
            : base(name)
        {
            dBrG = Add(new DoubleKind("DbrG", unit, defaultDbrG, Add(new EnumKind<Unit>("DbrGDisplayUnit", unit)), 0));
            AreRefsActive = AddTransient(new BoolKind("AreRefsActive"));
        }

        public override string XmlTag
        {
            get { return Name; }
        }

        public DoubleKind dBrG { get; }

        /// <summary>Whether the signal path's output is in this domain.</summary>
        public BoolKind AreRefsActive { get; }
    }
}
