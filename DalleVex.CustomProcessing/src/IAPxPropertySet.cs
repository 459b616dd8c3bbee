using System;
using System.Drawing;
using System.Drawing.Drawing2D;

//******* DO NOT MODIFY OR DELETE THIS FILE *******

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// DO NOT MODIFY OR DELETE THIS FILE
    /// Contains the properties available for the custom object.
    /// This obect is passed into most functions with the name "state". Use state.Settings (of type IAPxComputeState).
    /// </summary>
    public interface IAPxPropertySet
    {
        /// <summary>
        /// Gets the value of a double or cursor property in the current unit.
        /// </summary>
        double GetDouble(string propertyName);

        /// <summary>
        /// Gets the unit of a double or cursor property.
        /// </summary>
        string GetDoubleUnit(string propertyName);

        /// <summary>
        /// Gets the cursor color.
        /// </summary>
        Color GetCursorColor(string propertyName);

        /// <summary>
        /// Gets the cursor width.
        /// </summary>
        int GetCursorWidth(string propertyName);

        /// <summary>
        /// Gets the cursor style.
        /// </summary>
        DashStyle GetCursorStyle(string propertyName);

        /// <summary>
        /// Gets the value of an integer.
        /// </summary>
        int GetInt(string propertyName);

        /// <summary>
        /// Gets the integer representation type.
        /// </summary>
        string GetIntType(string propertyName);

        /// <summary>
        /// Gets the integer minimum.
        /// </summary>
        int GetIntMin(string propertyName);

        /// <summary>
        /// Gets the integer maximum.
        /// </summary>
        int GetIntMax(string propertyName);

        /// <summary>
        /// Gets the value of a boolean.
        /// </summary>
        bool GetBool(string propertyName);

        /// <summary>
        /// Gets the value of a string or enumeration.
        /// </summary>
        String GetString(string propertyName);

        /// <summary>
        /// Gets the choices of a string.
        /// </summary>
        String[] GetStringChoices(string propertyName);

        /// <summary>
        /// Gets the project item type of an enumeration or a project item.
        /// </summary>
        string GetProjectItemType(string propertyName);

        /// <summary>
        /// Gets the string file type filter for a path property.
        /// </summary>
        string GetPathFileFilter(string propertyName);

        /// <summary>
        /// Gets the value of an enumeration.
        /// </summary>
        Enum GetEnum(string propertyName);

        /// <summary>
        /// Gets the names of the properties.
        /// </summary>
        string[] PropertyNames { get; }

        /// <summary>
        ///  Gets a property's underlying type.
        /// </summary>
        string GetPropertyType(string propertyName);

        /// <summary>
        ///  Determines if the specified property name is defined.
        /// </summary>
        bool Contains(string propertyName);

        /// <summary>
        ///  Gets an array property's length.
        /// </summary>
        int GetBoolArrayLength(string propertyName);

        /// <summary>
        ///  Gets the value of an item in the array property.
        /// </summary>
        bool GetBoolArrayValue(string propertyName, int index);

        /// <summary>
        ///  Gets the value of the entire array property.
        /// </summary>
        bool[] GetBoolArrayValues(string propertyName);

        /// <summary>
        ///  Gets the labels of the entire array property.
        /// </summary>
        string[] GetBoolArrayLabels(string propertyName);

        /// <summary>
        ///  Gets a arrays's underlying type.
        /// </summary>
        string GetBoolArrayType(string propertyName);
    }
}
