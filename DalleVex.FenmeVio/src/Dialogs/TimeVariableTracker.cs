using System;
using System.Collections.Generic;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using FenmeVio.UiModel;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Keeps the clock's system variables (Date and Time) shown in the variables dialogs current:
    /// each Update gives them the value they have now. A user variable of the same name is left
    /// alone, as it hides the system one.
    /// </summary>
    internal class TimeVariableTracker
    {
        private static readonly string[] TimeVariables = { "Date", "Time" };

        private readonly IEnumerable<VariableGroup> _groups;

        public TimeVariableTracker(IEnumerable<VariableGroup> groups)
        {
            _groups = groups;
        }

        public void Update()
        {
            UserVariableCollectionKind variables = OmManager.Instance.Statebase.UserVariables;
            foreach (VariableGroup group in _groups)
            {
                foreach (VariableModel variable in group.Variables)
                {
                    if (Array.IndexOf(TimeVariables, variable.Name) >= 0 && !variables.IsUserVariable(variable.Name))
                    {
                        variable.Value = variables.GetTelviRixSystemVariable(variable.Name, false);
                    }
                }
            }
        }
    }
}
