/*
 * Minimal docking contract: Dock and Undock, with IsDocked reporting the current state.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;
using Microsoft.Win32;

namespace DalleVex.API
{
	public interface IDockableWindowBase 
	{
		void Dock ();

		void Undock ();

		bool IsDocked  { get; }

	}
}
