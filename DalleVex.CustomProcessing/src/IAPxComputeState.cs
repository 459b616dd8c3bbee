using System.Drawing.Drawing2D;

//******* DO NOT MODIFY OR DELETE THIS FILE *******

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// DO NOT MODIFY OR DELETE THIS FILE
    /// Contains the methods available for computing.
    /// This obect is passed into most functions with the name "state".
    /// </summary>
    public interface IAPxComputeState
    {
        /// <summary>
        /// Gets the references.
        /// </summary>
        string[] References { get; }

        /// <summary>
        /// Gets a reference value.
        /// </summary>
        double GetReferenceValue(string referenceId);

        /// <summary>
        /// Gets the settings.
        /// </summary>
        IAPxPropertySet Settings { get; }

        /// <summary>
        /// Expands a string containing variables.
        /// </summary>
        string ExpandVariableString(string input);

        /// <summary>
        /// Sets the variable to the specified value.
        /// </summary>
        void SetVariableString(string variableName, string variableValue);

        /// <summary>
        /// Gets whether the compute is a demo.
        /// </summary>
        bool IsDemoMode { get; }

        /// <summary>
        /// Gets an array of installed options.
        /// </summary>
        string[] InstalledOptions { get; }

        /// <summary>
        /// Converts the given unit value to the specified unit.
        /// </summary>
        double ConvertValue(double fromValue, string fromUnit, string toUnit);

        /// <summary>
        /// Converts the given unit values to the specified unit.
        /// </summary>
        double[] ConvertValues(double[] fromValues, string fromUnit, string toUnit);

        /// <summary>
        /// Gets the names of all attached project items.
        /// </summary>
        string[] AttachedProjectItems { get; }

        /// <summary>
        /// Gets the type of the attached project item.
        /// </summary>
        string GetAttachedProjectItemType(string itemName);

        /// <summary>
        /// Export attached project item to file at given path.
        /// </summary>
        void ExportAttachedProjectItem(string itemName, string path);

        /// <summary>
        /// Gets the Xy data of the attached project item.
        /// If the project item is not an Xy data, this will throw an exception.
        /// To check the project item type, the function GetAttachedProjectItemType can be used.
        /// </summary>
        TelviRixXyData GetAttachedProjectItemXyData(string itemName);
    }
}
