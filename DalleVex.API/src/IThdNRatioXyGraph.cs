using System.Linq;
using DalleVex.API.Attributes;
namespace DalleVex.API
{
    /// <summary>
    /// Graph representation of Distortion Ratio. Inherits from <see cref="IXYGraph"/>.
    /// </summary>
    public interface IThdNRatioXyGraph : IXYGraph
    {
        /// <summary>
        /// Distortion ratio calculation mode.
        /// </summary>
        DistortionRatioCalculation Calculation
        {
            get;
            // Changing this changes how the plotted ratio is calculated, not the acquired data.
            set;
        }
    }
}
