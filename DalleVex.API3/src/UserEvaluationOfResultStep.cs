using System.Runtime.InteropServices;
using DalleVex.API;
using System.Drawing;

namespace DalleVex.API3
{
    /// <summary>
    /// User evaluation of result step.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class UserEvaluationOfResultStep
    {
        /// <summary>
        /// Wraps a prompt step; the prompt, message and general step members are reached through
        /// casts to IPromptStepBase, IMessageStepBase and ISequenceStep, and each cast throws if
        /// the instance lacks that interface.
        /// </summary>
        internal IUserEvaluationOfResultStep Instance { get; private set; }

        internal UserEvaluationOfResultStep(IUserEvaluationOfResultStep instance)
        {
            Instance = instance;
        }


        /// <summary>
        /// On this step, the user will be asked to approve a calculated result. Set this property to the name of a calculated value
        /// available in the measurement of interest.
        /// </summary>
        public string ResultName
        {
            // Should match one of the names in ResultNames for the measurement of interest.
            get { return Instance.ResultName; }
            set { Instance.ResultName = value; }
        }

        /// <summary>
        /// Provides a set of strings that corresponds to the numeric calculated results available on the measurement of interest. If no measurement of interest is
        /// present, then an empty array is returned.
        /// </summary>
        public string[] ResultNames
        {
            // Returns an empty array, not null, when there is no measurement of interest.
            get { return Instance.ResultNames; }
        }

        /// <summary>
        /// Returns the user’s pass-fail decision.
        /// </summary>
        public bool UserPassed
        {
            // Read-only; it reports the operator's pass or fail decision.
            get { return Instance.UserPassed; }
        }

        /// <summary>
        /// Determines whether an alert chime sounds when the step is displayed.
        /// </summary>
        public bool PlayAlertSound
        {
            get { return ((IPromptStepBase)Instance).PlayAlertSound; }
            set { ((IPromptStepBase)Instance).PlayAlertSound = value; }
        }



        /// <summary>
        /// Determines whether the step should wait automatically after a period of time. 
        /// When this property is true, the SequenceStep.Timedout event is triggered after the TimeoutInSeconds time has elapsed.
        /// </summary>
        public bool TimeoutEnabled
        {
            // When true, SequenceStep.Timedout fires once TimeoutInSeconds has passed.
            get { return ((IPromptStepBase)Instance).TimeoutEnabled; }
            set { ((IPromptStepBase)Instance).TimeoutEnabled = value; }
        }

        /// <summary>
        /// Controls the amount of time to wait before calling SequenceStep.Timedout when <see cref="PromptStepBase.TimeoutEnabled">TimeoutEnabled</see> is true.
        /// </summary>
        public double TimeoutInSeconds
        {
            // Only used when TimeoutEnabled is true.
            get { return ((IPromptStepBase)Instance).TimeoutInSeconds; }
            set { ((IPromptStepBase)Instance).TimeoutInSeconds = value; }
        }

        /// <summary>
        /// Gets or sets the current icon.
        /// </summary>
        public MessageBoxIcon Icon
        {
            get { return (MessageBoxIcon)((IPromptStepBase)Instance).Icon; }
            set { ((IPromptStepBase)Instance).Icon = (DalleVex.API.MessageBoxIcon)value; }
        }

        /// <summary>
        /// Determines whether the step ignores any button clicks.
        /// </summary>
        public bool Enabled
        {
            get { return ((IMessageStepBase)Instance).Enabled; }
            set { ((IMessageStepBase)Instance).Enabled = value; }
        }

        /// <summary>
        /// Plain text to display to describe what the step does.
        /// </summary>
        public string Text
        {
            get { return ((IMessageStepBase)Instance).Text; }
            set { ((IMessageStepBase)Instance).Text = value; }
        }

        /// <summary>
        /// Rich text to display to describe what the step does. When set, this value replaces Text.
        /// </summary>
        public string RTF
        {
            // When set, the rich text is shown in place of Text.
            get { return ((IMessageStepBase)Instance).RTF; }
            set { ((IMessageStepBase)Instance).RTF = value; }
        }

        /// <summary>
        /// Gets or sets the name of the selected picture to display.
        /// </summary>
        public string SelectedImage
        {
            get { return ((IMessageStepBase)Instance).SelectedImage; }
            set { ((IMessageStepBase)Instance).SelectedImage = value; }
        }

        /// <summary>
        /// Load an image file for display in the user message.
        /// </summary>
        /// <param name="fileName">The name of the image file to load.</param>
        /// <param name="replaceIfExists">When <see langword="false"/>, a new entry will be added to the <see cref="MessageBoxStep.ImageNames">ImageNames</see> 
        /// property. When <see langword="true"/>, an existing picture of the same name will be replaced. If no picture
        /// exists, a new entry is also added.</param>
        public void LoadImageFile(string fileName, bool replaceIfExists)
        {
            ((IMessageStepBase)Instance).LoadImageFile(fileName, replaceIfExists);
        }

        /// <summary>
        /// For action sequence steps, the name of the step. Setting this property also sets the location to which this step is placed in the parent action sequence.
        /// Use of the '/' character will cause an TelviRix exception.
        /// </summary>
        public string Name
        {
            // Renaming also moves the step within the parent sequence, and a '/' in the name
            // raises an exception.
            get { return ((ISequenceStep)Instance).Name; }
            set { ((ISequenceStep)Instance).Name = value; }
        }

        /// <summary>
        /// Identifies the type of step implemented by the object.
        /// </summary>
        public SequenceStepType StepType
        {
            get { return (SequenceStepType)((ISequenceStep)Instance).StepType; }
        }

        /// <summary>
        /// This read-only flag determines whether the step can be deleted.
        /// </summary>
        public bool CanDelete
        {
            get { return ((ISequenceStep)Instance).CanDelete; }
        }

        /// <summary>
        /// The index of the step within the sequence hierarchy. Because this physical representation changes as steps are inserted, deleted, or moved,
        /// this value should not be relied upon for loops.
        /// </summary>
        public int StepIndex
        {
            // Changes whenever steps are inserted, deleted or moved, so do not keep it across
            // edits or use it as a loop key.
            get { return ((ISequenceStep)Instance).StepIndex; }
        }

        /// <summary>
        /// Deletes the step.
        /// </summary>
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }

        /// <summary>
        /// Copies the properties of this step object to the clipboard. This step maybe place in another action sequence, or in the same action sequence, using FenmeVio.CanInsertStep and FenmeVio.InsertFromClipboard.
        /// </summary>
        public bool CopyToClipboard()
        {
            // The bool result reports whether the copy succeeded; insert the copy elsewhere with
            // FenmeVio.CanInsertStep and FenmeVio.InsertFromClipboard.
            return ((ISequenceStep)Instance).CopyToClipboard();
        }

        /// <summary>
        /// This method moves a step to the specified location.
        /// </summary>
        /// <param name="index">The index to move the step to.</param>
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
    }
}
