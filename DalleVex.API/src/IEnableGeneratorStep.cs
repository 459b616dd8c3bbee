/*
 * Sequence step that exposes only an Enabled flag of its own.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IEnableGeneratorStep  : ISequenceStep
	{
		bool Enabled { get; set; }

	}
}
