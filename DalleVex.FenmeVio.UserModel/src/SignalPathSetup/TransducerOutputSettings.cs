/*
 * Wraps the output transducer options of a signal path setup over the setup's ATA output state
 * variables: load resistance, two power amplifier switches and analog output ranges. It reports
 * these together with a fixed gain.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    public class TransducerOutputSettings : UserModelSettingsContainer, ITransducerOutputSetting
    {
        internal TransducerOutputSettings(SignalPathSetupContext setup, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
        {
            // Without ATA output settings nothing is created: every property stays null, the
            // Amplifier1, Amplifier2 and ParasiticResistance accessors would throw, and Dispose
            // relies on its null checks.
            if (setup.AtaOutputSettings != null)
            {
                OutputResistance = new DoubleSetting(setup.AtaOutputSettings.OutputResistance, unitReferences);
                // The resistance and both amplifier switches are registered for the report; the
                // analog ranges object is not.
                AddSettingToReport(ReportLabel.LoadResistance, OutputResistance);

                PowerAmpA = new BoolSetting(setup.AtaOutputSettings.PowerAmpASetting, UserModelResources.On, UserModelResources.Off);
                AddSettingToReport(ReportLabel.AmpOn, PowerAmpA);
                PowerAmpB = new BoolSetting(setup.AtaOutputSettings.PowerAmpBSetting, UserModelResources.On, UserModelResources.Off);
                AddSettingToReport(ReportLabel.Amp2On, PowerAmpB);

                AnalogRangeSettings = new AnalogOutputRanges(setup, setup.AnalogRangesSetting);
            }
        }

        #region ITransducerOutputSetting Members
        
        public BoolSetting PowerAmpA { get; private set; }
        
        public BoolSetting PowerAmpB { get; private set; }

        public DoubleSetting OutputResistance { get; private set; }
        
        public AnalogOutputRanges AnalogRangeSettings { get; private set; }

        public bool Amplifier1
        {
            get => PowerAmpA.Value;
            set => PowerAmpA.Value = value;
        }

        public bool Amplifier2
        {
            get => PowerAmpB.Value;
            set => PowerAmpB.Value = value;
        }

        public IAnalogOutputRanges AnalogOutputRanges => AnalogRangeSettings;
        
        public double ParasiticResistance
        {
            get => OutputResistance.Value;
            set => OutputResistance.Value = value;
        }

        /// <summary>
        /// A fixed value that is not backed by a state variable, so it cannot be changed through
        /// this interface.
        /// </summary>
        public double Gain => 20;

        #endregion

        #region Method: SerializeReportSettings

        internal override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);

            // The gain is formatted with no unit on either side and empty referenced values, since
            // no unit conversion is involved.
            var gainString = UnitServices.GetString(ReferencedValues.Empty, Gain, Unit.None, Unit.None);

            section.AddSetting(ReportLabel.GainAnalog, gainString);
        }

        #endregion
        #region Method: Dispose

        /// <summary>
        /// Each member is checked for null, because the constructor may have left all of them
        /// unset.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PowerAmpA?.Dispose();
                PowerAmpA = null;
                PowerAmpB?.Dispose();
                PowerAmpB = null;
                AnalogRangeSettings?.Dispose();
                AnalogRangeSettings = null;
                OutputResistance?.Dispose();
                OutputResistance = null;
            }
        }

        #endregion
    }
}
