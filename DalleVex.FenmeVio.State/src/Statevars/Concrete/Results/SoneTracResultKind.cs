using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A SoneTrac result: the filters the residual signal is worked out through.</summary>
    public class SoneTracResultKind : DataResultConfigKind
    {
        public SoneTracResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            HpFactor = Add(new DoubleKind("HpFactor", Unit.NoUnit, 20, null, 0));
            HpFilterFreq = Add(new DoubleKind("HpFilterFreq", Unit.Hertz, 20.0, null, 0));
            LpFilterFreq = Add(new DoubleKind("LpFilterFreq", Unit.Hertz, 20000.0, null, 0));
        }

        /// <summary>How many times the fundamental the high-pass filter sits at.</summary>
        public DoubleKind HpFactor { get; }

        public DoubleKind HpFilterFreq { get; }

        public DoubleKind LpFilterFreq { get; }
    }
}
