namespace DalleVex.API
{
    /// <summary>
    /// The step which sets the AUX control output, making the output level
    /// and the direction bit for each of the 8 bits highly configurable.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SetAuxControlOutputStep
    {
        internal readonly ISetAuxControlOutputStep Instance;
        internal SetAuxControlOutputStep(ISetAuxControlOutputStep instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Length of time to wait after this step is performed. Measured in
        /// in seconds.
        /// </summary>
        public double Delay
        {
            get
            {
                return Instance.Delay;
            }
            set
            {
                Instance.Delay = value;
            }
        }

        /// <summary>
        /// The message that is given to the user to cause them to set the controls
        /// to whatever this step says.
        /// </summary>
        public string Message
        {
            get
            {
                return Instance.Message;
            }
            set
            {
                Instance.Message = value;
            }
        }

        /// <summary>
        /// Control byte value.
        /// </summary>
        public byte ByteValue
        {
            get
            {
                return Instance.ByteValue;
            }
            set
            {
                Instance.ByteValue = value;
            }
        }

        /// <returns/>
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
        /// Gets the state of the specified pin.
        /// </summary>
        /// <param name="pin">The 0-based pin index</param>
        /// <returns>The state of the pin.</returns>
        public AuxControlState GetPinState(int pin)
        {
            return Instance.GetPinState(pin);
        }

        /// <summary>
        /// Sets the state of the specified pin.
        /// </summary>
        /// <param name="pin">The 0-based pin index</param>
        /// <param name="pinState">The new pin state.</param>
        public void SetPinState(int pin, AuxControlState pinState)
        {
            Instance.SetPinState(pin, pinState);
        }

        /// <summary>
        /// Step description shown to the user. This contains the defined step
        /// name if it has been explicitly defined, or a description of the
        /// step contents if it was not.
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
        /// The type of sequence step.
        /// </summary>
        public SequenceStepType StepType
        {
            get
            {
                return ((ISequenceStep)Instance).StepType;
            }
        }

        /// <summary>
        /// False if the step does not support deletion.
        /// </summary>
        public bool CanDelete
        {
            get
            {
                return ((ISequenceStep)Instance).CanDelete;
            }
        }

        /// <summary>
        /// Zero-based index of this step within its containing collection
        /// </summary>
        public int StepIndex
        {
            get
            {
                return ((ISequenceStep)Instance).StepIndex;
            }
        }

        /// <summary>
        /// Deletes the step.
        /// </summary>
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }

        /// <summary>
        /// Copies the step to the clipboard. This way it can later be easily
        /// added to some other sequence via PasteStepsFromClipboard(). If the
        /// step may not be copied, false is returned.
        /// </summary>
        /// <returns>
        /// True if the step may be copied.
        /// </returns>
        public bool CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }

        /// <summary>
        /// Moves the step to a given index within its collection. If the step
        /// may not be moved, an exception is thrown. If the step is moved,
        /// all previously-obtained references to the step will become
        /// invalid, and new references should be obtained via
        /// GetAllSteps().
        /// </summary>
        /// <param name="index">The new step index</param>
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
    }

    /// <summary>
    /// Collection of aux control output steps.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SetAuxControlOutputStepCollection : System.Collections.IEnumerable
    {
        internal readonly ISetAuxControlOutputStepCollection Instance;
        internal SetAuxControlOutputStepCollection(ISetAuxControlOutputStepCollection instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Returns the count of overall items.
        /// </summary>
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }

        /// <summary>
        /// Collection index operator which allows enumeration of all the items.
        /// </summary>
        /// <param name="index">The zero-based index.</param>
        /// <returns>The item.</returns>
        public SetAuxControlOutputStep this[int index]
        {
            get
            {
                return new SetAuxControlOutputStep(Instance[index]);
            }
        }

        /// <summary>
        /// Creates a new step of this type.
        /// </summary>
        public SetAuxControlOutputStep Add()
        {
            return new SetAuxControlOutputStep(Instance.Add());
        }

        /// <returns/>
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
