using System;
using System.Drawing;
using System.Linq;
using System.Text;
using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.Om
{
    public static class OmUtils
    {
        private static readonly Color[] BaseChannelColors =
        {
            Color.FromArgb(0, 0, 255), Color.FromArgb(255, 0, 0), Color.FromArgb(0, 160, 0), Color.FromArgb(200, 120, 0),
            Color.FromArgb(160, 0, 160), Color.FromArgb(0, 150, 150), Color.FromArgb(120, 120, 0), Color.FromArgb(80, 80, 80),
            Color.FromArgb(0, 120, 255), Color.FromArgb(255, 90, 140), Color.FromArgb(90, 200, 60), Color.FromArgb(255, 170, 40),
            Color.FromArgb(120, 60, 220), Color.FromArgb(40, 190, 210), Color.FromArgb(170, 110, 60), Color.FromArgb(150, 150, 150),
        };

        /// <summary>
        /// The default colour of each channel's trace, by channel index (64 channels; the sixteen
        /// base colours repeat).
        /// </summary>
        public static readonly Color[] AP_CHANNEL_COLORS = Enumerable.Range(0, 64).Select(i => BaseChannelColors[i % BaseChannelColors.Length]).ToArray();

        public static SourceDataType ToSourceDataType(DataType type) => type.ToSourceDataType();

        public static DataType ToDataType(SourceDataType type) => type.ToDataType();

        /// <summary>
        /// The text that says why a context cannot run: one line per reason in the flags, with
        /// <paramref name="requiredOption"/> filled in where a reason names the option it needs.
        /// </summary>
        public static string ComposeErrorMessage(ContextValidityFlags flags, string requiredOption)
        {
            var text = new StringBuilder();
            foreach (ContextValidityFlags flag in Enum.GetValues(typeof(ContextValidityFlags)))
            {
                if (flag == ContextValidityFlags.None || (flags & flag) != flag)
                    continue;
                if (text.Length > 0)
                    text.AppendLine();
                text.Append(ResourceService.GetString(flag, requiredOption ?? string.Empty));
            }
            return text.ToString();
        }
    }
}
