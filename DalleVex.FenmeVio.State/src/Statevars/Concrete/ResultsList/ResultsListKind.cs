/*
 * Keeps a measurement's list of results. It builds each result in the kind its owner needs,
 * whether the user adds it or a project is read. It removes results together with the results
 * derived from them and their secondaries. A private mirror list follows the base list through its
 * insert, add, move and remove events, so the removal handler can turn the indices it receives
 * back into result objects. Each inserted result has its validity refreshed against the
 * measurement's signal path setup and is watched for activation and for data changes. Inserts,
 * removals and data changes then bring the data set infos in line with the data held, through one
 * committed change batch.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Xml;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The results of a measurement, as the project holds them: each result is an element named
    /// after its class (Meter, DataResultConfig, ...), and the list keeps the data sets of their
    /// data (<see cref="DataSetInfos"/>) in step with the data the results hold. The result types a
    /// measurement offers come from its owner; those it shows count among them.
    /// </summary>
    public class ResultsListKind : ListKind<ResultKindBase>, IResultsList
    {
        /// <summary>
        /// When set, this replaces the owning measurement context's offered types in
        /// GetPrimaryResultTypes. When null, the offered types are looked up from the ancestor on
        /// every call.
        /// </summary>
        private readonly Func<IEnumerable<MeasurementResultType>> _offeredTypes;
        /// <summary>
        /// Copies the base list's order through the item events. OnRemoved reads it to learn which
        /// results were at the removed indices, so every insert and move must reach it before a
        /// later removal.
        /// </summary>
        private readonly List<ResultKindBase> _mirror = new List<ResultKindBase>();

        /// <param name="offeredTypes">The primary result types offered, or null for those of the measurement the list belongs to.</param>
        public ResultsListKind(string name = "ResultList", Func<IEnumerable<MeasurementResultType>> offeredTypes = null)
            : base(name)
        {
            _offeredTypes = offeredTypes;
            Append = Add(new BoolKind("Append"));
            Repeat = Add(new BoolKind("Repeat"));
            IgnoreInvalidPointsSetting = Add(new BoolKind("IgnoreInvalidPoints"));
            DataSetInfos = Add(new DataSetInfoListKind());
            // ItemInserted carries a single index, so it is wrapped in a one-item list and every
            // insert path ends in OnInserted.
            ItemInserted += (index, item) => OnInserted(new[] { Tuple.Create(index, item) });
            MultipleItemsInserted += OnInserted;
            // ItemsAdded carries no indices, so the mirror's count, read when the tuple list is
            // built, serves as each item's index.
            ItemsAdded += items => OnInserted(items.Select(i => Tuple.Create(_mirror.Count, i)).ToList());
            ItemMoved += OnMoved;
            ItemsRemoved += OnRemoved;
        }

        /// <summary>
        /// Raised only when a result's IsActive turns true, never when it turns false.
        /// </summary>
        public event EventHandler ActiveResultChanged;

        /// <summary>
        /// Raised with a fresh snapshot of the whole list after every insert batch or move.
        /// </summary>
        public event ResultsInsertedOrMovedEventHandler ResultsInsertedOrMoved;

        /// <summary>
        /// Raised with the removed result objects, in their former list order.
        /// </summary>
        public event ResultsRemovedEventHandler ResultRemoved;

        /// <summary>
        /// Each call copies the current items, so a returned collection does not see later changes
        /// to the list.
        /// </summary>
        public new ReadOnlyCollection<ResultKindBase> Items
        {
            get { return new ReadOnlyCollection<ResultKindBase>(base.Items.ToList()); }
        }

        public BoolKind Append { get; }

        public BoolKind Repeat { get; }

        public BoolKind IgnoreInvalidPointsSetting { get; }

        public DataSetInfoListKind DataSetInfos { get; }

        public bool IgnoreInvalidPoints
        {
            get { return IgnoreInvalidPointsSetting.Value; }
        }

        public APException LastException { get; internal set; }

        /// <summary>
        /// The first result in list order whose IsActive is true, or null when none is active.
        /// </summary>
        public ResultKindBase ActiveResult
        {
            get { return base.Items.FirstOrDefault(r => r.IsActive.Value); }
        }

        /// <summary>
        /// True while at least one offered primary type is not yet shown.
        /// </summary>
        public bool CanAddPrimaryResultTypes
        {
            get { return GetPrimaryResultTypes(false, false).Any(); }
        }

        /// <summary>
        /// Merges the offered non-derived types with the types of the shown non-derived results and
        /// drops duplicates. For example, offered {A, B, derived D} and shown {B, C} give {A, B,
        /// C}. With includeShown false this becomes {A}.
        /// </summary>
        public IEnumerable<MeasurementResultType> GetPrimaryResultTypes(bool includeShown, bool sorted)
        {
            // Derived results are left out, so their types never count as shown primaries.
            var shown = base.Items.Where(r => !r.IsDerived).Select(r => r.ResultType).ToList();
            IEnumerable<MeasurementResultType> offered = _offeredTypes != null
                ? _offeredTypes()
                : this.FindAncestorOf<MeasurementContextKind>()?.OfferedResultTypes;
            // A missing owner or a null offer counts as no offer. Shown types still appear when
            // includeShown is true.
            IEnumerable<MeasurementResultType> types = (offered ?? Enumerable.Empty<MeasurementResultType>())
                .Where(t => !t.IsDerived)
                .Concat(shown)
                .Distinct();
            if (!includeShown)
                types = types.Where(t => !shown.Contains(t));
            if (sorted)
                types = types.OrderBy(t => t.Name, StringComparer.CurrentCulture);
            // Materialised so that later changes to the list do not alter what the caller holds.
            return types.ToList();
        }

        public ResultKindBase AddResultOnInput(int inputIndex, MeasurementResultType resultType)
        {
            ResultKindBase result = CreateOwnersResult(resultType, inputIndex);
            Add(result);
            return result;
        }

        /// <summary>
        /// Each tuple is (input index, type). All results are made first, then added in one
        /// AddRange, and returned in the order requested.
        /// </summary>
        public List<ResultKindBase> AddResultsOnInput(List<Tuple<int, MeasurementResultType>> results)
        {
            List<ResultKindBase> made = results.Select(r => CreateOwnersResult(r.Item2, r.Item1)).ToList();
            AddRange(made);
            return made;
        }

        /// <summary>A new result of the type in the kind the list's measurement keeps it in: a bench chirp's list's as the continuous sweep or acoustic response it stands for.</summary>
        private ResultKindBase CreateOwnersResult(MeasurementResultType resultType, int inputIndex)
        {
            BenchChirpSettingsKind chirp = this.FindAncestorOf<BenchChirpSettingsKind>();
            // A bench chirp ancestor takes precedence over the measurement context. Its
            // IsAcousticResponse flag picks which measurement type it stands for.
            MeasurementType? owner = chirp != null
                ? (chirp.IsAcousticResponse ? MeasurementType.AcousticResponse : MeasurementType.ContinuousSweep)
                : this.FindAncestorOf<MeasurementContextKind>()?.ContextType;
            // With no owner found, the static CreateResult picks the class.
            return owner == null ? CreateResult(resultType, inputIndex) : MeasurementProducedResults.CreateResult(owner.Value, resultType, inputIndex);
        }

        /// <summary>A new result of the type: a deviation meter with its band, a linearity with its relative level, a meter for a meter reading, the distortion products for a bar graph, else XY data by data set.</summary>
        public static ResultKindBase CreateResult(MeasurementResultType resultType, int inputIndex)
        {
            // The checks run in order and the first match wins. For example, a type with a
            // Linearity data axis becomes a LinearityResultKind even if its display type is Meter.
            if (resultType.Equals(MeasurementResultType.DeviationMeter))
                return new DeviationMeterKind(resultType, inputIndex);
            if (resultType.Equals(MeasurementResultType.Linearity) || resultType.DataAxis == AxisDataType.Linearity)
                return new LinearityResultKind(resultType, inputIndex);
            if (resultType.DisplayType == ResultDisplayType.Meter)
                return new MeterKind(resultType, inputIndex);
            if (resultType.DisplayType == ResultDisplayType.VerticalBar)
                return new DistortionResultKind(resultType, inputIndex);
            return new DataResultConfigKind(resultType, inputIndex);
        }

        public ResultKindBase FindItemByGuid(string guid)
        {
            // Compares the text of each result's guid without regard to case. Returns null when
            // nothing matches.
            return base.Items.FirstOrDefault(r => string.Equals(r.ResultGuid.ToString(), guid, StringComparison.OrdinalIgnoreCase));
        }

        public ICollection<ResultKindBase> GetDependentResults(ResultKindBase source, bool includeSource)
        {
            var found = new List<ResultKindBase>();
            if (includeSource)
                found.Add(source);
            // The source's derived results, reached through GetDerivedResults(true), are appended
            // after the source and skip any result already in the list.
            found.AddRange(source.GetDerivedResults(true).Where(r => !found.Contains(r)));
            return found;
        }

        public bool GetDataSetActive(DataSet dataSet)
        {
            // False when there is no info for the data set.
            return DataSetInfos[dataSet]?.Active.Value ?? false;
        }

        public DateTime GetTimestamp(DataSet dataSet)
        {
            // DateTime.MinValue when there is no info for the data set.
            return DataSetInfos[dataSet]?.Timestamp.Value ?? DateTime.MinValue;
        }

        public int GetCycleIndex(DataSet dataSet)
        {
            DataSetInfoKind info = DataSetInfos[dataSet];
            // The info's position in DataSetInfos serves as the cycle index. It is -1 when the
            // data set has no info.
            return info == null ? -1 : DataSetInfos.IndexOf(info);
        }

        /// <summary>
        /// Every result holding a collection that matches the data set gets its data replaced in
        /// one batch. For example, held sets {1, 2, 3} with set 2 cleared become a new list of {1,
        /// 3}. A result left with nothing has its data set to null.
        /// </summary>
        public void ClearData(DataSet dataSet)
        {
            var changes = new List<StatebaseChange>();
            foreach (ResultKindBase result in base.Items)
            {
                if (result.Data.Value is OmDataChannelCollectionList list && list.DataSets.Any(dataSet.Matches))
                {
                    OmDataChannelCollection[] kept = list.AllData.Where(d => !dataSet.Matches(d.DataSet)).ToArray();
                    changes.Add(new ScalarChange(result.Data, kept.Length == 0 ? null : new OmDataChannelCollectionList(kept)));
                }
            }
            ChangeBatch.Commit(changes);
        }

        public void Remove(int index)
        {
            // Removal by position still goes through the dependent-gathering path.
            Remove(this[index]);
        }

        /// <summary>
        /// Hides the base Remove so that single removals also take their dependents and
        /// secondaries.
        /// </summary>
        public new void Remove(ResultKindBase result)
        {
            Remove(new[] { result });
        }

        public void Remove(IEnumerable<ResultKindBase> results)
        {
            IEnumerable<StatebaseChange> changes = PrepareForRemoveWithDependents(results, out PostRemovedHandler handler);
            // The handler runs only after the batch is committed, so it sees the list without the
            // removed results.
            ChangeBatch.Commit(changes);
            handler();
        }

        /// <summary>
        /// The interface route gathers dependents too, so callers using IResultsList remove the
        /// same set.
        /// </summary>
        IEnumerable<StatebaseChange> IResultsList.PrepareForRemove(IEnumerable<ResultKindBase> results, out PostRemovedHandler handler)
        {
            return PrepareForRemoveWithDependents(results, out handler);
        }

        /// <summary>The change that removes the results with their secondaries and the results computed from them.</summary>
        private IEnumerable<StatebaseChange> PrepareForRemoveWithDependents(IEnumerable<ResultKindBase> results, out PostRemovedHandler handler)
        {
            // For each requested result, the order is the result, then its derived results, then
            // its secondary, found by guid and skipped if absent. A result reached from several
            // requests is removed once.
            var all = new List<ResultKindBase>();
            foreach (ResultKindBase result in results)
            {
                foreach (ResultKindBase r in GetDependentResults(result, true))
                {
                    if (!all.Contains(r))
                        all.Add(r);
                }
                ResultKindBase secondary = result.HasSecondary ? FindItemByGuid(result.SecondaryResultGuid.Value) : null;
                if (secondary != null && !all.Contains(secondary))
                    all.Add(secondary);
            }
            return base.PrepareForRemove(all, out handler);
        }

        /// <summary>
        /// The change that removes the results with their secondaries and the results computed
        /// from them, for callers that gather the removals of several lists:
        /// <paramref name="handler"/> is left as the handler of this removal.
        /// </summary>
        public IEnumerable<StatebaseChange> PrepareForRemove(IEnumerable<ResultKindBase> results, ref PostRemovedHandler handler)
        {
            IEnumerable<StatebaseChange> changes = PrepareForRemoveWithDependents(results, out PostRemovedHandler thisHandler);
            // Whatever handler the caller passed in is overwritten.
            handler = thisHandler;
            return changes;
        }

        public new void Move(ResultKindBase result, int targetIndex)
        {
            base.Move(result, targetIndex);
        }

        public void MoveResultBefore(ResultKindBase itemToMove, ResultKindBase refItem)
        {
            int current = IndexOf(itemToMove);
            int target = refItem == null ? 0 : IndexOf(refItem);
            // After the moved item is taken out, later items shift down by one. Example:
            // [A,B,C,D], moving A before C gives target 2, then 1, which yields [B,A,C,D]. A null
            // reference moves the item to the front.
            if (refItem != null && current < target)
                target--;
            base.Move(itemToMove, target);
        }

        public void MoveResultAfter(ResultKindBase itemToMove, ResultKindBase refItem)
        {
            int current = IndexOf(itemToMove);
            int target = refItem == null ? Length - 1 : IndexOf(refItem);
            // Example: [A,B,C,D], moving D after A gives target 0, then 1, which yields [A,D,B,C].
            // A null reference moves the item to the end.
            if (refItem != null && current > target)
                target++;
            base.Move(itemToMove, target);
        }

        public void SetResultsOrder(List<ResultKindBase> orderedResults)
        {
            var changes = new List<StatebaseChange>();
            int index = 0;
            // Results not in this list are skipped and do not use up an index. The kept results
            // are given the indices 0, 1, 2 and so on, in the order supplied, all in one batch.
            foreach (ResultKindBase result in orderedResults.Where(r => IndexOf(r) >= 0))
                changes.Add(MakeMoveChange(result, index++));
            ChangeBatch.Commit(changes);
        }

        /// <summary>Makes the result an element of the list is read into: the class its tag names, of the result type it holds.</summary>
        protected override ResultKindBase CreateItem(XmlElement element)
        {
            Type type = KindFactory.FindByTag(typeof(ResultKindBase), element.Name);
            // The result type is read from a ResultType child of the element. Without one, or
            // without a class known for the tag, reading fails.
            XmlElement typeKind = element.SelectSingleNode("ResultType") as XmlElement;
            if (type == null || typeKind == null)
                throw new XmlException("The project holds a result " + element.Name + " of no known kind.");
            // Uses a ResultType element nested inside the outer one if present, otherwise the
            // outer one itself.
            MeasurementResultType resultType = ResultKindBase.DeserializeResultType(typeKind.SelectSingleNode("ResultType") as XmlElement ?? typeKind);
            // A result the measurement context makes for this type takes precedence over the class
            // the tag names.
            ResultKindBase own = this.FindAncestorOf<MeasurementContextKind>()?.CreateOwnResult(resultType);
            if (own != null)
                return own;
            // Looks for a constructor taking the result type first, where every other parameter is
            // optional.
            ConstructorInfo ctor = type.GetConstructors().FirstOrDefault(c =>
            {
                ParameterInfo[] p = c.GetParameters();
                return p.Length > 0 && p[0].ParameterType == typeof(MeasurementResultType) && p.Skip(1).All(q => q.IsOptional);
            });
            if (ctor == null)
                return KindFactory.Create<ResultKindBase>(type);
            // The other parameters get their declared defaults, or null where no default value is
            // recorded.
            object[] args = ctor.GetParameters().Select((p, i) => i == 0 ? resultType : p.DefaultValue == DBNull.Value ? null : p.DefaultValue).ToArray();
            return (ResultKindBase)ctor.Invoke(args);
        }

        private SignalPathSetupContext Setup
        {
            // Null when the list has no measurement context ancestor; this value is what
            // UpdateValidity receives.
            get { return this.FindAncestorOf<MeasurementContextKind>()?.SetupContext; }
        }

        private void OnInserted(IEnumerable<Tuple<int, ResultKindBase>> inserted)
        {
            foreach (Tuple<int, ResultKindBase> item in inserted)
            {
                // The index is clamped to the mirror's size, so an index past its end appends.
                _mirror.Insert(Math.Min(item.Item1, _mirror.Count), item.Item2);
                ResultKindBase result = item.Item2;
                result.UpdateValidity(Setup);
                // Only a change to true raises ActiveResultChanged.
                result.IsActive.ValueChanged += (s, e) =>
                {
                    if (result.IsActive.Value)
                        ActiveResultChanged?.Invoke(this, EventArgs.Empty);
                };
                // Any change to a result's data brings the data set infos in line again.
                result.Data.ValueChanged += (s, e) => UpdateDataSets();
            }
            // Runs once per insert batch, not once per result.
            UpdateDataSets();
            ResultsInsertedOrMoved?.Invoke(Items);
        }

        private void OnMoved(int index, ResultKindBase item)
        {
            _mirror.Remove(item);
            // The item is taken out first, so the target index counts the list without it.
            _mirror.Insert(Math.Min(index, _mirror.Count), item);
            ResultsInsertedOrMoved?.Invoke(Items);
        }

        private void OnRemoved(IEnumerable<int> indices)
        {
            var removed = new List<ResultKindBase>();
            // Removing from the highest index down keeps the lower indices valid. Example: indices
            // {1, 3} on [A,B,C,D] remove D and then B; inserting at 0 gives removed = [B, D].
            // Indices past the mirror's end are skipped.
            foreach (int index in indices.OrderByDescending(i => i))
            {
                if (index < _mirror.Count)
                {
                    removed.Insert(0, _mirror[index]);
                    _mirror.RemoveAt(index);
                }
            }
            UpdateDataSets();
            ResultRemoved?.Invoke(removed);
        }

        /// <summary>Keeps the data set infos to the data sets the results hold: a set no result holds goes, a new one is added (shown).</summary>
        private void UpdateDataSets()
        {
            var held = new List<OmDataChannelCollection>();
            foreach (ResultKindBase result in base.Items)
            {
                if (result.Data.Value is OmDataChannelCollectionList list)
                    held.AddRange(list.AllData.Where(d => !held.Any(h => h.DataSet.Equals(d.DataSet))));
            }
            var changes = new List<StatebaseChange>();
            // Infos whose data set no result holds any longer.
            List<DataSetInfoKind> gone = DataSetInfos.Items.Where(i => !held.Any(h => h.DataSet.Equals(i.DataSet))).ToList();
            if (gone.Count > 0)
                changes.AddRange(DataSetInfos.PrepareForRemove(gone, out PostRemovedHandler _));
            // New infos go after the kept ones. Example: with 3 infos of which 1 is gone, two new
            // infos are inserted at 2 and 3.
            int count = DataSetInfos.Length - gone.Count;
            foreach (OmDataChannelCollection data in held.Where(h => DataSetInfos[h.DataSet] == null))
                changes.Add(DataSetInfos.MakeInsertChange(count++, new DataSetInfoKind("DataSetInfo_" + data.DataSet.DataType + "_" + data.DataSet.DataIndex, data.DataSet, data.EndTime)));
            // Commits only when something changed.
            if (changes.Count > 0)
                ChangeBatch.Commit(changes);
        }
    }
}
