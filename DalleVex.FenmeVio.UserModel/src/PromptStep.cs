/*
 * Implements a prompt sequence step on top of PromptStepBase, exposing each display, timeout,
 * level-setting and icon option of the underlying PromptStepKind as a property that reads or
 * writes its state value through InvokeServices.DoInvoke. ShowOK, ShowCancel and TimeoutEnabled
 * share one rule. Each of their setters passes its new value, together with the two stored values,
 * to ValidateDismissalAction before writing, so the step is never left with no way to close. The
 * channel properties convert between channel enums and the int values the state stores. Inputs
 * builds a fresh input collection wrapper over the step's inputs on each read.
 */
using DalleVex.Common;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    internal class PromptStep : PromptStepBase<PromptStepKind>, IPromptStep
    {
        public PromptStep(PromptStepKind prompt, SequenceStepCollectionKind stepCollection) : base(prompt, stepCollection)
        {
        }
        /// <summary>
        /// Throws NoUserOption only when all three flags are false; for example, with Cancel off
        /// and the timeout off, setting ShowOK to false fails, while any single true flag passes.
        /// </summary>
        private void ValidateDismissalAction(bool displayOk, bool displayCancel, bool timeoutEnabled)
        {
            if (!displayOk && !displayCancel && !timeoutEnabled)
            {
                throw ApiExtensions.MakeException(APError.NoUserOption);
            }
        }
        public bool ShowOK
        {
            get { return InvokeServices.DoInvoke(() => Step.DisplayOK.Value); }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    // Validation runs before the write, so a rejected value leaves DisplayOK
                    // unchanged, and the same order holds in the ShowCancel and TimeoutEnabled
                    // setters.
                    ValidateDismissalAction(value, Step.DisplayCancel.Value, Step.TimeoutEnabled.Value);
                    Step.DisplayOK.Value = value;
                });
            }
        }
        public bool ShowCancel
        {
            get { return InvokeServices.DoInvoke(() => Step.DisplayCancel.Value); }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    ValidateDismissalAction(Step.DisplayOK.Value, value, Step.TimeoutEnabled.Value);
                    Step.DisplayCancel.Value = value;
                });
            }
        }
        public bool TimeoutEnabled
        {
            get { return InvokeServices.DoInvoke(() => Step.TimeoutEnabled.Value); }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    ValidateDismissalAction(Step.DisplayOK.Value, Step.DisplayCancel.Value, value);
                    Step.TimeoutEnabled.Value = value;
                });
            }
        }
        public bool PlayAlertSound
        {
            get { return InvokeServices.DoInvoke(() => Step.PlayAlertSound.Value); }
            set { InvokeServices.DoInvoke(() => Step.PlayAlertSound.Value = value); }
        }
        public bool EditGeneratorSettingsEnabled
        {
            get { return InvokeServices.DoInvoke(() => Step.AllowEditGeneratorSettings.Value); }
            set { InvokeServices.DoInvoke(() => Step.AllowEditGeneratorSettings.Value = value); }
        }
        public double TimeoutInSeconds
        {
            get { return InvokeServices.DoInvoke(() => Step.TimeoutSeconds.Value); }
            set { InvokeServices.DoInvoke(() => Step.TimeoutSeconds.Value = value); }
        }
        public TelviRixInputSelection ReferenceInput
        {
            // The reference input is stored as an index and is converted with ToInputSelection on
            // read and with ToIndex on write.
            get { return InvokeServices.DoInvoke(() => Step.RefInput.Value.ToInputSelection()); }
            set { InvokeServices.DoInvoke(() => Step.RefInput.Value = value.ToIndex()); }
        }
        public bool SetdBrA
        {
            get { return InvokeServices.DoInvoke(() => Step.SetDbrAInSequence.Value); }
            set { InvokeServices.DoInvoke(() => Step.SetDbrAInSequence.Value = value); }
        }
        public InputChannelIndex dBrAChannel
        {
            // Channel values are stored as int and cast to and from InputChannelIndex, so the
            // state holds the enum's underlying numbers.
            get { return InvokeServices.DoInvoke(() => (InputChannelIndex)Step.ChannelForDbrAInSequence.Value); }
            set { InvokeServices.DoInvoke(() => Step.ChannelForDbrAInSequence.Value = (int)value); }
        }

        public bool SetdBrB
        {
            get { return InvokeServices.DoInvoke(() => Step.SetDbrBInSequence.Value); }
            set { InvokeServices.DoInvoke(() => Step.SetDbrBInSequence.Value = value); }
        }
        public InputChannelIndex dBrBChannel
        {
            get { return InvokeServices.DoInvoke(() => (InputChannelIndex)Step.ChannelForDbrBInSequence.Value); }
            set { InvokeServices.DoInvoke(() => Step.ChannelForDbrBInSequence.Value = (int)value); }
        }

        /// <summary>
        /// SetdBSpl1 and dBSpl1Channel map to the SplA state values, and SetdBSpl2 and
        /// dBSpl2Channel map to the SplB ones.
        /// </summary>
        public bool SetdBSpl1
        {
            get { return InvokeServices.DoInvoke(() => Step.SetDbSplAInSequence.Value); }
            set { InvokeServices.DoInvoke(() => Step.SetDbSplAInSequence.Value = value); }
        }
        public InputChannelIndex dBSpl1Channel
        {
            get { return InvokeServices.DoInvoke(() => (InputChannelIndex)Step.ChannelForDbSplAInSequence.Value); }
            set { InvokeServices.DoInvoke(() => Step.ChannelForDbSplAInSequence.Value = (int)value); }
        }
        public bool SetdBSpl2
        {
            get { return InvokeServices.DoInvoke(() => Step.SetDbSplBInSequence.Value); }
            set { InvokeServices.DoInvoke(() => Step.SetDbSplBInSequence.Value = value); }
        }
        public InputChannelIndex dBSpl2Channel
        {
            get { return InvokeServices.DoInvoke(() => (InputChannelIndex)Step.ChannelForDbSplBInSequence.Value); }
            set { InvokeServices.DoInvoke(() => Step.ChannelForDbSplBInSequence.Value = (int)value); }
        }
        public bool SetdBrG
        {
            get { return InvokeServices.DoInvoke(() => Step.SetDbrGInSequence.Value); }
            set { InvokeServices.DoInvoke(() => Step.SetDbrGInSequence.Value = value); }
        }
        public OutputChannelIndex dBrGChannel
        {
            // Unlike the other channel properties, this one casts to OutputChannelIndex rather
            // than InputChannelIndex.
            get { return InvokeServices.DoInvoke(() => (OutputChannelIndex)Step.ChannelForDbrGInSequence.Value); }
            set { InvokeServices.DoInvoke(() => Step.ChannelForDbrGInSequence.Value = (int)value); }
        }
        public IPromptInputCollection Inputs
        {
            get { 
                // A new PromptInputCollection is built from Step.Inputs on every get, so its
                // wrappers reflect the inputs at that moment and two reads return distinct
                // collection objects.
                return InvokeServices.DoInvoke(() => new PromptInputCollection(Step.Inputs));
            }
        }
        public MessageBoxIcon Icon
        {
            get { return InvokeServices.DoInvoke(() => Step.Icon.Value); }
            set { InvokeServices.DoInvoke(() => Step.Icon.Value = value); }
        }
    }
}
