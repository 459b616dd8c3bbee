using System;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>How a measurement takes part in the sequence, whether it can run, and its copy for the clipboard.</summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>What the sequence does when the measurement fails.</summary>
        public EnumKind<MeasurementFailureBehavior> FailureBehavior { get; } = new EnumKind<MeasurementFailureBehavior>("FailureBehavior", MeasurementFailureBehavior.CancelSequence);

        /// <summary>What the sequence does when the measurement still fails after its automatic retries.</summary>
        public EnumKind<AutoRetryMeasurementFailureBehavior> AutoRetryFailureBehavior { get; } = new EnumKind<AutoRetryMeasurementFailureBehavior>("AutoRetryFailureBehavior", AutoRetryMeasurementFailureBehavior.CancelSequence);

        public IntKind AutoRetryMaxAttempts { get; } = new IntKind("AutoRetryMaxAttempts", 3, 1, 100);

        /// <summary>Why the measurement cannot run; None when it can.</summary>
        [RunningState]
        public EnumKind<ContextValidityFlags> ValidFlags { get; } = new EnumKind<ContextValidityFlags>("ValidFlags", ContextValidityFlags.None);

        /// <summary>Whether the measurement can run (no <see cref="ValidFlags"/>).</summary>
        [RunningState]
        public BoolKind IsValid { get; } = new BoolKind("IsValid", true);

        /// <summary>The instrument option the measurement needs, or empty.</summary>
        [RunningState]
        public StringKind RequiredContextOption { get; } = new StringKind("RequiredContextOption");

        /// <summary>The name of the measurement type, which a new measurement is named after.</summary>
        public string BaseName
        {
            get { return DefaultName; }
        }

        /// <summary>Whether the measurement can measure more than one input at a time.</summary>
        public virtual bool AllowMultiInput
        {
            get { return false; }
        }

        /// <summary>The help file of a measurement that brings its own help (a custom measurement), or null.</summary>
        public virtual string CustomHelpFileName
        {
            get { return null; }
        }

        /// <summary>The measurement (with its steps and settings) as clipboard text.</summary>
        public string GetClipboardData()
        {
            return KindClipboard.ToClipboardData(this);
        }

        /// <summary>Keeps <see cref="IsValid"/> in line with <see cref="ValidFlags"/>; called once the children stand.</summary>
        private void InitializeValidity()
        {
            ValidFlags.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(IsValid, ValidFlags.Value == ContextValidityFlags.None));
        }
    }
}
