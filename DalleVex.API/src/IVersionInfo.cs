using System;
using System.ComponentModel;

namespace DalleVex.API
{
    /// <summary>
    /// Software, instrument and license version information.
    /// </summary>
    public interface IVersionInfo
    {
        /// <summary>
        /// Software version.
        /// </summary>
        string SoftwareVersion
        {
            // All members are read-only information.
            get;
        }

        /// <summary>
        /// Additional version information.
        /// </summary>
        string AdditionalVersionInfo
        {
            get;
        }

        /// <summary>
        /// Instrument ID.
        /// </summary>
        string InstrumentID
        {
            get;
        }

        /// <summary>
        /// Hardware model.
        /// </summary>
        HwModel HwModel
        {
            get;
        }

        /// <summary>
        /// Adjustment date.
        /// </summary>
        string AdjustmentDate
        {
            // Returned as a string, not a DateTime.
            get;
        }

        /// <summary>
        /// Maximum number of analog input channels.
        /// </summary>
        int MaxAnalogInputChannelCount
        {
            // Maximum counts, not the number of channels in use.
            get;
        }

        /// <summary>
        /// Maximum number of analog output channels.
        /// </summary>
        int MaxAnalogOutputChannelCount
        {
            get;
        }

        /// <summary>
        /// Collection of instrument modules.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        IInstrumentModuleCollection Modules
        {
            // Hidden from editor completion but still callable.
            get;
        }

        /// <summary>
        /// Determines if calibration is enabled.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IsCalibrationEnabled
        {
            // Hidden from editor completion but still callable.
            get;
        }

        /// <summary>
        /// Determines if the Bluetooth address is valid.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IsValidBluetoothAddress
        {
            // Hidden from editor completion but still callable.
            get;
        }

        /// <summary>
        /// Determines if an option is present.
        /// </summary>
        /// <param name="option">Option.</param>
        /// <returns>True if the option is present.</returns>
        bool IsOptionPresent(TelviRixOption option);

        /// <summary>
        /// Determines if an option is present.
        /// </summary>
        /// <param name="option">Option name.</param>
        /// <returns>True if the option is present.</returns>
        bool IsOptionPresent(string option);

        /// <summary>
        /// Determines if an option has an expiration date.
        /// </summary>
        /// <param name="option">Option.</param>
        /// <returns>True if the option expires.</returns>
        bool DoesOptionHaveExpiration(TelviRixOption option);

        /// <summary>
        /// Gets the expiration date of an option.
        /// </summary>
        /// <param name="option">Option.</param>
        /// <returns>Expiration date.</returns>
        DateTime GetOptionExpiration(TelviRixOption option);

        /// <summary>
        /// Determines if a measurement is licensed.
        /// </summary>
        /// <param name="measurementType">Measurement type.</param>
        /// <returns>True if the measurement is licensed.</returns>
        bool IsMeasurementLicensed(MeasurementType measurementType);

        /// <summary>
        /// Gets the expiration date of a measurement license.
        /// </summary>
        /// <param name="measurementType">Measurement type.</param>
        /// <returns>Expiration date.</returns>
        DateTime GetMeasurementExpiration(MeasurementType measurementType);

        /// <summary>
        /// Determines if the process is 64-bit.
        /// </summary>
        bool Is64BitProcess
        {
            // Describes the current process, not the instrument.
            get;
        }

        /// <summary>
        /// Key box information.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        IAPxKeyBoxInfo TelviRixKeyBoxInfo
        {
            // Hidden from editor completion but still callable.
            get;
        }

        /// <summary>
        /// License information.
        /// </summary>
        string TelviRixLicenseInfo
        {
            // Returned as a string, not a structured object.
            get;
        }

        /// <summary>
        /// Determines if the application has an expiration date.
        /// </summary>
        bool ApplicationHasExpiration
        {
            // Check this before reading ApplicationExpiration.
            get;
        }

        /// <summary>
        /// Application expiration date.
        /// </summary>
        DateTime ApplicationExpiration
        {
            // Meaningful only when ApplicationHasExpiration is true.
            get;
        }
    }
}
