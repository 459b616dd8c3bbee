using System.Linq;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The settling of the bench mode meters, by input.</summary>
        public TimeDomainSettlingParamsCollectionKind[] TimeDomainSettling { get; } =
            Enumerable.Range(0, InputSettingsArrayKind.InputCount).Select(i => new TimeDomainSettlingParamsCollectionKind(i)).ToArray();

        /// <summary>The bench mode's time recorder.</summary>
        public TimeSweepSettingsKind TimeSweepSettings { get; } = new TimeSweepSettingsKind();
    }
}
