using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ProgramStep
    {
        internal readonly IProgramStep Instance;
        internal ProgramStep(IProgramStep instance)
        {
            Instance = instance;
        }

        public string Command { get { return Instance.Command; } set { Instance.Command = value; } }
        public string Arguments { get { return Instance.Arguments; } set { Instance.Arguments = value; } }
        public string WorkingDirectory { get { return Instance.WorkingDirectory; } set { Instance.WorkingDirectory = value; } }
        public bool Enabled { get { return Instance.Enabled; } set { Instance.Enabled = value; } }
        public ProgramStepWaitBehavior WaitForExitBehavior { get { return Instance.WaitForExitBehavior; } set { Instance.WaitForExitBehavior = value; } }
        public string ProgramOutputVariable { get { return Instance.ProgramOutputVariable; } set { Instance.ProgramOutputVariable = value; } }
        public string ExpectedOutput { get { return Instance.ExpectedOutput; } set { Instance.ExpectedOutput = value; } }
        public string ActualOutput { get { return Instance.ActualOutput; } }
        public bool RanToCompletion { get { return Instance.RanToCompletion; } }
        public double Timeout { get { return Instance.Timeout; } set { Instance.Timeout = value; } }
        public StateChange CreateCommandChange(string command) { return new StateChange(Instance.CreateCommandChange(command)); }
        public StateChange CreateArgumentsChange(string arguments) { return new StateChange(Instance.CreateArgumentsChange(arguments)); }
        public StateChange CreateWorkingDirectoryChange(string workingDirectory) { return new StateChange(Instance.CreateWorkingDirectoryChange(workingDirectory)); }
        public string Name { get { return ((ISequenceStep)Instance).Name; } set { ((ISequenceStep)Instance).Name = value; } }
        public SequenceStepType StepType { get { return ((ISequenceStep)Instance).StepType; } }
        public bool CanDelete { get { return ((ISequenceStep)Instance).CanDelete; } }
        public int StepIndex { get { return ((ISequenceStep)Instance).StepIndex; } }
        public void Delete() { ((ISequenceStep)Instance).Delete(); }
        public bool CopyToClipboard() { return ((ISequenceStep)Instance).CopyToClipboard(); }
        public void MoveTo(int index) { ((ISequenceStep)Instance).MoveTo(index); }
    }
}
