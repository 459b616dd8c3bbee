namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class HspAudioGatewayATCommandStep
    {
        internal readonly IHspAudioGatewayATCommandStep Instance;

        internal HspAudioGatewayATCommandStep(IHspAudioGatewayATCommandStep instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Enable/Disable this sequence step.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return ((IATCommandStep)Instance).Enabled;
            }
            set
            {
                ((IATCommandStep)Instance).Enabled = value;
            }
        }
        public string ATCommand
        {
            get
            {
                return ((IATCommandStep)Instance).ATCommand;
            }
            set
            {
                ((IATCommandStep)Instance).ATCommand = value;
            }
        }
        /// <summary>
        /// Gets or sets the delay, in seconds, that this step will subject itself to.
        /// </summary>
        public double Delay
        {
            get
            {
                return ((IATCommandStep)Instance).Delay;
            }
            set
            {
                ((IATCommandStep)Instance).Delay = value;
            }
        }
        /// <summary>
        /// Gets or sets wait state (None, OK or Ready) of the AT command.
        /// </summary>
        public BluetoothAtCommandWait Wait
        {
            get
            {
                return ((IATCommandStep)Instance).Wait;
            }
            set
            {
                ((IATCommandStep)Instance).Wait = value;
            }
        }
        /// <summary>
        /// Gets or sets the name of this step. The name by default contains information about the sequence step type or about the measurement or function the step represents.
        /// </summary>
        public string Name
        {
            get
            {
                return ((ISequenceStep)Instance).Name;
            }
            set
            {
                ((ISequenceStep)Instance).Name = value;
            }
        }
        /// <summary>
        /// Gets the sequence step type.
        /// </summary>
        public SequenceStepType StepType
        {
            get
            {
                return ((ISequenceStep)Instance).StepType;
            }
        }
        /// <summary>
        /// Returns whether the sequence step can be deleted or not.
        /// </summary>
        public bool CanDelete
        {
            get
            {
                return ((ISequenceStep)Instance).CanDelete;
            }
        }
        /// <summary>
        /// Gets the index of this sequence step within the sequence list.
        /// </summary>
        public int StepIndex
        {
            get
            {
                return ((ISequenceStep)Instance).StepIndex;
            }
        }
        /// <summary>
        /// Deletes this sequence step if possible.
        /// </summary>
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }
        /// <summary>
        /// Copies the sequence step to the clipboard.
        /// </summary>
        public bool CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }
        /// <summary>
        /// Moves the step to the specified position within the sequence
        /// </summary>
        /// <param name="index">Index in the sequence where the step is to be moved. A value of -1 means move the step to the end.</param>
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
    }
}
