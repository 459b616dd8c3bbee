/*
 * Gives COM clients access to system folders, environment variables, user-defined variables,
 * TelviRix system and measurement variables, and string expansion. Every call is forwarded to the
 * wrapped API.IVariables. The wrapper keeps no state of its own, so each read reflects what the
 * wrapped object holds at call time.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class Variables
    {
        internal API.IVariables Instance { get; }


        internal Variables(API.IVariables instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// The folder is passed on as the standard Environment.SpecialFolder value without any
        /// cast, unlike the enum parameters in the other wrappers.
        /// </summary>
        public string GetSystemFolder(Environment.SpecialFolder folder)
        {
            return this.Instance.GetSystemFolder(folder);
        }

        public string GetEnvironmentVariable(string varName)
        {
            return this.Instance.GetEnvironmentVariable(varName);
        }

        public string[] GetEnvironmentVariables()
        {
            return this.Instance.GetEnvironmentVariables();
        }

        public string GetUserDefinedVariable(string varName)
        {
            return this.Instance.GetUserDefinedVariable(varName);
        }

        /// <summary>
        /// The value is stored on the wrapped instance, so GetUserDefinedVariable and
        /// GetUserDefinedVariables read it back through any wrapper over that same instance.
        /// </summary>
        public void SetUserDefinedVariable(string varName, string value)
        {
            this.Instance.SetUserDefinedVariable(varName, value);
        }

        public string[] GetUserDefinedVariables()
        {
            return this.Instance.GetUserDefinedVariables();
        }

        /// <summary>
        /// Deletion also happens on the wrapped instance. This wrapper adds no check for whether
        /// varName exists.
        /// </summary>
        public void DeleteUserDefinedVariable(string varName)
        {
            this.Instance.DeleteUserDefinedVariable(varName);
        }

        public string[] GetTelviRixSystemVariables()
        {
            return this.Instance.GetTelviRixSystemVariables();
        }

        public string GetTelviRixSystemVariable(string varName)
        {
            return this.Instance.GetTelviRixSystemVariable(varName);
        }

        /// <summary>
        /// The input string is handed over whole, and the expanded text is produced by the wrapped
        /// instance.
        /// </summary>
        public string ExpandVariableString(string input)
        {
            return this.Instance.ExpandVariableString(input);
        }

        public string[] GetTelviRixMeasurementVariables()
        {
            return this.Instance.GetTelviRixMeasurementVariables();
        }

        public string GetTelviRixMeasurementVariable(string varName)
        {
            return this.Instance.GetTelviRixMeasurementVariable(varName);
        }
    }
}
