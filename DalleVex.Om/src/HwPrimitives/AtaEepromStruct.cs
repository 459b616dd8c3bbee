using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace DalleVex.Om.HwPrimitives.CoronaDown
{
    /// <summary>
    /// The identity and adjustment record in the EEPROM of the TelviRix1701 accessory (ATA) and of its
    /// two boards (Saturn and Titan). Marked serializable so it can be passed by value through
    /// AtaAdjustByRef. <see cref="Online"/> is false when no accessory answers; the other fields are
    /// then empty.
    /// </summary>
    [Serializable]
    public class AtaEepromStruct
    {
        public bool Online { get; set; }
        public string ID { get; set; } = string.Empty;
        public string InstrumentSerialNumber { get; set; } = string.Empty;
        public string AvrVersion { get; set; } = string.Empty;
        public DateTime InstrumentManufactureDate { get; set; }
        public DateTime InstrumentCalDate { get; set; }
        public string SaturnID { get; set; } = string.Empty;
        public string SaturnSerialNumber { get; set; } = string.Empty;
        public string SaturnHardwareRev { get; set; } = string.Empty;
        public DateTime SaturnManufactureDate { get; set; }
        public DateTime SaturnCalDate { get; set; }
        public string SaturnCalTechInitials { get; set; } = string.Empty;
        public string TitanID { get; set; } = string.Empty;
        public string TitanSerialNumber { get; set; } = string.Empty;
        public string TitanHardwareRev { get; set; } = string.Empty;
        public DateTime TitanManufactureDate { get; set; }
        public DateTime TitanCalDate { get; set; }
        public string TitanCalTechInitials { get; set; } = string.Empty;
        public bool FactoryAdjusted { get; set; }

        /// <summary>The checksum that signs the record.</summary>
        public uint Signature { get; set; }

        /// <summary>
        /// The record from the fields the accessory reports by name (values in invariant culture);
        /// an accessory that reports nothing (null) is offline.
        /// </summary>
        public static AtaEepromStruct FromFields(IDictionary<string, string> fields)
        {
            var record = new AtaEepromStruct { Online = fields != null };
            if (fields == null)
            {
                return record;
            }
            foreach (var field in fields)
            {
                PropertyInfo property = typeof(AtaEepromStruct).GetProperty(field.Key);
                if (property == null || property.Name == nameof(Online))
                {
                    continue;
                }
                property.SetValue(record, Convert.ChangeType(field.Value, property.PropertyType, CultureInfo.InvariantCulture));
            }
            return record;
        }
    }
}
