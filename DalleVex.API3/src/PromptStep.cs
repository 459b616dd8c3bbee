/*
 * Exposes one prompt step of a sequence to COM callers, forwarding to the wrapped IPromptStep. Its
 * own members cover the OK and Cancel buttons, the reference input, the dBrA, dBrB, dBSpl1, dBSpl2
 * and dBrG channel settings and the input list. The rest is reached by casting the same instance
 * to IPromptStepBase, IMessageStepBase and ISequenceStep, so one object serves timeout and alert,
 * message text and image, and the step's name and place in the sequence. Enum values cross between
 * the two namespaces by numeric cast.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class PromptStep
    {
        internal IPromptStep Instance { get; }

        internal PromptStep(IPromptStep instance)
        {
            Instance = instance;
        }

        public bool ShowOK
        {
            get => Instance.ShowOK;
            set => Instance.ShowOK = value;
        }

        public bool ShowCancel
        {
            get => Instance.ShowCancel;
            set => Instance.ShowCancel = value;
        }

        public bool EditGeneratorSettingsEnabled
        {
            get => Instance.EditGeneratorSettingsEnabled;
            set => Instance.EditGeneratorSettingsEnabled = value;
        }

        public TelviRixInputSelection ReferenceInput
        {
            get => (TelviRixInputSelection)Instance.ReferenceInput;
            set => Instance.ReferenceInput = (DalleVex.API.TelviRixInputSelection)value;
        }

        public bool SetdBrA
        {
            get => Instance.SetdBrA;
            set => Instance.SetdBrA = value;
        }

        public InputChannelIndex dBrAChannel
        {
            get => (InputChannelIndex)Instance.dBrAChannel;
            // Channel values are cast by underlying number in both directions; an
            // InputChannelIndex value with no counterpart in the DalleVex.API enum is passed on as
            // a bare number, not rejected.
            set => Instance.dBrAChannel = (DalleVex.API.InputChannelIndex)value;
        }

        public bool SetdBrB
        {
            get => Instance.SetdBrB;
            set => Instance.SetdBrB = value;
        }

        public InputChannelIndex dBrBChannel
        {
            get => (InputChannelIndex)Instance.dBrBChannel;
            set => Instance.dBrBChannel = (DalleVex.API.InputChannelIndex)value;
        }

        public bool SetdBSpl1
        {
            get => Instance.SetdBSpl1;
            set => Instance.SetdBSpl1 = value;
        }

        public InputChannelIndex dBSpl1Channel
        {
            get => (InputChannelIndex)Instance.dBSpl1Channel;
            set => Instance.dBSpl1Channel = (DalleVex.API.InputChannelIndex)value;
        }

        public bool SetdBSpl2
        {
            get => Instance.SetdBSpl2;
            set => Instance.SetdBSpl2 = value;
        }

        public InputChannelIndex dBSpl2Channel
        {
            get => (InputChannelIndex)Instance.dBSpl2Channel;
            set => Instance.dBSpl2Channel = (DalleVex.API.InputChannelIndex)value;
        }

        public bool SetdBrG
        {
            get => Instance.SetdBrG;
            set => Instance.SetdBrG = value;
        }

        public OutputChannelIndex dBrGChannel
        {
            get => (OutputChannelIndex)Instance.dBrGChannel;
            // dBrG uses OutputChannelIndex rather than InputChannelIndex, the one channel setting
            // here on the output side.
            set => Instance.dBrGChannel = (DalleVex.API.OutputChannelIndex)value;
        }

        /// <summary>
        /// Every read builds a new PromptInputCollection around whatever Instance.Inputs returns;
        /// the wrapper holds no state of its own.
        /// </summary>
        public PromptInputCollection Inputs => new PromptInputCollection(Instance.Inputs);

        public bool PlayAlertSound
        {
            // The explicit cast is checked at run time; if the wrapped step does not implement
            // IPromptStepBase, every member using it throws InvalidCastException.
            get => ((IPromptStepBase)Instance).PlayAlertSound;
            set => ((IPromptStepBase)Instance).PlayAlertSound = value;
        }

        public bool TimeoutEnabled
        {
            get => ((IPromptStepBase)Instance).TimeoutEnabled;
            set => ((IPromptStepBase)Instance).TimeoutEnabled = value;
        }

        public double TimeoutInSeconds
        {
            get => ((IPromptStepBase)Instance).TimeoutInSeconds;
            set => ((IPromptStepBase)Instance).TimeoutInSeconds = value;
        }

        public MessageBoxIcon Icon
        {
            get => (MessageBoxIcon)((IPromptStepBase)Instance).Icon;
            set => ((IPromptStepBase)Instance).Icon = (DalleVex.API.MessageBoxIcon)value;
        }

        public bool Enabled
        {
            // Same run-time cast, here to IMessageStepBase, for the text, RTF and image members.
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
            // Sequence-level members go through ISequenceStep, again cast on each call.
            get => ((ISequenceStep)Instance).Name;
            set => ((ISequenceStep)Instance).Name = value;
        }

        public SequenceStepType StepType => (SequenceStepType)((ISequenceStep)Instance).StepType;

        public bool CanDelete => ((ISequenceStep)Instance).CanDelete;

        /// <summary>
        /// StepIndex is read from the inner step on each access and never cached here, so read it
        /// again after MoveTo.
        /// </summary>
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
        /// The target index goes to the inner step with no check in this wrapper.
        /// </summary>
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
    }
}
