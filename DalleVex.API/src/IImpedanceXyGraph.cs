namespace DalleVex.API
{
    /// <summary>
    /// Represents a graph of an impedance signal.
    /// </summary>
    public interface IImpedanceXYGraph : IXYGraph, IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport
    {
        /// <summary>
        /// Get or set the Thiele Small plotted data type.
        /// </summary>
        ThieleSmallPlottedDataType Display { get; set; }
    }
}
