using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The waveform a POLQA score was worked out from, with its voice activity marked where shown.</summary>
    public class PolqaAcquiredWaveformResultKind : DataResultConfigKind
    {
        public PolqaAcquiredWaveformResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            ShowVAD = Add(new BoolKind("ShowVAD", true));
            ShowVADActive = AddTransient(new BoolKind("ShowVADActive", true));
        }

        /// <summary>Whether the graph marks where voice is active.</summary>
        public BoolKind ShowVAD { get; }

        /// <summary>Whether there is voice activity to mark.</summary>
        public BoolKind ShowVADActive { get; }
    }
}
