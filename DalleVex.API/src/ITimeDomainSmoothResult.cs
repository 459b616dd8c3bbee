using System.Linq;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Graph representation of a time domain smooth result. Inherits from <see cref="IXYGraph"/> and <see cref="IDerivedResult"/>.
    /// </summary>
    public interface ITimeDomainSmoothResult : IXYGraph, IDerivedResult
    {
        /// <summary>
        /// Time smoothing mode setting.
        /// </summary>
        TimeDomainSmoothingType TimeDomainSmoothing
        {
            get;
            // This result is derived, so changing the mode recomputes the result from its source.
            set;
        }
    }
}
