namespace DalleVex.FenmeVio.Graphs
{
    /// <summary>
    /// The display of a compare-bitstream result: the graph of the bitstream comparison (its two
    /// sync cursors and the meter of mismatched frames) with the result's legend and settings.
    /// </summary>
    internal class CompareBitstreamControl : GraphControl
    {
        protected override Graph CreateGraph()
        {
            return new CompareBitstreamGraph();
        }
    }
}
