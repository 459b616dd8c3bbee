using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The results a step can work on (judge, show, export, import into): those of the
    /// measurement the step runs with. A step of the whole sequence has none.
    /// </summary>
    public abstract partial class SequenceStepKind
    {
        /// <summary>The names of the results of the step's measurement, in their order.</summary>
        public string[] GetResultNames()
        {
            return Results.Select(r => r.Name.Value).ToArray();
        }

        /// <summary>The results of the step's measurement: the items of the result lists it holds (not those of its steps).</summary>
        protected IEnumerable<ResultKindBase> Results
        {
            get { return Context == null ? Enumerable.Empty<ResultKindBase>() : ResultsUnder(Context); }
        }

        /// <summary>The result of the step's measurement with the GUID <paramref name="guid"/>, or null.</summary>
        protected ResultKindBase FindResultByGuid(string guid)
        {
            return string.IsNullOrEmpty(guid) ? null : Results.FirstOrDefault(r => r.ResultGuid.ToString() == guid);
        }

        /// <summary>The GUID of the result named <paramref name="name"/>; an unknown name is refused.</summary>
        protected string GetResultGuidOfName(string name)
        {
            ResultKindBase result = Results.FirstOrDefault(r => string.Equals(r.Name.Value, name, StringComparison.Ordinal));
            if (result == null)
                throw ApiExtensions.MakeException(APError.InvalidResult);
            return result.ResultGuid.ToString();
        }

        private static IEnumerable<ResultKindBase> ResultsUnder(Kind kind)
        {
            if (kind is ListKind<ResultKindBase> list)
                return list.Items;
            if (kind is ResultKindBase || kind is SequenceStepCollectionKind || !(kind is CollectionKind collection))
                return Enumerable.Empty<ResultKindBase>();
            return collection.Children.SelectMany(ResultsUnder);
        }
    }
}
