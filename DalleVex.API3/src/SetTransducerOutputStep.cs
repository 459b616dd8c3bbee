using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// A Transducer Output step.
    /// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public sealed class SetTransducerOutputStep
	{
        /// <summary>
        /// The wrapped transducer-output step; the members shared by all steps go through
        /// ISequenceStep.
        /// </summary>
        internal DalleVex.API.ISetTransducerOutputStep Instance { get; }

		internal SetTransducerOutputStep(DalleVex.API.ISetTransducerOutputStep instance) { Instance = instance; }

        /// <summary>
        /// Gets the enabled state of a step.
        /// </summary>
        /// <returns>enabled state</returns>
        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets low-level DC amplifier.
        /// </summary>
        /// <returns>Amplifier</returns>
        public bool Amplifier1
        {
            get { return Instance.Amplifier1; }
            // Amplifier1 and Amplifier2 are set apart from each other; nothing here links them.
            set { Instance.Amplifier1 = value; }
        }

        /// <summary>
        /// Gets or sets low-level DC amplifier.
        /// </summary>
        /// <returns>Amplifier</returns>
        public bool Amplifier2
        {
            get { return Instance.Amplifier2; }
            set { Instance.Amplifier2 = value; }
        }

		/// <summary>
		/// Transducer step name. Any name you give the step.
		/// </summary>
		public string Name
		{
			// This cast throws InvalidCastException if the backend object does not implement
			// ISequenceStep.
			get { return ((DalleVex.API.ISequenceStep)Instance).Name; }
			set { ((DalleVex.API.ISequenceStep)Instance).Name = value; }
		}

		/// <summary>
		/// Gets the sequence step type.
		/// </summary>
		public SequenceStepType StepType
		{
			get { return (SequenceStepType)((DalleVex.API.ISequenceStep)Instance).StepType; }
		}

		/// <summary>
		/// Gets indication of whether this step is deletable.
		/// </summary>
		public bool CanDelete
		{
			get { return ((DalleVex.API.ISequenceStep)Instance).CanDelete; }
		}

		/// <summary>
		/// Gets the zero-based index of the step within the sequence
		/// </summary>
		public int StepIndex
		{
			// Read from the backend each time, so it reflects any earlier moves or deletes.
			get { return ((DalleVex.API.ISequenceStep)Instance).StepIndex; }
		}

        /// <summary>
        /// Deletes the step.
        /// </summary>
        public void Delete()
        {
            ((DalleVex.API.ISequenceStep)Instance).Delete();
        }

        /// <summary>
        /// Copies the state of the specified step to the clipboard.
        /// </summary>
        /// <returns>true if the step was copied to the clipboard; otherwise false</returns>
        public bool CopyToClipboard()
        {
            // The backend's result is returned unchanged.
            return ((DalleVex.API.ISequenceStep)Instance).CopyToClipboard();
        }

        /// <summary>
        /// Moves the step to the specified zero-based sequence index.
        /// </summary>
        /// <remarks>This method has no effect if the step cannot be moved to the specified sequence index.</remarks>
        /// <param name="index"> to move the sequence step to</param>
        public void MoveTo(int index)
        {
            ((DalleVex.API.ISequenceStep)Instance).MoveTo(index);
        }
    }
}
