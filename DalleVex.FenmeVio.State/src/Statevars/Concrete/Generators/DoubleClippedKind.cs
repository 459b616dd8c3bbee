using System;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A value that the user asks for (<see cref="Variable"/>, saved) and the value in use
    /// (<see cref="Clipped"/>): the asked value held to the range the output can give. Writing
    /// the clipped value asks for that value, which is then held to the range again.
    /// </summary>
    public class DoubleClippedKind : ContainerKind
    {
        public DoubleClippedKind(string name, Unit unit, double defaultValue, double clipMin, double clipMax, double? min = null, double? max = null)
            : base(name)
        {
            ClipMin = clipMin;
            ClipMax = clipMax;
            Variable = Add(new DoubleKind("Variable", unit, defaultValue, null, min, max));
            Clipped = AddTransient(new DoubleKind("Clipped", unit, Clip(defaultValue)));
            Link(Variable, Clipped, Clip);
        }

        /// <summary>
        /// Makes <paramref name="clipped"/> follow <paramref name="variable"/> held by
        /// <paramref name="clip"/>, and a value written to <paramref name="clipped"/> ask for that
        /// value through <paramref name="variable"/>.
        /// </summary>
        public static void Link(DoubleKind variable, DoubleKind clipped, Func<double, double> clip)
        {
            variable.ValueChanged += (s, e) =>
            {
                double held = clip(variable.Value);
                if (clipped.Value != held)
                    ChangeBatch.Commit(new ScalarChange(clipped, held));
            };
            clipped.ValueChanged += (s, e) =>
            {
                if (clipped.Value != clip(variable.Value))
                    ChangeBatch.Commit(new ScalarChange(variable, clipped.Value));
            };
        }

        public double ClipMin { get; }

        public double ClipMax { get; }

        public DoubleKind Variable { get; }

        public DoubleKind Clipped { get; }

        /// <summary>Whether the asked value lies outside the range and is clipped.</summary>
        public bool IsClipped
        {
            get { return Clip(Variable.Value) != Variable.Value; }
        }

        public double Clip(double value)
        {
            return value < ClipMin ? ClipMin : value > ClipMax ? ClipMax : value;
        }
    }
}
