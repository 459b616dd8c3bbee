namespace DalleVex.Components.WPF.Extensions {
    using System.Windows.Media;

    /// <summary>
    /// Theme colours are WinForms colours; WPF views paint with media colours and brushes.
    /// </summary>
    public static class ColorExtensions {
        public static Color ToMediaColor(this System.Drawing.Color color) {
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static SolidColorBrush ToBrush(this Color color) {
            return new SolidColorBrush(color);
        }
    }
}
