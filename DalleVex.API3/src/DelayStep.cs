using API = DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// A Delay Step in a sequence
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DelayStep
    {
        /// <summary>
        /// The step's state lives in this inner object, and a wrapper still refers to it after
        /// Delete is called.
        /// </summary>
        internal API.IDelayStep Instance { get; }

        internal DelayStep(API.IDelayStep instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Forwarded as a plain double; units and range are not enforced by the wrapper.
        /// </summary>
        public double Delay
        {
            get => Instance.Delay;
            set => Instance.Delay = value;
        }

        /// <summary>
        /// Sets whether this step is enabled in the sequence; the value is forwarded as given.
        /// </summary>
        public bool Enabled
        {
            get => Instance.Enabled;
            set => Instance.Enabled = value;
        }

        /// <summary>Gets or sets the name of the step. This is the string that appears in the sequence list</summary>
        public string Name
        {
            get => Instance.Name;
            set => Instance.Name = value;
        }

        /// <summary>Gets the type of the step.</summary>
        public SequenceStepType StepType => (SequenceStepType)Instance.StepType;

        /// <summary>Gets whether or not the step can be deleted</summary>
        public bool CanDelete => Instance.CanDelete;

        /// <summary>Gets the index of this step.</summary>
        public int StepIndex => Instance.StepIndex;

        /// <summary>
        /// Deletes the step from it's containing sequence.
        /// </summary>
        public void Delete() => Instance.Delete();

        /// <summary>
        /// Copies the step to the clipboard.
        /// </summary>
        /// <returns>true if the copy is successful.</returns>
        public bool CopyToClipboard() => Instance.CopyToClipboard();

        /// <summary>
        /// Moves the step to a targeted position in the sequence.
        /// </summary>
        /// <param name="index">The step to move to. If the index is greater than the last step in the sequence, it will be moved to the last step.</param>
        public void MoveTo(int index) => Instance.MoveTo(index);
    }
}
