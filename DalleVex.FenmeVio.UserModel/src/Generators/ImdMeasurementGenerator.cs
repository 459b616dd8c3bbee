using System;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    /// The two-tone generator of the IMD measurements: the first tone is the sine generator's
    /// frequency, the second tone, the amplitude ratio that applies to the IMD type (SMPTE or MOD;
    /// the DFD types have none) and the split of the tones onto the channels come from the same
    /// generator kind. Its names and report labels follow the IMD type the measurement selects.
    /// </summary>
    public class ImdMeasurementGenerator : ContinuousSineWithArbGenerator, IImdMeasurementGenerator
    {
        private readonly SquareGeneratorKind _gen;
        private DoubleSetting _freq2Setting;

        internal ImdMeasurementGenerator(SquareGeneratorKind gen, IEnumKind_ReadOnly<IMDType> imdType, IGeneratorOnOff onOff, SignalPathSetupContext setupContext)
            : base(setupContext, gen, gen.GeneratorType, onOff)
        {
            _gen = gen;
            ImdTypeSetting = imdType;
            _freq2Setting = new DoubleSetting(gen.Frequency2.Variable, gen.Frequency2.Clipped, setupContext.UnitReferences);
            AddSettingToReport(ReportLabel.ImdFrequency, _freq2Setting);
            SmpteRatioSetting = new EnumSetting<SmpteGeneratorLevelRatio>(gen.SmpteAmplitudeRatio);
            // One ratio applies to an IMD type, so the report shows only that one.
            AddSettingToReport(ReportLabel.AmplitudeRatio, new SettingWrapperWithActiveOverride(SmpteRatioSetting, () => IsSmpte(ImdTypeSetting.Value)));
            ModRatioSetting = new EnumSetting<ModGeneratorLevelRatio>(gen.ModAmplitudeRatio);
            AddSettingToReport(ReportLabel.AmplitudeRatio, new SettingWrapperWithActiveOverride(ModRatioSetting, () => IsMod(ImdTypeSetting.Value)));
            SplitSetting = new BoolSetting(gen.ImdSplit);
            AddSettingToReport(ReportLabel.Split, SplitSetting);
        }

        /// <summary>The IMD type the measurement selects; the names and the ratio follow it.</summary>
        public IEnumKind_ReadOnly<IMDType> ImdTypeSetting { get; private set; }

        public EnumSetting<SmpteGeneratorLevelRatio> SmpteRatioSetting { get; private set; }

        public EnumSetting<ModGeneratorLevelRatio> ModRatioSetting { get; private set; }

        public BoolSetting SplitSetting { get; private set; }

        public IDoubleSetting Frequency1 => Frequency;

        public IDoubleSetting Frequency2 => _freq2Setting;

        /// <summary>The tones or a waveform file.</summary>
        public new ImdGeneratorType Type => InvokeServices.DoInvoke(() => _gen.GeneratorType.Value.ToImd());

        public SmpteGeneratorLevelRatio SmpteAmplitudeRatio
        {
            get { return SmpteRatioSetting.Value; }
            set { SmpteRatioSetting.Value = value; }
        }

        public ModGeneratorLevelRatio ModAmplitudeRatio
        {
            get { return ModRatioSetting.Value; }
            set { ModRatioSetting.Value = value; }
        }

        public bool Split
        {
            get { return SplitSetting.Value; }
            set { SplitSetting.Value = value; }
        }

        public string Frequency1Label => IsDfd(ImdTypeSetting.Value) ? UserModelResources.DfdFrequency1 : UserModelResources.ImdFrequency1;

        public string Frequency2Label => IsDfd(ImdTypeSetting.Value) ? UserModelResources.DfdFrequency2 : UserModelResources.ImdFrequency2;

        /// <summary>The report label of the first tone for an IMD type (the generator's frequency for each).</summary>
        public static ReportLabel GetReportFrequency1Label(IMDType imdType)
        {
            CheckType(imdType);
            return ReportLabel.Frequency;
        }

        /// <summary>
        /// The report label of the second tone for an IMD type: the IMD tone of SMPTE and MOD, the
        /// second of the two DFD tones.
        /// </summary>
        public static ReportLabel GetReportFrequency2Label(IMDType imdType)
        {
            return IsDfd(imdType) ? ReportLabel.FrequencyIMD : ReportLabel.ImdFrequency;
        }

        private static bool IsSmpte(IMDType imdType) => CheckType(imdType) == IMDType.Smpte;

        private static bool IsMod(IMDType imdType) => CheckType(imdType) == IMDType.Mod;

        private static bool IsDfd(IMDType imdType)
        {
            var type = CheckType(imdType);
            return type == IMDType.Dfd || type == IMDType.Ccif;
        }

        /// <summary>An IMD type other than the four the generator plays throws.</summary>
        private static IMDType CheckType(IMDType imdType)
        {
            switch (imdType)
            {
                case IMDType.Smpte:
                case IMDType.Dfd:
                case IMDType.Ccif:
                case IMDType.Mod:
                    return imdType;
                default:
                    throw new ArgumentOutOfRangeException(nameof(imdType));
            }
        }

        public override void SerializeReportSettings(ReportSection section)
        {
            // The tones are named as the IMD type names them before the settings are written.
            UpdateSettingLabel(Frequency1, GetReportFrequency1Label(ImdTypeSetting.Value));
            UpdateSettingLabel(Frequency2, GetReportFrequency2Label(ImdTypeSetting.Value));
            base.SerializeReportSettings(section);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _freq2Setting != null)
            {
                _freq2Setting.Dispose();
                _freq2Setting = null;
                SmpteRatioSetting.Dispose();
                SmpteRatioSetting = null;
                ModRatioSetting.Dispose();
                ModRatioSetting = null;
                SplitSetting.Dispose();
                SplitSetting = null;
                ImdTypeSetting = null;
            }
            base.Dispose(disposing);
        }
    }
}
