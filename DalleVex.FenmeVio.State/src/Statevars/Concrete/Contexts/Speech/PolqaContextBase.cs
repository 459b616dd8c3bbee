using System.Collections.Generic;
using System.Linq;
using DalleVex.Core;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// What the POLQA contexts share: the generator that plays the reference speech, the POLQA
    /// settings, and the project's waveforms an averaged measurement can score.
    /// </summary>
    public abstract class PolqaContextBase : MeasurementContextKind<PolqaGeneratorKind, PolqaSettingsKind>
    {
        protected PolqaContextBase()
            : base(new PolqaGeneratorKind(), new PolqaSettingsKind())
        {
        }

        /// <summary>Whether the project holds a waveform an averaged POLQA measurement can take as a reference.</summary>
        public static bool ProjectHasValidWaveforms()
        {
            return GetValidWaveformsFromProject().Any();
        }

        /// <summary>The project's reference waveforms of averaged POLQA measurements (time-domain blobs, as they are loaded).</summary>
        public static IEnumerable<BlobHandle> GetValidWaveformsFromProject()
        {
            return BlobStore.Instance.GetBlobsOfType(BlobType.TimeDomain);
        }
    }
}
