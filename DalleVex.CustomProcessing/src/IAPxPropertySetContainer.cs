using System.Drawing.Drawing2D;

//******* DO NOT MODIFY OR DELETE THIS FILE *******

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// DO NOT MODIFY OR DELETE THIS FILE
    /// Contains the methods available for performing actions when changing objects.
    /// This obect is passed into most functions with the name "state". Use state.Settings (of type IAPxPropertyEditor).
    /// </summary>
    public interface IAPxPropertySetContainer
    {
        /// <summary>
        /// Contains the properties available for the custom object.
        /// </summary>
        IAPxReadWritePropertySet Properties { get; }

        /// <summary>
        /// This method can be used to ensure property values match the expected range.
        /// This method is called at the end of every processing call and after every change to the UI.
        /// </summary>
        void ValidatePropertyValues(IAPxComputeState state);

        /// <summary>
        /// This method is used to define when a custom object is active.
        /// Note that the method and all the functionality for determining whether the custom object is active must be synchronous with no dependence on other objects.</summary>
        TelviRixPropertyActiveType GetPropertyActiveType(string propertyName);

        /// <summary>
        /// This method is called to set whether or not a property will be visible and enabled.
        /// GetPropertyActiveType must return DisabledWhenInactive or InvisibleWhenInactive.
        /// Note that the method and all the functionality for determining whether the property is active must be synchronous with no dependence on other properties.</summary>
        bool IsPropertyEnabled(string propertyName);

    }
}
