using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;

using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// This interface exposes an individual step within a sequence that sets the
    /// headphone amplifier output when the sequence runs.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SetHeadphoneAmpOutputStep
    {
        /// <summary>
        /// The shared step members cast this instance to ISequenceStep.
        /// </summary>
        internal DalleVex.API.ISetHeadphoneAmpOutputStep Instance { get; }

        internal SetHeadphoneAmpOutputStep(DalleVex.API.ISetHeadphoneAmpOutputStep instance)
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
        public HeadphoneAmplifierOutput Output
        {
            get
            {
                // The output is passed through with no check.
                return (HeadphoneAmplifierOutput)Instance.Output;
            }
            set
            {
                Instance.Output = (DalleVex.API.HeadphoneAmplifierOutput)value;
            }
        }
        /// <summary>
        /// ImpedanceSenseChannel
        /// </summary>
        public AmplifierSenseChannel ImpedanceSenseChannel
        {
            get
            {
                // The sense channel is set separately from Output, and the two are not
                // cross-checked here.
                return (AmplifierSenseChannel)Instance.ImpedanceSenseChannel;
            }
            set
            {
                Instance.ImpedanceSenseChannel = (DalleVex.API.AmplifierSenseChannel)value;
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
    /// headphone amplifier output when the sequence runs.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SetHeadphoneAmpOutputStepCollection : IEnumerable
    {
        /// <summary>
        /// The wrapped collection owns the steps and their order.
        /// </summary>
        internal DalleVex.API.ISetHeadphoneAmpOutputStepCollection Instance { get; }
        internal SetHeadphoneAmpOutputStepCollection(DalleVex.API.ISetHeadphoneAmpOutputStepCollection instance)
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
        public SetHeadphoneAmpOutputStep this[int index]
        {
            get
            {
                // Each index read makes a new wrapper.
                return new SetHeadphoneAmpOutputStep(Instance[index]);
            }
        }
        /// <summary>
        /// Add a new set headphone amp output step.
        /// </summary>
        /// <returns>The new step object.</returns>
        public SetHeadphoneAmpOutputStep Add()
        {
            // The new step is added to the wrapped collection before it is returned.
            return new SetHeadphoneAmpOutputStep(Instance.Add());
        }
        /// <summary>
        /// Returns the enumerator for this collection.
        /// </summary>
        /// <returns>The enumerator.</returns>
        /// <remarks>IEnumerable required for C# foreach loop.</remarks>
        public IEnumerator GetEnumerator()
        {
            // Enumeration yields SetHeadphoneAmpOutputStep wrappers, as the indexer does.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
