using System.Collections.Generic;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.TEDS;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.Common;

using TedsParser;

namespace DalleVex.FenmeVio.UserModel
{
    public class SysCheckRunner
    {
        /// <summary>
        /// Builds the list shown for a system check, with the stored TEDS values first and the
        /// entries that have no TEDS key appended after them.
        /// </summary>
        public static IEnumerable<SysCheckValue> ReadSysCheckValues(ITedsDataModule teds, bool refValuesOnly)
        {
            var retVal = new List<SysCheckValue>(SysCheckOperations.ReadSysCheckValues(teds, refValuesOnly));

            // Add the values that the user can enter that don't have TEDS Master field keys.
            if (!refValuesOnly)
            {
                // Add the reference value here
                Unit levelUnit = SysCheckExtensions.GetUnit(SysCheckField.Level);
                // NaN is formatted on purpose so these user-entered fields start out showing no
                // number until the user or a measurement fills them.
                double value = double.NaN;  // This will never have a valid value.
                retVal.Add(new SysCheckValue(SysCheckField.Level,
                    UnitServices.GetStringWithoutUnit(ReferencedValues.Empty, value, levelUnit, levelUnit,
                        SysCheckExtensions.GetDecimalPrecision(SysCheckField.Level)), false));

                // Add the reference value here
                Unit frequencyUnit = SysCheckExtensions.GetUnit(SysCheckField.Frequency);
                value = double.NaN;  // This will never have a valid value.
                retVal.Add(new SysCheckValue(SysCheckField.Frequency,
                    UnitServices.GetStringWithoutUnit(ReferencedValues.Empty, value, frequencyUnit, frequencyUnit,
                        SysCheckExtensions.GetDecimalPrecision(SysCheckField.Frequency)), false));
            }

            // Add the measured deviation so the sys check can save it in the TEDS
            retVal.Add(new SysCheckValue(SysCheckField.Deviation, string.Empty, true));
            // Deviation is added twice: first as a reference entry with an empty string so it can
            // be written back to TEDS, then as a measured entry, so lookups must tell them apart
            // by IsReference.
            Unit unit = SysCheckExtensions.GetUnit(SysCheckField.Deviation);
            double valueUW = double.NaN;  // This will never have a valid value.
            retVal.Add(new SysCheckValue(SysCheckField.Deviation,
                UnitServices.GetStringWithoutUnit(ReferencedValues.Empty, valueUW, unit, unit,
                    SysCheckExtensions.GetDecimalPrecision(SysCheckField.Deviation)), false));

            // With refValuesOnly set, the result is the TEDS values plus both Deviation entries;
            // otherwise the measured Level and Frequency entries are added before them.
            return retVal;
        }
    }
}
