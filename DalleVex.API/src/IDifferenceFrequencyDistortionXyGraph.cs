/*
 * XY graph for difference-frequency distortion with a settable display channel and methods that
 * return a trace's X or Y values as arrays.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDifferenceFrequencyDistortionXyGraph  : IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport
	{
		InputChannelIndex DisplayChannel { get; set; }

		/// <summary>
		/// A trace can be named by index or by name; dataType defaults to Measured and dataIndex to
		/// 1, so GetXValues(0) reads trace 0's measured data at index 1.
		/// </summary>
		double[] GetXValues (int traceIndex, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);
		double[] GetXValues (string traceName, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);
		
		double[] GetYValues (string traceName, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);
		double[] GetYValues (int traceIndex, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);
		
	}
}
