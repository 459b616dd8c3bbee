using System.Collections.Generic;
using System.Linq;
using DalleVex.Core;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// What the PESQ contexts share: the generator that plays the reference speech, the PESQ
    /// settings, and the project's waveforms an averaged measurement can score.
    /// </summary>
    public abstract class PesqContextBase : MeasurementContextKind<PesqGeneratorKind, PesqSettingsKind>
    {
        protected PesqContextBase()
            : base(new PesqGeneratorKind(), new PesqSettingsKind())
        {
        }

        /// <summary>Whether the project holds a waveform an averaged PESQ measurement can take as a reference.</summary>
        public static bool ProjectHasValidWaveforms()
        {
            return GetValidWaveformsFromProject().Any();
        }

        /// <summary>The project's reference waveforms of averaged PESQ measurements (raw waveform data, as they are loaded).</summary>
        public static IEnumerable<BlobHandle> GetValidWaveformsFromProject()
        {
            return BlobStore.Instance.GetBlobsOfType(BlobType.RawWaveformData);
        }
    }
}
