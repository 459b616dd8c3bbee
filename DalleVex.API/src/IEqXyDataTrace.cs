/*
 * Derived trace with EQ settings that picks its source by data-set type, channel, data-set number
 * and source data type.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IEqXyDataTrace : IDerivedDataTrace, IEqSettings
	{
		MeterDataSetType DataSetType { get; set; }

		InputChannelIndex Channel { get; set; }

		int SourceDataSet { get; set; }

		SourceDataType SourceDataSetType { get; set; }
	}
}
