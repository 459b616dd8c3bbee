/*
 * Gives settling parameters for the ANSI S3.22 IMD sweep by exposing its total frequency
 * distortion entry from the shared collection.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class AnsiS322SettlingParametersCollection : SettlingParametersCollection,
        IAnsiS322ImdFrequencySweepSettlingParametersCollection
    {
        internal AnsiS322SettlingParametersCollection(ISettlingInfo settlingInfo)
            : base(settlingInfo)
        {
        }

        /// <summary>
        /// An indexer lookup on the base collection by settling type, so it holds whatever the
        /// settling info supplied for that type.
        /// </summary>
        public ISettlingParameters TotalFrequencyDistortionSettlingParams => this[SettlingParametersType.AnsiS322TotalFrequencyDistortion];
    }
}
