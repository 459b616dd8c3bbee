using DalleVex.API.Attributes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// A collection of <see cref="IProjectItem">Project Items</see>
    /// </summary>
    public interface IProjectItemCollection : IEnumerable
    {
        /// <summary>
        /// How many items are in the collection
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets an item from the collection specified by index
        /// </summary>
        /// <param name="index">Index of the item to retrieve</param>
        /// <returns>The item at the specified index</returns>
        IProjectItem this[int index] { get; }
        /// <summary>
        /// Gets an item from the collection specified by file name
        /// </summary>
        /// <param name="index">Name of the item to retrieve</param>
        /// <returns>The item at the specified index</returns>
        IProjectItem this[string index] { get; }
        /// <summary>
        /// Bulk deletes all the items that are not referenced by any graph or sequence step
        /// </summary>
        void DeleteAllUnusedItems();
    }
}
