/*
 * A derived data trace with a settable name and a Delete operation.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;
using Microsoft.Win32;

namespace DalleVex.API
{
	public interface IDerivedDataTrace 
	{
		string Name  { get; set; }
		
		void Delete ();
	}
}
