using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;

using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// This interface exposes an individual step within a sequence that sets the
    /// DCX DCV output when the sequence runs.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SetDcxDcvOutputStep
    {
        /// <summary>
        /// The shared step members also need this instance to implement ISequenceStep.
        /// </summary>
        internal DalleVex.API.ISetDcxDcvOutputStep Instance { get; }

        internal SetDcxDcvOutputStep(DalleVex.API.ISetDcxDcvOutputStep instance)
        {
            Instance = instance;
        }
        /// <summary>
        /// Delay
        /// </summary>
        public double Delay
        {
            get
            {
                return Instance.Delay;
            }
            set
            {
                Instance.Delay = value;
            }
        }
        /// <summary>
        /// Message
        /// </summary>
        public string Message
        {
            get
            {
                return Instance.Message;
            }
            set
            {
                Instance.Message = value;
            }
        }
        /// <summary>
        /// Port
        /// </summary>
        public DcxDcvChannel Port
        {
            get
            {
                // Port is typed DcxDcvChannel, not DcxPort as on the control output step.
                return (DcxDcvChannel)Instance.Port;
            }
            set
            {
                Instance.Port = (DalleVex.API.DcxDcvChannel)value;
            }
        }
        /// <summary>
        /// Level
        /// </summary>
        public double Level
        {
            get
            {
                // The level is a bare double with no unit or range check here; any limits are set
                // by the wrapped step.
                return Instance.Level;
            }
            set
            {
                Instance.Level = value;
            }
        }
        /// <summary>
        /// VoltState
        /// </summary>
        public bool VoltState
        {
            get
            {
                return Instance.VoltState;
            }
            set
            {
                Instance.VoltState = value;
            }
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
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                // The cast yields null for an instance without ISequenceStep, and the access then
                // throws.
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
    /// DCX DCV output when the sequence runs.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SetDcxDcvOutputStepCollection : IEnumerable
    {
        /// <summary>
        /// This is a thin pass-through; the wrapped collection owns the items.
        /// </summary>
        internal DalleVex.API.ISetDcxDcvOutputStepCollection Instance { get; }
        internal SetDcxDcvOutputStepCollection(DalleVex.API.ISetDcxDcvOutputStepCollection instance)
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
        public SetDcxDcvOutputStep this[int index]
        {
            get
            {
                // Every read makes a new wrapper.
                return new SetDcxDcvOutputStep(Instance[index]);
            }
        }
        /// <summary>
        /// Add a new set DCX DCV output step.
        /// </summary>
        /// <returns>The new step object.</returns>
        public SetDcxDcvOutputStep Add()
        {
            // Add goes through the wrapped collection and returns the new step wrapped.
            return new SetDcxDcvOutputStep(Instance.Add());
        }
        /// <summary>
        /// Returns the enumerator for this collection.
        /// </summary>
        /// <returns>The enumerator.</returns>
        /// <remarks>IEnumerable required for C# foreach loop.</remarks>
        public IEnumerator GetEnumerator()
        {
            // Enumeration yields SetDcxDcvOutputStep wrappers, as the indexer does.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
