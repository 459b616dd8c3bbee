using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The references of the analog inputs: dBr and dBSPL in volts, and the impedances dBm and watts are computed into.</summary>
    public class AnalogInputKind : InputRefsKind
    {
        public AnalogInputKind()
            : base("AnalogInput", Unit.Volts, Unit.dBrA, Unit.dBrB, Unit.dBSpl_A, Unit.dBSpl_B)
        {
            dBm = Add(new DoubleKind("Dbm", Unit.Ohms, 600, null, 0));
            Watts = Add(new DoubleKind("Watts", Unit.Ohms, 8, null, 0));
        }

        /// <summary>The impedance dBm is computed into.</summary>
        public DoubleKind dBm { get; }

        /// <summary>The impedance watts are computed into.</summary>
        public DoubleKind Watts { get; }
    }
}
