/*
 * Values are positions 0–4, not decibels: Point3dB is 0 and OnePoint5dB is 4.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum TedsSysCheckAcceptanceLevel
	{
		Point3dB,

		Point5dB,

		Point8dB,

		OnedB,

		OnePoint5dB,
	}
}
