namespace DalleVex.API
{
    /// <summary>
    /// Time domain XY graph representation with source channel.
    /// </summary>
    public interface ITimeDomainWithSourceChannel : ITimeDomainXYGraph
    {
        /// <summary>
        /// Source channel.
        /// </summary>
        OutputChannelIndex SourceChannel
        {
            get;
            // An output channel index, unlike the input channel indexes used by most graphs.
            set;
        }
    }
}
