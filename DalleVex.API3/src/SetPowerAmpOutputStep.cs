using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;

using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// This interface exposes an individual step within a sequence that sets the
    /// power amplifier output when the sequence runs.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SetPowerAmpOutputStep
    {
        /// <summary>
        /// The shared step members require this instance to implement ISequenceStep.
        /// </summary>
        internal DalleVex.API.ISetPowerAmpOutputStep Instance { get; }

        internal SetPowerAmpOutputStep(DalleVex.API.ISetPowerAmpOutputStep instance)
        {
            Instance = instance;
        }
        /// <summary>
        /// Enabled
        /// </summary>
        public bool Enabled
        {
            get
            {
                return Instance.Enabled;
            }
            set
            {
                Instance.Enabled = value;
            }
        }
        /// <summary>
        /// Output
        /// </summary>
        public PowerAmplifierOutput Output
        {
            get
            {
                // The output is passed through with no check.
                return (PowerAmplifierOutput)Instance.Output;
            }
            set
            {
                Instance.Output = (DalleVex.API.PowerAmplifierOutput)value;
            }
        }
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                // A failed "as" cast gives null, and this access then throws.
                return (Instance as ISequenceStep).Name;
            }
            set
            {
                (Instance as ISequenceStep).Name = value;
            }
        }
        /// <summary>
        /// StepType
        /// </summary>
        public SequenceStepType StepType
        {
            get
            {
                return (SequenceStepType)(Instance as ISequenceStep).StepType;
            }
        }
        /// <summary>
        /// CanDelete
        /// </summary>
        public bool CanDelete
        {
            get
            {
                return (Instance as ISequenceStep).CanDelete;
            }
        }
        /// <summary>
        /// StepIndex
        /// </summary>
        public int StepIndex
        {
            get
            {
                return (Instance as ISequenceStep).StepIndex;
            }
        }
        /// <summary>
        /// Delete a step in a sequence.
        /// </summary>
        public void Delete()
        {
            (Instance as ISequenceStep).Delete();
        }
        /// <summary>
        /// Copy a step in the sequence list to the clipboard.
        /// </summary>
        /// <returns>True if the step was copied.</returns>
        public bool CopyToClipboard()
        {
            return (Instance as ISequenceStep).CopyToClipboard();
        }
        /// <summary>
        /// MoveTo
        /// </summary>
        /// <param name="index">The index into the list to move to</param>
        public void MoveTo(int index)
        {
            (Instance as ISequenceStep).MoveTo(index);
        }

    }
    /// <summary>
    /// This interface exposes a collection of steps within a sequence that set the
    /// power amplifier output when the sequence runs.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SetPowerAmpOutputStepCollection : IEnumerable
    {
        /// <summary>
        /// The wrapped collection owns the items.
        /// </summary>
        internal DalleVex.API.ISetPowerAmpOutputStepCollection Instance { get; }
        internal SetPowerAmpOutputStepCollection(DalleVex.API.ISetPowerAmpOutputStepCollection instance)
        {
            Instance = instance;
        }
        /// <summary>
        /// Count
        /// </summary>
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }
        /// <summary>
        /// Returns the specified step in the collection
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>Returns the specified step in the collection</returns>
        public SetPowerAmpOutputStep this[int index]
        {
            get
            {
                // Each access makes a new wrapper over the indexed step.
                return new SetPowerAmpOutputStep(Instance[index]);
            }
        }
        /// <summary>
        /// Add a new set power amp output step.
        /// </summary>
        /// <returns>The new step object.</returns>
        public SetPowerAmpOutputStep Add()
        {
            // Add creates the step in the wrapped collection and returns it wrapped.
            return new SetPowerAmpOutputStep(Instance.Add());
        }
        /// <summary>
        /// Returns the enumerator for this collection.
        /// </summary>
        /// <returns>The enumerator.</returns>
        /// <remarks>IEnumerable required for C# foreach loop.</remarks>
        public IEnumerator GetEnumerator()
        {
            // Enumeration yields SetPowerAmpOutputStep wrappers, as the indexer does.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
