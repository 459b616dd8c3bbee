using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class VersionInfo
    {
        internal readonly IVersionInfo Instance;

        internal VersionInfo(IVersionInfo instance) { Instance = instance; }

        public string SoftwareVersion { get { return Instance.SoftwareVersion; } }
        public string AdditionalVersionInfo { get { return Instance.AdditionalVersionInfo; } }
        public string InstrumentID { get { return Instance.InstrumentID; } }
        public HwModel HwModel { get { return Instance.HwModel; } }
        public string AdjustmentDate { get { return Instance.AdjustmentDate; } }
        public int MaxAnalogInputChannelCount { get { return Instance.MaxAnalogInputChannelCount; } }
        public int MaxAnalogOutputChannelCount { get { return Instance.MaxAnalogOutputChannelCount; } }
        public InstrumentModuleCollection Modules { get { return new InstrumentModuleCollection(Instance.Modules); } }
        public bool IsCalibrationEnabled { get { return Instance.IsCalibrationEnabled; } }
        public bool IsValidBluetoothAddress { get { return Instance.IsValidBluetoothAddress; } }
        public bool Is64BitProcess { get { return Instance.Is64BitProcess; } }
        public TelviRixKeyBoxInfo TelviRixKeyBoxInfo { get { return new TelviRixKeyBoxInfo(Instance.TelviRixKeyBoxInfo); } }
        public string TelviRixLicenseInfo { get { return Instance.TelviRixLicenseInfo; } }
        public bool ApplicationHasExpiration { get { return Instance.ApplicationHasExpiration; } }
        public DateTime ApplicationExpiration { get { return Instance.ApplicationExpiration; } }
        public bool IsOptionPresent(TelviRixOption option) { return Instance.IsOptionPresent(option); }
        public bool IsOptionPresent(string option) { return Instance.IsOptionPresent(option); }
        public bool DoesOptionHaveExpiration(TelviRixOption option) { return Instance.DoesOptionHaveExpiration(option); }
        public DateTime GetOptionExpiration(TelviRixOption option) { return Instance.GetOptionExpiration(option); }
        public bool IsMeasurementLicensed(MeasurementType measurementType) { return Instance.IsMeasurementLicensed(measurementType); }
        public DateTime GetMeasurementExpiration(MeasurementType measurementType) { return Instance.GetMeasurementExpiration(measurementType); }
    }
}
