using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;

namespace DalleVex.Common.Controls
{
    /// <summary>
    /// The program's shared look (colors, brushes, pens, fonts, text formats), facts about the
    /// running program, and helpers for its controls, menus and messages. The helpers stand in
    /// the other parts of this class.
    /// </summary>
    public static partial class Utility
    {
        #region Program

        private static readonly Assembly ProgramAssembly = Assembly.GetEntryAssembly() ?? typeof(Utility).Assembly;

        /// <summary>The program's file name without its extension (DalleVex.FenmeVio).</summary>
        public static string ApplicationFileName => System.IO.Path.GetFileNameWithoutExtension(ProgramAssembly.Location);

        /// <summary>Product name and version, as shown in the title bar and the About box.</summary>
        public static string ApplicationVersion
        {
            get
            {
                var product = ProgramAssembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? "FenmeVio";
                var version = ProgramAssembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
                              ?? ProgramAssembly.GetName().Version.ToString();
                return product + " " + version;
            }
        }

        /// <summary>The pre-release label of this build (from its informational version, after '-'); empty for a release.</summary>
        public static string ApplicationBetaFlag
        {
            get
            {
                var version = ProgramAssembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? string.Empty;
                var dash = version.IndexOf('-');
                return dash < 0 ? string.Empty : version.Substring(dash + 1).Split('+')[0];
            }
        }

        public static string CopyrightAttribute => ProgramAssembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? string.Empty;

        /// <summary>The source branch of this build, from the assembly's "BuildBranch" metadata.</summary>
        public static string BuildBranch => GetBuildMetadata("BuildBranch");

        /// <summary>The source revision of this build, from the assembly's "BuildSha" metadata.</summary>
        public static string BuildSha => GetBuildMetadata("BuildSha");

        private static string GetBuildMetadata(string key)
        {
            return ProgramAssembly.GetCustomAttributes<AssemblyMetadataAttribute>().FirstOrDefault(a => a.Key == key)?.Value ?? string.Empty;
        }

        /// <summary>Windows 7 or later, where the taskbar shows progress.</summary>
        public static bool RunningOnWin7 => Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= new Version(6, 1);

        /// <summary>The font families that can draw regular text.</summary>
        public static FontFamily[] AvailableFonts => FontFamily.Families.Where(f => f.IsStyleAvailable(FontStyle.Regular)).ToArray();

        #endregion

        #region Colors, brushes and pens

        public static readonly Color AP_BLUE = Color.FromArgb(0, 94, 184);
        public static readonly Color AP_LIGHT_BLUE = Color.FromArgb(204, 224, 244);
        public static readonly Color AP_HIGHLIGHT_BLUE = Color.FromArgb(217, 228, 240);
        public static readonly Color AP_TOOLBAR_BLUE = Color.FromArgb(110, 146, 169);
        public static readonly Color AP_STARTBUTTON_BLUE = Color.FromArgb(0, 122, 204);

        public static readonly Color ReadingBackColor = Color.Black;
        public static readonly Color ReadingForeColor = Color.FromArgb(0, 255, 0);

        public static readonly Brush AP_BLUE_BRUSH = new SolidBrush(AP_BLUE);
        public static readonly Brush AP_BLUE_BRUSH_ALPHA32 = new SolidBrush(Color.FromArgb(32, AP_BLUE));
        public static readonly Brush AP_BLUE_BRUSH_ALPHA64 = new SolidBrush(Color.FromArgb(64, AP_BLUE));
        public static readonly Brush AP_STARTBUTTON_BLUE_BRUSH = new SolidBrush(AP_STARTBUTTON_BLUE);
        public static readonly Brush AP_DISABLED_BRUSH = new SolidBrush(Color.FromArgb(128, Color.LightGray));
        public static readonly Brush AP_MESSAGE_BRUSH = new SolidBrush(Color.DimGray);
        public static readonly Brush AP_LIMIT_FAILED_BACKBRUSH = new SolidBrush(Color.DarkRed);
        public static readonly Brush AP_LIMIT_FAILED_FOREBRUSH = new SolidBrush(Color.White);
        /// <summary>The background of every other row of a data table (a light tint of the blue).</summary>
        public static readonly Brush AP_ALTERNATION_GRIDBRUSH = new SolidBrush(Color.FromArgb(24, AP_BLUE));
        public static readonly Brush ReadingBackBrush = new SolidBrush(ReadingBackColor);
        public static readonly Brush ReadingForeBrush = new SolidBrush(ReadingForeColor);

