using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The limits of one Thiele-Small parameter of an impedance result (a ThieleSmallLimit element
    /// named after its parameter); NaN where a limit is not set. The values are in the parameter's
    /// own unit.
    /// </summary>
    public class ThieleSmallLimitKind : ContainerKind
    {
        public ThieleSmallLimitKind(ThieleSmallParameter parameter)
            : base(parameter.ToString())
        {
            Parameter = parameter;
            LowerLimit = Add(new DoubleKind("LowerLimit", Unit.Unitless, double.NaN));
            UpperLimit = Add(new DoubleKind("UpperLimit", Unit.Unitless, double.NaN));
        }

        public ThieleSmallParameter Parameter { get; }

        public DoubleKind LowerLimit { get; }

        public DoubleKind UpperLimit { get; }

        /// <summary>Whether <paramref name="value"/> is not below the lower limit; a value always passes a limit that is not set.</summary>
        public bool ComputePassedLower(double value)
        {
            double limit = LowerLimit.Value;
            return double.IsNaN(limit) || value >= limit;
        }

        /// <summary>Whether <paramref name="value"/> is not above the upper limit; a value always passes a limit that is not set.</summary>
        public bool ComputePassedUpper(double value)
        {
            double limit = UpperLimit.Value;
            return double.IsNaN(limit) || value <= limit;
        }
    }
}
