using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// Makes the blocking actions of the user model through the factory that the host program
    /// hands to the user model when it starts (<see cref="IAPxHostApplication.BlockingActionFactory"/>,
    /// a progress dialog around the work); without a host, the work runs on the calling thread.
    /// </summary>
    public static class BlockingActionFactory
    {
        private static IBlockingActionFactory _factory;

        public static void Initialize(IBlockingActionFactory factory)
        {
            _factory = factory;
        }

        public static BlockingAction CreateBlockingAction(Action<MeasurementProgressEventHandler> action, bool autoCleanup = true)
        {
            return _factory != null ? _factory.CreateBlockingAction(action, autoCleanup) : new BlockingAction(action, null);
        }

        public static BlockingAction CreateBlockingAction(IGraph[] graphs, Action<MeasurementProgressEventHandler> action, bool wpfMessages = false)
        {
            return _factory != null ? _factory.CreateBlockingAction(graphs, action, wpfMessages) : new BlockingAction(action, graphs);
        }

        public static BlockingAction CreateBlockingSequenceAction(Action<MeasurementProgressEventHandler> action)
        {
            return _factory != null ? _factory.CreateBlockingSequenceAction(action) : new BlockingAction(action, null);
        }
    }
}