        public static readonly Pen AP_BLUE_PEN_ALPHA64 = new Pen(Color.FromArgb(64, AP_BLUE));
        public static readonly Pen AP_DISABLED_PEN = new Pen(Color.LightGray);
        public static readonly Pen AP_MARKER_PEN = new Pen(AP_BLUE) { DashStyle = DashStyle.Dash };
        public static readonly Pen AP_GRIDPEN = new Pen(Color.FromArgb(192, 192, 192));
        public static readonly Pen AP_GRIDPENLIGHT = new Pen(Color.FromArgb(232, 232, 232));
        public static readonly Pen AP_LIMIT_PEN = new Pen(Color.Red, 2);
        public static readonly Pen AP_LIMIT_FADED_PEN = new Pen(Color.FromArgb(96, Color.Red), 2);
        public static readonly Pen ReadingBackPen = new Pen(ReadingBackColor);
        public static readonly Pen TimeWindowCursorPen = new Pen(AP_BLUE, 2) { DashStyle = DashStyle.Dash };

        /// <summary>The pen of a graph cursor drawn in the color: one pixel, dotted.</summary>
        public static Pen CursorPen(Color color)
        {
            return new Pen(color) { DashStyle = DashStyle.Dot };
        }

        #endregion

        #region Fonts and text formats

        public static readonly Font MainFont = new Font("Segoe UI", 9F);
        public static readonly Font LegendItemFont = new Font("Segoe UI", 8.25F);
        public static readonly Font LegendItemFontBold = new Font(LegendItemFont, FontStyle.Bold);
        public static readonly Font LegendItemSubFont = new Font("Segoe UI", 6F);
        public static readonly Font LegendItemSubFontBold = new Font(LegendItemSubFont, FontStyle.Bold);
        public static readonly Font LegendItemSuperFont = new Font("Segoe UI", 6F);
        public static readonly Font LegendItemSuperFontBold = new Font(LegendItemSuperFont, FontStyle.Bold);

        public static readonly StringFormat CenterCenterFormat = Format(StringAlignment.Center, StringAlignment.Center);
        public static readonly StringFormat CenterCenterEllipsisFormat = Format(StringAlignment.Center, StringAlignment.Center, StringTrimming.EllipsisCharacter);
        public static readonly StringFormat NearCenterFormat = Format(StringAlignment.Near, StringAlignment.Center);
        public static readonly StringFormat NearCenterEllipsisFormat = Format(StringAlignment.Near, StringAlignment.Center, StringTrimming.EllipsisCharacter);
        public static readonly StringFormat NearNearFormat = Format(StringAlignment.Near, StringAlignment.Near);
        public static readonly StringFormat NearFarFormat = Format(StringAlignment.Near, StringAlignment.Far);
        public static readonly StringFormat FarCenterFormat = Format(StringAlignment.Far, StringAlignment.Center);
        public static readonly StringFormat FarFarFormat = Format(StringAlignment.Far, StringAlignment.Far);

        /// <summary>A marker's value, drawn centered above the point it is given.</summary>
        public static readonly StringFormat MarkerValueFormat = Format(StringAlignment.Center, StringAlignment.Far);

        private static StringFormat Format(StringAlignment alignment, StringAlignment lineAlignment, StringTrimming trimming = StringTrimming.None)
        {
            return new StringFormat { Alignment = alignment, LineAlignment = lineAlignment, Trimming = trimming };
        }

        /// <summary>Smooth text for large sizes, ClearType for the small ones that it keeps sharp.</summary>
        public static void SetDefaultTextRendering(this Graphics graphics, float fontSize)
        {
            graphics.TextRenderingHint = fontSize > 12 ? TextRenderingHint.AntiAliasGridFit : TextRenderingHint.ClearTypeGridFit;
        }

        #endregion
    }
}
