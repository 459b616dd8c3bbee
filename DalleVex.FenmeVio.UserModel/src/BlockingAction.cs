using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// Work that blocks the user while it runs (an import, an export, a save), handed a progress
    /// handler to report through. Start runs it and returns when it is done; a failure is not
    /// thrown but kept in <see cref="Exception"/> for the caller to read. The program's window
    /// shows a progress dialog around the work (its own subclasses); this class runs the work
    /// on the calling thread where no window is there to show one.
    /// </summary>
    public class BlockingAction : IDisposable
    {
        private readonly Action<MeasurementProgressEventHandler> _action;
        private Exception _exception;
        private bool _cancelRequested;

        public BlockingAction(Action<MeasurementProgressEventHandler> action, IGraph[] graphs)
        {
            _action = action;
            Graphs = graphs;
        }

        /// <summary>The graphs whose readings the work updates while it runs, or null.</summary>
        public IGraph[] Graphs { get; }

        /// <summary>The name under which the progress window keeps its place and size.</summary>
        public virtual string ActionName { get; set; }

        public virtual bool CancelEnabled { get; set; }

        public virtual bool CancelRequested => _cancelRequested;

        /// <summary>What the work threw, or null when it ran through.</summary>
        public virtual Exception Exception => _exception;

        public virtual bool IsProgressLengthConstant { get; set; } = true;

        public virtual bool ThrottleTimeDomainReadings { get; set; }

        /// <summary>Runs the work and returns when it is done.</summary>
        public virtual void Start()
        {
            _exception = null;
            try
            {
                _action?.Invoke((progress, message) => { });
            }
            catch (Exception ex)
            {
                _exception = ex;
            }
            End();
        }

        /// <summary>Ends what shows the work's progress.</summary>
        public virtual void End()
        {
        }

        /// <summary>Asks the work to stop (where <see cref="CancelEnabled"/>).</summary>
        public void Cancel()
        {
            _cancelRequested = CancelEnabled;
        }

        public virtual void ResetCancel()
        {
            _cancelRequested = false;
        }

        public virtual void Dispose()
        {
        }
    }
}
