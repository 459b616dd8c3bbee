/*
 * Wraps a make-result-visible step so callers can read the list of result names and read or change
 * the selected one. Each access goes through InvokeServices.DoInvoke rather than touching Step
 * directly.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel
{
    class MakeResultVisibleStep : BaseSequenceStep<MakeResultVisibleStepKind>, IMakeResultVisibleStep
    {
        public MakeResultVisibleStep(MakeResultVisibleStepKind step, SequenceStepCollectionKind stepCollection)
            : base(step, stepCollection)
        { }

        public string ResultName
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return Step.GetSelectedResultName();
                });
            }
            set
            {
                // Selection is by name, and value is handed to the step as is, without being
                // checked against ResultNames here.
                InvokeServices.DoInvoke(() =>
                {
                    Step.SetSelectedResultName(value);
                });
            }
        }

        /// <summary>
        /// Read-only, and not cached: each get asks the step for the list again.
        /// </summary>
        public string[] ResultNames
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return Step.GetResultNames();
                });
            }
        }
    }
}
