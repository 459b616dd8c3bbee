/*
 * Maps an APColorMode value to whether it selects a shared theme and, if so, which theme object
 * from UiThemeManager.Instance to use. Both methods list the same four AP modes, so a new enum
 * member must be added to both switches or it will throw.
 */
using System;
using DalleVex.Components.Themes;

namespace DalleVex.Components
{
    internal static class ThemeExtensions
    {
        public static bool IsAP(this APColorMode mode)
        {
            switch (mode)
            {
                case APColorMode.ApMain:
                case APColorMode.ApPanel1:
                case APColorMode.ApPanel2:
                case APColorMode.APPanel3:
                    return true;
                case APColorMode.Windows:
                case APColorMode.Custom:
                    return false;
                default:
                    // Values outside the enum's named members, such as a cast integer, throw
                    // instead of returning false.
                    throw new ArgumentOutOfRangeException(nameof(mode));
            }
        }

        public static UiThemeBase GetTheme(this APColorMode mode)
        {
            switch (mode)
            {
                case APColorMode.ApMain:
                    return UiThemeManager.Instance.MainTheme;
                case APColorMode.ApPanel1:
                    return UiThemeManager.Instance.Panel1Theme;
                case APColorMode.ApPanel2:
                    return UiThemeManager.Instance.Panel2Theme;
                case APColorMode.APPanel3:
                    return UiThemeManager.Instance.Panel3Theme;
                case APColorMode.Windows:
                case APColorMode.Custom:
                    // Windows and Custom have no managed theme, so callers get null and must
                    // handle it.
                    return null;
                default:
                    throw new ArgumentOutOfRangeException(nameof(mode));
            }
        }
    }
}
