/*
 * Converts values between this namespace's COM-facing types (APColorEnum, APFontStyle,
 * APDashStyle, APColor) and the System.Drawing types used by the wrapped API objects. Wrapper
 * accessors such as XYCursor.LineStyle and the getter of XYCursor.Color call these conversions on
 * each get and set. Each conversion is a stateless extension method built from one switch that
 * pairs members of the same name. No table or shared state is kept between calls. Any input with
 * no matching case ends in an ArgumentException with no message or parameter name, so the failure
 * shows up at the property accessor that asked for the conversion.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DalleVex.API3 {
	/// <summary>
	/// Colour conversions: from the named-colour enum to a System.Drawing.Color, and from any
	/// System.Drawing.Color back to the APColor wrapper.
	/// </summary>
	static internal class APColorExtensions {
		/// <summary>
		/// Maps each listed APColorEnum member to the System.Drawing.Color static property with the
		/// same name; for example, APColorEnum.Crimson yields Color.Crimson. Because the results
		/// are the library's known colours, their IsNamedColor is true, and comparing them with
		/// other named colours works by name as well as by value.
		/// </summary>
		static internal Color ToColor(this APColorEnum enumVal) {
			switch (enumVal) {
				// Transparent maps to Color.Transparent, whose alpha is 0, so a cursor or line
				// drawn in it with normal compositing leaves the background unchanged.
				case APColorEnum.Transparent:
					return Color.Transparent;
				case APColorEnum.AliceBlue:
					return Color.AliceBlue;
				case APColorEnum.AntiqueWhite:
					return Color.AntiqueWhite;
				case APColorEnum.Aqua:
					return Color.Aqua;
				case APColorEnum.Aquamarine:
					return Color.Aquamarine;
				case APColorEnum.Azure:
					return Color.Azure;
				case APColorEnum.Beige:
					return Color.Beige;
				case APColorEnum.Bisque:
					return Color.Bisque;
				case APColorEnum.Black:
					return Color.Black;
				case APColorEnum.BlanchedAlmond:
					return Color.BlanchedAlmond;
				case APColorEnum.Blue:
					return Color.Blue;
				case APColorEnum.BlueViolet:
					return Color.BlueViolet;
				case APColorEnum.Brown:
					return Color.Brown;
				case APColorEnum.BurlyWood:
					return Color.BurlyWood;
				case APColorEnum.CadetBlue:
					return Color.CadetBlue;
				case APColorEnum.Chartreuse:
					return Color.Chartreuse;
				case APColorEnum.Chocolate:
					return Color.Chocolate;
				case APColorEnum.Coral:
					return Color.Coral;
				case APColorEnum.CornflowerBlue:
					return Color.CornflowerBlue;
				case APColorEnum.Cornsilk:
					return Color.Cornsilk;
				case APColorEnum.Crimson:
					return Color.Crimson;
				case APColorEnum.Cyan:
					return Color.Cyan;
				case APColorEnum.DarkBlue:
					return Color.DarkBlue;
				case APColorEnum.DarkCyan:
					return Color.DarkCyan;
				case APColorEnum.DarkGoldenrod:
					return Color.DarkGoldenrod;
				// DarkGray maps to System.Drawing's DarkGray (169,169,169), which is lighter than
				// Gray (128,128,128) further down. The mapping follows the library's names, not
				// their brightness.
				case APColorEnum.DarkGray:
					return Color.DarkGray;
				case APColorEnum.DarkGreen:
					return Color.DarkGreen;
				case APColorEnum.DarkKhaki:
					return Color.DarkKhaki;
				case APColorEnum.DarkMagenta:
					return Color.DarkMagenta;
				case APColorEnum.DarkOliveGreen:
					return Color.DarkOliveGreen;
				case APColorEnum.DarkOrange:
					return Color.DarkOrange;
				case APColorEnum.DarkOrchid:
					return Color.DarkOrchid;
				case APColorEnum.DarkRed:
					return Color.DarkRed;
				case APColorEnum.DarkSalmon:
					return Color.DarkSalmon;
				case APColorEnum.DarkSeaGreen:
					return Color.DarkSeaGreen;
				case APColorEnum.DarkSlateBlue:
					return Color.DarkSlateBlue;
				case APColorEnum.DarkSlateGray:
					return Color.DarkSlateGray;
				case APColorEnum.DarkTurquoise:
					return Color.DarkTurquoise;
				case APColorEnum.DarkViolet:
					return Color.DarkViolet;
				case APColorEnum.DeepPink:
					return Color.DeepPink;
				case APColorEnum.DeepSkyBlue:
					return Color.DeepSkyBlue;
				case APColorEnum.DimGray:
					return Color.DimGray;
				case APColorEnum.DodgerBlue:
					return Color.DodgerBlue;
				case APColorEnum.Firebrick:
					return Color.Firebrick;
				case APColorEnum.FloralWhite:
					return Color.FloralWhite;
				case APColorEnum.ForestGreen:
					return Color.ForestGreen;
				case APColorEnum.Fuchsia:
					return Color.Fuchsia;
				case APColorEnum.Gainsboro:
					return Color.Gainsboro;
				case APColorEnum.GhostWhite:
					return Color.GhostWhite;
				case APColorEnum.Gold:
					return Color.Gold;
				case APColorEnum.Goldenrod:
					return Color.Goldenrod;
				case APColorEnum.Gray:
					return Color.Gray;
				case APColorEnum.Green:
					return Color.Green;
				case APColorEnum.GreenYellow:
					return Color.GreenYellow;
				case APColorEnum.Honeydew:
					return Color.Honeydew;
				case APColorEnum.HotPink:
					return Color.HotPink;
				case APColorEnum.IndianRed:
					return Color.IndianRed;
				case APColorEnum.Indigo:
					return Color.Indigo;
				case APColorEnum.Ivory:
					return Color.Ivory;
				case APColorEnum.Khaki:
					return Color.Khaki;
				case APColorEnum.Lavender:
					return Color.Lavender;
				case APColorEnum.LavenderBlush:
					return Color.LavenderBlush;
				case APColorEnum.LawnGreen:
					return Color.LawnGreen;
				case APColorEnum.LemonChiffon:
					return Color.LemonChiffon;
				case APColorEnum.LightBlue:
					return Color.LightBlue;
				case APColorEnum.LightCoral:
					return Color.LightCoral;
				case APColorEnum.LightCyan:
					return Color.LightCyan;
				case APColorEnum.LightGoldenrodYellow:
					return Color.LightGoldenrodYellow;
				case APColorEnum.LightGreen:
					return Color.LightGreen;
				case APColorEnum.LightGray:
					return Color.LightGray;
				case APColorEnum.LightPink:
					return Color.LightPink;
				case APColorEnum.LightSalmon:
					return Color.LightSalmon;
				case APColorEnum.LightSeaGreen:
					return Color.LightSeaGreen;
				case APColorEnum.LightSkyBlue:
					return Color.LightSkyBlue;
				case APColorEnum.LightSlateGray:
					return Color.LightSlateGray;
				case APColorEnum.LightSteelBlue:
					return Color.LightSteelBlue;
				case APColorEnum.LightYellow:
					return Color.LightYellow;
				case APColorEnum.Lime:
					return Color.Lime;
				case APColorEnum.LimeGreen:
					return Color.LimeGreen;
				case APColorEnum.Linen:
					return Color.Linen;
				case APColorEnum.Magenta:
					return Color.Magenta;
				case APColorEnum.Maroon:
					return Color.Maroon;
				case APColorEnum.MediumAquamarine:
					return Color.MediumAquamarine;
				case APColorEnum.MediumBlue:
					return Color.MediumBlue;
				case APColorEnum.MediumOrchid:
					return Color.MediumOrchid;
				case APColorEnum.MediumPurple:
					return Color.MediumPurple;
				case APColorEnum.MediumSeaGreen:
					return Color.MediumSeaGreen;
				case APColorEnum.MediumSlateBlue:
					return Color.MediumSlateBlue;
				case APColorEnum.MediumSpringGreen:
					return Color.MediumSpringGreen;
				case APColorEnum.MediumTurquoise:
					return Color.MediumTurquoise;
				case APColorEnum.MediumVioletRed:
					return Color.MediumVioletRed;
				case APColorEnum.MidnightBlue:
					return Color.MidnightBlue;
				case APColorEnum.MintCream:
					return Color.MintCream;
				case APColorEnum.MistyRose:
					return Color.MistyRose;
				case APColorEnum.Moccasin:
					return Color.Moccasin;
				case APColorEnum.NavajoWhite:
					return Color.NavajoWhite;
				case APColorEnum.Navy:
					return Color.Navy;
				case APColorEnum.OldLace:
					return Color.OldLace;
				case APColorEnum.Olive:
					return Color.Olive;
				case APColorEnum.OliveDrab:
					return Color.OliveDrab;
				case APColorEnum.Orange:
					return Color.Orange;
				case APColorEnum.OrangeRed:
					return Color.OrangeRed;
				case APColorEnum.Orchid:
					return Color.Orchid;
				case APColorEnum.PaleGoldenrod:
					return Color.PaleGoldenrod;
				case APColorEnum.PaleGreen:
					return Color.PaleGreen;
				case APColorEnum.PaleTurquoise:
					return Color.PaleTurquoise;
				case APColorEnum.PaleVioletRed:
					return Color.PaleVioletRed;
				case APColorEnum.PapayaWhip:
					return Color.PapayaWhip;
				case APColorEnum.PeachPuff:
					return Color.PeachPuff;
				case APColorEnum.Peru:
					return Color.Peru;
				case APColorEnum.Pink:
					return Color.Pink;
				case APColorEnum.Plum:
					return Color.Plum;
				case APColorEnum.PowderBlue:
					return Color.PowderBlue;
				case APColorEnum.Purple:
					return Color.Purple;
				case APColorEnum.Red:
					return Color.Red;
				case APColorEnum.RosyBrown:
					return Color.RosyBrown;
				case APColorEnum.RoyalBlue:
					return Color.RoyalBlue;
				case APColorEnum.SaddleBrown:
					return Color.SaddleBrown;
				case APColorEnum.Salmon:
					return Color.Salmon;
				case APColorEnum.SandyBrown:
					return Color.SandyBrown;
				case APColorEnum.SeaGreen:
					return Color.SeaGreen;
				case APColorEnum.SeaShell:
					return Color.SeaShell;
				case APColorEnum.Sienna:
					return Color.Sienna;
				case APColorEnum.Silver:
					return Color.Silver;
				case APColorEnum.SkyBlue:
					return Color.SkyBlue;
				case APColorEnum.SlateBlue:
					return Color.SlateBlue;
				case APColorEnum.SlateGray:
					return Color.SlateGray;
				case APColorEnum.Snow:
					return Color.Snow;
				case APColorEnum.SpringGreen:
					return Color.SpringGreen;
				case APColorEnum.SteelBlue:
					return Color.SteelBlue;
				case APColorEnum.Tan:
					return Color.Tan;
				case APColorEnum.Teal:
					return Color.Teal;
				case APColorEnum.Thistle:
					return Color.Thistle;
				case APColorEnum.Tomato:
					return Color.Tomato;
				case APColorEnum.Turquoise:
					return Color.Turquoise;
				case APColorEnum.Violet:
					return Color.Violet;
				case APColorEnum.Wheat:
					return Color.Wheat;
				case APColorEnum.White:
					return Color.White;
				case APColorEnum.WhiteSmoke:
					return Color.WhiteSmoke;
				case APColorEnum.Yellow:
					return Color.Yellow;
				case APColorEnum.YellowGreen:
					return Color.YellowGreen;
				// Reached by any value not listed above, for example an integer cast to
				// APColorEnum that matches none of these cases. The exception carries no message,
				// so a caller learns only its type.
				default:
					throw new ArgumentException();
			}
		}

		/// <summary>
		/// Handles any Color, named or not, by passing the whole value to the APColor constructor,
		/// which decides what to keep. XYCursor's Color getter relies on this method.
		/// </summary>
		static internal APColor ToAP(this Color fromVal) {
			return new APColor(fromVal);
		}
	}

	/// <summary>
	/// Font-style conversions in both directions, each a one-to-one switch over the five single
	/// styles.
	/// </summary>
	static internal class APFontStyleExtensions {
		/// <summary>
		/// Returns the System.Drawing.FontStyle of the same name. Only the five listed members
		/// convert; any other APFontStyle value falls through to the exception.
		/// </summary>
		static internal FontStyle ToFontStyle(this APFontStyle enumVal) {
			switch (enumVal) {
				case APFontStyle.Regular:
					return FontStyle.Regular;
				case APFontStyle.Bold:
					return FontStyle.Bold;
				case APFontStyle.Italic:
					return FontStyle.Italic;
				case APFontStyle.Underline:
					return FontStyle.Underline;
				case APFontStyle.Strikeout:
					return FontStyle.Strikeout;
				default:
					// Reached for any APFontStyle value other than the five above; the caller gets
					// an ArgumentException with no message.
					throw new ArgumentException();
			}
		}
		/// <summary>
		/// System.Drawing.FontStyle is a flags enum (Regular 0, Bold 1, Italic 2, Underline 4,
		/// Strikeout 8), but this switch matches single values only. Bold | Italic has the value 3,
		/// equals no case, and so reaches the ArgumentException. Only plain one-style values
		/// survive the conversion.
		/// </summary>
		static internal APFontStyle ToAP(this FontStyle enumVal) {
			switch (enumVal) {
				case FontStyle.Regular:
					return APFontStyle.Regular;
				case FontStyle.Bold:
					return APFontStyle.Bold;
				case FontStyle.Italic:
					return APFontStyle.Italic;
				case FontStyle.Underline:
					return APFontStyle.Underline;
				case FontStyle.Strikeout:
					return APFontStyle.Strikeout;
				default:
					throw new ArgumentException();
			}
		}
	}

	/// <summary>
	/// Pen dash-style conversions in both directions between APDashStyle and
	/// System.Drawing.Drawing2D.DashStyle.
	/// </summary>
	static internal class APDashStyleExtensions {
		/// <summary>
		/// Maps the six listed members by name. Custom becomes DashStyle.Custom with no dash
		/// pattern attached, because only the enum value crosses over.
		/// </summary>
		static internal DashStyle ToDashStyle(this APDashStyle enumVal) {
			switch (enumVal) {
				case APDashStyle.Solid:
					return DashStyle.Solid;
				case APDashStyle.Dash:
					return DashStyle.Dash;
				case APDashStyle.Dot:
					return DashStyle.Dot;
				case APDashStyle.DashDot:
					return DashStyle.DashDot;
				case APDashStyle.DashDotDot:
					return DashStyle.DashDotDot;
				case APDashStyle.Custom:
					return DashStyle.Custom;
				default:
					// Reached only by an APDashStyle value outside the six listed, such as a cast
					// integer.
					throw new ArgumentException();
			}
		}
		/// <summary>
		/// Covers all six members that DashStyle defines, so the default below fires only for a
		/// DashStyle cast from an integer outside that set.
		/// </summary>
		static internal APDashStyle ToAP(this DashStyle enumVal) {
			switch (enumVal) {
				case DashStyle.Solid:
					return APDashStyle.Solid;
				case DashStyle.Dash:
					return APDashStyle.Dash;
				case DashStyle.Dot:
					return APDashStyle.Dot;
				case DashStyle.DashDot:
					return APDashStyle.DashDot;
				case DashStyle.DashDotDot:
					return APDashStyle.DashDotDot;
				case DashStyle.Custom:
					return APDashStyle.Custom;
				default:
					throw new ArgumentException();
			}
		}
	}
}
