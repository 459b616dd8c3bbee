/*
 * Converts between the Windows Forms dialog result and icon types and the API's
 * TelviRixDialogResult and MessageBoxIcon, as extension methods. Dialog results map one to one,
 * while icons fold several names into one, so converting an icon there and back can change it.
 */
namespace DalleVex.FenmeVio.Forms
{
    using System;
    using System.Windows.Forms;

    using DalleVex.API;
    using DalleVex.Core.Services;

    using MessageBoxIcon = DalleVex.API.MessageBoxIcon;

    internal static class UiExtensions
    {
        /// <summary>
        /// Each named Windows Forms result maps to the value of the same name, and any other value
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public static TelviRixDialogResult ToTelviRix(this DialogResult r)
        {
            switch (r)
            {
                case DialogResult.None:
                    return TelviRixDialogResult.None;
                case DialogResult.OK:
                    return TelviRixDialogResult.OK;
                case DialogResult.Cancel:
                    return TelviRixDialogResult.Cancel;
                case DialogResult.Abort:
                    return TelviRixDialogResult.Abort;
                case DialogResult.Retry:
                    return TelviRixDialogResult.Retry;
                case DialogResult.Ignore:
                    return TelviRixDialogResult.Ignore;
                case DialogResult.Yes:
                    return TelviRixDialogResult.Yes;
                case DialogResult.No:
                    return TelviRixDialogResult.No;
                default:
                    throw new ArgumentOutOfRangeException(nameof(r), r, null);
            }
        }
        public static MessageBoxIcon ToTelviRix(this System.Windows.Forms.MessageBoxIcon icon)
        {
            // The Windows Forms icon values share bits (Hand, Stop and Error are 0x10, Question is
            // 0x20, Exclamation and Warning are 0x30, Asterisk and Information are 0x40), so the
            // order of the HasFlag tests matters. Warning is tested before Question and Error
            // because 0x30 contains both of their bits. A combined value such as 0x50 returns
            // Information.
            if (icon.HasFlag(System.Windows.Forms.MessageBoxIcon.Information) || icon.HasFlag(System.Windows.Forms.MessageBoxIcon.Asterisk))
            {
                return MessageBoxIcon.Information;
            }

            if (icon.HasFlag(System.Windows.Forms.MessageBoxIcon.Warning) || icon.HasFlag(System.Windows.Forms.MessageBoxIcon.Exclamation))
            {
                return MessageBoxIcon.Exclamation;
            }

            if (icon.HasFlag(System.Windows.Forms.MessageBoxIcon.Question))
            {
                return MessageBoxIcon.Question;
            }

            if (icon.HasFlag(System.Windows.Forms.MessageBoxIcon.Error) || icon.HasFlag(System.Windows.Forms.MessageBoxIcon.Stop) || icon.HasFlag(System.Windows.Forms.MessageBoxIcon.Hand))
            {
                return MessageBoxIcon.Error;
            }

            // Reached for None (0) and for any value that has none of the bits above.
            return MessageBoxIcon.None;
        }

        /// <summary>
        /// Several API names become one Windows Forms icon, so round trips can change the value:
        /// Warning comes back as Exclamation, Text as Information, and Stop and Critical as Error.
        /// </summary>
        public static System.Windows.Forms.MessageBoxIcon ToIcon(this MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.None:
                    return System.Windows.Forms.MessageBoxIcon.None;
                case MessageBoxIcon.Text:
                case MessageBoxIcon.Information:
                    return System.Windows.Forms.MessageBoxIcon.Information;
                case MessageBoxIcon.Error:
                case MessageBoxIcon.Stop:
                case MessageBoxIcon.Critical:
                    return System.Windows.Forms.MessageBoxIcon.Error;
                case MessageBoxIcon.Warning:
                case MessageBoxIcon.Exclamation:
                    return System.Windows.Forms.MessageBoxIcon.Warning;
                case MessageBoxIcon.Question:
                    return System.Windows.Forms.MessageBoxIcon.Question;    
                // Any API value not listed throws instead of defaulting to None.
                default:
                    throw new ArgumentOutOfRangeException(nameof(icon), icon, null);
            }
        }
    }
}
