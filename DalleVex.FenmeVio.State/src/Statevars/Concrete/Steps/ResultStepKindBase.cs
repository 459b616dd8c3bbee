using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A step that works on one result of its measurement (shows it, exports or imports its
    /// data, imports its limits): the result is kept by its GUID and chosen by its name.
    /// </summary>
    public abstract class ResultStepKindBase : SequenceStepKind
    {
        protected ResultStepKindBase()
        {
            ResultGuid = Add(new StringKind("ResultGuid"));
        }

        /// <summary>The GUID of the chosen result, or empty while none is chosen.</summary>
        public StringKind ResultGuid { get; }

        /// <summary>The chosen result, or null when none is chosen or it no longer stands.</summary>
        public ResultKindBase FindResult()
        {
            return FindResultByGuid(ResultGuid.Value);
        }

        /// <summary>The name of the chosen result, or empty.</summary>
        public string GetSelectedResultName()
        {
            return FindResult()?.Name.Value ?? string.Empty;
        }

        /// <summary>Chooses the result by its name (one of <see cref="SequenceStepKind.GetResultNames"/>).</summary>
        public void SetSelectedResultName(string name)
        {
            ResultGuid.Value = GetResultGuidOfName(name);
        }

        /// <summary>The chosen result, which the step needs when it runs.</summary>
        protected internal ResultKindBase RequireResult()
        {
            return FindResult() ?? throw ApiExtensions.MakeException(APError.StepResultNotSpecified);
        }
    }
}
