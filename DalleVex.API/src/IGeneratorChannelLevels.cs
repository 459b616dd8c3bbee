/*
 * Per-channel generator levels, set as a number or as text and read as a number or text with or
 * without a named unit, with UnitList giving the unit choices.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IGeneratorChannelLevels 
	{
		int Count { get; }

		void SetValue ( OutputChannelIndex ch, double level );

		void SetValue ( OutputChannelIndex ch, string level );

		double GetValue ( OutputChannelIndex ch, string unit );

		double GetValue ( OutputChannelIndex ch );

		string GetText ( OutputChannelIndex ch, string unit );

		string GetText ( OutputChannelIndex ch );

		string Unit { get; set; }

		string[] UnitList  { get; }
	}
}
