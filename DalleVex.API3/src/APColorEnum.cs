using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3 {
	/// <summary>
	/// Enum that represents all support web colors.
	/// </summary>
	[ComVisible(true)]
	public enum APColorEnum : int
	{
		///<summary>
		///Transparent
		///</summary>
		Transparent = 0,
		///<summary>
		///AliceBlue
		///</summary>
		AliceBlue = 1,
		///<summary>
		///AntiqueWhite
		///</summary>
		AntiqueWhite = 2,
		///<summary>
		///Aqua
		///</summary>
		Aqua = 3,
		///<summary>
		///Aquamarine
		///</summary>
		Aquamarine = 4,
		///<summary>
		///Azure
		///</summary>
		Azure = 5,
		///<summary>
		///Beige
		///</summary>
		Beige = 6,
		///<summary>
		///Bisque
		///</summary>
		Bisque = 7,
		///<summary>
		///Black
		///</summary>
		Black = 8,
		///<summary>
		///BlanchedAlmond
		///</summary>
		BlanchedAlmond = 9,
		///<summary>
		///Blue
		///</summary>
		Blue = 10,
		///<summary>
		///BlueViolet
		///</summary>
		BlueViolet = 11,
		///<summary>
		///Brown
		///</summary>
		Brown = 12,
		///<summary>
		///BurlyWood
		///</summary>
		BurlyWood = 13,
		///<summary>
		///CadetBlue
		///</summary>
		CadetBlue = 14,
		///<summary>
		///Chartreuse
		///</summary>
		Chartreuse = 15,
		///<summary>
		///Chocolate
		///</summary>
		Chocolate = 16,
		///<summary>
		///Coral
		///</summary>
		Coral = 17,
		///<summary>
		///CornflowerBlue
		///</summary>
		CornflowerBlue = 18,
		///<summary>
		///Cornsilk
		///</summary>
		Cornsilk = 19,
		///<summary>
		///Crimson
		///</summary>
		Crimson = 20,
		///<summary>
		///Cyan
		///</summary>
		Cyan = 21,
		///<summary>
		///DarkBlue
		///</summary>
		DarkBlue = 22,
		///<summary>
		///DarkCyan
		///</summary>
		DarkCyan = 23,
		///<summary>
		///DarkGoldenrod
		///</summary>
		DarkGoldenrod = 24,
		///<summary>
		///DarkGray
		///</summary>
		DarkGray = 25,
		///<summary>
		///DarkGreen
		///</summary>
		DarkGreen = 26,
		///<summary>
		///DarkKhaki
		///</summary>
		DarkKhaki = 27,
		///<summary>
		///DarkMagenta
		///</summary>
		DarkMagenta = 28,
		///<summary>
		///DarkOliveGreen
		///</summary>
		DarkOliveGreen = 29,
		///<summary>
		///DarkOrange
		///</summary>
		DarkOrange = 30,
		///<summary>
		///DarkOrchid
		///</summary>
		DarkOrchid = 31,
		///<summary>
		///DarkRed
		///</summary>
		DarkRed = 32,
		///<summary>
		///DarkSalmon
		///</summary>
		DarkSalmon = 33,
		///<summary>
		///DarkSeaGreen
		///</summary>
		DarkSeaGreen = 34,
		///<summary>
		///DarkSlateBlue
		///</summary>
		DarkSlateBlue = 35,
		///<summary>
		///DarkSlateGray
		///</summary>
		DarkSlateGray = 36,
		///<summary>
		///DarkTurquoise
		///</summary>
		DarkTurquoise = 37,
		///<summary>
		///DarkViolet
		///</summary>
		DarkViolet = 38,
		///<summary>
		///DeepPink
		///</summary>
		DeepPink = 39,
		///<summary>
		///DeepSkyBlue
		///</summary>
		DeepSkyBlue = 40,
		///<summary>
		///DimGray
		///</summary>
		DimGray = 41,
		///<summary>
		///DodgerBlue
		///</summary>
		DodgerBlue = 42,
		///<summary>
		///Firebrick
		///</summary>
		Firebrick = 43,
		///<summary>
		///FloralWhite
		///</summary>
		FloralWhite = 44,
		///<summary>
		///ForestGreen
		///</summary>
		ForestGreen = 45,
		///<summary>
		///Fuchsia
		///</summary>
		Fuchsia = 46,
		///<summary>
		///Gainsboro
		///</summary>
		Gainsboro = 47,
		///<summary>
		///GhostWhite
		///</summary>
		GhostWhite = 48,
		///<summary>
		///Gold
		///</summary>
		Gold = 49,
		///<summary>
		///Goldenrod
		///</summary>
		Goldenrod = 50,
		///<summary>
		///Gray
		///</summary>
		Gray = 51,
		///<summary>
		///Green
		///</summary>
		Green = 52,
		///<summary>
		///GreenYellow
		///</summary>
		GreenYellow = 53,
		///<summary>
		///Honeydew
		///</summary>
		Honeydew = 54,
		///<summary>
		///HotPink
		///</summary>
		HotPink = 55,
		///<summary>
		///IndianRed
		///</summary>
		IndianRed = 56,
		///<summary>
		///Indigo
		///</summary>
		Indigo = 57,
		///<summary>
		///Ivory
		///</summary>
		Ivory = 58,
		///<summary>
		///Khaki
		///</summary>
		Khaki = 59,
		///<summary>
		///Lavender
		///</summary>
		Lavender = 60,
		///<summary>
		///LavenderBlush
		///</summary>
		LavenderBlush = 61,
		///<summary>
		///LawnGreen
		///</summary>
		LawnGreen = 62,
		///<summary>
		///LemonChiffon
		///</summary>
		LemonChiffon = 63,
		///<summary>
		///LightBlue
		///</summary>
		LightBlue = 64,
		///<summary>
		///LightCoral
		///</summary>
		LightCoral = 65,
		///<summary>
		///LightCyan
		///</summary>
		LightCyan = 66,
		///<summary>
		///LightGoldenrodYellow
		///</summary>
		LightGoldenrodYellow = 67,
		///<summary>
		///LightGreen
		///</summary>
		LightGreen = 68,
		///<summary>
		///LightGray
		///</summary>
		LightGray = 69,
		///<summary>
		///LightPink
		///</summary>
		LightPink = 70,
		///<summary>
		///LightSalmon
		///</summary>
		LightSalmon = 71,
		///<summary>
		///LightSeaGreen
		///</summary>
		LightSeaGreen = 72,
		///<summary>
		///LightSkyBlue
		///</summary>
		LightSkyBlue = 73,
		///<summary>
		///LightSlateGray
		///</summary>
		LightSlateGray = 74,
		///<summary>
		///LightSteelBlue
		///</summary>
		LightSteelBlue = 75,
		///<summary>
		///LightYellow
		///</summary>
		LightYellow = 76,
		///<summary>
		///Lime
		///</summary>
		Lime = 77,
		///<summary>
		///LimeGreen
		///</summary>
		LimeGreen = 78,
		///<summary>
		///Linen
		///</summary>
		Linen = 79,
		///<summary>
		///Magenta
		///</summary>
		Magenta = 80,
		///<summary>
		///Maroon
		///</summary>
		Maroon = 81,
		///<summary>
		///MediumAquamarine
		///</summary>
		MediumAquamarine = 82,
		///<summary>
		///MediumBlue
		///</summary>
		MediumBlue = 83,
		///<summary>
		///MediumOrchid
		///</summary>
		MediumOrchid = 84,
		///<summary>
		///MediumPurple
		///</summary>
		MediumPurple = 85,
		///<summary>
		///MediumSeaGreen
		///</summary>
		MediumSeaGreen = 86,
		///<summary>
		///MediumSlateBlue
		///</summary>
		MediumSlateBlue = 87,
		///<summary>
		///MediumSpringGreen
		///</summary>
		MediumSpringGreen = 88,
		///<summary>
		///MediumTurquoise
		///</summary>
		MediumTurquoise = 89,
		///<summary>
		///MediumVioletRed
		///</summary>
		MediumVioletRed = 90,
		///<summary>
		///MidnightBlue
		///</summary>
		MidnightBlue = 91,
		///<summary>
		///MintCream
		///</summary>
		MintCream = 92,
		///<summary>
		///MistyRose
		///</summary>
		MistyRose = 93,
		///<summary>
		///Moccasin
		///</summary>
		Moccasin = 94,
		///<summary>
		///NavajoWhite
		///</summary>
		NavajoWhite = 95,
		///<summary>
		///Navy
		///</summary>
		Navy = 96,
		///<summary>
		///OldLace
		///</summary>
		OldLace = 97,
		///<summary>
		///Olive
		///</summary>
		Olive = 98,
		///<summary>
		///OliveDrab
		///</summary>
		OliveDrab = 99,
		///<summary>
		///Orange
		///</summary>
		Orange = 100,
		///<summary>
		///OrangeRed
		///</summary>
		OrangeRed = 101,
		///<summary>
		///Orchid
		///</summary>
		Orchid = 102,
		///<summary>
		///PaleGoldenrod
		///</summary>
		PaleGoldenrod = 103,
		///<summary>
		///PaleGreen
		///</summary>
		PaleGreen = 104,
		///<summary>
		///PaleTurquoise
		///</summary>
		PaleTurquoise = 105,
		///<summary>
		///PaleVioletRed
		///</summary>
		PaleVioletRed = 106,
		///<summary>
		///PapayaWhip
		///</summary>
		PapayaWhip = 107,
		///<summary>
		///PeachPuff
		///</summary>
		PeachPuff = 108,
		///<summary>
		///Peru
		///</summary>
		Peru = 109,
		///<summary>
		///Pink
		///</summary>
		Pink = 110,
		///<summary>
		///Plum
		///</summary>
		Plum = 111,
		///<summary>
		///PowderBlue
		///</summary>
		PowderBlue = 112,
		///<summary>
		///Purple
		///</summary>
		Purple = 113,
		///<summary>
		///Red
		///</summary>
		Red = 114,
		///<summary>
		///RosyBrown
		///</summary>
		RosyBrown = 115,
		///<summary>
		///RoyalBlue
		///</summary>
		RoyalBlue = 116,
		///<summary>
		///SaddleBrown
		///</summary>
		SaddleBrown = 117,
		///<summary>
		///Salmon
		///</summary>
		Salmon = 118,
		///<summary>
		///SandyBrown
		///</summary>
		SandyBrown = 119,
		///<summary>
		///SeaGreen
		///</summary>
		SeaGreen = 120,
		///<summary>
		///SeaShell
		///</summary>
		SeaShell = 121,
		///<summary>
		///Sienna
		///</summary>
		Sienna = 122,
		///<summary>
		///Silver
		///</summary>
		Silver = 123,
		///<summary>
		///SkyBlue
		///</summary>
		SkyBlue = 124,
		///<summary>
		///SlateBlue
		///</summary>
		SlateBlue = 125,
		///<summary>
		///SlateGray
		///</summary>
		SlateGray = 126,
		///<summary>
		///Snow
		///</summary>
		Snow = 127,
		///<summary>
		///SpringGreen
		///</summary>
		SpringGreen = 128,
		///<summary>
		///SteelBlue
		///</summary>
		SteelBlue = 129,
		///<summary>
		///Tan
		///</summary>
		Tan = 130,
		///<summary>
		///Teal
		///</summary>
		Teal = 131,
		///<summary>
		///Thistle
		///</summary>
		Thistle = 132,
		///<summary>
		///Tomato
		///</summary>
		Tomato = 133,
		///<summary>
		///Turquoise
		///</summary>
		Turquoise = 134,
		///<summary>
		///Violet
		///</summary>
		Violet = 135,
		///<summary>
		///Wheat
		///</summary>
		Wheat = 136,
		///<summary>
		///White
		///</summary>
		White = 137,
		///<summary>
		///WhiteSmoke
		///</summary>
		WhiteSmoke = 138,
		///<summary>
		///Yellow
		///</summary>
		Yellow = 139,
		///<summary>
		///YellowGreen
		///</summary>
		YellowGreen = 140,
	}
}
