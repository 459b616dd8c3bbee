using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Runs a program: its command, arguments and working folder; whether the sequence waits for
    /// it to exit, checks its output against <see cref="ExpectedResponse"/> or stores it in a
    /// variable; and how long it may take, in seconds. The program (the host) runs it through
    /// the delegate it sets; the step keeps what the run gave back.
    /// </summary>
    public class ShellStepKind : SequenceStepKind
    {
        private static Action<ShellStepKind> _executeShellStep;

        public ShellStepKind()
        {
            ShellCommand = Add(new StringKind("ShellCommand"));
            ShellArguments = Add(new StringKind("ShellArguments"));
            ShellWorkingDir = Add(new StringKind("ShellWorkingDir"));
            WaitForExit = Add(new EnumKind<ProgramStepWaitBehavior>("WaitForExit", ProgramStepWaitBehavior.DoNotWait));
            ExpectedResponse = Add(new StringKind("ExpectedResponse"));
            ProgramOutputVariable = Add(new StringKind("ProgramOutputVariable"));
            Timeout = Add(new DoubleKind("Timeout", Unit.Seconds, 10, null, 0));
            ProgramResponse = AddTransient(new StringKind("ProgramResponse"));
            RanToCompletion = AddTransient(new BoolKind("RanToCompletion"));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.Program; }
        }

        public StringKind ShellCommand { get; }

        public StringKind ShellArguments { get; }

        public StringKind ShellWorkingDir { get; }

        public EnumKind<ProgramStepWaitBehavior> WaitForExit { get; }

        /// <summary>The output the program must give when the step validates it.</summary>
        public StringKind ExpectedResponse { get; }

        /// <summary>The user variable the program's output is stored in.</summary>
        public StringKind ProgramOutputVariable { get; }

        /// <summary>How long the step waits for the program, in seconds.</summary>
        public DoubleKind Timeout { get; }

        /// <summary>What the program wrote on its last run.</summary>
        public StringKind ProgramResponse { get; }

        /// <summary>Whether the program exited normally on its last run.</summary>
        public BoolKind RanToCompletion { get; }

        /// <summary>Sets how the program runs a program step.</summary>
        public static void SetExecuteShellStepDelegate(Action<ShellStepKind> executeShellStep)
        {
            _executeShellStep = executeShellStep;
        }

        /// <summary>Runs the step's program through the delegate the program set.</summary>
        public void Execute()
        {
            if (_executeShellStep == null)
                throw new InvalidOperationException("Nothing runs program steps.");
            _executeShellStep(this);
        }
    }
}
