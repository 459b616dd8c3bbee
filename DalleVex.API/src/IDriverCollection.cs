/*
 * Collection of driver settings reached by index or by name, with Add taking a name and Remove
 * accepting either key.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDriverCollection
	{
		int Count { get; set; }

		 IDriverSettings this  [ int index ] { get; }

		 IDriverSettings this  [ string driverName ] { get; }

		IDriverSettings Add ( string name );

		void Remove ( string driverName );

		void Remove ( int driverIndex );
		
	}
}
