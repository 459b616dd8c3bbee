/*
 * Exposes the alert sound, timeout and icon settings of a step over an IPromptStepBase, and
 * reaches message and sequence members by casting that instance to IMessageStepBase and
 * ISequenceStep. Its members match the inherited members PromptStep forwards, without the buttons,
 * channels and inputs.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class PromptStepBase
    {
        internal IPromptStepBase Instance { get; }

        internal PromptStepBase(IPromptStepBase instance)
        {
            Instance = instance;
        }

        public bool PlayAlertSound
        {
            get => Instance.PlayAlertSound;
            set => Instance.PlayAlertSound = value;
        }

        public bool TimeoutEnabled
        {
            get => Instance.TimeoutEnabled;
            set => Instance.TimeoutEnabled = value;
        }

        /// <summary>
        /// The two timeout properties are forwarded separately, and no range check is made here on
        /// the seconds value.
        /// </summary>
        public double TimeoutInSeconds
        {
            get => Instance.TimeoutInSeconds;
            set => Instance.TimeoutInSeconds = value;
        }

        public MessageBoxIcon Icon
        {
            get => (MessageBoxIcon)Instance.Icon;
            set => Instance.Icon = (DalleVex.API.MessageBoxIcon)value;
        }

        public bool Enabled
        {
            // The run-time cast throws InvalidCastException if the wrapped object does not
            // implement IMessageStepBase; the same holds for the ISequenceStep members below.
            get => ((IMessageStepBase)Instance).Enabled;
            set => ((IMessageStepBase)Instance).Enabled = value;
        }

        public string Text
        {
            get => ((IMessageStepBase)Instance).Text;
            set => ((IMessageStepBase)Instance).Text = value;
        }

        public string RTF
        {
            get => ((IMessageStepBase)Instance).RTF;
            set => ((IMessageStepBase)Instance).RTF = value;
        }

        public string SelectedImage
        {
            get => ((IMessageStepBase)Instance).SelectedImage;
            set => ((IMessageStepBase)Instance).SelectedImage = value;
        }

        public void LoadImageFile(string fileName, bool replaceIfExists)
        {
            ((IMessageStepBase)Instance).LoadImageFile(fileName, replaceIfExists);
        }

        public string Name
        {
            get => ((ISequenceStep)Instance).Name;
            set => ((ISequenceStep)Instance).Name = value;
        }

        /// <summary>
        /// StepType is cast to this layer's SequenceStepType by numeric value, so an unknown inner
        /// step type still comes through as a number.
        /// </summary>
        public SequenceStepType StepType => (SequenceStepType)((ISequenceStep)Instance).StepType;

        public bool CanDelete => ((ISequenceStep)Instance).CanDelete;

        public int StepIndex => ((ISequenceStep)Instance).StepIndex;

        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }

        public bool CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }

        /// <summary>
        /// Moves the step through ISequenceStep; the index is not checked in this wrapper.
        /// </summary>
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
    }
}
