using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Collection of THD+N settling parameters.
    /// </summary>
    public interface IThdNSettlingParametersCollection
    {
        /// <summary>
        /// Gets the settling parameters of the THD+N settling parameter.
        /// </summary>
        ISettlingParameters ThdN
        {
            // The only settling parameter exposed by this collection.
            get;
        }
    }
}
