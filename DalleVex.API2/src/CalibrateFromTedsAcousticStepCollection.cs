using System.CodeDom.Compiler;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
namespace DalleVex.API
{
    /// <summary>
    /// Represents a collection of Calibrate from TEDS Acoustic sequence steps.
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class CalibrateFromTedsAcousticStepCollection : System.Collections.IEnumerable
    {
        internal readonly ICalibrateFromTedsAcousticStepCollection Instance;

        internal CalibrateFromTedsAcousticStepCollection(ICalibrateFromTedsAcousticStepCollection instance)
        {
            this.Instance = instance;
        }


        /// <summary>
        /// Returns the number of CalibrateFromTedsAcousticSteps contained in this collection.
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
        public CalibrateFromTedsAcousticStep this[int index]
        {
            get
            {
                return new CalibrateFromTedsAcousticStep(this.Instance[index]);
            }
        }

        /// <summary>
        /// Adds a new CalibrateFromTedsAcousticStep to the end of this collection.
        /// </summary>
        public CalibrateFromTedsAcousticStep Add()
        {
            return new CalibrateFromTedsAcousticStep(this.Instance.Add());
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
