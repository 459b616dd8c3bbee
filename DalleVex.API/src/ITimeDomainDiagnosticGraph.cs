using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// Time domain diagnostic graph representation. Inherits from <see cref="IBaseXYGraph"/>.
    /// </summary>
    public interface ITimeDomainDiagnosticGraph : IBaseXYGraph
    {
        /// <summary>
        /// Interpolation mode for point-to-point acquisition traces.
        /// </summary>
        bool InterpolationOn
        {
            get;
            // Affects only how traces from point-to-point acquisition are drawn.
            set;
        }
    }
}
