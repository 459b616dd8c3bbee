using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The results of a measurement: its result list, the result types it offers, imports, derived and right-axis results.</summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The measurement's results, in the order the project tree shows them.</summary>
        public ResultsListKind ResultList { get; } = new ResultsListKind();

        /// <summary>The results of the measurement in the last sequence run (what the project tree's icon shows), or null.</summary>
        [RunningState]
        public CustomKind<ISequenceResultCollection> CachedSequenceResults { get; } = new CustomKind<ISequenceResultCollection>("CachedSequenceResults");

        /// <summary>Whether results can be added to and removed from the measurement.</summary>
        public virtual bool SupportsDynamicResults
        {
            get { return true; }
        }

        /// <summary>The result types a custom measurement defines besides the primary ones; none for a built-in measurement.</summary>
        public virtual IEnumerable<MeasurementResultType> CustomResults
        {
            get { return Enumerable.Empty<MeasurementResultType>(); }
        }

        /// <summary>The primary result types the measurement offers (those its measurement produces); the result list adds those it shows.</summary>
        protected internal virtual IEnumerable<MeasurementResultType> OfferedResultTypes
        {
            get { return MeasurementProducedResults.Of(ContextType); }
        }

        /// <summary>Gives a new measurement, whose result list is still empty, the results its measurement produces (on the first input).</summary>
        internal void AddProducedResults()
        {
            if (ResultList.Length == 0)
                ResultList.AddRange(MeasurementProducedResults.Of(ContextType).Select(t => MeasurementProducedResults.CreateResult(ContextType, t, 0)).ToList());
        }

        /// <summary>The result named <paramref name="resultName"/> (case-insensitive), a primary before a secondary; null when there is none.</summary>
        public ResultKindBase GetResult(string resultName)
        {
            List<ResultKindBase> named = ResultList.Items.Where(r => string.Equals(r.Name.Value, resultName, StringComparison.OrdinalIgnoreCase)).ToList();
            return named.FirstOrDefault(r => !r.IsSecondary) ?? named.FirstOrDefault();
        }

        /// <summary>
        /// Adds a result of <paramref name="derivedType"/> computed from <paramref name="source"/>,
        /// <paramref name="position"/> places after the source (and its other derived results).
        /// With a <paramref name="target"/>, the new result is shown on the right axis of the
        /// target's graph.
        /// </summary>
        public ResultKindBase AddDerivedResult(ResultKindBase source, MeasurementResultType derivedType, int position, ResultKindBase target)
        {
            ResultKindBase derived = ResultsListKind.CreateResult(derivedType, source.InputIndex);
            derived.SourceResultGuids.Value = new[] { source.ResultGuid.ToString() };
            int after = ResultList.IndexOf(source) + source.GetDerivedResults().Count() + 1 + position;
            var changes = new List<StatebaseChange> { ResultList.MakeInsertChange(Math.Min(Math.Max(after, 0), ResultList.Length), derived) };
            if (target != null)
                changes.Add(new ScalarChange(target.SecondaryResultGuid, derived.ResultGuid.ToString()));
            ChangeBatch.Commit(changes);
            if (target != null)
                derived.SetSecondary(true);
            return derived;
        }

        /// <summary>The result types that can be shown on the right axis of <paramref name="primary"/>'s graph: the other primary types over the same x axis.</summary>
        public IEnumerable<MeasurementResultType> GetRightAxisResultTypes(ResultKindBase primary)
        {
            return ResultList.GetPrimaryResultTypes(true, true)
                .Where(t => t.XAxis == primary.ResultType.XAxis && !t.Equals(primary.ResultType) && t.DisplayType == primary.ResultType.DisplayType)
                .ToList();
        }

        /// <summary>
        /// The derived result types that can be computed from <paramref name="source"/>: those
        /// shown the same way (meter or graph); with <paramref name="forRightAxis"/>, only
        /// graphs, which have a right axis.
        /// </summary>
        public IEnumerable<MeasurementResultType> GetAvailableDerivedResults(ResultKindBase source, bool forRightAxis)
        {
            return MeasurementResultType.Elements
                .Where(t => t.IsDerived && t.DisplayType == source.ResultType.DisplayType && (!forRightAxis || t.DisplayType == ResultDisplayType.Xy))
                .ToList();
        }

        /// <summary>Whether statistics may take the geometric (or arithmetic and log) mean of a result: not of values that can be zero or below (phase, DC).</summary>
        public static bool CanCalculateGeometricMean(MeasurementResultType viewType)
        {
            string axis = viewType.DataAxis.ToString();
            return axis.IndexOf("Phase", StringComparison.Ordinal) < 0 && axis.IndexOf("Dc", StringComparison.Ordinal) < 0;
        }

        /// <summary>Whether statistics may take the RMS of a result: of levels.</summary>
        public static bool CanCalculateRms(MeasurementResultType viewType)
        {
            return viewType.DataAxis.ToString().IndexOf("Level", StringComparison.Ordinal) >= 0;
        }

        /// <summary>Shows a result of <paramref name="resultType"/> on <paramref name="inputIndex"/> on the right axis of <paramref name="primary"/>'s graph, in place of the one shown there.</summary>
        public void AddSecondaryResult(ResultKindBase primary, MeasurementResultType resultType, int inputIndex)
        {
            RemoveSecondaryResult(primary);
            ResultKindBase secondary = ResultsListKind.CreateResult(resultType, inputIndex);
            ChangeBatch.Commit(new[]
            {
                ResultList.MakeInsertChange(ResultList.IndexOf(primary) + 1, secondary),
                new ScalarChange(primary.SecondaryResultGuid, secondary.ResultGuid.ToString()),
            });
            secondary.SetSecondary(true);
        }

        /// <summary>Removes the result shown on the right axis of <paramref name="primary"/>'s graph, if there is one.</summary>
        public void RemoveSecondaryResult(ResultKindBase primary)
        {
            ResultKindBase secondary = primary.HasSecondary ? ResultList.FindItemByGuid(primary.SecondaryResultGuid.Value) : null;
            primary.SecondaryResultGuid.Value = string.Empty;
            if (secondary != null)
                ResultList.Remove(secondary);
        }

        /// <summary>
        /// Adds imported data to results: for each result ID, the data (with the data type it
        /// was imported as) becomes a new data set of that result, with the given notes.
        /// </summary>
        public void ImportResults(Dictionary<long, Tuple<OmDataChannelCollection, string>> data)
        {
            var notes = new List<Tuple<DataSet, string>>();
            var changes = new List<StatebaseChange>();
            foreach (ResultKindBase result in ResultList.Items)
            {
                if (!data.TryGetValue(result.ResultID, out Tuple<OmDataChannelCollection, string> import) || import.Item1 == null)
                    continue;
                OmDataChannelCollection[] held = (result.Data.Value as OmDataChannelCollectionList)?.AllData.ToArray() ?? new OmDataChannelCollection[0];
                OmDataChannelCollection imported = import.Item1;
                imported.DataIndex = held.Where(d => d.DataType == imported.DataType).Select(d => d.DataIndex + 1).DefaultIfEmpty(0).Max();
                changes.Add(new ScalarChange(result.Data, new OmDataChannelCollectionList(held.Concat(new[] { imported }).ToArray())));
                notes.Add(Tuple.Create(imported.DataSet, import.Item2));
            }
            ChangeBatch.Commit(changes);
            foreach (Tuple<DataSet, string> note in notes.Where(n => !string.IsNullOrEmpty(n.Item2)))
            {
                DataSetInfoKind info = ResultList.DataSetInfos[note.Item1];
                if (info != null)
                    info.Notes.Value = note.Item2;
            }
        }
    }
}
