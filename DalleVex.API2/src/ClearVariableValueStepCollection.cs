using System.CodeDom.Compiler;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace DalleVex.API
{
    /// <summary>
    /// Represents a collection of Clear Variable sequence steps.
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ClearVariableValueStepCollection : System.Collections.IEnumerable
    {
        internal readonly IClearVariableValueStepCollection Instance;

        internal ClearVariableValueStepCollection(IClearVariableValueStepCollection instance)
        {
            this.Instance = instance;
        }


        /// <summary>
        /// Returns the number of ClearVariableValueSteps contained in this collection.
        /// </summary>
        public int Count
        {
            get
            {
                return this.Instance.Count;
            }
        }

        /// <summary>
        /// Returns object at the given index
        /// </summary>
        /// <param name="index">Index of the object in the collection</param>
        public ClearVariableValueStep this[int index]
        {
            get
            {
                return new ClearVariableValueStep(this.Instance[index]);
            }
        }

        /// <summary>
        /// Adds a new ClearVariableValueStep to the end of this collection.
        /// </summary>
        public ClearVariableValueStep Add()
        {
            return new ClearVariableValueStep(this.Instance.Add());
        }

        /// <summary>
        /// Returns a System.Collections.IEnumerator that can be used to iterate through this collection.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
