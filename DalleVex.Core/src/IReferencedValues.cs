namespace DalleVex.Core
{
    /// <summary>
    /// The references that relative units (dBr, dBm, W, dBSPL, digital dBr) are computed from.
    /// UnitServices reads them when it converts to or from such a unit; the conversion helpers are
    /// extension methods on this interface (refs.GetDouble(...), refs.GetString(...)).
    /// </summary>
    public interface IReferencedValues
    {
        /// <summary>
        /// Gets a reference value and the unit it is held in; false when it is not set.
        /// </summary>
        bool TryGetReference(ReferenceID id, out double value, out Unit unit);
    }
}
