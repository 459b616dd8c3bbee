using System;
using DalleVex.Core.Services;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>An input step asks the program to show its prompt; the program answers with the button pressed and what the operator typed.</summary>
    public class ShowInputStepEventArgs : EventArgs
    {
        public ShowInputStepEventArgs(InputStepKind step)
        {
            Step = step;
        }

        public InputStepKind Step { get; }

        public TelviRixDialogResult DialogResult { get; set; }

        public string UserResponse { get; set; }
    }
}
