using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The phase of an XY result, and the band of frequencies its group delay is worked out over.</summary>
    public class PhaseResultKind : DataResultConfigKind
    {
        public PhaseResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            Mode = Add(new EnumKind<PhaseMode>("Mode", PhaseMode.Difference));
            DelayMinMaxDisplayUnit = Add(new EnumKind<Unit>("DelayMinMaxDisplayUnit", Unit.Hertz));
            DelayMinFreq = Add(new DoubleKind("DelayMinFreq", Unit.Hertz, 0.0, DelayMinMaxDisplayUnit, 0));
            DelayMaxFreq = Add(new DoubleKind("DelayMaxFreq", Unit.Hertz, 216000.0, DelayMinMaxDisplayUnit, 0));
        }

        public EnumKind<PhaseMode> Mode { get; }

        /// <summary>The unit the delay band is shown in.</summary>
        public EnumKind<Unit> DelayMinMaxDisplayUnit { get; }

        public DoubleKind DelayMinFreq { get; }

        public DoubleKind DelayMaxFreq { get; }
    }
}
