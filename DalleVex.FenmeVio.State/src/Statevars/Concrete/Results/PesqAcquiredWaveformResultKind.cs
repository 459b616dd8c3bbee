using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The waveform a PESQ score was worked out from, with its dropouts marked where shown.</summary>
    public class PesqAcquiredWaveformResultKind : DataResultConfigKind
    {
        public PesqAcquiredWaveformResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            ShowDropouts = Add(new BoolKind("ShowDropouts", true));
            ShowDropoutsActive = AddTransient(new BoolKind("ShowDropoutsActive", true));
        }

        /// <summary>Whether the graph marks the dropouts.</summary>
        public BoolKind ShowDropouts { get; }

        /// <summary>Whether there are dropouts to mark.</summary>
        public BoolKind ShowDropoutsActive { get; }
    }
}
