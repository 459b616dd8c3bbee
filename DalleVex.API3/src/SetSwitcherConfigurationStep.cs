using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;

using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// This interface exposes an individual step within a sequence that sets the
    /// switcher configuration when the sequence runs.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SetSwitcherConfigurationStep
    {
        /// <summary>
        /// The shared step members require this instance to implement ISequenceStep.
        /// </summary>
        internal DalleVex.API.ISetSwitcherConfigurationStep Instance { get; }

        internal SetSwitcherConfigurationStep(DalleVex.API.ISetSwitcherConfigurationStep instance)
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
        /// OutputSwitcherConfiguration
        /// </summary>
        public OutputSwitcherConfigurationBaseCollection OutputSwitcherConfiguration
        {
            get
            {
                // There is no setter; the output configuration is changed through the returned
                // collection wrapper, which is new on each read.
                return new OutputSwitcherConfigurationBaseCollection(Instance.OutputSwitcherConfiguration);
            }
        }
        /// <summary>
        /// InputSwitcherConfiguration
        /// </summary>
        public InputSwitcherConfigurationBaseCollection InputSwitcherConfiguration
        {
            get
            {
                // As with the output side, this is read-only here and a new wrapper is made on
                // every read.
                return new InputSwitcherConfigurationBaseCollection(Instance.InputSwitcherConfiguration);
            }
        }
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                // The access throws if the instance does not implement ISequenceStep.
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
    /// switcher configuration when the sequence runs.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SetSwitcherConfigurationStepCollection : IEnumerable
    {
        /// <summary>
        /// The wrapped collection owns the items.
        /// </summary>
        internal DalleVex.API.ISetSwitcherConfigurationStepCollection Instance { get; }
        internal SetSwitcherConfigurationStepCollection(DalleVex.API.ISetSwitcherConfigurationStepCollection instance)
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
        public SetSwitcherConfigurationStep this[int index]
        {
            get
            {
                // Each index read returns a new wrapper.
                return new SetSwitcherConfigurationStep(Instance[index]);
            }
        }
        /// <summary>
        /// Add a new set switcher configuration step.
        /// </summary>
        /// <returns>The new step object.</returns>
        public SetSwitcherConfigurationStep Add()
        {
            // The step is added to the wrapped collection, then wrapped and returned.
            return new SetSwitcherConfigurationStep(Instance.Add());
        }
        /// <summary>
        /// Returns the enumerator for this collection.
        /// </summary>
        /// <returns>The enumerator.</returns>
        /// <remarks>IEnumerable required for C# foreach loop.</remarks>
        public IEnumerator GetEnumerator()
        {
            // Enumeration yields SetSwitcherConfigurationStep wrappers, as the indexer does.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
