using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// A Vdd Output step.
    /// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public sealed class SetVddOutputStep
	{
        /// <summary>
        /// The wrapped PDM VDD step; the members shared by all steps go through ISequenceStep.
        /// </summary>
        internal DalleVex.API.ISetVddOutputStep Instance { get; }

		internal SetVddOutputStep(DalleVex.API.ISetVddOutputStep instance) { Instance = instance; }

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
        /// Gets or sets PDM VDD enable.
        /// </summary>
        /// <returns>PDM VDD enable</returns>
        public bool VddOn
        {
            get { return Instance.VddOn; }
            // VddOn and VddLevel are stored separately, so a level can be set while VDD is off.
            set { Instance.VddOn = value; }
        }

        /// <summary>
        /// Gets or sets PDM VDD voltage.
        /// </summary>
        /// <returns>PDM VDD voltage</returns>
        public double VddLevel
        {
            get { return Instance.VddLevel; }
            // No range check in the wrapper; the backend decides which voltages it accepts.
            set { Instance.VddLevel = value; }
        }

        /// <summary>
        /// Gets or sets PDM VDD module.
        /// </summary>
        /// <returns>PDM VDD module</returns>
        public PdmVddSelection Module
        {
            get { return (PdmVddSelection)Instance.Module; }
            // Module is passed through with no check against VddLevel.
            set { Instance.Module = (DalleVex.API.PdmVddSelection)value; }
        }

		/// <summary>
		/// Vdd step name. Any name you give the Vdd step.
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
