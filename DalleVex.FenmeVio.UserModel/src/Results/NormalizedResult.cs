/*
 * Normalizes or inverts an appended graph. The config's mode and reference value are wrapped in
 * settings, registered as UI and report parameters, and exposed to scripting through Mode and
 * Reference. The reference setting works in display units and is given the supplied referenced
 * values. It is hidden, not just inactive, when it does not apply. Dispose releases both settings
 * before the base.
 */
using System;
using System.Text;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    [TelvirixPublicType]
    [TelvirixPublicMethodOwner("Service.ExportPerChReportDataInterfaces", "DalleVex.FenmeVio.UserModel.Results.NormalizedResult")]
    [TelvirixPublicInterface(typeof(INormalizeInvertResult))]
    internal class NormalizedResult : AppendedGraphResult, INormalizeInvertResult
    {
        public NormalizedResult(ResultParameters resultParameters, NormalizedResultKind config, ICustomKind_ReadOnly<ReferencedValues> refValuesVar) : base(resultParameters, config)
        {
            ModeSetting = new EnumSetting<NormalizationMode>(config.Mode, null);
            AddParameter(ReportLabel.Normalize, ModeSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);

            // Built to use display units instead of base units for the reference, with
            // refValuesVar passed in as its referenced values.
            RefValueSetting = new DoubleSettingUsingDisplayUnitInsteadOfBaseUnit(config.RefValue, refValuesVar);
            AddParameter(ReportLabel.NormalizeRef, RefValueSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
        }

        public override bool GetInvisibleWhenInactive(ISetting setting)
        {
            // Only the reference setting is forced invisible when inactive; the mode setting
            // follows the base rule.
            if (setting == RefValueSetting)
                return true;

            return base.GetInvisibleWhenInactive(setting);
        }

        [TelvirixPublicProperty(130, InspectableByUserInterface = true, PublicInspectable = true)]
        public DoubleSetting RefValueSetting { get; private set; }

        [TelvirixPublicProperty(131, InspectableByUserInterface = true, PublicInspectable = true)]
        public EnumSetting<NormalizationMode> ModeSetting { get; private set; }

        protected override void Dispose(bool disposing)
        {
            // Both settings are disposed and set to null before the base disposes, so Mode and
            // Reference cannot be read after Dispose.
            ModeSetting.Dispose();
            ModeSetting = null;
            RefValueSetting.Dispose();
            RefValueSetting = null;

            base.Dispose(disposing);
        }

        [TelvirixPublicProperty(132)]
        public NormalizationMode Mode
        {
            get
            {
                return ModeSetting.Value;
            }

            set
            {
                ModeSetting.Value = value;
            }
        }

        [TelvirixPublicProperty(133)]
        public IDoubleSetting Reference
        {
            get
            {
                return RefValueSetting;
            }
        }

        /// <summary>
        /// The description is looked up from the current Mode, so changing the mode changes the
        /// text.
        /// </summary>
        public override string ResultTypeDescription => ResourceService.GetString(Mode);
    }
}
