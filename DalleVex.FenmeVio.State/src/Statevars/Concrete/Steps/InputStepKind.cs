using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Asks the operator: either for a text (<see cref="AskUserForInput"/>), which the step keeps
    /// in <see cref="Input"/>, or for a pass or fail answer on two buttons whose labels the step
    /// names (empty: the default texts). The program shows it through <see cref="OnShowInputStep"/>.
    /// </summary>
    public class InputStepKind : PromptStepKindBase
    {
        public InputStepKind()
        {
            AskUserForInput = Add(new BoolKind("AskUserForInput", true));
            PassLabel = Add(new StringKind("PassLabel"));
            FailLabel = Add(new StringKind("FailLabel"));
            Input = AddTransient(new StringKind("Input"));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.Input; }
        }

        /// <summary>Asks the program to show an input step; the program sets the answer.</summary>
        public static event Action<ShowInputStepEventArgs> OnShowInputStep;

        /// <summary>True: the operator types a response; false: the operator presses pass or fail.</summary>
        public BoolKind AskUserForInput { get; }

        public StringKind PassLabel { get; }

        public StringKind FailLabel { get; }

        /// <summary>What the operator typed the last time the step ran.</summary>
        public StringKind Input { get; }

        /// <summary>Shows the step through the program, keeps the operator's response and returns the button pressed (None when nothing shows input steps).</summary>
        public TelviRixDialogResult ShowInput()
        {
            var args = new ShowInputStepEventArgs(this);
            OnShowInputStep?.Invoke(args);
            Input.Value = args.UserResponse ?? string.Empty;
            return args.DialogResult;
        }
    }
}
