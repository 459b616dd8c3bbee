using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;

using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// This interface exposes an individual step within a sequence that sets the
    /// device delay when the sequence runs.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SetDeviceDelayStep
    {
        /// <summary>
        /// The shared step members need this instance to implement ISequenceStep as well.
        /// </summary>
        internal DalleVex.API.ISetDeviceDelayStep Instance { get; }

        internal SetDeviceDelayStep(DalleVex.API.ISetDeviceDelayStep instance)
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
        /// Settings
        /// </summary>
        public DutDelaySettings Settings
        {
            get
            {
                // The settings have no setter; they are changed through the returned wrapper,
                // which is new on each read.
                return new DutDelaySettings(Instance.Settings);
            }
        }
        /// <summary>
        /// Generator
        /// </summary>
        public DelayGenerator Generator
        {
            get
            {
                // The generator is read-only here as well, and a new DelayGenerator wrapper is
                // made on each read.
                return new DelayGenerator(Instance.Generator);
            }
        }
        /// <summary>
        /// MeasuredChannel
        /// </summary>
        public InputChannelIndex MeasuredChannel
        {
            get
            {
                return (InputChannelIndex)Instance.MeasuredChannel;
            }
            set
            {
                Instance.MeasuredChannel = (DalleVex.API.InputChannelIndex)value;
            }
        }
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                // An instance without ISequenceStep gives a null cast, and this access then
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
    /// device delay when the sequence runs.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SetDeviceDelayStepCollection : IEnumerable
    {
        /// <summary>
        /// Unlike the other step collections, this one has no Add method, so steps cannot be
        /// created through it.
        /// </summary>
        internal DalleVex.API.ISetDeviceDelayStepCollection Instance { get; }
        internal SetDeviceDelayStepCollection(DalleVex.API.ISetDeviceDelayStepCollection instance)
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
        public SetDeviceDelayStep this[int index]
        {
            get
            {
                // Each index read returns a new wrapper.
                return new SetDeviceDelayStep(Instance[index]);
            }
        }
        /// <summary>
        /// Returns the enumerator for this collection.
        /// </summary>
        /// <returns>The enumerator.</returns>
        /// <remarks>IEnumerable required for C# foreach loop.</remarks>
        public IEnumerator GetEnumerator()
        {
            // Enumeration yields SetDeviceDelayStep wrappers, as the indexer does.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
