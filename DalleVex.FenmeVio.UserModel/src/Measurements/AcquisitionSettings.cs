/*
 * Adds an averages count to the triggered acquisition settings: it wraps settings.Averages in an
 * IntSetting, registers that setting under the Averages report label, and disposes it after the
 * base settings.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class AcquisitionSettings : TriggeredAcquisitionSettings, IAcquisitionSettings
    {
        internal AcquisitionSettings(SignalAcquisitionSettingsKind settings, ICustomKind_ReadOnly<ReferencedValues> unitReferences, SignalPathSetupContext setupContext)
            : base(settings, unitReferences, setupContext)
        {
            AveragesSetting = new IntSetting(settings.Averages);
            AddSettingToReport(FenmeVio.Reports.ReportLabel.Averages, AveragesSetting, false);
        }

        public IntSetting AveragesSetting { get; }
        /// <summary>
        /// Reads and writes go straight through AveragesSetting.Value, so the property holds no
        /// separate copy.
        /// </summary>
        public int Averages { get => AveragesSetting.Value; set => AveragesSetting.Value = value; }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            AveragesSetting?.Dispose();
        }

    }
}
