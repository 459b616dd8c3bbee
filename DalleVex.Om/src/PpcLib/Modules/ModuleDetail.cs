using System;
using System.Text;

namespace DalleVex.Om.PpcLib.Modules
{
    /// <summary>A module of the instrument (its main module, or an auxiliary one) as the about box and the API show it.</summary>
    public class ModuleDetail
    {
        public ModuleDetail(string name, string instrumentId, string firmwareVersion, DateTime? adjustDate)
        {
            Name = name;
            InstrumentId = instrumentId;
            FirmwareVersion = firmwareVersion;
            AdjustDate = adjustDate;
        }

        public string Name { get; }

        /// <summary>The serial number of the instrument the module is in.</summary>
        public string InstrumentId { get; }

        /// <summary>The firmware version written to the module; null when none is known.</summary>
        public string FirmwareVersion { get; }

        /// <summary>The date of the module's last stored adjustment; null when none is stored.</summary>
        public DateTime? AdjustDate { get; }

        /// <summary>The module's lines for the about box.</summary>
        public string AboutBoxInfo
        {
            get
            {
                var text = new StringBuilder();
                text.AppendLine("Serial Number: " + InstrumentId);
                text.AppendLine("Firmware Version: " + (FirmwareVersion ?? "-"));
                text.Append("Adjustment Date: " + (AdjustDate.HasValue ? AdjustDate.Value.ToShortDateString() : "-"));
                return text.ToString();
            }
        }
    }
}
