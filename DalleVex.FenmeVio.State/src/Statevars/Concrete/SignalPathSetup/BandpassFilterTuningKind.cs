using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The tuning of a bandpass filter, and its bandwidth in fractions of an octave.</summary>
    public class BandpassFilterTuningKind : FilterTuningKind
    {
        public BandpassFilterTuningKind(string name, NthOctave bandwidth = NthOctave.Octave3)
            : base(name)
        {
            Bandwidth = Add(new EnumKind<NthOctave>("Bandwidth", bandwidth));
        }

        public EnumKind<NthOctave> Bandwidth { get; }
    }
}
