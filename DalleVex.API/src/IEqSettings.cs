/*
 * Picks an EQ curve by name from EqNames, loads curves from files, and exposes frequency and level
 * values as read-only arrays.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IEqSettings 
	{
		string[] EqNames { get; }

		string Eq { get; set; }

		void LoadEqFromFile ( string fileName, bool invertData, bool replaceIfExists );

		/// <summary>
		/// This overload adds renameIfInverted between invertData and replaceIfExists.
		/// </summary>
		void LoadEqFromFile ( string fileName, bool invertData, bool renameIfInverted, bool replaceIfExists );

		double[] FrequencyValues { get; }

		double[] LevelValues { get; }

	}
}
