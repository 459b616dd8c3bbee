using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A step of a sequence: a measurement's own step, or a step the user added before or after
    /// a measurement or the whole sequence (a prompt, a delay, an export ...). A concrete step
    /// names its <see cref="StepType"/>, adds its settings in its constructor, and has a public
    /// constructor whose arguments are all optional, through which it is read back from the
    /// project XML (under its class's element).
    /// </summary>
    public abstract partial class SequenceStepKind : ContainerKind
    {
        protected SequenceStepKind(CheckedStateType checkType = CheckedStateType.Checkable)
            : base("Step")
        {
            Name = Add(new StringKind("Name", ResourceService.GetString(StepType)));
            CheckState = Add(new CheckedStateKind(true, checkType));
            Visible = Add(new BoolKind("Visible", true));
            AddDeclaredChildren();
        }

        /// <summary>The type of the step; it must not depend on the step's fields (it is read while the step is built).</summary>
        public abstract SequenceStepType StepType { get; }

        /// <summary>The step's name as the project tree shows it.</summary>
        public new StringKind Name { get; }

        public CheckedStateKind CheckState { get; }

        /// <summary>The step's check box.</summary>
        public BoolKind Checked
        {
            get { return CheckState.CurrentState; }
        }

        public BoolKind Visible { get; }

        /// <summary>The name the step is shown with.</summary>
        public virtual string StepName
        {
            get { return Name.Value; }
        }

        public event EventHandler NameChanged
        {
            add { Name.ValueChanged += value; }
            remove { Name.ValueChanged -= value; }
        }

        /// <summary>The measurement the step runs with, or null for a step of the whole sequence.</summary>
        public MeasurementContextKind Context
        {
            get { return FindAncestor<MeasurementContextKind>(); }
        }

        /// <summary>The list that holds the step.</summary>
        public SequenceStepCollectionKind StepCollection
        {
            get { return Parent as SequenceStepCollectionKind; }
        }

        /// <summary>A fixed step (a measurement's own) can be neither copied, moved away nor deleted.</summary>
        public virtual bool IsFixedStep
        {
            get { return false; }
        }

        public virtual bool CanEdit
        {
            get { return true; }
        }

        public virtual bool CanSetName
        {
            get { return !IsFixedStep; }
        }

        /// <summary>The reference values of the step's measurement, or the project's for a step of the sequence.</summary>
        public ICustomKind_ReadOnly<ReferencedValues> UnitReferences
        {
            get { return Context?.UnitReferences ?? OmManager.Instance?.Statebase.UnitReferences; }
        }
    }
}
