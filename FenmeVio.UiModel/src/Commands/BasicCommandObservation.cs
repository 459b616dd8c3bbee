using DalleVex.Om.Common;

namespace FenmeVio.UiModel.Commands
{
    /// <summary>BasicCommand.Observe for the state variables of the ui models.</summary>
    public static class BasicCommandObservation
    {
        /// <summary>Re-queries the command's CanExecute when the variable's value (or active state) changes.</summary>
        public static BasicCommand Observe(this BasicCommand command, IScalarKind kind, ScalarObservationType type = ScalarObservationType.ValueChanged)
        {
            if (type == ScalarObservationType.ActiveChanged)
            {
                return command.Observe(h => kind.ActiveChanged += h, h => kind.ActiveChanged -= h);
            }
            return command.Observe(h => kind.ValueChanged += h, h => kind.ValueChanged -= h);
        }
    }
}
