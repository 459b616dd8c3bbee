namespace DalleVex.API
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AppendedMeasurementStepCollection : System.Collections.IEnumerable
    {
        internal readonly IAppendedMeasurementStepCollection Instance;
        internal AppendedMeasurementStepCollection(IAppendedMeasurementStepCollection instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Gets the count of appended measurement steps in the collection.
        /// </summary>
        /// <value>A int value</value>
        /// <returns>A Int32 value</returns>
        public Int32 Count
        {
            get
            {
                return this.Instance.Count;
            }
        }

        /// <summary>
        /// Allows the user to index the collection.
        /// </summary>
        /// <param name="index">The collection index.</param>
        /// <returns>A AppendedMeasurementStep object</returns>
        public AppendedMeasurementStep this[Int32 index]
        {
            get
            {
                return new AppendedMeasurementStep(this.Instance[index]);
            }
        }

        /// <summary>
        /// Adds a new appended measurement step.
        /// </summary>
        /// <returns>A AppendedMeasurementStep object</returns>
        /// <remarks>This steps initial properties can then be set per the user's intent.</remarks>
        public AppendedMeasurementStep Add()
        {
            return new AppendedMeasurementStep(this.Instance.Add());
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.  This method is not intended to be used directly from code.
        /// </summary>
        /// <value>An IEnumerator object</value>
        /// <returns>A IEnumerator object</returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];

        }

    }
}
