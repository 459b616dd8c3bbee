using System.Collections;

namespace DalleVex.API {

  /// <summary>
  /// Provides access to a collection of xy distortion traces of a filter.
  /// </summary>
  public interface IXYLevelAndDistortionDataTraceCollection : IDerivedDataTraceCollection, IEnumerable {
    /// <summary>
    /// Gets the distortion trace at the specified index.
    /// </summary>
    /// <param name="index">The index of the trace.</param>
    IXYLevelAndDistortionDataTrace this[int index] { get; }

    /// <summary>
    /// Adds a new distortion trace to the collection.
    /// </summary>
    /// <returns>The new distortion trace added to the collection.</returns>
    IXYLevelAndDistortionDataTrace Add();
  }
}
