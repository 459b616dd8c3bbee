using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>A frequency held to the range an output can give (<see cref="DoubleClippedKind"/>), with the unit it is shown in.</summary>
    public class ClippedFrequencyKind : DoubleClippedKind
    {
        public ClippedFrequencyKind(string name, double defaultValue, double clipMin, double clipMax)
            : base(name, Unit.Hertz, defaultValue, clipMin, clipMax, 0)
        {
            DisplayUnit = Add(new EnumKind<Unit>("DisplayUnit", Unit.Hertz));
        }

        public EnumKind<Unit> DisplayUnit { get; }

        /// <summary>The frequency asked for, in hertz.</summary>
        public double Value
        {
            get { return Variable.Value; }
            set { Variable.Value = value; }
        }
    }
}
