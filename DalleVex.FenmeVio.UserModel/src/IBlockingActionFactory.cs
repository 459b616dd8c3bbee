/*
 * Creates BlockingAction objects around actions that receive a MeasurementProgressEventHandler.
 * Overloads add cleanup, graph and message options, and a separate method serves sequences.
 */
using System;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel
{
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

    public interface IBlockingActionFactory
    {
        BlockingAction CreateBlockingAction(Action<MeasurementProgressEventHandler> action, bool autoCleanup = true);
        BlockingAction CreateBlockingAction(IGraph[] graps, Action<MeasurementProgressEventHandler> action, bool wpfMessages = false);

        BlockingAction CreateBlockingSequenceAction(Action<MeasurementProgressEventHandler> action);
    }
}
