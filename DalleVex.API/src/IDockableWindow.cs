/*
 * Adds minimize, maximize and restore to a dockable window, plus the integer size and position it
 * uses when undocked.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;
using Microsoft.Win32;

namespace DalleVex.API
{
	public interface IDockableWindow  : IDockableWindowBase
	{
		void Minimize ();

		void Maximize ();

		void Restore ();

		int UndockedWidth  { get; set; }

		int UndockedHeight  { get; set; }

		int UndockedLeft  { get; set; }

		int UndockedTop  { get; set; }

	}
}
