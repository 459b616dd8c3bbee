using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The results of a list in their order, after results were inserted or moved.</summary>
    public delegate void ResultsInsertedOrMovedEventHandler(ReadOnlyCollection<ResultKindBase> orderedResults);

    /// <summary>Results that were removed from a list (secondaries that went with their primary among them).</summary>
    public delegate void ResultsRemovedEventHandler(IEnumerable<ResultKindBase> removedResults);

    /// <summary>
    /// The results of a measurement (or of a bench mode function) and the data sets they hold: the
    /// user model's result collection mirrors it, and the project tree and API add, remove and
    /// order results through it. A secondary result (the right axis of another's graph) and a
    /// derived result (computed from others) stand in the list like the rest.
    /// </summary>
    public interface IResultsList
    {
        string Name { get; }

        /// <summary>The results as they stand now, in their order.</summary>
        ReadOnlyCollection<ResultKindBase> Items { get; }

        int Length { get; }

        /// <summary>The data sets the results hold (measured, imported, ...), with whether each is shown and its notes.</summary>
        DataSetInfoListKind DataSetInfos { get; }

        /// <summary>Whether a new run appends its data as a new data set (null where the measurement always replaces its data).</summary>
        BoolKind Append { get; }

        /// <summary>Whether the measurement runs again and again until stopped (null where it cannot).</summary>
        BoolKind Repeat { get; }

        /// <summary>The result the measurement shows, or null.</summary>
        ResultKindBase ActiveResult { get; }

        /// <summary>Whether result types can still be added: the measurement offers a primary type it does not show yet.</summary>
        bool CanAddPrimaryResultTypes { get; }

        /// <summary>Whether points the instrument marked invalid are left out of the results' data.</summary>
        bool IgnoreInvalidPoints { get; }

        /// <summary>The error of the last run of the measurement, or null when it ran through.</summary>
        APException LastException { get; }

        event EventHandler ActiveResultChanged;

        event ResultsInsertedOrMovedEventHandler ResultsInsertedOrMoved;

        event ResultsRemovedEventHandler ResultRemoved;

        /// <summary>
        /// The primary (measured, not derived) result types the measurement offers;
        /// <paramref name="includeShown"/> keeps types that are shown already, and
        /// <paramref name="sorted"/> orders them by name.
        /// </summary>
        IEnumerable<MeasurementResultType> GetPrimaryResultTypes(bool includeShown, bool sorted);

        /// <summary>Adds a result of <paramref name="resultType"/> on an input of the signal path and returns it.</summary>
        ResultKindBase AddResultOnInput(int inputIndex, MeasurementResultType resultType);

        /// <summary>Adds several results (input, type) in one change and returns them.</summary>
        List<ResultKindBase> AddResultsOnInput(List<Tuple<int, MeasurementResultType>> results);

        ResultKindBase FindItemByGuid(string guid);

        /// <summary>The results computed from <paramref name="source"/> (also from those, and so on), with the source itself if asked.</summary>
        ICollection<ResultKindBase> GetDependentResults(ResultKindBase source, bool includeSource);

        bool GetDataSetActive(DataSet dataSet);

        /// <summary>When the data set was acquired (or imported).</summary>
        DateTime GetTimestamp(DataSet dataSet);

        /// <summary>The place of the data set among the list's data sets, which picks its trace style from the style cycle; -1 for a set it does not hold.</summary>
        int GetCycleIndex(DataSet dataSet);

        /// <summary>Removes the data set from every result.</summary>
        void ClearData(DataSet dataSet);

        void Remove(ResultKindBase result);

        void Remove(int index);

        void Remove(IEnumerable<ResultKindBase> results);

        /// <summary>The change that removes the results (with their secondaries and the results computed from them), to be committed with others; call the handler after the commit.</summary>
        IEnumerable<StatebaseChange> PrepareForRemove(IEnumerable<ResultKindBase> results, out PostRemovedHandler handler);

        void Move(ResultKindBase result, int targetIndex);

        /// <summary>Moves <paramref name="itemToMove"/> just before <paramref name="refItem"/>; to the front when it is null.</summary>
        void MoveResultBefore(ResultKindBase itemToMove, ResultKindBase refItem);

        /// <summary>Moves <paramref name="itemToMove"/> just after <paramref name="refItem"/>; to the end when it is null.</summary>
        void MoveResultAfter(ResultKindBase itemToMove, ResultKindBase refItem);

        /// <summary>Puts the results in the given order (those not given keep their place after them).</summary>
        void SetResultsOrder(List<ResultKindBase> orderedResults);
    }
}
