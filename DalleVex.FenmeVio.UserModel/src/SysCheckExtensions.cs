/*
 * Maps each SysCheckField to the unit it is shown in, its name from UserModelResources, and the
 * decimal precision used when formatting it. All three switches cover the same six fields, and any
 * other value throws ArgumentOutOfRangeException, so a new field must be added to each switch.
 * SysCheckRunner uses the unit and precision to format placeholder values, and the system-check
 * results use the names as lookup keys.
 */
using System;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Core;
using DalleVex.TEDS;

namespace DalleVex.FenmeVio.UserModel
{
    public static class SysCheckExtensions
    {
        public static Unit GetUnit(this SysCheckField field)
        {
            switch (field)
            {
                case SysCheckField.Level:
                    return Unit.dBr;
                case SysCheckField.Humidity:
                    return Unit.p_;
                case SysCheckField.Pressure:
                    return Unit.Pa;
                case SysCheckField.Deviation:
                    return Unit.dB;
                case SysCheckField.TemperatureUsingDegC:
                    return Unit.degC;
                case SysCheckField.Frequency:
                    return Unit.Hz;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The text returned here is the key that callers match against, case-insensitively, when
        /// they look up a value by field name. Two fields with the same resource text could not be
        /// told apart.
        /// </summary>
        public static string GetFieldName(this SysCheckField field)
        {
            switch (field)
            {
                case SysCheckField.Level:
                    return UserModelResources.SysCheckLevel;
                case SysCheckField.Humidity:
                    return UserModelResources.SysCheckHumidity;
                case SysCheckField.Pressure:
                    return UserModelResources.SysCheckPressure;
                case SysCheckField.Deviation:
                    return UserModelResources.SysCheckDeviation;
                case SysCheckField.TemperatureUsingDegC:
                    return UserModelResources.SysCheckTemperature;
                case SysCheckField.Frequency:
                    return UserModelResources.SysCheckFrequency;
                default:
                    throw new ArgumentOutOfRangeException(nameof(field), field, null);
            }
        }

        /// <summary>
        /// Level, Deviation and Temperature use 2 places and Humidity uses 0. Frequency and
        /// Pressure return -1. SysCheckRunner passes this value unchanged as the precision argument
        /// to UnitServices.GetStringWithoutUnit.
        /// </summary>
        public static int GetDecimalPrecision(this SysCheckField field)
        {
            switch (field)
            {
                case SysCheckField.Level:       // Fall through...
                case SysCheckField.Deviation:
                    return 2;
                case SysCheckField.Frequency:
                    return -1;
                case SysCheckField.TemperatureUsingDegC:
                    return 2;
                case SysCheckField.Pressure:
                    return -1;
                case SysCheckField.Humidity:
                    return 0;
                default:
                    throw new ArgumentOutOfRangeException(nameof(field), field, null);
            }
        }
    }
}
