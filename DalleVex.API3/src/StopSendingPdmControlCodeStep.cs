using DalleVex.API;
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a step that stops sending the PDM control code.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class StopSendingPdmControlCodeStep
    {
        /// <summary>
        /// All state lives in this inner step; the wrapper only forwards calls to it.
        /// </summary>
        internal IStopSendingPdmControlCodeStep Instance { get; }

        /// <summary>
        /// Internal so that steps reach COM clients only through the collection's indexer or Add.
        /// </summary>
        internal StopSendingPdmControlCodeStep(IStopSendingPdmControlCodeStep instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ISequenceStep"/> is enabled.
        /// When a step is enabled, it will be executed when its parent SequenceMeasurement is executed.
        /// When a step is disabled, it will be skipped when its parent SequenceMeasurement is executed.
        /// </summary>
        /// <value>
        /// <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets the name of this <see cref="ISequenceStep" />.
        /// </summary>
        /// <value>
        /// The name of this <see cref="ISequenceStep" />.
        /// </value>
        public String Name
        {
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }

        /// <summary>
        /// Gets the <see cref="SequenceStepType" /> of this <see cref="ISequenceStep" />.
        /// </summary>
        /// <value>
        /// The <see cref="SequenceStepType" /> of this <see cref="ISequenceStep" />.
        /// </value>
        public SequenceStepType StepType
        {
            get { return (SequenceStepType)Instance.StepType; }
        }

        /// <summary>
        /// Gets a value indicating whether this step can be deleted.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can be deleted; otherwise, <c>false</c>.
        /// </value>
        public Boolean CanDelete
        {
            get { return Instance.CanDelete; }
        }

        /// <summary>
        /// Gets the location of this step in its parent step collection.
        /// </summary>
        /// <value>
        /// The location of this step in its parent step collection.
        /// </value>
        public Int32 StepIndex
        {
            // Read at call time; after MoveTo or Delete on any step in the same collection the
            // value can differ.
            get { return Instance.StepIndex; }
        }

        /// <summary>
        /// Deletes this step from its parent step collection.
        /// </summary>
        public void Delete()
        {
            // The wrapper keeps its inner reference after deletion, so further calls act on a step
            // that has been removed.
            Instance.Delete();
        }

        /// <summary>
        /// Copies this step to the clipboard.
        /// This allows the user to easily paste the step into a different measurement or sequence step collection.
        /// </summary>
        public Boolean CopyToClipboard()
        {
            return Instance.CopyToClipboard();
        }

        /// <summary>
        /// Moves this step to a new location in its parent step collection.
        /// This can be used to reorder the steps.
        /// </summary>
        /// <param name="index">The desired index of this step.</param>
        public void MoveTo(Int32 index)
        {
            // The index goes to the inner step unchecked; out-of-range handling is left to it.
            Instance.MoveTo(index);
        }
    }
}
