using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;

using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// This interface exposes the individual step within a sequence that sets the
    /// Aux Control Output when the sequence runs.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SetAuxControlOutputStep
    {
        /// <summary>
        /// The wrapped step also has to implement ISequenceStep, because the shared step members
        /// cast to it.
        /// </summary>
        internal DalleVex.API.ISetAuxControlOutputStep Instance { get; }

        internal SetAuxControlOutputStep(DalleVex.API.ISetAuxControlOutputStep instance)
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
        /// ByteValue
        /// </summary>
        public byte ByteValue
        {
            get
            {
                return Instance.ByteValue;
            }
            set
            {
                Instance.ByteValue = value;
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
        /// Returns the state of the specified Aux Control Output pin
        /// </summary>
        /// <param name="pin">Pin 0-7</param>
        /// <returns>The pin state</returns>
        public AuxControlState GetPinState(int pin)
        {
            // The documented pin range is 0 to 7; this wrapper does no range check, so an
            // out-of-range pin is left to the wrapped step.
            return (AuxControlState)Instance.GetPinState(pin);
        }
        /// <summary>
        /// Sets the state of the specified Aux Control Output pin
        /// </summary>
        /// <param name="pin">Pin 0-7</param>
        /// <param name="pinState">The pin state</param>
        public void SetPinState(int pin, AuxControlState pinState)
        {
            // Each call sets one pin, so setting a whole port takes one call for each pin.
            Instance.SetPinState(pin, (DalleVex.API.AuxControlState)pinState);
        }
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                // The common step members go through an "as" cast, so an instance without
                // ISequenceStep gives a null reference and an exception here.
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
            // The result reports whether the copy happened and comes straight from the wrapped
            // step.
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
    /// This interface exposes the a collection of steps within a sequence that set the
    /// Aux Control Output when the sequence runs.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SetAuxControlOutputStepCollection : IEnumerable
    {
        /// <summary>
        /// The collection holds no items itself; each indexer read builds a new step wrapper around
        /// the wrapped item.
        /// </summary>
        internal DalleVex.API.ISetAuxControlOutputStepCollection Instance { get; }
        internal SetAuxControlOutputStepCollection(DalleVex.API.ISetAuxControlOutputStepCollection instance)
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
        public SetAuxControlOutputStep this[int index]
        {
            get
            {
                // Each read returns a new wrapper, so the same index read twice gives two
                // different objects over one step.
                return new SetAuxControlOutputStep(Instance[index]);
            }
        }
        /// <summary>
        /// Add a new set aux control step.
        /// </summary>
        /// <returns>The new step object.</returns>
        public SetAuxControlOutputStep Add()
        {
            // The step is created in the wrapped collection first, then wrapped, so Count includes
            // it once this returns.
            return new SetAuxControlOutputStep(Instance.Add());
        }
        /// <summary>
        /// Returns the enumerator for this collection.
        /// </summary>
        /// <returns>The enumerator.</returns>
        /// <remarks>IEnumerable required for C# foreach loop.</remarks>
        public IEnumerator GetEnumerator()
        {
            // Enumeration yields SetAuxControlOutputStep wrappers, as the indexer does.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
