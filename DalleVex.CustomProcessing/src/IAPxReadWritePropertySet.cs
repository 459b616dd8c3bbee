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
    public interface IAPxReadWritePropertySet : IAPxPropertySet
    {
        /// <summary>
        /// Sets the value of a reference property. When the unit is null, the value should be in the current unit.
        /// </summary>
        void SetDouble(string name, double val, string unit = null);

        /// <summary>
        /// Sets the value of a cursor reference property. When the unit is null, the value should be in the current unit.
        /// </summary>
        void SetCursorDouble(string name, double val, Color cursorColor, int cursorWidth, DashStyle cursorStyle);

        /// <summary>
        /// Sets the integer reference property. When the type is null, the value will be set as a decimal.
        /// </summary>
        void SetInt(string name, int val, String intType = null);

        /// <summary>
        /// Sets the integer reference property with a Sweep Parameter Min and Max range.
        /// </summary>
        void SetMinMaxInt(string name, int val, int min, int max);

        /// <summary>
        /// Sets the boolean reference property.
        /// </summary>
        void SetBool(string name, bool val);

        /// <summary>
        /// Sets the string reference property.
        /// </summary>
        void SetString(string name, string val, params string[] possibleValues);

        /// <summary>
        /// Sets the string reference property as a file path with the specified file filter.
        /// </summary>
        void SetPathString(string name, string val, string fileFilter);

        /// <summary>
        /// Sets the string reference property as a project item.
        /// </summary>
        void SetProjectItemString(string name, string itemType);

        /// <summary>
        /// Sets the enum reference property.
        /// </summary>
        void SetEnum(string name, Enum val);

        /// <summary>
        ///  Sets the array property type, labels and values.
        /// </summary>
        void SetBoolArrayValues(string name, string boolArrayType, string[] labels, bool[] values);

        /// <summary>
        ///  Sets an item in the array property.
        /// </summary>
        void SetBoolArrayValue(string name, int index, bool boolVal);

        /// <summary>
        ///  Determines if the specified property has changed since the last compute loop.
        /// </summary>
        bool IsChanging(string name);
    }
}
