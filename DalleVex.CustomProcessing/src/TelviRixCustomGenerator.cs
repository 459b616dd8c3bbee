using System;

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// Used to define a custom generator for use in TelviRix.
    /// </summary>
    public abstract class TelviRixCustomGenerator : MarshalByRefObject, IAPxPropertySetContainer, IDisposable
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        protected TelviRixCustomGenerator()
        {
            // Created once here and never replaced, since the setter is private; derived classes
            // add their settings to this same set.
            Properties = new TelviRixPropertySet();
        }

        /// <summary>
        /// When <c>true</c>, shows waveform shape combo box in the generator user interface.
        /// </summary>
        public virtual bool AllowStandardWaveforms => true;

        /// <summary>
        /// When <c>true</c>, allows for custom waveform file to be opened from generator.
        /// </summary>
        public virtual bool AllowWaveformFiles => true;

        /// <summary>
        /// Name to be displayed in 'custom' entry in waveform type combo box. 
        /// </summary>
        /// <returns>String to show in combo box.</returns>
        public virtual string CustomWaveformName => string.Empty;

        /// <summary>
        /// Returns the custom waveform, if defined.
        /// </summary>
        /// <remarks>
        /// If <see cref="AllowWaveformFiles"/> is <c>true</c>, i.e. the user can define a custom waveform shape,
        /// make sure to return null if <see cref="TelviRixCustomWaveform.SourceFile"/> is string.Empty. Otherwise
        /// the custom waveform returned may be overwritten by the standard waveform settings.
        /// </remarks>
        /// <returns><see cref="DalleVex.CustomProcessing.TelviRixCustomWaveform"/>.</returns>
        public virtual TelviRixCustomWaveform GetWaveform(int sampleRate)
        {
            // The base ignores sampleRate and always reports no custom waveform.
            return null;
        }

        /// <summary>
        /// Collection of properties associated with the custom generator.
        /// </summary>
        public IAPxReadWritePropertySet Properties { get; private set; }

        /// <summary>
        /// Indicates whether the specified property is disabled as a result of other property settings.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public virtual TelviRixPropertyActiveType GetPropertyActiveType(string propertyName)
        {
            // This default and IsPropertyEnabled are independent; overriding only one leaves the
            // other still reporting every property as enabled.
            return TelviRixPropertyActiveType.AlwaysEnabled;
        }

        /// <summary>
        /// Indicates whether the property is enabled.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public virtual bool IsPropertyEnabled(string propertyName)
        {
            return true;
        }

        /// <summary>
        /// Validates the property values and adds faults to <paramref name="state"/>.
        /// </summary>
        /// <param name="state">State to add messages to.</param>
        public abstract void ValidatePropertyValues(IAPxComputeState state);

        /// <summary>
        /// Dispose pattern.
        /// </summary>
        public void Dispose()
        {
            // Derived cleanup runs through the virtual overload, which the base leaves empty.
            Dispose(true);
            // No finalizer is declared here, so this only matters for a derived class that adds
            // one; that finalizer then won't run after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Dispose pattern.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {

        }

        /// <summary>
        ///指示当前使用这个generator的测量循环的次数。
        /// </summary>
        /// <remarks>
        /// 在测量开始之前它被设置为 0，对应于第一个循环迭代。
        /// 在测量过程中，在每次新的循环迭代开始之前，它会自动递增 1。
        /// </remarks>
        public int CurrentMeasurementLoopIteration { get; internal set; }
    }
}
