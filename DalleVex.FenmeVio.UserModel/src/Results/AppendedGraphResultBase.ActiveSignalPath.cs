using System;
using DalleVex.FenmeVio.State.Facade;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase
    {
        /// <summary>
        /// Raised when another signal path becomes the active one; a graph of the result then
        /// takes its axes from the state again (their units follow the active path's setup).
        /// </summary>
        public event EventHandler ActiveSignalPathChanged
        {
            add { OmManager.Instance.Statebase.SignalPaths.ActiveSignalPath.ValueChanged += value; }
            remove { OmManager.Instance.Statebase.SignalPaths.ActiveSignalPath.ValueChanged -= value; }
        }
    }
}
