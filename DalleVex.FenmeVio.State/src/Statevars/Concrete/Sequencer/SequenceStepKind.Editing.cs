using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>What the project tree does with a step: enable, move, insert next to it, delete, copy.</summary>
    public abstract partial class SequenceStepKind
    {
        /// <summary>Whether the step runs (its check box).</summary>
        public bool StepEnabled
        {
            get { return Checked.Value; }
            set { ChangeBatch.Commit(MakeEnabledChange(value)); }
        }

        /// <summary>The change that enables or disables the step, to be committed with others.</summary>
        public StatebaseChange MakeEnabledChange(bool enabled)
        {
            return new ScalarChange(Checked, enabled);
        }

        /// <summary>Whether a step of a type may be added next to this one.</summary>
        public bool CanAddStep(SequenceStepType type)
        {
            return StepCollection?.CanAddStep(type) ?? false;
        }

        /// <summary>Inserts <paramref name="step"/> right after this one.</summary>
        public void InsertStep(SequenceStepKind step)
        {
            SequenceStepCollectionKind steps = RequireCollection();
            steps.Insert(steps.IndexOf(this) + 1, step);
        }

        /// <summary>Inserts a copy of a step from clipboard text right after this one.</summary>
        public SequenceStepKind InsertStepFromClipboardData(string data)
        {
            SequenceStepCollectionKind steps = RequireCollection();
            return steps.InsertStepFromClipboardData(data, steps.IndexOf(this) + 1);
        }

        /// <summary>Removes another step of this step's list.</summary>
        public void RemoveStep(SequenceStepKind step)
        {
            RequireCollection().Remove(step);
        }

        /// <summary>Removes this step from its list; a fixed step stays.</summary>
        public void Delete()
        {
            if (!IsFixedStep)
                RequireCollection().Remove(this);
        }

        /// <summary>Moves the step up (negative) or down (positive) by <paramref name="offset"/> places within its list.</summary>
        public void Move(int offset)
        {
            SequenceStepCollectionKind steps = RequireCollection();
            int to = steps.IndexOf(this) + offset;
            if (to >= 0 && to < steps.Length)
                steps.Move(this, to);
        }

        /// <summary>
        /// Puts <paramref name="step"/> (dragged from this list or another) where this step stands;
        /// this step and those after it move down. From another list a copy of the step is put here
        /// and the step leaves its list.
        /// </summary>
        public void Move(SequenceStepKind step)
        {
            SequenceStepCollectionKind target = RequireCollection();
            SequenceStepCollectionKind source = step.StepCollection ?? throw new InvalidOperationException("The step belongs to no list.");
            if (step == this || step.IsFixedStep)
                return;
            if (source == target)
            {
                target.Move(step, target.IndexOf(this));
                return;
            }
            target.InsertStepFromClipboardData(step.GetClipboardData(), target.IndexOf(this));
            source.Remove(step);
        }

        /// <summary>The step (with its settings) as clipboard text.</summary>
        public string GetClipboardData()
        {
            return KindClipboard.ToClipboardData(this);
        }

        private SequenceStepCollectionKind RequireCollection()
        {
            return StepCollection ?? throw new InvalidOperationException("The step belongs to no list.");
        }
    }
}
