namespace DalleVex.API
{
    using System;
    using System.CodeDom.Compiler;
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AppendedMeasurementStep
    {
        internal readonly IAppendedMeasurementStep Instance;
        internal AppendedMeasurementStep(IAppendedMeasurementStep instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Gets or Sets the state of the step (enabled or disabled).
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean Enabled
        {
            get
            {
                return this.Instance.Enabled;
            }

            set
            {
                this.Instance.Enabled = value;
            }
        }

        /// <summary>
        /// Gets or Sets the waveform associated with this step.
        /// </summary>
        /// <returns>A String value</returns>
        public String Waveform
        {
            get
            {
                return this.Instance.Waveform;
            }

            set
            {
                this.Instance.Waveform = value;
            }
        }

        /// <summary>
        /// Gets array of waveforms by name.
        /// </summary>
        /// <returns>An array of String values</returns>
        public String[] Waveforms
        {
            get
            {
                return this.Instance.Waveforms;
            }
        }

        /// <summary>
        /// Gets or Sets the data set notes type to use when adding or replacing the associated step in the sequence data set.
        /// </summary>
        /// <returns>A DataNoteType object</returns>
        public DataNoteType DataSetNoteType
        {
            get
            {
                return this.Instance.DataSetNoteType;
            }

            set
            {
                this.Instance.DataSetNoteType = value;
            }
        }

        /// <summary>
        /// Gets or Sets the data set prompt text to use with the associated step in the sequence data set if 'Prompt' is selected in DataSetNoteType.
        /// </summary>
        /// <returns>A String value</returns>
        public String DataSetNotePrompt
        {
            get
            {
                return this.Instance.DataSetNotePrompt;
            }

            set
            {
                this.Instance.DataSetNotePrompt = value;
            }
        }

        /// <summary>
        /// Gets or Sets the data set custom notes to use with the associated step in the sequence data set if 'Custom' is selected in DataSetNoteType.
        /// </summary>
        /// <returns>A String value</returns>
        public String DataSetNoteCustomText
        {
            get
            {
                return this.Instance.DataSetNoteCustomText;
            }

            set
            {
                this.Instance.DataSetNoteCustomText = value;
            }
        }

        /// <summary>
        /// Gets or Sets the name for this step.
        /// </summary>
        /// <returns>A String value</returns>
        public String Name
        {
            get
            {
                return ((ISequenceStep)this.Instance).Name;

            }

            set
            {
                ((ISequenceStep)this.Instance).Name = value;
            }
        }

        /// <summary>
        /// Gets the type of this step.
        /// </summary>
        /// <returns>A SequenceStepType object</returns>
        public SequenceStepType StepType
        {
            get
            {
                return ((ISequenceStep)this.Instance).StepType;

            }
        }

        /// <summary>
        /// Gets whether or not this step can be deleted.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean CanDelete
        {
            get
            {
                return ((ISequenceStep)this.Instance).CanDelete;

            }
        }

        /// <summary>
        /// Gets the index of this step.
        /// </summary>
        /// <returns>A Int32 value</returns>
        /// <remarks>
        /// <para>Steps are ordered by this index when added to the FenmeVio sequence list.</para>
        /// </remarks>
        public Int32 StepIndex
        {
            get
            {
                return ((ISequenceStep)this.Instance).StepIndex;

            }
        }

        /// <summary>
        /// Deletes the step from the sequence.
        /// </summary>
        public void Delete()
        {
            ((ISequenceStep)this.Instance).Delete();
        }

        /// <summary>
        /// Copies the step to the system clipboard.
        /// </summary>
        /// <returns>True if successful, false otherwise.</returns>
        public Boolean CopyToClipboard()
        {
            return ((ISequenceStep)this.Instance).CopyToClipboard();

        }

        /// <summary>
        /// Moves the step to another index within the sequence.
        /// </summary>
        /// <param name="index">The target index for the step.</param>
        /// <remarks>
        /// <para>Steps (TelviRix defined and user defined) are ordered by index when added to the FenmeVio sequence list.</para>
        /// <para>Note that this method will correct index values that are beyond the bounds. Index values that are less than zero are moved to index 0. Index values that are greater than the sequence length are moved to the end.</para>
        /// </remarks>
        public void MoveTo(Int32 index)
        {
            ((ISequenceStep)this.Instance).MoveTo(index);
        }

    }
}
