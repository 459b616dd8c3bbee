using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// A sequence step element that is created while you or user scripts are enumerating through the TelviRix Measurement Tree.
    /// </summary>
    public interface IRefreshDefinedResultsStep : ISequenceStep
    {
        /// <summary>
        /// Gets or sets whether this sequence step will be executed during a sequence
        /// </summary>
        bool Enabled { get; set; }


    }

}
