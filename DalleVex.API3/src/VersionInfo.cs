/*
 * Exposes read-only version, instrument, licensing and option details from the wrapped
 * API.IVersionInfo to COM clients. Strings, counts, flags and dates are forwarded unchanged.
 * HwModel and the option and measurement enums are converted between the API3 and API enum types
 * by numeric cast. No property has a setter, so all changes come only from the wrapped instance.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class VersionInfo
    {
        internal API.IVersionInfo Instance { get; }


        internal VersionInfo(API.IVersionInfo instance)
        {
            this.Instance = instance;
        }

        public String SoftwareVersion { get { return this.Instance.SoftwareVersion; } }

        public String AdditionalVersionInfo { get { return this.Instance.AdditionalVersionInfo; } }

        public String InstrumentID { get { return this.Instance.InstrumentID; } }

        /// <summary>
        /// The cast maps by underlying integer value, so HwModel members must share values with the
        /// API enum.
        /// </summary>
        public HwModel HwModel { get { return (HwModel)this.Instance.HwModel; } }

        /// <summary>
        /// The date is returned as the string the wrapped instance supplies, with no parsing here.
        /// </summary>
        public String AdjustmentDate { get { return this.Instance.AdjustmentDate; } }

        /// <summary>
        /// Both channel maxima are forwarded as reported. This wrapper does not compare them
        /// against Modules.
        /// </summary>
        public Int32 MaxAnalogInputChannelCount { get { return this.Instance.MaxAnalogInputChannelCount; } }

        public Int32 MaxAnalogOutputChannelCount { get { return this.Instance.MaxAnalogOutputChannelCount; } }

        public InstrumentModuleCollection Modules { get { return new InstrumentModuleCollection(this.Instance.Modules); } }

        public Boolean IsCalibrationEnabled { get { return this.Instance.IsCalibrationEnabled; } }

        public Boolean IsValidBluetoothAddress { get { return this.Instance.IsValidBluetoothAddress; } }

        public Boolean Is64BitProcess { get { return this.Instance.Is64BitProcess; } }

        /// <summary>
        /// TelviRixKeyBoxInfo and Modules build a new wrapper on every read.
        /// </summary>
        public TelviRixKeyBoxInfo TelviRixKeyBoxInfo { get { return new TelviRixKeyBoxInfo(this.Instance.TelviRixKeyBoxInfo); } }

        public String TelviRixLicenseInfo { get { return this.Instance.TelviRixLicenseInfo; } }

        /// <summary>
        /// ApplicationHasExpiration and ApplicationExpiration are forwarded separately. Nothing
        /// here ties the date to the flag.
        /// </summary>
        public Boolean ApplicationHasExpiration { get { return this.Instance.ApplicationHasExpiration; } }

        public DateTime ApplicationExpiration { get { return this.Instance.ApplicationExpiration; } }

        /// <summary>
        /// option is cast by value to API.TelviRixOption before the wrapped lookup.
        /// </summary>
        public Boolean IsOptionPresent(TelviRixOption option)
        {
            return this.Instance.IsOptionPresent((DalleVex.API.TelviRixOption)option);
        }

        /// <summary>
        /// The string overload lets script clients name an option without the TelviRixOption enum;
        /// matching is done by the wrapped instance.
        /// </summary>
        public Boolean IsOptionPresent(String option)
        {
            return this.Instance.IsOptionPresent(option);
        }

        /// <summary>
        /// DoesOptionHaveExpiration and GetOptionExpiration are independent calls. This wrapper
        /// does not combine them or guard one with the other.
        /// </summary>
        public Boolean DoesOptionHaveExpiration(TelviRixOption option)
        {
            return this.Instance.DoesOptionHaveExpiration((DalleVex.API.TelviRixOption)option);
        }

        public DateTime GetOptionExpiration(TelviRixOption option)
        {
            return this.Instance.GetOptionExpiration((DalleVex.API.TelviRixOption)option);
        }

        /// <summary>
        /// IsMeasurementLicensed and GetMeasurementExpiration cast MeasurementType by value to
        /// API.MeasurementType. The answer comes entirely from the wrapped instance.
        /// </summary>
        public Boolean IsMeasurementLicensed(MeasurementType measurementType)
        {
            return this.Instance.IsMeasurementLicensed((DalleVex.API.MeasurementType)measurementType);
        }

        public DateTime GetMeasurementExpiration(MeasurementType measurementType)
        {
            return this.Instance.GetMeasurementExpiration((DalleVex.API.MeasurementType)measurementType);
        }
    }
}
