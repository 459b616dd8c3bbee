using System;
using DalleVex.API;
using DalleVex.Core.Services;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Reports how far a measurement, a step or the sequence has got: a percentage and a message.</summary>
    public delegate void MeasurementProgressEventHandler(double progress, string message);

    /// <summary>How the sequence ended, handed to the listeners of SequenceStopping.</summary>
    public class SequenceStoppingInfo
    {
        public SequenceStoppingInfo(SequenceCompletedStatus status, string errorMessage = null)
        {
            Status = status;
            ErrorMessage = errorMessage ?? string.Empty;
        }

        public SequenceCompletedStatus Status { get; }

        public string ErrorMessage { get; }
    }

    /// <summary>A step of the sequence is about to run.</summary>
    public class StepEventArgs : EventArgs
    {
        public StepEventArgs(SequenceStepKind step)
        {
            Step = step;
        }

        public SequenceStepKind Step { get; }
    }

    /// <summary>A step of the sequence has run.</summary>
    public class PostStepEventArgs : StepEventArgs
    {
        public PostStepEventArgs(SequenceStepKind step)
            : base(step)
        {
        }
    }

    /// <summary>A prompt step asks the program to show its prompt; the program answers in DialogResult.</summary>
    public class ShowPromptStepEventArgs<T> : EventArgs
        where T : PromptStepKindBase
    {
        public ShowPromptStepEventArgs(T step, MeasurementProgressEventHandler updateProgress)
        {
            Step = step;
            UpdateProgress = updateProgress;
        }

        public T Step { get; }

        public MeasurementProgressEventHandler UpdateProgress { get; }

        public TelviRixDialogResult DialogResult { get; set; }
    }
}
