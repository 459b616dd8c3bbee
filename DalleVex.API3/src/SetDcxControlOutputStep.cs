using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;

using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// This interface exposes an individual step within a sequence that sets the
    /// DCX control output when the sequence runs.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SetDcxControlOutputStep
    {
        /// <summary>
        /// The shared step members cast this instance to ISequenceStep, so it has to implement that
        /// interface.
        /// </summary>
        internal DalleVex.API.ISetDcxControlOutputStep Instance { get; }

        internal SetDcxControlOutputStep(DalleVex.API.ISetDcxControlOutputStep instance)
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
        public DcxPort Port
        {
            get
            {
                // The port is passed through with no check.
                return (DcxPort)Instance.Port;
            }
            set
            {
                Instance.Port = (DalleVex.API.DcxPort)value;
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
        /// Returns the state of the specified DCX Control Output pin
        /// </summary>
        /// <param name="pin">Pin 0-9</param>
        /// <returns>The pin state</returns>
        public AuxControlState GetPinState(int pin)
        {
            // The documented pin range here is 0 to 9, unlike the Aux step's 0 to 7; neither range
            // is enforced in this wrapper.
            return (AuxControlState)Instance.GetPinState(pin);
        }
        /// <summary>
        /// Sets the state of the specified DCX Control Output pin
        /// </summary>
        /// <param name="pin">Pin 0-9</param>
        /// <param name="pinState">The pin state</param>
        public void SetPinState(int pin, AuxControlState pinState)
        {
            // Each call sets one pin, and a bad index is left to the wrapped step.
            Instance.SetPinState(pin, (DalleVex.API.AuxControlState)pinState);
        }
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                // An instance without ISequenceStep makes the cast null, and this access then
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
    /// DCX control output when the sequence runs.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SetDcxControlOutputStepCollection : IEnumerable
    {
        /// <summary>
        /// Count and item order come from the wrapped collection.
        /// </summary>
        internal DalleVex.API.ISetDcxControlOutputStepCollection Instance { get; }
        internal SetDcxControlOutputStepCollection(DalleVex.API.ISetDcxControlOutputStepCollection instance)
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
        public SetDcxControlOutputStep this[int index]
        {
            get
            {
                // Each access gives a new wrapper over the same underlying step.
                return new SetDcxControlOutputStep(Instance[index]);
            }
        }
        /// <summary>
        /// Add a new set DCX control step.
        /// </summary>
        /// <returns>The new step object.</returns>
        public SetDcxControlOutputStep Add()
        {
            // The new step exists in the wrapped collection before it is wrapped and returned.
            return new SetDcxControlOutputStep(Instance.Add());
        }
        /// <summary>
        /// Returns the enumerator for this collection.
        /// </summary>
        /// <returns>The enumerator.</returns>
        /// <remarks>IEnumerable required for C# foreach loop.</remarks>
        public IEnumerator GetEnumerator()
        {
            // Enumeration yields SetDcxControlOutputStep wrappers, as the indexer does.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
