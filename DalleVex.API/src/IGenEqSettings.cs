/*
 * Generator EQ table: a table type, frequency and level arrays with selectable units, and calls to
 * set, import, export or reset the table.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IGenEqSettings 
	{
		EQType EQTableType { get; set; }

		void SetEQTable ( double[] frequency, double[] level );

		string[] FrequencyUnitList  { get; }

		string FrequencyUnit { get; set; }

		double[] FrequencyValues  { get; }

		string[] LevelUnitList  { get; }

		string LevelUnit { get; set; }

		double[] LevelValues  { get; }

		/// <summary>
		/// Imports from a named result in a file for one channel, while ImportRelativeEqData
		/// instead takes an invertData flag.
		/// </summary>
		void ImportData ( string fileName, string resultName, InputChannelIndex ch );

		void ImportRelativeEqData ( string fileName, bool invertData );

		void ExportData ( string fileName );

		void ResetTable ();
	}
}
