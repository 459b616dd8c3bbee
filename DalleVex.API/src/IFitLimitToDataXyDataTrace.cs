/*
 * Derived trace for fitting limits to data, chosen by channel, data-set type, data-set number and
 * source data type.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IFitLimitToDataXyDataTrace : IDerivedDataTrace
	{
		InputChannelIndex Channel { get; set; }

		MeterDataSetType DataSetType { get; set; }

		int SourceDataSet { get; set; }

		SourceDataType SourceDataSetType { get; set; }
	}
}
