/*
 * Wraps state "kind" objects for signal-path setup in typed user-model settings: PDM input
 * settings, analog and digital output references, acoustic output references and analog input
 * references. Each constructor builds Setting wrappers over the kinds it is given, registers most
 * of them with the report through AddSettingToReport, and exposes their values as properties.
 * PdmInputSettings also derives a bit clock rate from a measured input rate times the decimation
 * ratio. AnalogInputRefSettings can copy a live level meter reading into one of its reference
 * settings. Each Dispose disposes its wrappers, nulls their fields and then calls the base
 * Dispose.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    /// <summary>
    /// PDM input settings built from the setup context's PdmInputSettings kind, with "Rx" as the
    /// report label prefix; the base receives that kind, the context and false.
    /// </summary>
    public class PdmInputSettings : PdmSettingsBase, IPdmInputSettings, ICommonDigitalInputSettings
    {
        /// <summary>
        /// Kept so BitClockRate can scan the context's input settings each time it is read, rather
        /// than at construction.
        /// </summary>
        private readonly SignalPathSetupContext _setup;

        public EnumSetting<PdmDecimationRatio> DecimationSetting { get; private set; }
        public BoolSetting EnableOutputsSetting { get; private set; }
        public EnumSetting<MeasureJitterInputSignal> MeasureJitterSetting { get; private set; }
        public EnumSetting<InputFrequencyScalingType> InputFrequencyScalingTypeSetting { get; private set; }
        public DoubleSetting FixedInputSampleRateSetting { get; private set; }

        /// <summary>
        /// Prepended to report labels in SerializeClockSettings, so the clock rows read as "Rx"
        /// plus the label name.
        /// </summary>
        protected override string LabelPrefix
        {
            get { return "Rx"; }
        }

        public PdmDecimationRatio Decimation
        {
            get { return DecimationSetting.Value; }
            set { DecimationSetting.Value = value; }
        }

        /// <summary>
        /// Computed on every read, never stored; it depends on live measurements and on the current
        /// decimation setting.
        /// </summary>
        public double BitClockRate
        {
            get
            {
                // Runs through InvokeServices.DoInvoke. The first input context whose effective
                // connector is PdmInput wins; later ones are not looked at. Example: a measured
                // rate of 48000 Hz and a ratio of 64 from ToRatio give 3072000 Hz. If no input
                // uses the PDM connector, the result is NaN rather than an exception.
                return InvokeServices.DoInvoke(new InvokeServices.MethodInvoke<double>(delegate
                {
                    foreach (var signalPathInputContext in this._setup.InputSettings)
                    {
                        if (signalPathInputContext.EffectiveInputConnector.Value == InputConnectorType.PdmInput)
                        {
                            return UserModel.ReadMeasuredInputRate(signalPathInputContext.InputIndex.ToInputSelection()) * this.DecimationSetting.Value.ToRatio();
                        }
                    }
                    return double.NaN;
                }));
            }
        }

        public MeasureJitterInputSignal MeasureInputSignalType
        {
            get { return MeasureJitterSetting.Value; }
            set { MeasureJitterSetting.Value = value; }
        }

        public bool EnableOutputs
        {
            get { return EnableOutputsSetting.Value; }
            set { EnableOutputsSetting.Value = value; }
        }

        public InputFrequencyScalingType ScaleFreqBy
        {
            get { return InputFrequencyScalingTypeSetting.Value; }
            set { InputFrequencyScalingTypeSetting.Value = value; }
        }

        public double FixedInputSampleRate
        {
            get { return FixedInputSampleRateSetting.Value; }
            set { FixedInputSampleRateSetting.Value = value; }
        }

        /// <summary>
        /// Builds the wrappers in a fixed order. Only EnableOutputs and Decimation are added to the
        /// report here; the jitter, scaling-type and fixed-rate settings are exposed but not
        /// reported by this class.
        /// </summary>
        internal PdmInputSettings(SignalPathSetupContext setup) : base(setup.PdmInputSettings, setup, false)
        {
            PdmInputSettingsKind pdmInput = setup.PdmInputSettings;
            this._setup = setup;


            EnableOutputsSetting = new BoolSetting(pdmInput.EnableOutputs);
            this.AddSettingToReport(ReportLabel.OtherInputs, EnableOutputsSetting);

            DecimationSetting = new EnumSetting<PdmDecimationRatio>(pdmInput.DecimationRatio);
            this.AddSettingToReport(ReportLabel.Decimation, DecimationSetting);

            // Reads the jitter setting from element 0 of InputSettings, so the context must hold
            // at least one input context or this line throws.
            MeasureJitterSetting = new EnumSetting<MeasureJitterInputSignal>(setup.InputSettings[0].MeasureJitter);

            // Unlike the other wrappers, this one also receives the context's
            // IncludeInputFrequencyScalingType kind.
            InputFrequencyScalingTypeSetting = new EnumSetting<InputFrequencyScalingType>(setup.InputFrequencyScalingType, setup.IncludeInputFrequencyScalingType);

            // IsSampleRate is set on this wrapper only; it is passed the context's unit references
            // like the other double settings.
            FixedInputSampleRateSetting = new DoubleSetting(setup.FixedInputSampleRate, setup.UnitReferences) { IsSampleRate = true };
        }

        /// <summary>
        /// The clock rows are written before the base class's settings, so they appear first in the
        /// section.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
        {
            this.SerializeClockSettings(section);
            base.SerializeReportSettings(section);
        }

        /// <summary>
        /// Reads the real-time status from OmManager rather than the BitClockRate property, so the
        /// reported rate comes from the status block's measured sample rates, not from
        /// ReadMeasuredInputRate.
        /// </summary>
        private void SerializeClockSettings(ReportSection section)
        {
            // Defaults to domain 0. The loop checks both domains and keeps the last one that is
            // Pdm, so domains [Pdm, Pdm] pick index 1, and [Pcm-like, other] with no Pdm leave
            // index 0.
            int index = 0;
            for (int i = 0; i < 2; i++)
            {
                if (OmManager.Instance.Statebase.RealTimeStatus.Value.InputDomains[i] == InputDomain.Pdm)
                {
                    index = i;
                }
            }
            double measuredRate = OmManager.Instance.Statebase.RealTimeStatus.Value.MeasuredInputSampleRates[index];
            // With the bit clock as an input, the measured rate is multiplied by the ratio;
            // otherwise the configured DecimatedRate value is. Example: DecimatedRate 48000 and
            // ratio 64 give 3072000 Hz whatever was measured.
            double bitClockRate = ((this.BitClkDir == ClockDirection.Input) ? measuredRate : this.DecimatedRate.Value) * this.Decimation.ToRatio();
            // The decimation input sample rate row is written only while DecimatedRate is
            // inactive; the bit clock row below is always written.
            if (!DecimatedRate.Active)
            {
                // Both unit arguments are hertz and ReferencedValues.Empty is passed, so the value
                // is formatted as plain hertz with no reference levels.
                section.AddSetting(ReportLabel.DecimationInputSampleRate, null, UnitServices.GetString(ReferencedValues.Empty, measuredRate, Unit.Hertz_Hz, Unit.Hertz_Hz), LabelPrefix + ReportLabel.DecimationInputSampleRate.ToString());
            }
            section.AddSetting(ReportLabel.BitClockRate, null, UnitServices.GetString(ReferencedValues.Empty, bitClockRate, Unit.Hertz_Hz, Unit.Hertz_Hz), LabelPrefix + ReportLabel.BitClockRate.ToString());
        }

        /// <summary>
        /// Disposes the five wrappers created in the constructor and nulls each field before
        /// handing off to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DecimationSetting.Dispose();
            DecimationSetting = null;
            MeasureJitterSetting.Dispose();
            MeasureJitterSetting = null;
            EnableOutputsSetting.Dispose();
            EnableOutputsSetting = null;
            InputFrequencyScalingTypeSetting.Dispose();
            InputFrequencyScalingTypeSetting = null;
            FixedInputSampleRateSetting.Dispose();
            FixedInputSampleRateSetting = null;
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Output references for an analog output: dBrG, dBm and Watts are wrapped and reported, with
    /// dBrG flagged as a reference. The obsolete acoustic members forward to the shared
    /// ReferenceLevels object instead of owning state.
    /// </summary>
    public class AnalogOutputRefSettings : UserModelSettingsContainer, IAnalogOutputReferences, IOutputRefs
    {
        /// <summary>
        /// Shared with other code; only read or written through, never disposed here.
        /// </summary>
        private readonly ReferenceLevels _refLevels;
        private DoubleSetting dbmSetting;
        private DoubleSetting wattsSetting;
        private DoubleSetting dBrGSetting;

        /// <summary>
        /// Taken directly from the kind and not wrapped, so it is not disposed by this class.
        /// </summary>
        public IBoolKind_ReadOnly AreRefsActiveSetting { get; }

        internal AnalogOutputRefSettings(AnalogOutputKind analogOutput, ICustomKind_ReadOnly<ReferencedValues> unitRefs, ReferenceLevels refLevels)
        {
            _refLevels = refLevels;

            // dBrG is registered first, so it comes before dBm and Watts in report order.
            dBrGSetting = new DoubleSetting(analogOutput.dBrG, unitRefs) { IsReference = true };
            this.AddSettingToReport(ReportLabel.DBrGSource, dBrGSetting);

            dbmSetting = new DoubleSetting(analogOutput.dBm, unitRefs);
            this.AddSettingToReport(ReportLabel.DBmSource, dbmSetting);

            wattsSetting = new DoubleSetting(analogOutput.Watts, unitRefs);
            this.AddSettingToReport(ReportLabel.WattsSource, wattsSetting);
            
            AreRefsActiveSetting = analogOutput.AreRefsActive;
        }

        #region API
        public IDoubleSetting dBm
        {
            get { return dbmSetting; }
        }

        public IDoubleSetting Watts
        {
            get { return wattsSetting; }
        }

        /// <summary>
        /// Reads and writes go straight to the shared acoustic output references, so a change here
        /// is seen by anything else using them.
        /// </summary>
        [Obsolete("This property is obsolete. Use AcousticOutputReferences")]
        public double VoltageRatio
        {
            get { return _refLevels.AcousticOutputReferences.VoltageRatio; }
            set { _refLevels.AcousticOutputReferences.VoltageRatio = value; }
        }

        [Obsolete("This property is obsolete. Use AcousticOutputReferences")]
        public double AcousticReferenceFrequency
        {
            get { return _refLevels.AcousticOutputReferences.ReferenceFrequency; }
            set { _refLevels.AcousticOutputReferences.ReferenceFrequency = value; }
        }

        /// <summary>
        /// Returns the shared regulation object; it has no setter.
        /// </summary>
        [Obsolete("This property is obsolete. Use AcousticOutputReferences")]
        public IAcousticRegulationSettings AcousticRegulationSettings
        {
            get { return _refLevels.AcousticOutputLevelRegulation; }
        }

        public IDoubleSetting dBrG
        {
            get { return dBrGSetting; }
        }

        #endregion

        /// <summary>
        /// No null checks here, so each field is assumed to still hold its wrapper when Dispose
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            dbmSetting.Dispose();
            dbmSetting = null;
            wattsSetting.Dispose();
            wattsSetting = null;
            dBrGSetting.Dispose();
            dBrGSetting = null;

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Digital and current outputs carry only a dBrG reference, flagged as a reference and
    /// reported, plus a read-only active flag. The constructor is public, unlike the analog
    /// variants.
    /// </summary>
    public class DigitalOutputRefSettings : UserModelSettingsContainer, IDigitalOutputReferences, ICurrentOutputReferences, IOutputRefs
    {
        public DigitalOutputRefSettings(OutputKind outputKind, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            dBrGSetting = new DoubleSetting(outputKind.dBrG, unitRefs) { IsReference = true };

            // Stored as given; the flag stays owned by the kind.
            this.AreRefsActiveSetting = outputKind.AreRefsActive;

            this.AddSettingToReport(ReportLabel.DBrGSource, dBrGSetting);
        }

        private DoubleSetting dBrGSetting;

        public IDoubleSetting dBrG
        {
            get { return dBrGSetting; }
        }

        public IBoolKind_ReadOnly AreRefsActiveSetting { get; }

        /// <summary>
        /// The null check means a second Dispose call skips the field instead of touching a nulled
        /// reference.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.dBrGSetting != null)
            {
                this.dBrGSetting.Dispose();
                this.dBrGSetting = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Acoustic output references: voltage ratio and acoustic reference frequency, both flagged as
    /// references and reported, plus a RegulationSettings object that owns the level regulation
    /// state.
    /// </summary>
    public class AcousticOutputRefSettings : UserModelSettingsContainer, IAcousticOutputReferences
    {
        /// <summary>
        /// doRegulation and getResults are not used here; they are handed unchanged to
        /// RegulationSettings.
        /// </summary>
        internal AcousticOutputRefSettings(AnalogOutputKind analogOutput, RegulationSettingsKind regulationSettings, SignalPathSetupContext setupContext, Action<MeasurementProgressEventHandler> doRegulation, Func<ResultBase[]> getResults)
        {
            // Both wrappers share the context's unit references.
            var outputRefs = setupContext.UnitReferences;
            this.VoltageRatioSetting = new DoubleSetting(analogOutput.VoltageRatio, outputRefs) { IsReference = true };
            this.AddSettingToReport(ReportLabel.OutputReferenceVoltageRatio, this.VoltageRatioSetting);

            this.ReferenceFrequencySetting = new DoubleSetting(analogOutput.AcousticRefFrequency, outputRefs) { IsReference = true };
            this.AddSettingToReport(ReportLabel.OutputReferenceAcousticRefFrequency, this.ReferenceFrequencySetting);

            // Built last and not added to this container's report.
            RegulationSettings = new RegulationSettings(regulationSettings, setupContext, doRegulation, getResults);

            IsAcousticActive = analogOutput.IsAcousticActive;
        }

        public DoubleSetting VoltageRatioSetting { get; private set; }

        public double VoltageRatio
        {
            get { return this.VoltageRatioSetting.Value; }
            set { this.VoltageRatioSetting.Value = value; }
        }

        public DoubleSetting ReferenceFrequencySetting { get; private set; }

        public double ReferenceFrequency
        {
            get { return this.ReferenceFrequencySetting.Value; }
            set { this.ReferenceFrequencySetting.Value = value; }
        }

        /// <summary>
        /// Owned by this class and disposed with it.
        /// </summary>
        public RegulationSettings RegulationSettings { get; private set; }

        /// <summary>
        /// Exposes the same RegulationSettings object through its interface type.
        /// </summary>
        public IAcousticRegulationSettings OutputLevelRegulation
        {
            get { return this.RegulationSettings; }
        }

        /// <summary>
        /// Read-only flag taken from the analog output kind, not wrapped or disposed.
        /// </summary>
        public IBoolKind_ReadOnly IsAcousticActive { get; }

        /// <summary>
        /// The regulation object is disposed after the two double settings, and each field is
        /// nulled.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.VoltageRatioSetting.Dispose();
            this.VoltageRatioSetting = null;

            this.ReferenceFrequencySetting.Dispose();
            this.ReferenceFrequencySetting = null;

            this.RegulationSettings.Dispose();
            this.RegulationSettings = null;

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Input references for an analog input: dBr A/B with offsets, dBSpl A/B with calibrator
    /// levels, dBm and Watts. Each one is wrapped and reported, and any dBr or dBSpl reference can
    /// be set from a live level meter reading.
    /// </summary>
    public class AnalogInputRefSettings : UserModelSettingsContainer, IAnalogInputReferences, IInputReferences
    {
        #region Fields
        private DoubleSetting dBrASetting;
        private DoubleSetting dBrBSetting;
        private DoubleSetting dBrAOffsetSetting;
        private DoubleSetting dBrBOffsetSetting;
        private DoubleSetting dBSplASetting;
        private DoubleSetting dBSplBSetting;
        private DoubleSetting dBSplACalibratorLevelSetting;
        private DoubleSetting dBSplBCalibratorLevelSetting;
        private DoubleSetting dbmSetting;
        private DoubleSetting wattsSetting;

        /// <summary>
        /// Called on demand by SetReferenceFromInput to get the current measurement results.
        /// </summary>
        private readonly Func<ResultBase[]> _getResults;
        #endregion

        #region Constructors & Destructors
        /// <summary>
        /// Creates ten wrappers in report order. The dBr and dBSpl ones are flagged IsReference;
        /// dBm and Watts are not.
        /// </summary>
        public AnalogInputRefSettings(AnalogInputKind inputRef, ICustomKind_ReadOnly<ReferencedValues> unitRefs, Func<ResultBase[]> getResults)
        {
            _getResults = getResults;

            var inputRefA = inputRef.dBr.A;
            this.dBrASetting = new DoubleSetting(inputRefA, unitRefs) { IsReference = true };
            this.AddSettingToReport(ReportLabel.DBRSourceAInput, this.dBrASetting);

            var inputRefB = inputRef.dBr.B;
            this.dBrBSetting = new DoubleSetting(inputRefB, unitRefs) { IsReference = true };
            this.AddSettingToReport(ReportLabel.DBRSourceBInput, this.dBrBSetting);

            var inputRefAOffset = inputRef.dBr.AOffset;
            this.dBrAOffsetSetting = new DoubleSetting(inputRefAOffset, unitRefs) { IsReference = true };
            this.AddSettingToReport(ReportLabel.DBRAOffset, this.dBrAOffsetSetting);

            var inputRefBOffset = inputRef.dBr.BOffset;
            this.dBrBOffsetSetting = new DoubleSetting(inputRefBOffset, unitRefs) { IsReference = true };
            this.AddSettingToReport(ReportLabel.DBRBOffset, this.dBrBOffsetSetting);

            var inputRefDbSplA = inputRef.dBSpl.A;
            this.dBSplASetting = new DoubleSetting(inputRefDbSplA, unitRefs) { IsReference = true };
            this.AddSettingToReport(ReportLabel.DbSplSourceAInput, this.dBSplASetting);

            var inputRefDbSplB = inputRef.dBSpl.B;
            this.dBSplBSetting = new DoubleSetting(inputRefDbSplB, unitRefs) { IsReference = true };
            this.AddSettingToReport(ReportLabel.DbSplSourceBInput, this.dBSplBSetting);

            var inputRefDbSplAOffset = inputRef.dBSpl.AOffset;
            // The dBSpl AOffset kind is exposed as the A calibrator level, not as an offset.
            this.dBSplACalibratorLevelSetting = new DoubleSetting(inputRefDbSplAOffset, unitRefs) { IsReference = true };
            this.AddSettingToReport(ReportLabel.DbSplSourceAOffset, this.dBSplACalibratorLevelSetting);

            var inputRefDbSplBOffset = inputRef.dBSpl.BOffset;
            dBSplBCalibratorLevelSetting = new DoubleSetting(inputRefDbSplBOffset, unitRefs) { IsReference = true };
            this.AddSettingToReport(ReportLabel.DbSplSourceBOffset, dBSplBCalibratorLevelSetting);

            var inputRefdBm = inputRef.dBm;
            dbmSetting = new DoubleSetting(inputRefdBm, unitRefs);
            this.AddSettingToReport(ReportLabel.DBmSource, dbmSetting);

            var inputRefWatts = inputRef.Watts;
            wattsSetting = new DoubleSetting(inputRefWatts, unitRefs);
            this.AddSettingToReport(ReportLabel.WattsSource, wattsSetting);

            // Stored as given from the kind's RefsActive flag and not disposed here.
            AreRefsActiveSetting = inputRef.RefsActive;
        }
        #endregion

        #region API

        public IBoolKind_ReadOnly AreRefsActiveSetting { get; }

        public IDoubleSetting dBm
        {
            get { return this.dbmSetting; }
        }

        public IDoubleSetting Watts
        {
            get { return this.wattsSetting; }
        }

        public IDoubleSetting dBrA
        {
            get { return this.dBrASetting; }
        }

        public IDoubleSetting dBrB
        {
            get { return this.dBrBSetting; }
        }

        public IDoubleSetting dBrAOffset
        {
            get { return this.dBrAOffsetSetting; }
        }

        public IDoubleSetting dBrBOffset
        {
            get { return this.dBrBOffsetSetting; }
        }

        /// <summary>
        /// "1" maps to the A side and "2" to the B side of the dBSpl references.
        /// </summary>
        public IDoubleSetting dBSpl1
        {
            get { return this.dBSplASetting; }
        }

        public IDoubleSetting dBSpl1CalibratorLevel
        {
            get { return this.dBSplACalibratorLevelSetting; }
        }

        public IDoubleSetting dBSpl2
        {
            get { return this.dBSplBSetting; }
        }

        public IDoubleSetting dBSpl2CalibratorLevel
        {
            get { return this.dBSplBCalibratorLevelSetting; }
        }

        /// <summary>
        /// Runs through InvokeServices.DoInvoke. The first LevelMeter result in _getResults is used
        /// and the method returns after it, ignoring later results. With no level meter result it
        /// returns without changing anything or throwing.
        /// </summary>
        public void SetReferenceFromInput(DbReferenceType dbReference, int channel)
        {
            InvokeServices.DoInvoke(new InvokeServices.MethodInvoke2(delegate
            {
                foreach (var current in this._getResults())
                {
                    if (current.ResultType == MeasurementResultType.LevelMeter)
                    {
                        var meterResult = (MeterResult)current;
                        // The channel is range-checked before dbReference is looked at. A bad
                        // channel is therefore reported ahead of an unsupported reference type,
                        // and neither is checked when no meter result exists.
                        UserModelUtils.CheckRange(channel, meterResult.ChannelCount);
                        IDoubleSetting doubleSetting;
                        // Only A, B, dBSpl_A and dBSpl_B are accepted; offsets and calibrator
                        // levels cannot be set this way.
                        switch (dbReference)
                        {
                            case DbReferenceType.A:
                                doubleSetting = this.dBrA;
                                break;
                            case DbReferenceType.B:
                                doubleSetting = this.dBrB;
                                break;
                            case DbReferenceType.dBSpl_A:
                                doubleSetting = this.dBSpl1;
                                break;
                            case DbReferenceType.dBSpl_B:
                                doubleSetting = this.dBSpl2;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException("dbReference");
                        }
                        // Meter values are requested in the target setting's own unit, so the
                        // stored number needs no conversion. Example: for dBrB on channel 1,
                        // element 1 of the values in dBrB's unit is written to dBrB.
                        doubleSetting.Value = meterResult.GetValues(doubleSetting.Unit)[channel];
                        return;
                    }
                }
            }));
        }
        #endregion

        /// <summary>
        /// Overrides the base section header so this container's rows are grouped under "Analog
        /// Input".
        /// </summary>
        protected override string ReportSectionHeader
        {
            get
            {
                return "Analog Input";
            }
        }

        /// <summary>
        /// Each wrapper is null-checked before disposal, so a repeated Dispose skips fields already
        /// released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (dBrBSetting != null)
            {
                dBrBSetting.Dispose();
                dBrBSetting = null;
            }
            if (dBrASetting != null)
            {
                dBrASetting.Dispose();
                dBrASetting = null;
            }
            if (dBrBOffsetSetting != null)
            {
                dBrBOffsetSetting.Dispose();
                dBrBOffsetSetting = null;
            }
            if (dBrAOffsetSetting != null)
            {
                dBrAOffsetSetting.Dispose();
                dBrAOffsetSetting = null;
            }
            if (dBSplASetting != null)
            {
                dBSplASetting.Dispose();
                dBSplASetting = null;
            }
            if (dBSplBSetting != null)
            {
                dBSplBSetting.Dispose();
                dBSplBSetting = null;
            }
            if(dBSplACalibratorLevelSetting != null)
            {
                dBSplACalibratorLevelSetting.Dispose();
                dBSplACalibratorLevelSetting = null;
            }
            if (dBSplBCalibratorLevelSetting != null)
            {
                dBSplBCalibratorLevelSetting.Dispose();
                dBSplBCalibratorLevelSetting = null;
            }
            if (dbmSetting != null)
            {
                dbmSetting.Dispose();
                dbmSetting = null;
            }
            if (wattsSetting != null)
            {
                wattsSetting.Dispose();
                wattsSetting = null;
            }
            base.Dispose(disposing);
        }
    }
}
