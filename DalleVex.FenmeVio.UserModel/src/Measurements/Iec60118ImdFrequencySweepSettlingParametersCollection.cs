using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    using Om;

    /// <exclude />    
    public class Iec60118ImdFrequencySweepSettlingParametersCollection : SettlingParametersCollection, IIec60118ImdFrequencySweepSettlingParametersCollection
    {

        #region Constructors

        /// <summary>
        /// The settling info is handed to the base collection, which holds the parameters; this
        /// class only adds a named accessor for the IEC total frequency distortion entry.
        /// </summary>
        internal Iec60118ImdFrequencySweepSettlingParametersCollection(ISettlingInfo settlingInfo)
            : base(settlingInfo)
        {
        }


        #endregion Constructors

        /// <summary>
        /// Gets the settling parameters for the Total Frequency Distortion measurement. These settling parameters apply to the Total Frequency Distortion graphs.
        /// </summary>
        public ISettlingParameters TotalFrequencyDistortionSettlingParams => this[SettlingParametersType.TotalFrequencyDistortionIec];
    }
}
