using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// Time domain XY graph representation. Inherits from <see cref="IXYGraph"/>.
    /// </summary>
    public interface ITimeDomainXYGraph : IXYGraph
    {        
        /// <summary>
        /// Interpolation mode for point-to-point acquisition traces.
        /// </summary>
        bool InterpolationOn
        {
            get;
            // Affects only how point-to-point acquisition traces are drawn.
            set;
        }
    }
}
