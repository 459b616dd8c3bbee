using System;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace DalleVex.API3 {
	/// <summary>
	/// Enum that represents the style of a line with normal, dash, or dot painting.
	/// </summary>
	[ComVisible(true)]
	public enum APDashStyle : int
	{
		///<summary>
		///Specifies a solid line.
		///</summary>
		Solid = 0,
		///<summary>
		///Specifies a line consisting of dashes.
		///</summary>
		Dash = 1,
		///<summary>
		///Specifies a line consisting of dots.
		///</summary>
		Dot = 2,
		///<summary>
		///Specifies a line consisting of a repeating pattern of dash-dot.
		///</summary>
		DashDot = 3,
		///<summary>
		///Specifies a line consisting of a repeating pattern of dash-dot-dot.
		///</summary>
		DashDotDot = 4,
		///<summary>
		///Specifies a user-defined custom dash style.
		///</summary>
		Custom = 5,
	}
}
