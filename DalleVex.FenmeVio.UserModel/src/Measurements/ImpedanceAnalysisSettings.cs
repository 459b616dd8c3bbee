/*
 * Presents the impedance analysis settings of a signal path as separate setting wrappers. Each
 * wrapper is built in the constructor from the matching value of the settings kind, and most
 * numeric ones are bound to the setup's unit references. The test configuration setting is
 * filtered through IncludeMeasurementType, which reads the stored channel settings.
 * SerializeReportSettings writes the wrappers into a report section in a fixed order, and Dispose
 * releases each wrapper and clears its reference.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    using Om;

    /// <summary>
    /// Impedance Analysis specific settings.
    /// </summary>
    public class ImpedanceAnalysisSettings : MarshalByRefObject
    {
        #region Fields

        private SignalPathSetupContext _setup;
        /// <summary>
        /// Channel settings used by the test configuration filter and for the active-channel flags
        /// read during report serialization; set to null by Dispose.
        /// </summary>
        private ImpedanceMeasureAndChannelSettingsKind _channelSettings;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Read-only flag taken straight from the channel settings; it is get-only, so Dispose
        /// leaves it in place.
        /// </summary>
        public IBoolKind_ReadOnly IsAmplifierOutput { get; }

        public IBoolKind_ReadOnly AmplifierGainActive { get; private set; }

        public EnumSetting<ImpedanceMeasurementType> TestConfigurationSetting { get; private set; }

        public DriverCollectionSetting Drivers { get; private set; }

        public DoubleSetting DriverDiameterSetting { get; private set; }

        public EnumSetting<ThieleSmallReType> ReTypeSetting { get; private set; }

        public DoubleSetting DcrSetting { get; private set; }

        public EnumSetting<ThieleSmallMeasurementMode> TsModeSetting { get; private set; }

        public EnumSetting<ThieleSmallModelFit> ModelFitSetting { get; private set; }

        public BoolSetting CalcTsParsSetting { get; private set; }

        public AmplifierCorrectionSettings AmplifierSettings { get; set; }

        public DoubleSetting FitMinimumFrequencySetting { get; private set; }

        public DoubleSetting FitMaximumFrequencySetting { get; private set; }

        public EnumSetting<CurveFitRangeType> FitRangeTypeSetting { get; private set; }

        public DoubleSetting VolumeSetting { get; private set; }

        public DoubleSetting AddedMassSetting { get; private set; }

        /// <summary>
        /// The four capability flags here are plain bools copied once in the constructor, so they
        /// keep the values the settings kind had at that moment.
        /// </summary>
        public bool CanMeasureAddedMass { get; }

        public bool IsMultiDriver { get; }

        public bool Is517 { get; }

        public bool CanMeasureImpedance { get; }

        #endregion Properties

        #region Constructors

        internal ImpedanceAnalysisSettings(ImpedanceAnalysisSettingsKind settings, SignalPathSetupContext setup)
        {
            _setup = setup;
            // Assigned before TestConfigurationSetting is built, so IncludeMeasurementType, passed
            // below as its filter, finds the channel settings whenever it is called.
            _channelSettings = settings.ChannelSettings;
            CanMeasureImpedance = settings.CanMeasureImpedance;
            CanMeasureAddedMass = settings.CanMeasureAddedMass;
            IsAmplifierOutput = settings.ChannelSettings.IsAmplifierOutput;

            TestConfigurationSetting = new EnumSetting<ImpedanceMeasurementType>(
                settings.ChannelSettings.TestConfiguration,
                IncludeMeasurementType);
            // The amplifier correction uses the trace count of the input at
            // setup.AnalogInputIndex, so that index must be valid in setup.InputSettings or the
            // lookup fails.
            AmplifierSettings = new AmplifierCorrectionSettings(settings.AmplifierCorrectionCurveSettings,
                settings.AmplifierGainGraph, settings.ChannelSettings.CorrectionChannel,
                setup.InputSettings[setup.AnalogInputIndex.Value].NumTraces, setup.UnitReferences);

            Drivers = new DriverCollectionSetting(settings.ChannelSettings.Drivers, setup);

            ModelFitSetting = new EnumSetting<ThieleSmallModelFit>(settings.ModelFit);
            CalcTsParsSetting = new BoolSetting(settings.CalcTsPars);
            ReTypeSetting = new EnumSetting<ThieleSmallReType>(settings.ReType);
            DriverDiameterSetting = new DoubleSetting(settings.SpeakerDiameter,
                setup.UnitReferences);
            IsMultiDriver = settings.IsMultiDriver;
            Is517 = settings.Is517;
            DcrSetting = new DoubleSetting(settings.Dcr, setup.UnitReferences);
            FitRangeTypeSetting = new EnumSetting<CurveFitRangeType>(settings.FitRangeType);
            FitMinimumFrequencySetting = new DoubleSetting(settings.FitMinFreq, setup.UnitReferences);
            FitMaximumFrequencySetting = new DoubleSetting(settings.FitMaxFreq, setup.UnitReferences);
            TsModeSetting = new EnumSetting<ThieleSmallMeasurementMode>(settings.TsMode);
            AddedMassSetting = new DoubleSetting(settings.AddedMass, setup.UnitReferences);
            VolumeSetting = new DoubleSetting(settings.KnownVolume, setup.UnitReferences);

            // Kept as a live read-only flag rather than a copied bool, so report serialization
            // reads the value current at that time.
            AmplifierGainActive = settings.AmplifierGainActive;
        }

        /// <summary>
        /// VsenseOnly is always offered. VdrvrOnly and VdrvrVsense are offered only when the
        /// channel settings allow them at the moment of the call, and any other value throws
        /// ArgumentOutOfRangeException. Example: with VdrvrOnlyConfigAllowed false and
        /// VdrvrAndVsenseConfigAllowed true, only VdrvrVsense and VsenseOnly pass.
        /// </summary>
        private bool IncludeMeasurementType(ImpedanceMeasurementType configuration)
        {
            switch (configuration)
            {
                case ImpedanceMeasurementType.VdrvrOnly:
                    return _channelSettings.VdrvrOnlyConfigAllowed.Value;
                case ImpedanceMeasurementType.VdrvrVsense:
                    return _channelSettings.VdrvrAndVsenseConfigAllowed.Value;
                case ImpedanceMeasurementType.VsenseOnly:
                    return true;

                default:
                    throw new ArgumentOutOfRangeException(nameof(configuration), configuration, null);
            }
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Entries are written in the order they should appear in the report. The driver collection
        /// adds its own entries right after the test configuration, using whether the Vdrvr
        /// channel, the Vsense channel and amplifier gain are active. This must not be called after
        /// Dispose, since the settings are null by then.
        /// </summary>
        public void SerializeReportSettings(ReportSection section)
        {
            section.AddSetting(ReportLabel.MeasurementSetup_ImpedanceAnalysis_TestConfiguration, TestConfigurationSetting);
            Drivers.SerializeReportSettings(section, _channelSettings.VdrvrChannelActive.Value, _channelSettings.VsenseChannelActive.Value, AmplifierGainActive.Value);
            section.AddSetting(ReportLabel.MeasurementSetup_ImpedanceAnalysis_AmplifierCorrection, AmplifierSettings.CurveSetting);
            section.AddSetting(ReportLabel.MeasurementSetup_ImpedanceAnalysis_SpeakerDiameter, DriverDiameterSetting);
            section.AddSetting(ReportLabel.MeasurementSetup_ImpedanceAnalysis_FittingTarget, ModelFitSetting);
            section.AddSetting(ReportLabel.MeasurementSetup_ImpedanceAnalysis_ReValue, ReTypeSetting);
            section.AddSetting(ReportLabel.MeasurementSetup_ImpedanceAnalysis_Dcr, DcrSetting);
            section.AddSetting(ReportLabel.MeasurementSetup_ImpedanceAnalysis_CalcTSPars, CalcTsParsSetting);
            section.AddSetting(ReportLabel.MeasurementSetup_ImpedanceAnalysis_FitRange, FitRangeTypeSetting);
            section.AddSetting(ReportLabel.MeasurementSetup_ImpedanceAnalysis_FitMinFrequency,
                FitMinimumFrequencySetting);
            section.AddSetting(ReportLabel.MeasurementSetup_ImpedanceAnalysis_FitMaxFrequency,
                FitMaximumFrequencySetting);
            section.AddSetting(ReportLabel.MeasurementSetup_ImpedanceAnalysis_TS_Mode, TsModeSetting);
            // The added mass takes its label from the mode: Open mode uses the MM label and every
            // other mode uses the MMC label.
            section.AddSetting(TsModeSetting.Value == ThieleSmallMeasurementMode.Open
                ? ReportLabel.MeasurementSetup_ImpedanceAnalysis_MM
                : ReportLabel.MeasurementSetup_ImpedanceAnalysis_MMC, AddedMassSetting);
            section.AddSetting(ReportLabel.MeasurementSetup_ImpedanceAnalysis_KnownVolume, VolumeSetting);
        }

        /// <summary>
        /// Disposes every setting wrapper this object created and nulls each reference, so a second
        /// call only finds nulls and does nothing more.
        /// </summary>
        public void Dispose()
        {
            _channelSettings = null;
            TestConfigurationSetting?.Dispose();
            TestConfigurationSetting = null;
            AmplifierSettings?.Dispose();
            AmplifierSettings = null;
            Drivers?.Dispose();
            Drivers = null;
            ModelFitSetting?.Dispose();
            ModelFitSetting = null;
            CalcTsParsSetting?.Dispose();
            CalcTsParsSetting = null;
            ReTypeSetting?.Dispose();
            ReTypeSetting = null;
            DriverDiameterSetting?.Dispose();
            DriverDiameterSetting = null;
            DcrSetting?.Dispose();
            DcrSetting = null;
            FitRangeTypeSetting?.Dispose();
            FitRangeTypeSetting = null;
            FitMinimumFrequencySetting?.Dispose();
            FitMinimumFrequencySetting = null;
            FitMaximumFrequencySetting?.Dispose();
            FitMaximumFrequencySetting = null;
            TsModeSetting?.Dispose();
            TsModeSetting = null;
            AddedMassSetting?.Dispose();
            AddedMassSetting = null;
            VolumeSetting?.Dispose();
            VolumeSetting = null;
            AmplifierGainActive = null;


        }

        #endregion Methods
    }
}
