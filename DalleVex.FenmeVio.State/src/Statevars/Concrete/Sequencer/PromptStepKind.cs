using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A prompt in the sequence: a message with an icon and an image, OK and Cancel buttons, an
    /// optional timeout and inputs, and, for acoustic and level setups, the references the
    /// program may set from the readings while the prompt is shown (dBrA, dBrB, dBSPL, dBrG).
    /// </summary>
    public class PromptStepKind : PromptStepKindBase
    {
        public PromptStepKind()
        {
            Icon = Add(new EnumKind<MessageBoxIcon>("Icon", MessageBoxIcon.Information));
            DisplayOK = Add(new BoolKind("DisplayOK", true));
            DisplayCancel = Add(new BoolKind("DisplayCancel", true));
            PlayAlertSound = Add(new BoolKind("PlayAlertSound"));
            TimeoutEnabled = Add(new BoolKind("TimeoutEnabled"));
            TimeoutSeconds = Add(new DoubleKind("TimeoutSeconds", Unit.Seconds, 10, null, 0));
            AllowEditGeneratorSettings = Add(new BoolKind("AllowEditGeneratorSettings"));
            Inputs = Add(new InputOptionsCollectionKind());
            RefInput = Add(new IntKind("RefInput", 0, 0));
            SetDbrAInSequence = Add(new BoolKind("SetDbrAInSequence"));
            ChannelForDbrAInSequence = Add(new IntKind("ChannelForDbrAInSequence", 0, 0));
            SetDbrBInSequence = Add(new BoolKind("SetDbrBInSequence"));
            ChannelForDbrBInSequence = Add(new IntKind("ChannelForDbrBInSequence", 0, 0));
            SetDbSplAInSequence = Add(new BoolKind("SetDbSplAInSequence"));
            ChannelForDbSplAInSequence = Add(new IntKind("ChannelForDbSplAInSequence", 0, 0));
            SetDbSplBInSequence = Add(new BoolKind("SetDbSplBInSequence"));
            ChannelForDbSplBInSequence = Add(new IntKind("ChannelForDbSplBInSequence", 0, 0));
            SetDbrGInSequence = Add(new BoolKind("SetDbrGInSequence"));
            ChannelForDbrGInSequence = Add(new IntKind("ChannelForDbrGInSequence", 0, 0));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.Prompt; }
        }

        /// <summary>Asks the program to show a prompt step; the program sets the answer.</summary>
        public static event Action<ShowPromptStepEventArgs<PromptStepKind>> OnShowPromptStep;

        public EnumKind<MessageBoxIcon> Icon { get; }

        public BoolKind DisplayOK { get; }

        public BoolKind DisplayCancel { get; }

        public BoolKind PlayAlertSound { get; }

        public BoolKind TimeoutEnabled { get; }

        public DoubleKind TimeoutSeconds { get; }

        /// <summary>Whether the operator may change the generator while the prompt is shown.</summary>
        public BoolKind AllowEditGeneratorSettings { get; }

        public InputOptionsCollectionKind Inputs { get; }

        /// <summary>The input whose readings set the references.</summary>
        public IntKind RefInput { get; }

        public BoolKind SetDbrAInSequence { get; }

        public IntKind ChannelForDbrAInSequence { get; }

        public BoolKind SetDbrBInSequence { get; }

        public IntKind ChannelForDbrBInSequence { get; }

        public BoolKind SetDbSplAInSequence { get; }

        public IntKind ChannelForDbSplAInSequence { get; }

        public BoolKind SetDbSplBInSequence { get; }

        public IntKind ChannelForDbSplBInSequence { get; }

        public BoolKind SetDbrGInSequence { get; }

        public IntKind ChannelForDbrGInSequence { get; }

        /// <summary>Shows the prompt through the program and returns the operator's answer (None when nothing shows prompts).</summary>
        public Core.Services.TelviRixDialogResult ShowPrompt(MeasurementProgressEventHandler progress)
        {
            var args = new ShowPromptStepEventArgs<PromptStepKind>(this, progress);
            OnShowPromptStep?.Invoke(args);
            return args.DialogResult;
        }
    }
}
