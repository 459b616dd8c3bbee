/*
 * Wraps an IProjectItemCollection for COM callers, handing out a new ProjectItem wrapper around
 * each item the inner collection returns, whether looked up by position or by string key.
 */
using System.Collections;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ProjectItemCollection : IEnumerable
    {
        internal IProjectItemCollection Instance { get; }

        internal ProjectItemCollection(IProjectItemCollection instance)
        {
            Instance = instance;
        }

        public int Count => Instance.Count;

        /// <summary>
        /// Each read builds a fresh wrapper, so two reads of the same index give distinct objects
        /// over the inner item.
        /// </summary>
        public ProjectItem this[int index] => new ProjectItem(Instance[index]);

        public ProjectItem this[string index] => new ProjectItem(Instance[index]);

        public void DeleteAllUnusedItems()
        {
            Instance.DeleteAllUnusedItems();
        }

        /// <summary>
        /// Enumerates through the int indexer, so callers get ProjectItem wrappers as the indexers
        /// return.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // Count is fetched from the inner collection again before each step, so deleting items
            // mid-loop ends it sooner.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
