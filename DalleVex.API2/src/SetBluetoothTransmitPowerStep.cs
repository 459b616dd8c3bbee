namespace DalleVex.API
{
    /// <summary>
    /// The step that sets the Bluetooth transmit output power on the
    /// Bluetooth radio. Higher transmit power means greater range, but also more
    /// radio interference. Lower transmit power means less radio interference, but
    /// also lower range.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SetBluetoothTransmitPowerStep
    {
        internal readonly ISetBluetoothTransmitPowerStep Instance;
        internal SetBluetoothTransmitPowerStep(ISetBluetoothTransmitPowerStep instance)
        {
            Instance = instance;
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

        /// <returns/>
        public BluetoothTransmitPower Power
        {
            get
            {
                return Instance.Power;
            }
            set
            {
                Instance.Power = value;
            }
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
    /// Collection of set Bluetooth transmit power steps.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SetBluetoothTransmitPowerStepCollection : System.Collections.IEnumerable
    {
        internal readonly ISetBluetoothTransmitPowerStepCollection Instance;
        internal SetBluetoothTransmitPowerStepCollection(ISetBluetoothTransmitPowerStepCollection instance)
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
        public SetBluetoothTransmitPowerStep this[int index]
        {
            get
            {
                return new SetBluetoothTransmitPowerStep(Instance[index]);
            }
        }

        /// <summary>
        /// Creates a new step of this type.
        /// </summary>
        public SetBluetoothTransmitPowerStep Add()
        {
            return new SetBluetoothTransmitPowerStep(Instance.Add());
        }

        /// <returns/>
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
