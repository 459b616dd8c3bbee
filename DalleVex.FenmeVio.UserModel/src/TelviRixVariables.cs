using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// The project's variables as the program's API gives them (<see cref="IVariables"/>): the
    /// user's own variables of the project, the system and measurement variables, environment
    /// variables and special folders, and the expansion of $(name) references. Calls from other
    /// threads run on the UI thread.
    /// </summary>
    public class TelviRixVariables : MarshalByRefObject, IVariables
    {
        readonly UserVariableCollectionKind _variables;

        public TelviRixVariables(CoronaKind statebase)
        {
            _variables = statebase.UserVariables;
        }

        public string GetSystemFolder(Environment.SpecialFolder folder) => _variables.GetSystemFolder(folder);

        public string GetEnvironmentVariable(string varName) => _variables.GetEnvironmentVariable(varName);

        public string[] GetEnvironmentVariables() => _variables.GetEnvironmentVariables();

        /// <summary>The value of a user variable, or an empty string when there is none of that name.</summary>
        public string GetUserDefinedVariable(string varName) =>
            InvokeServices.DoInvoke(() => Find(varName)?.Value.Value ?? string.Empty);

        /// <summary>Sets a user variable, adding it first when there is none of that name.</summary>
        public void SetUserDefinedVariable(string varName, string value) =>
            InvokeServices.DoInvoke(() =>
            {
                UserVariableKind variable = Find(varName) ?? _variables.Add(varName);
                variable.Value.Value = value ?? string.Empty;
            });

        public string[] GetUserDefinedVariables() => InvokeServices.DoInvoke(() => _variables.GetUserVariables());

        public void DeleteUserDefinedVariable(string varName) => InvokeServices.DoInvoke(() => _variables.DeleteUserVariable(varName));

        public string[] GetTelviRixSystemVariables() => UserVariableCollectionKind.SystemVariables.ToArray();

        public string GetTelviRixSystemVariable(string varName) => InvokeServices.DoInvoke(() => _variables.GetTelviRixSystemVariable(varName));

        /// <summary>The text with each reference to a variable (of any kind) replaced by its value.</summary>
        public string ExpandVariableString(string input) => InvokeServices.DoInvoke(() => _variables.Expand(input, true));

        public string[] GetTelviRixMeasurementVariables() => _variables.GetMeasurementVariables();

        public string GetTelviRixMeasurementVariable(string varName) => InvokeServices.DoInvoke(() => _variables.GetMeasurementVariable(varName));

        UserVariableKind Find(string name) =>
            _variables.FirstOrDefault(v => string.Equals(v.Name.Value, name, StringComparison.OrdinalIgnoreCase));
    }
}
