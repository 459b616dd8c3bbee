namespace DalleVex.FenmeVio.UserModel.Reports
{
    #region Using directives

    using System;
    using System.Collections;
    using System.Collections.Generic;

    using DalleVex.Common;

    #endregion

    /// <summary>
    /// Class that represents a set of ReportSections. For use by "WorkspaceServices.Report.Report"
    /// </summary>
    public class ReportSectionCollection
    {
        #region Data members
        /// <summary>
        /// Derives from MarshalByRefObject so it can be used across AppDomain boundaries by
        /// reference. It reads the collection live, so a change during enumeration shifts which
        /// item is returned.
        /// </summary>
        private class Enumerator : MarshalByRefObject, IEnumerator
        {
            #region Constructors and Destructors

            #region Public constructors

            public Enumerator(ReportSectionCollection collection)
            {
                this.collection = collection;
            }

            #endregion


            #endregion

            #region Public methods

            public object Current
            {
                get
                {
                    // Before the first MoveNext or after the end, Current throws, as the
                    // IEnumerator contract requires.
                    if (index >= 0 && index < collection.Count)
                    {
                        return collection[index];
                    }
                    throw new System.InvalidOperationException();
                }
            }

            public bool MoveNext()
            {
                ++index;
                return index < collection.Count;
            }

            public void Reset()
            {
                index = -1;
            }

            #endregion

            #region Private fields

            readonly ReportSectionCollection collection;

            int index = -1;

            #endregion
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Clears the ReportSectionCollection
        /// </summary>
        public void Clear()
        {
            // Clearing disposes every section, so callers must not keep using sections they
            // obtained earlier.
            foreach (ReportSection section in sections)
            {
                section.Dispose();
            }

            sections.Clear();
        }

        /// <summary>
        /// Adds a ReportSection to the collection
        /// </summary>
        /// <param name="section">The ReportSection to add</param>
        public void AddSection(ReportSection section)
        {
            sections.Add(section);
        }

        /// <summary>
        /// Gets the section at the specified index. Returns null if the collection does not contain an item at the specified index.
        /// </summary>
        /// <param name="index">The index of the item to find</param>
        /// <returns></returns>
        public ReportSection this[string index]
        {
            get
            {
                // Duplicate titles return the first match. Only the indexers and Count take the
                // lock; Add, Remove, Clear and FindByTag do not.
                lock (this)
                {
                    foreach (ReportSection section in sections)
                    {
                        if (section.Title == index)
                        {
                            return section;
                        }
                    }

                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the section at the specified index. Returns null if the collection does not contain an item at the specified index.
        /// </summary>
        /// <param name="index">The index of the item to find</param>
        /// <returns></returns>
        public ReportSection this[int index]
        {
            get
            {
                lock (this)
                {
                    // An out-of-range index returns null instead of throwing.
                    if (index < sections.Count && index >= 0)
                    {
                        return sections[index];
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// Finds a section in the ReportSectionCollection by its Tag object
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public ReportSection FindByTag(object tag)
        {
            foreach (ReportSection section in sections)
            {
                // Matches by reference equality on the tag, not by Equals.
                if (section.Tag == tag)
                {
                    return section;
                }
            }
            return null ;
        }

        /// <summary>
        /// Gets the number of items in the section collection.
        /// </summary>
        public int Count
        {
            get
            {
                lock (this)
                {
                    return sections.Count;
                }
            }
        }

        /// <summary>
        /// Removes the specified section from the ReportSectionCollection
        /// </summary>
        /// <param name="section"></param>
        public void Remove(ReportSection section)
        {
            sections.Remove(section);
        }

        /// <summary>
        /// Gets the enumerator for iterating over the sections.
        /// </summary>
        /// <returns>The iteration enumerator</returns>
        public IEnumerator GetEnumerator()
        {
            return new Enumerator(this);
        }

        #endregion

        #region Private fields

        private readonly List<ReportSection> sections = new List<ReportSection>();

        #endregion
    }
}
