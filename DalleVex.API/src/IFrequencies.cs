/*
 * Pilot, start and stop frequencies, each held as a unit-aware setting.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
    public interface IFrequencies
    {
        IDoubleSetting Pilot { get; }

        IDoubleSetting Start { get; }

        IDoubleSetting Stop { get; }

    }
}
