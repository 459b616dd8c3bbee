using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The two references (A and B) of one relative unit pair of an input, each with a dB offset:
    /// dBrA/dBrB (the level that reads 0 dBr) or dBSPL1/dBSPL2 (the level a calibrator of
    /// the offset's level gives). Its element is its name (Dbrs, DbSpl); a reference's element
    /// is the prefix and A or B (DbrA, DbSplAOffset ...).
    /// </summary>
    public class ReferencePairKind : ContainerKind
    {
        public ReferencePairKind(string name, string prefix, Unit unit, double defaultReference, double defaultOffset, Unit refUnitA, Unit refUnitB)
            : base(name)
        {
            RefUnitA = refUnitA;
            RefUnitB = refUnitB;
            A = Add(new DoubleKind(prefix + "A", unit, defaultReference, Add(new EnumKind<Unit>(prefix + "ADisplayUnit", unit)), 0));
            AOffset = Add(new DoubleKind(prefix + "AOffset", Unit.dB, defaultOffset));
            B = Add(new DoubleKind(prefix + "B", unit, defaultReference, Add(new EnumKind<Unit>(prefix + "BDisplayUnit", unit)), 0));
            BOffset = Add(new DoubleKind(prefix + "BOffset", Unit.dB, defaultOffset));
        }

        public override string XmlTag
        {
            get { return Name; }
        }

        /// <summary>The relative unit that reference A defines (dBrA, dBSPL1, ...).</summary>
        public Unit RefUnitA { get; }

        public Unit RefUnitB { get; }

        public DoubleKind A { get; }

        /// <summary>The dB that readings in the A unit are raised by.</summary>
        public DoubleKind AOffset { get; }

        public DoubleKind B { get; }

        public DoubleKind BOffset { get; }
    }
}
