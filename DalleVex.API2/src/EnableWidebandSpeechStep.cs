using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <Summary>
    /// Defines an API object which represents an EnableWidebandSpeech step. Relevant for TelviRix1000.
    /// </Summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class EnableWidebandSpeechStep
    {
        internal readonly IEnableWidebandSpeechStep Instance;
        internal EnableWidebandSpeechStep( IEnableWidebandSpeechStep instance )
        {
            Instance = instance;
        }
        /// <Summary>
        /// Gets or sets whether this step is enabled or not.
        /// </Summary>
        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }
        /// <Summary>
        /// Gets or sets whether or not to enable Wideband Speech processing on input/output channels.
        /// </Summary>
        public bool WidebandSpeechEnabled
        {
            get { return Instance.WidebandSpeechEnabled; }
            set { Instance.WidebandSpeechEnabled = value; }
        }
        /// <Summary>
        /// Gets or sets the user-visible name of the specific step.
        /// </Summary>
        public string Name
        {
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }
        /// <Summary>
        /// Gets the type of the step.
        /// </Summary>
        public SequenceStepType StepType
        {
            get { return Instance.StepType; }
        }
        /// <Summary>
        /// Gets a value indicating if this step can be removed from its parent.
        /// </Summary>
        public bool CanDelete
        {
            get { return Instance.CanDelete; }
        }
        /// <Summary>
        /// Returns the index for the step.
        /// </Summary>
        public int StepIndex
        {
            get { return Instance.StepIndex; }
        }
        /// <Summary>
        /// Deletes this SequenceStep, if it is not part of the Sequence. This 
        /// is determined by the CanDelete property.
        /// </Summary>
        public void Delete( )
        {
            Instance.Delete( );
        }
        /// <Summary>
        /// Copies this step to the clipboard.
        /// </Summary>
        /// <returns>True if item could be copied, false otherwise.</returns>
        public bool CopyToClipboard( )
        {
            return Instance.CopyToClipboard( );
        }
        /// <Summary>
        /// Moves the step to the specified index. This 
        /// will have no effect on the evaluation of tests or the graphs that are plotted.
        /// </Summary>
        /// <param name="index">Index of the step.</param>
        public void MoveTo( int index)
        {
            Instance.MoveTo( index);
        }
    }
}
