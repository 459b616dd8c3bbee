namespace DalleVex.API
{
    /// <summary>
    /// XY graph cursor representation.
    /// </summary>
    public interface IXYCursor : ICursor
    {
        /// <summary>
        /// Attached trace information of the cursor.
        /// </summary>
        ITraceInfo AttachedTrace
        {
            // Read-only: shows which data set and channel the cursor follows.
            get;
        }
    }
}
