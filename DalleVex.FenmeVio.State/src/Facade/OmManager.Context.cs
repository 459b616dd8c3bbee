using System;
using System.Collections.Generic;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Facade
{
    public sealed partial class OmManager
    {
        /// <summary>The signal path of the measurement that is shown.</summary>
        public SignalPathKind ActiveSignalPath
        {
            get { return Statebase.SignalPaths.ActiveSignalPath.Value; }
        }

        /// <summary>
        /// Shows another measurement: it becomes the current context, its signal path the active
        /// one (with the measurement as the path's active measurement), and the path's references
        /// the project's. One transaction.
        /// </summary>
        public void ChangeActiveContext(MeasurementContextKind context)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));
            SignalPathKind signalPath = context.SignalPath;
            if (signalPath == null || Statebase.SignalPaths.IndexOf(signalPath) < 0)
                throw new ArgumentException("The measurement does not belong to a signal path of the project.", nameof(context));

            MeasurementContextKind previous = Statebase.CurrentContextRecord.Value;
            var changes = new List<StatebaseChange>
            {
                new ScalarChange(context.IsActive, true),
                new ScalarChange(Statebase.CurrentContextRecord, context),
                new ScalarChange(Statebase.SignalPaths.ActiveSignalPath, signalPath),
                new ScalarChange(signalPath.Contexts.ActiveMeasurementIndex, signalPath.Contexts.IndexOf(context)),
                new ScalarChange(Statebase.UnitReferences, context.UnitReferences?.Value ?? Core.ReferencedValues.Empty),
            };
            if (previous != null && previous != context)
                changes.Insert(0, new ScalarChange(previous.IsActive, false));
            CommitMultipleChanges(changes);
        }

        /// <summary>
        /// After the project's tree was made or read anew, a measurement of the project is shown: the one shown before if
        /// it is still in the project, else the active measurement (ActiveMeasurementIndex, kept with the project) of the
        /// first signal path.
        /// </summary>
        private void ShowActiveMeasurementOfProject()
        {
            MeasurementContextKind current = Statebase.CurrentContextRecord.Value;
            if (current?.SignalPath != null && Statebase.SignalPaths.IndexOf(current.SignalPath) >= 0 && current.SignalPath.Contexts.IndexOf(current) >= 0)
                return;
            if (Statebase.SignalPaths.Length == 0 || Statebase.SignalPaths[0].Contexts.Length == 0)
                return;
            MeasurementContextCollectionKind contexts = Statebase.SignalPaths[0].Contexts;
            ChangeActiveContext(contexts[Math.Max(0, Math.Min(contexts.ActiveMeasurementIndex.Value, contexts.Length - 1))]);
        }

        /// <summary>
        /// Shows a result: it becomes the active result of its list (the others of the list are
        /// no longer active), and its measurement the one that is shown
        /// (<see cref="ChangeActiveContext"/>). One transaction.
        /// </summary>
        public void ChangeActiveResult(ResultKindBase result, MeasurementContextKind context)
        {
            if (result == null)
                throw new ArgumentNullException(nameof(result));
            if (context == null)
                throw new ArgumentNullException(nameof(context));
            using (MultipleChangeWrapper)
            {
                IEnumerable<ResultKindBase> list = (result.Parent as ListKind<ResultKindBase>)?.Items ?? new[] { result };
                foreach (ResultKindBase other in list)
                    other.SetActive(other == result);
                if (Statebase.CurrentContextRecord.Value != context)
                    ChangeActiveContext(context);
            }
        }
    }
}
