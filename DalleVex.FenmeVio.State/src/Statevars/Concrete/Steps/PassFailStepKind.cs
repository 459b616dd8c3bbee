using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The operator judges a result of the measurement: the program shows the step's message with
    /// a Pass and a Fail button (Yes and No), and the answer becomes the step's
    /// <see cref="UserPass"/> and the result's verdict (<see cref="ResultKindBase.UserPassed"/>).
    /// </summary>
    public class PassFailStepKind : PromptStepKindBase
    {
        public PassFailStepKind()
        {
            ResultGuid = Add(new StringKind("ResultGuid"));
            Icon = Add(new EnumKind<MessageBoxIcon>("Icon", MessageBoxIcon.Question));
            PlayAlertSound = Add(new BoolKind("PlayAlertSound"));
            TimeoutEnabled = Add(new BoolKind("TimeoutEnabled"));
            TimeoutSeconds = Add(new DoubleKind("TimeoutSeconds", Unit.Seconds, 10, null, 0));
            UserPass = AddTransient(new BoolKind("UserPass"));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.UserEvaluationOfResultStep; }
        }

        /// <summary>Asks the program to show a pass/fail step; the program sets the answer.</summary>
        public static event Action<ShowPromptStepEventArgs<PassFailStepKind>> OnShowPrompt;

        /// <summary>The GUID of the result judged, or empty while none is chosen.</summary>
        public StringKind ResultGuid { get; }

        public EnumKind<MessageBoxIcon> Icon { get; }

        public BoolKind PlayAlertSound { get; }

        public BoolKind TimeoutEnabled { get; }

        public DoubleKind TimeoutSeconds { get; }

        /// <summary>Whether the operator passed the result the last time the step ran.</summary>
        public BoolKind UserPass { get; }

        /// <summary>The result judged, or null when none is chosen or it no longer stands.</summary>
        public ResultKindBase FindResult()
        {
            return FindResultByGuid(ResultGuid.Value);
        }

        /// <summary>The run-time id of the result judged, or 0 when none is chosen.</summary>
        public long GetSelectedResultId()
        {
            return FindResult()?.ResultID ?? 0;
        }

        public string GetSelectedResultName()
        {
            return FindResult()?.Name.Value ?? string.Empty;
        }

        /// <summary>Chooses the result judged by its name (one of <see cref="SequenceStepKind.GetResultNames"/>).</summary>
        public void SetSelectedResultName(string name)
        {
            ResultGuid.Value = GetResultGuidOfName(name);
        }

        /// <summary>
        /// Shows the step through the program and keeps the verdict: Yes passes, No fails; any
        /// other answer (a timeout, nothing shows prompts) leaves the result unjudged and the step
        /// not passed. Returns the answer.
        /// </summary>
        public TelviRixDialogResult ShowPrompt(MeasurementProgressEventHandler progress)
        {
            var args = new ShowPromptStepEventArgs<PassFailStepKind>(this, progress);
            OnShowPrompt?.Invoke(args);
            bool? verdict = args.DialogResult == TelviRixDialogResult.Yes ? true
                : args.DialogResult == TelviRixDialogResult.No ? false : (bool?)null;
            UserPass.Value = verdict == true;
            ResultKindBase result = FindResult();
            if (result != null)
                result.UserPassed.Value = verdict;
            return args.DialogResult;
        }
    }
}
