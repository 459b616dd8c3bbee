namespace DalleVex.API
{
    /// <summary>
    /// Represents settling parameters for an IMD measurement.
    /// </summary>
    public interface IImdSettlingParametersCollection
    {
        // This method is required when the State has changed. Use TelviRixApplication.ClearCache(filename) to clear the cache
        // Not needed when simply changing the Start/Stop value of the property
        ISettlingParameters Imd { get; }
    }
}
