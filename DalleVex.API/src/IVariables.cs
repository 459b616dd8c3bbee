using System;

namespace DalleVex.API
{
    /// <summary>
    /// Access to user-defined and system variables.
    /// </summary>
    public interface IVariables
    {
        /// <summary>
        /// Gets a special system folder.
        /// </summary>
        /// <param name="folder">Folder type.</param>
        /// <returns>The path to the specified system folder, if that folder physically exists on the disk. 
        /// Otherwise, an empty string (""). </returns>
        /// <remarks>See <see href="http://msdn.microsoft.com/en-us/library/system.environment.specialfolder.aspx">System.Environment.SpecialFolder Enumeration</see> for special folder types.</remarks>
        string GetSystemFolder(System.Environment.SpecialFolder folder);

        /// <summary>
        /// Gets an environment variable value.
        /// </summary>
        /// <param name="varName">Name of the environment variable.</param>
        /// <returns>variable value</returns>
        string GetEnvironmentVariable(string varName);

        /// <summary>
        /// Gets all environment variables.
        /// </summary>
        /// <returns>environment variable values</returns>
        /// <remarks>
        ///GetEnvVars might return array entries in a random order, such as in the USERPROFILE that has been
        ///written to an environment variable file differently.
        ///We store these environment variables in a dictionary, they will be always in random order,
        ///caller should not assume a specific order.
        /// </remarks>
        string[] GetEnvironmentVariables();

        /// <summary>
        /// Get a user-defined variable.
        /// </summary>
        /// <param name="varName">The name of the user-defined variable to get. The specified name must contain only alphanumeric characters and underscore ("_")</param>
        /// <returns>The value of the specified user-defined variable. An empty string is returned if the variable does not exist.</returns>
        string GetUserDefinedVariable(string varName);

        /// <summary>
        /// Sets a user-defined variable.
        /// </summary>
        /// <param name="varName">The name of the user-defined variable to set. The specified name must contain only alphanumeric characters and underscore ("_")</param>
        /// <param name="value">The value of the variable.</param>
        void SetUserDefinedVariable(string varName, string value);

        /// <summary>
        /// Gets the user-defined variables.
        /// </summary>
        /// <returns>Array of the user-defined variables. The order can be same as the order they’re created, 
        /// and probably it’s not sorted in any way.</returns>
        string[] GetUserDefinedVariables();

        /// <summary>
        /// Deletes a user-defined variable.
        /// </summary>
        /// <param name="varName">The name of the variable to delete. The specified name must contain only alphanumeric characters and underscore ("_")</param>
        void DeleteUserDefinedVariable(string varName);

        /// <summary>
        /// Gets available TelviRix system variables.
        /// </summary>
        /// <returns>array of TelviRix system variables</returns>
        string[] GetTelviRixSystemVariables();

        /// <summary>
        /// Gets an TelviRix system variable value.
        /// </summary>
        /// <param name="varName">The name of the variable whose value you want to obtain</param>
        /// <returns>variable value</returns>
        string GetTelviRixSystemVariable(string varName);

        /// <summary>
        /// Expands all variables in a string.
        /// This function searches input for variables of form ${varName} and replaces them with the corresponding value.
        /// </summary>
        /// <param name="input">A string with variables to expand</param>
        /// <returns>The string with all known variables expanded</returns>
        string ExpandVariableString(string input);

        /// <summary>
        /// Gets all available user measurement variables.
        /// </summary>
        /// <returns>array of all user measurement variables</returns>
        string[] GetTelviRixMeasurementVariables();

        /// <summary>
        /// Gets an TelviRix measurement variable value at current non-instance sequence level.
        /// </summary>
        /// <param name="varName">The name of the variable whose value you want to obtain.</param>
        /// <returns>variable value</returns>
        string GetTelviRixMeasurementVariable(string varName);
    }
}
