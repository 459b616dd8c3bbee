using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// A Transducer Input step.
    /// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public sealed class SetTransducerInputStep
	{
        /// <summary>
        /// The wrapped transducer-input step; the members shared by all steps reach it through a
        /// cast to ISequenceStep.
        /// </summary>
        internal DalleVex.API.ISetTransducerInputStep Instance { get; }

		internal SetTransducerInputStep(DalleVex.API.ISetTransducerInputStep instance) { Instance = instance; }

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
        /// Gets or sets Input Connections Microphone instrumentation.
        /// </summary>
        /// <returns>Microphone instrumentation</returns>
        public TransducerMic1 Mic1
        {
            get { return (TransducerMic1)Instance.Mic1; }
            // The setter passes the value straight to the backend, with no check against the other
            // input settings.
            set { Instance.Mic1 = (DalleVex.API.TransducerMic1)value; }
        }

        /// <summary>
        /// Gets or sets Input Connections Microphone instrumentation for the second optional channel.
        /// </summary>
        /// <returns>Microphone instrumentation</returns>
        public TransducerMic2 Mic2
        {
            get { return (TransducerMic2)Instance.Mic2; }
            set { Instance.Mic2 = (DalleVex.API.TransducerMic2)value; }
        }

        /// <summary>
        /// Gets or sets Input Connections Current Sense.
        /// </summary>
        /// <returns>Current Sense</returns>
        public CurrentSense CurrentSense
        {
            get { return (CurrentSense)Instance.CurrentSense; }
            set { Instance.CurrentSense = (DalleVex.API.CurrentSense)value; }
        }

        /// <summary>
        /// Sets Phantom Power via set-up Microphone instrumentation.
        /// </summary>
        /// <returns>Phantom Power Source</returns>
        public bool PhantomPower
        {
            get { return Instance.PhantomPower; }
            // PhantomPower and CcpPower are set on their own; nothing here stops both from being
            // true.
            set { Instance.PhantomPower = value; }
        }

        /// <summary>
        /// Sets Drive CCP via set-up Microphone instrumentation.
        /// </summary>
        /// <returns>CCP Power Source</returns>
        public bool CcpPower
        {
            get { return Instance.CcpPower; }
            set { Instance.CcpPower = value; }
        }

		/// <summary>
		/// Sequence step name. Any name you give the step.
		/// </summary>
		public string Name
		{
			// This cast to ISequenceStep throws InvalidCastException if the backend object does
			// not implement that interface.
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
			// Read from the backend on every call, so the value follows any MoveTo or Delete
			// already done.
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
            // The backend's result is returned unchanged, so false is not turned into an
            // exception.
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
