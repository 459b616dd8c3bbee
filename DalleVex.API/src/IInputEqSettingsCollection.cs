namespace DalleVex.API
{
    /// <summary>
    /// Represents a collection of input EQ settings objects.
    /// </summary>
    public interface IInputEqSettingsCollection
    {
        /// <summary>
        /// Gets the number of input EQ settings objects that the collection contains.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets the input EQ settings object at a specified index.
        /// </summary>
        /// <param name="index">Index of input EQ settings object to return</param>
        /// <returns>The input EQ settings object at the specified index</returns>
        DalleVex.API.IInputEqSettings this[int index] { get; }

        /// <summary>
        /// Gets the input EQ settings object for channel by name.
        /// </summary>
        /// <param name="index">Name of input EQ settings object to return</param>
        /// <returns>The input EQ settings object by name</returns>
        DalleVex.API.IInputEqSettings this[DalleVex.API.InputChannelIndex index] { get; }

        /// <summary>
        /// TrackFirst decides whether all entries follow the settings of the first.
        /// </summary>
        bool TrackFirst { get; set; }
    }
}
