using System;
using System.Collections;
using System.Collections.Generic;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// XY chart data trace collection.
    /// </summary>
    public interface IXYDataTraceCollection : IDerivedDataTraceCollection, IEnumerable
    {
        /// <summary>
        /// Gets the data trace at the specified index.
        /// </summary>
        /// <param name="index">Index of the data trace.</param>
        IXYDataTrace this[int index]
        {
            // Read-only indexer; new traces come from Add.
            get;
        }

        /// <summary>
        /// Adds a new data trace to the collection.
        /// </summary>
        /// <returns>The added data trace.</returns>
        IXYDataTrace Add();
    }
}
