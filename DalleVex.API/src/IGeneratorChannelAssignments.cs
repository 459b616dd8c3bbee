/*
 * Maps each output channel to an assignment, read and written one channel at a time, with a reset
 * that takes a whole OutputChannelAssignments setting.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IGeneratorChannelAssignments
	{
		OutputChannelAssignment GetOutputChannelAssignment ( OutputChannelIndex ch );

		void SetOutputChannelAssignment ( OutputChannelIndex ch, OutputChannelAssignment assignment );

		void ResetChannelAssignments ( OutputChannelAssignments setting );
		
	}
}
