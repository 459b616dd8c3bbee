using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// A meter showing detail for THD+N ratio settings
    /// </summary>
    public interface IReferenceLevelsThdNMeterGraph : IMeterGraph
    {
        /// <summary>
        /// Gets the value of target THD search value
        /// </summary>
        IDoubleSetting TargetDistortion { get; }
    }
}
