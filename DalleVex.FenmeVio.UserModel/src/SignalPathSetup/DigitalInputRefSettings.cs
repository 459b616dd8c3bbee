/*
 * Holds the digital input's level references as eight DoubleSettings flagged IsReference and
 * registered for the report under the "Digital Input" header: dBr A/B with their offsets, and
 * dBSpl A/B with their calibrator levels. The interface properties hand out those setting objects
 * read-only. SetReferenceFromInput captures a reference from a live measurement. It pulls settled
 * levels through the supplied delegate, converts the chosen channel's value into the target
 * setting's unit using the current unit references, and stores the result. Disposal releases each
 * setting once, then the base container.
 */
using System;

using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    public class DigitalInputRefSettings : UserModelSettingsContainer, IDigitalInputReferences, IInputReferences
    {
        #region Private Members

        /// <summary>
        /// These fields are not readonly because Dispose nulls them.
        /// </summary>
        private DoubleSetting dBrASetting;
        private DoubleSetting dBrBSetting;
        private DoubleSetting dBrAOffsetSetting;
        private DoubleSetting dBrBOffsetSetting;
        private DoubleSetting dBSplASetting;
        private DoubleSetting dBSplBSetting;
        private DoubleSetting dBSplACalibratorLevelSetting;
        private DoubleSetting dBSplBCalibratorLevelSetting;
        /// <summary>
        /// Supplies one settled level per channel. It is called anew on each SetReferenceFromInput,
        /// so the reference reflects the level at that moment, and its array length bounds the
        /// channel argument.
        /// </summary>
        private readonly Func<double[]> _getSettledLevel;
        private readonly ICustomKind_ReadOnly<ReferencedValues> _unitRefs;

        #endregion

        #region Construction and Destruction

        public DigitalInputRefSettings(DigitalInputKind inputRef, ICustomKind_ReadOnly<ReferencedValues> unitRefs, Func<double[]> getSettledLevel)
        {
            _getSettledLevel = getSettledLevel;
            // Conversions in SetReferenceFromInput read the unit references' current value on
            // each call.
            _unitRefs = unitRefs;
            
            dBrASetting = new DoubleSetting(inputRef.dBr.A, unitRefs) { IsReference = true };
            AddSettingToReport(ReportLabel.DigitalInputRefSettings_dBrA, dBrASetting);

            dBrBSetting = new DoubleSetting(inputRef.dBr.B, unitRefs) { IsReference = true };
            AddSettingToReport(ReportLabel.DigitalInputRefSettings_dBrB, dBrBSetting);

            dBrAOffsetSetting = new DoubleSetting(inputRef.dBr.AOffset, unitRefs) { IsReference = true };
            AddSettingToReport(ReportLabel.DigitalInputRefSettings_dBrAOffset, dBrAOffsetSetting);

            dBrBOffsetSetting = new DoubleSetting(inputRef.dBr.BOffset, unitRefs) { IsReference = true };
            AddSettingToReport(ReportLabel.DigitalInputRefSettings_dBrBOffset, dBrBOffsetSetting);

            dBSplASetting = new DoubleSetting(inputRef.dBSpl.A, unitRefs) { IsReference = true };
            AddSettingToReport(ReportLabel.DigitalInputRefSettings_dBSplA, dBSplASetting);

            dBSplBSetting = new DoubleSetting(inputRef.dBSpl.B, unitRefs) { IsReference = true };
            AddSettingToReport(ReportLabel.DigitalInputRefSettings_dBSplB, dBSplBSetting);

            // The dBSpl AOffset and BOffset state variables back the calibrator-level settings,
            // which are exposed as dBSpl1CalibratorLevel and dBSpl2CalibratorLevel.
            dBSplACalibratorLevelSetting = new DoubleSetting(inputRef.dBSpl.AOffset, unitRefs) { IsReference = true };
            AddSettingToReport(ReportLabel.DigitalInputRefSettings_dBSplACalibratorLevel, dBSplACalibratorLevelSetting);

            dBSplBCalibratorLevelSetting = new DoubleSetting(inputRef.dBSpl.BOffset, unitRefs) { IsReference = true };
            AddSettingToReport(ReportLabel.DigitalInputRefSettings_dBSplBCalibratorLevel, dBSplBCalibratorLevelSetting);

            // Passed through as a read-only flag; unlike the level references, it is neither
            // wrapped in a setting nor added to the report.
            AreRefsActiveSetting = inputRef.RefsActive;
        }

        #endregion

        public IBoolKind_ReadOnly AreRefsActiveSetting { get; }

        public IDoubleSetting dBrA => dBrASetting;
        public IDoubleSetting dBrB => dBrBSetting;
        public IDoubleSetting dBrAOffset => dBrAOffsetSetting;
        public IDoubleSetting dBrBOffset => dBrBOffsetSetting;
        /// <summary>
        /// The "1" and "2" dBSpl members map to the A and B settings respectively.
        /// </summary>
        public IDoubleSetting dBSpl1 => dBSplASetting;
        public IDoubleSetting dBSpl1CalibratorLevel => dBSplACalibratorLevelSetting;
        public IDoubleSetting dBSpl2 => dBSplBSetting;
        public IDoubleSetting dBSpl2CalibratorLevel => dBSplBCalibratorLevelSetting;

        public void SetReferenceFromInput(DbReferenceType dbReference, int channel)
        {
            // The whole read, range check, conversion and assignment runs inside the delegate
            // passed to Common.InvokeServices.DoInvoke.
            Common.InvokeServices.DoInvoke(() =>
            {
                var rms = _getSettledLevel();

                // The channel is checked against the number of levels returned before it indexes
                // rms. With two levels, only channels 0 and 1 select an element.
                UserModelUtils.CheckRange(channel, rms.Length);

                DoubleSetting setting;

                // Only the four direct references can be taken from input; offsets and calibrator
                // levels cannot. Any other value throws ArgumentOutOfRangeException before any
                // setting changes.
                switch (dbReference)
                {
                    case DbReferenceType.dBr_A:
                        setting = dBrASetting;
                        break;
                    case DbReferenceType.dBr_B:
                        setting = dBrBSetting;
                        break;
                    case DbReferenceType.dBSpl_A:
                        setting = dBSplASetting;
                        break;
                    case DbReferenceType.dBSpl_B:
                        setting = dBSplBSetting;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("dbReference");
                }

                // The measured level is treated as being in the base unit of the setting's unit.
                // thisUnit resolves the setting's own unit string exactly against that base.
                var baseUnit = UnitServices.GetBaseUnit(setting.Unit);
                var thisUnit = UnitServices.GetUnitFromStringExact(setting.Unit.GetUnitString(), baseUnit, true);

                // Converts the channel's level from the base unit into the setting's unit, using
                // the unit references' value at the time of the call.
                var rmsUnit = UnitServices.GetDouble(_unitRefs.Value, rms[channel], baseUnit, thisUnit);

                // This assignment is the only state change. A throw earlier in the delegate leaves
                // every setting as it was.
                setting.Value = rmsUnit;
            });
        }

        #region Disposable

        /// <summary>
        /// Each setting is null-checked and nulled, so a repeated call skips the ones already
        /// released. Settings are released whatever the disposing flag is, and base.Dispose runs
        /// last.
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

            if (dBSplACalibratorLevelSetting != null)
            {
                dBSplACalibratorLevelSetting.Dispose();
                dBSplACalibratorLevelSetting = null;
            }

            if (dBSplBCalibratorLevelSetting != null)
            {
                dBSplBCalibratorLevelSetting.Dispose();
                dBSplBCalibratorLevelSetting = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Overrides of UserModelSettingsContainer

        protected override string ReportSectionHeader => "Digital Input";

        #endregion
    }
}
