/*
 * Exposes one sequence step of the state model through ISequenceStep by holding the step kind and
 * the collection that owns it. Every member except StepType runs its read or write through
 * InvokeServices.DoInvoke. StepIndex, MoveTo and Delete ask the owning collection at call time
 * rather than caching a position, so they follow the step wherever it currently sits.
 */
using System;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    internal class BaseSequenceStep<TStepKind> : MarshalByRefObject, ISequenceStep where TStepKind : SequenceStepKind
    {
        protected readonly TStepKind Step;
        protected readonly SequenceStepCollectionKind StepCollection;
        public BaseSequenceStep(TStepKind stepKind, SequenceStepCollectionKind stepCollection)
        {
            Step = stepKind;
            StepCollection = stepCollection;
        }
        public string Name
        {
            get { return InvokeServices.DoInvoke(() => Step.StepName); }
            set { InvokeServices.DoInvoke(() => { Step.Name.Value = value; }); }
        }
        public SequenceStepType StepType
        {
            get { return Step.StepType; }
        }
        public bool Enabled
        {
            get { return InvokeServices.DoInvoke(() => Step.StepEnabled); }
            set { InvokeServices.DoInvoke(() => Step.StepEnabled = value); }
        }
        public void Delete()
        {
            InvokeServices.DoInvoke(() =>
            {
                // Only fixed steps cannot be deleted
                if (CanDelete)
                {
                    // When CanDelete is false the call returns without error, so Delete alone does
                    // not tell the caller whether the step was removed.
                    StepCollection.Remove(Step);
                }
            });
        }
        public int StepIndex
        {
            get { return InvokeServices.DoInvoke(() => StepCollection.IndexOf(Step)); }
        }
        public bool CopyToClipboard()
        {
            // The single step is wrapped in a one-element array for the collection-level copy, and
            // the bool that call returns is passed back unchanged.
            return InvokeServices.DoInvoke(() => SequenceStepCollection.CopyToClipboard(new[] { Step }));
        }
        public void MoveTo(int index)
        {
            InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRange(index, StepCollection.Length);
                // The source index comes from StepIndex, looked up again here, while the target
                // was checked first against the collection's current Length.
                StepCollection.Move(StepIndex, index);
            });
        }
        public bool CanDelete
        {
            get
            {
                return InvokeServices.DoInvoke(() => !Step.IsFixedStep);
            }
        }
    }
}
