/*
 * A multitone generator that combines the arbitrary-generator and channel-assignment members with
 * an on switch and a read-only type. It also has the same signal list, selection, file loading and
 * definition members as the multitone analyzer.
 */
using System;

namespace DalleVex.API
{
    public interface IMultitoneGenerator : IArbitraryGenerator, IGeneratorChannelAssignments
    {
        MultitoneGeneratorType Type { get; }
        bool On { get; set; }
        string[] MultitoneSignalNames { get; }
        string MultitoneSignal { get; set; }
        void LoadMultitoneSignalFile(string fileName, bool replaceIfExists);
        IMultitoneSignalDefinition MultitoneSignalDefinition { get; }
    }
}
