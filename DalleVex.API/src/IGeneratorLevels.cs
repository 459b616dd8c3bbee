/*
 * Extends channel levels with a per-channel offset that mirrors the level members: it is set as a
 * number or as text, read with or without a named unit, and has its own unit and unit list, next
 * to a TrackFirstChannel flag.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IGeneratorLevels  : IGeneratorChannelLevels
	{
		bool TrackFirstChannel { get; set; }

		void SetOffsetValue ( OutputChannelIndex ch, double offset );

		void SetOffsetValue ( OutputChannelIndex ch, string offset );

		double GetOffsetValue ( OutputChannelIndex ch, string unit );

		double GetOffsetValue ( OutputChannelIndex ch );

		string GetOffsetText ( OutputChannelIndex ch, string unit );

		string GetOffsetText ( OutputChannelIndex ch );

		string OffsetUnit { get; set; }

		string[] OffsetUnitList  { get; }

	}
}
