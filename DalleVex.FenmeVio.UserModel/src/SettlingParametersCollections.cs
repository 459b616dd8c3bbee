/*
 * Typed views over the settling parameters of an ISettlingInfo. Each property fetches one entry
 * from the base collection's indexer by SettlingParametersType. The level-and-gain collection
 * exposes the Level and RmsLevelAcPlusDc entries, and the bandpass collection exposes only Level.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel
{
    internal class LevelSettlingParametersCollection : SettlingParametersCollection, ILevelAndGainSettlingParametersCollection
    {
        public LevelSettlingParametersCollection(ISettlingInfo settlingInfo) : base(settlingInfo)
        { }

        /// <summary>
        /// Looked up on every access, with nothing stored in this class.
        /// </summary>
        public ISettlingParameters Level { get { return this[SettlingParametersType.Level]; } }

        public ISettlingParameters RmsLevelAcPlusDc { get { return this[SettlingParametersType.RmsLevelAcPlusDc]; } }
    }

    internal class BandpassSettlingParametersCollection : SettlingParametersCollection, IBandpassSettlingParametersCollection
    {
        public BandpassSettlingParametersCollection( ISettlingInfo settlingInfo ) : base( settlingInfo ) { }

        public ISettlingParameters Level { get { return this[SettlingParametersType.Level]; } }
    }
}
