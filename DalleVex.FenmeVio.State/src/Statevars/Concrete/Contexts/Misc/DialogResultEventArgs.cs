using System;
using DalleVex.Core.Services;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Asks the program to show a prompt; the program puts the operator's answer in <see cref="DialogResult"/>.</summary>
    public class DialogResultEventArgs : EventArgs
    {
        public TelviRixDialogResult DialogResult { get; set; }
    }
}
