/*
 * Presents the output-side settings on top of the shared clock, rate and voltage settings of
 * PdmSettingsBase, using the PdmOutputSettings state in a SignalPathSetupContext. Each state
 * variable is wrapped in a setting object and registered for the report, with output-only fields
 * named with the Tx prefix. BitClockRate and the report's clock rows are worked out from the
 * measured output rate, the decimated rate and the interpolation ratio. Disposal releases the
 * wrappers made here, then hands off to the base.
 */
using System;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.UserModel.Reports;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    public class PdmOutputSettings : PdmSettingsBase, IPdmOutputSettings
    {
        #region Fields

        private DoubleSetting _fixedRate;
        /// <summary>
        /// Kept for the report, which reads the output sample rate and the unit references from it.
        /// </summary>
        private SignalPathSetupContext _setup;

        #endregion

        #region Internals

        public EnumSetting<PdmInterpolationRatio> InterpolationSetting { get; private set; }
        public EnumSetting<PdmModulatorOrder> ModulatorOrderSetting { get; private set; }
        public EnumSetting<PdmModulatorOsr> ModulatorOsrSetting { get; private set; }
        public EnumSetting<ScalePdmOutputFreqBy> ScaleBySetting { get; private set; }
        public BoolSetting EnableOutputsSetting { get; private set; }

        /// <summary>
        /// The base constructor runs first, registering the shared settings and calling LabelPrefix
        /// before this body runs, so the override must not rely on fields set here.
        /// </summary>
        internal PdmOutputSettings(SignalPathSetupContext setup)
            : base(setup.PdmOutputSettings, setup, true)
        {
            _setup = setup;
            var settings = setup.PdmOutputSettings;

            EnableOutputsSetting = new BoolSetting(settings.EnableOutputs);
            AddSettingToReport(ReportLabel.EnableOutputs, EnableOutputsSetting);

            InterpolationSetting = new EnumSetting<PdmInterpolationRatio>(settings.InterpolationRatio, null);
            AddSettingToReport(ReportLabel.InterpolationRatio, InterpolationSetting);

            ModulatorOrderSetting = new EnumSetting<PdmModulatorOrder>(settings.ModulatorOrder, null);
            AddSettingToReport(ReportLabel.ModulatorOrder, ModulatorOrderSetting);

            ModulatorOsrSetting = new EnumSetting<PdmModulatorOsr>(settings.ModulatorOsr, null);
            AddSettingToReport(ReportLabel.ModulatorOsr, ModulatorOsrSetting);

            ScaleBySetting = new EnumSetting<ScalePdmOutputFreqBy>(settings.FreqScaling, null);
            // The field name is LabelPrefix joined to the label name, for example
            // TxSetTxScalingBy; settings registered without a custom field carry no prefix.
            AddSettingToReport(ReportLabel.SetTxScalingBy, ScaleBySetting, false, null, LabelPrefix + ReportLabel.SetTxScalingBy.ToString());

            _fixedRate = new DoubleSetting(settings.FixedRate, setup.UnitReferences, null);
            AddSettingToReport(ReportLabel.SetTxFixedRateTo, _fixedRate, false, null, LabelPrefix + ReportLabel.SetTxFixedRateTo.ToString());
        }

        #endregion

        protected override string LabelPrefix { get { return "Tx"; } }

        #region IPdmOutputSettings Members

        #region Interpolation

        public PdmInterpolationRatio Interpolation { get { return InterpolationSetting.Value; } set { InterpolationSetting.Value = value; } }

        #endregion

        #region ModulatorOrfer

        public PdmModulatorOrder ModulatorOrder { get { return ModulatorOrderSetting.Value; } set { ModulatorOrderSetting.Value = value; } }

        #endregion

        #region ModulatorOsr

        public PdmModulatorOsr ModulatorOsr { get { return ModulatorOsrSetting.Value; } set { ModulatorOsrSetting.Value = value; } }

        #endregion

        #region ScaleFreqBy

        public ScalePdmOutputFreqBy ScaleFreqBy { get { return ScaleBySetting.Value; } set { ScaleBySetting.Value = value; } }

        #endregion

        #region FixedRate

        public IDoubleSetting FixedRate { get { return _fixedRate; } }

        #endregion

        #region EnableOutputs

        public Boolean EnableOutputs { get { return EnableOutputsSetting.Value; } set { EnableOutputsSetting.Value = value; } }

        #endregion

        #region BitClockRate

        public Double BitClockRate
        {
            // Measured output rate times the interpolation ratio: if the ratio were 64, a measured
            // 48 kHz would give 3.072 MHz.
            get { return InvokeServices.DoInvoke(() => UserModel.ReadMeasuredOutputRate() * InterpolationSetting.Value.ToRatio()); }
        }

        #endregion

        #endregion

        #region Report

        /// <summary>
        /// Rows are added in a fixed order: the bit clock (only when this side generates it), then
        /// the decimated and resulting bit clock rates, then every setting registered through
        /// AddSettingToReport.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
        {
            //show generator clock
            if (BitClkDir == ClockDirection.Generator)
            {
                string reportString = UnitServices.GetString(_setup.UnitReferences.Value, _setup.OutputSampleRate.Value, _setup.OutputSampleRate.Unit, _setup.OutputSampleRate.DisplayUnit.Value);
                section.AddSetting(ReportLabel.PdmBitClock, reportString);
            }

            SerializeClockSettings(section);

            //add our settings to the report
            base.SerializeReportSettings(section);
        }

        void SerializeClockSettings(ReportSection section)
        {
            // Read from the live status when the report is written; if the decimated rate setting
            // is inactive, this measured rate is written under the decimated rate label, in
            // kilohertz.
            Double actualClk = OmManager.Instance.Statebase.RealTimeStatus.Value.MeasuredOutputSampleRate;

            //put out the measured rate as the decimated rate if the setting is inactive
            if (DecimatedRate.Active == false)
                section.AddSetting(ReportLabel.DecimatedRate, null, UnitServices.GetString(ReferencedValues.Empty, actualClk, Unit.Hertz, Unit.KiloHertz), LabelPrefix + ReportLabel.DecimatedRate.ToString());

            //then the bit rate as the result
            Double bitRate = (BitClkDir == ClockDirection.Measured ? actualClk : DecimatedRate.Value) * Interpolation.ToRatio();
            // Uses the measured rate when the clock direction is Measured and the decimated rate
            // setting otherwise, times the interpolation ratio; Generator with 48000 Hz and ratio
            // 64 gives 3072000, written in hertz.
            section.AddSetting(ReportLabel.ResultingBitClockRate, null, UnitServices.GetString(ReferencedValues.Empty, bitRate, Unit.Hertz, Unit.Hertz), LabelPrefix + ReportLabel.ResultingBitClockRate.ToString());
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the settings made here, then lets the base release its own settings and the
        /// report serializer; the base Dispose calls this only once.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            InterpolationSetting.Dispose();
            InterpolationSetting = null;
            ModulatorOrderSetting.Dispose();
            ModulatorOrderSetting = null;
            ModulatorOsrSetting.Dispose();
            ModulatorOsrSetting = null;
            ScaleBySetting.Dispose();
            ScaleBySetting = null;

            _fixedRate.Dispose();
            _fixedRate = null;

            EnableOutputsSetting.Dispose();
            EnableOutputsSetting = null;

            base.Dispose(disposing);
        }

        #endregion
    }
}
