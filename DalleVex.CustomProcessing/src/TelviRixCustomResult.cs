namespace DalleVex.CustomProcessing
{
    using System;

    /// <summary>
    /// Represents a custom result type that can be integrated into the TelviRix framework.
    /// </summary>
    /// <remarks>
    /// Derive your custom result classes from this abstract class. The framework handles
    /// object lifetime through standard .NET disposal patterns.
    /// </remarks>
    public abstract class TelviRixCustomResult : MarshalByRefObject, IAPxPropertySetContainer, IDisposable
    {
        /// <summary>
        /// Returns the name of the custom result.
        /// </summary>
        /// <returns>Returns a string containing the name of the custom result.</returns>
        public abstract string Name { get; }

        /// <summary>
        /// Returns the compute type of the custom result.
        /// </summary>
        /// <returns>Returns a value of type <see cref="CustomComputeType"/> 
        /// indicating whether the custom result is computed using a buffer or sequence.</returns>
        public abstract CustomComputeType ComputeType { get; }

        /// <summary>
        /// Gets a value indicating whether the custom result is a derived result.
        /// </summary>
        /// <returns>Returns a value indicating whether the custom result is a derived result.</returns>
        public abstract bool IsDerived { get; }

        /// <summary>
        /// Validates the property values of the custom result.
        /// </summary>
        /// <remarks>
        /// This method is called when the custom result is about to be computed. You should 
        /// use this opportunity to validate all your custom properties and log an error on 
        /// <paramref name="state"/> if you determine that a given property has an incompatible value.
        /// </remarks>
        public abstract void ValidatePropertyValues(IAPxComputeState state);

        /// <summary>
        /// Creates a new <see cref="TelviRixCustomResult"/>.
        /// </summary>
        protected TelviRixCustomResult()
        {
            // Each instance gets its own empty property set before any derived constructor body
            // runs, so Properties is never null there. The setter is private, so derived classes
            // can fill the set but never replace it.
            Properties = new TelviRixPropertySet();
        }

        /// <summary>
        /// Finalizes this instance, called by the garbage collector.
        /// </summary>
        ~TelviRixCustomResult()
        {
            // Passes false so overrides release only unmanaged state. Other managed objects this
            // instance refers to may already have been finalized by the time this runs.
            Dispose(false);
        }

        /// <summary>
        /// Gets the optional extra information which appears next to the result name.
        /// </summary>
        /// <returns>Returns the optional extra information string.</returns>
        public virtual string NameExtraInfo { get { return string.Empty; } }

        /// <summary>
        /// Gets the set of property values associated with this result.
        /// </summary>
        public IAPxReadWritePropertySet Properties { get; private set; }

        /// <summary>
        /// Called to determine when the specified property should be enabled.
        /// </summary>
        /// <param name="propertyName">Internal name of the property as defined in its csv file.</param>
        /// <returns>An <see cref="TelviRixPropertyActiveType"/> value describing when the property is enabled.</returns>
        public virtual TelviRixPropertyActiveType GetPropertyActiveType(string propertyName)
        {
            // By default every property is always enabled. Override this together with
            // IsPropertyEnabled when enabling depends on other values.
            return TelviRixPropertyActiveType.AlwaysEnabled;
        }

        /// <summary>
        /// Called to determine the Property Active State when GetPropertyActiveType returns a 
        /// State that is Property Enable Dependent.
        /// </summary>
        /// <param name="propertyName">Internal name of the property as defined in its csv file.</param>
        /// <returns>True if the property should be enabled, otherwise false.</returns>
        public virtual bool IsPropertyEnabled(string propertyName)
        {
            // By default the property is enabled. This is only meaningful for
            // property-enable-dependent states.
            return true;
        }

        /// <summary>
        /// Called to determine whether the specified property is associated with an axis.
        /// </summary>
        /// <param name="propertyName">Internal name of the property as defined in its csv file.</param>
        /// <returns>Returns an <see cref="TelviRixAxisBinding"/> value describing the axis associated with the specified property.</returns>
        public virtual TelviRixAxisBinding GetPropertyAxisBinding(string propertyName)
        {
            // By default no property is tied to an axis.
            return TelviRixAxisBinding.None;
        }

        /// <summary>
        /// Allows you to be notified that the computation is about to start, and query for whether it should be canceled.
        /// </summary>
        /// <returns>Returns an empty string if this Custom Result may begin computing; otherwise a message 
        /// describing why computation should stop.</returns>
        public virtual string ComputeValid(IAPxComputeState state)
        {
            // An empty string lets computation begin. Any other text is the reason given for
            // stopping it.
            return string.Empty;
        }

        /// <summary>
        /// Gets the result type's help file name.
        /// </summary>
        public virtual string HelpFileName { get { return string.Empty; } }

        /// <summary>
        /// Gets the context sensitive help ID for this Result Type.
        /// </summary>
        /// <returns>The Help ID, or -1 if no help is available.</returns>
        public virtual int HelpId { get { return -1; } }

        /// <summary>
        /// Disposes of unmanaged resources
        /// </summary>
        public void Dispose()
        {
            // True tells overrides they may still touch managed objects, because this call comes
            // from user code rather than the garbage collector.
            Dispose(true);
            // Skip the finalizer once cleanup has run explicitly; otherwise it would later call
            // Dispose(false) and overrides would release resources a second time. If Dispose(true)
            // throws, this line is not reached and the finalizer still runs.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes of unmanaged resources.
        /// </summary>
        /// <param name="disposing">True if the caller is explicitly disposing this object, false 
        /// if called from the garbage collector.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Noop
        }
    }
}
