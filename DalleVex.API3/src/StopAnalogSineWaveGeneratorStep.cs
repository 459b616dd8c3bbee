using DalleVex.API;
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a step that stops the analog sine wave generator.
    /// The generator may be a source in another measurement, so attempting 
    /// to set the amplitude of the generator would result in an error.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class StopAnalogSineWaveGeneratorStep
    {
        /// <summary>
        /// The wrapper holds no state of its own; every member reads or writes through this inner
        /// object, so two wrappers around the same inner step see each other's changes.
        /// </summary>
        internal IStopAnalogSineWaveGeneratorStep Instance { get; }

        /// <summary>
        /// Internal so that COM clients cannot build a step directly; instances come only from the
        /// collection's indexer or Add.
        /// </summary>
        internal StopAnalogSineWaveGeneratorStep(IStopAnalogSineWaveGeneratorStep instance)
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
            // Read live from the inner step on every call, so the value reflects changes made
            // elsewhere, not a cached copy.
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
            // The index is read at call time, so it changes after MoveTo, Delete or reordering of
            // sibling steps; do not cache it across such calls.
            get { return Instance.StepIndex; }
        }

        /// <summary>
        /// Deletes this step from its parent step collection.
        /// </summary>
        public void Delete()
        {
            // After this call the wrapper still holds the inner step, so later member calls on it
            // act on a step that is no longer in the collection.
            Instance.Delete();
        }

        /// <summary>
        /// Copies this step to the clipboard.
        /// This allows the user to easily paste the step into a different measurement or sequence step collection.
        /// </summary>
        public Boolean CopyToClipboard()
        {
            // The return value comes straight from the inner step and reports whether the copy
            // happened.
            return Instance.CopyToClipboard();
        }

        /// <summary>
        /// Moves this step to a new location in its parent step collection.
        /// This can be used to reorder the steps.
        /// </summary>
        /// <param name="index">The desired index of this step.</param>
        public void MoveTo(Int32 index)
        {
            // The index is passed through unchecked; range handling is left to the inner step.
            Instance.MoveTo(index);
        }
    }
}
