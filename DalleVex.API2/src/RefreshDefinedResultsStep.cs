using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>A grouping of properties that provide access to settings and data specific to a "Refresh sequential defined results" sequence step.</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class RefreshDefinedResultsStep 
    {
        internal readonly IRefreshDefinedResultsStep Instance;
        internal RefreshDefinedResultsStep(IRefreshDefinedResultsStep instance) { Instance = instance; }
        /// <summary>Gets or sets a value indicating whether the step is enabled for sequence execution.
        /// If false, this step does not execute when the sequence is run, the step report shows up as grey,
        /// and the step passed value (&lt;see cref="ISequenceStep.Passed"/>) returns True</summary>
        public Boolean Enabled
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
        /// <summary>Gets the name of a sequence step.
        /// the name of the sequence step.</summary>
        public String Name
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
        /// <summary>Gets a value indicating the type of sequence step.
        /// the type of sequence step.</summary>
        public SequenceStepType StepType
        {
            get
            {
                return ((ISequenceStep)Instance).StepType;
            }
        }
        /// <summary>Gets a value indicating whether the sequence step is deleteable.
        /// true if deleteable; false if the step cannot be deleted.</summary>
        public Boolean CanDelete
        {
            get
            {
                return ((ISequenceStep)Instance).CanDelete;
            }
        }
        /// <summary>Gets a value that indicates the index number of a sequence step.
        /// the index number of the sequence step</summary>
        public Int32 StepIndex
        {
            get
            {
                return ((ISequenceStep)Instance).StepIndex;
            }
        }
        /// <summary>Deletes a sequence step.
        /// </summary>
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }
        /// <summary>Copies a sequence step to the clip board.
        /// true if step successfully copied to the clipboard.</summary>
        public Boolean CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }
        /// <summary>Moves a sequence step to the index.
        /// The index.</summary>
        public void MoveTo(Int32 index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
    }
}
