using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// The steps of one type (kind <typeparamref name="TKind"/> itself, not a kind derived from it)
    /// in a list of steps, each wrapped for scripting callers as <typeparamref name="TStep"/>; a
    /// step added here goes at the end of the list.
    /// </summary>
    internal abstract class SequenceStepTypeCollection<TKind, TStep> : MarshalByRefObject, IEnumerable
        where TKind : SequenceStepKind, new()
        where TStep : class
    {
        private readonly SequenceStepCollectionKind _steps;

        protected SequenceStepTypeCollection(SequenceStepCollectionKind steps)
        {
            _steps = steps;
        }

        public int Count
        {
            get { return InvokeServices.DoInvoke(() => Kinds.Count()); }
        }

        public TStep this[int index]
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    List<TKind> kinds = Kinds.ToList();
                    UserModelUtils.CheckRange(index, kinds.Count);
                    return Wrap(kinds[index]);
                });
            }
        }

        /// <summary>Adds a step of the type with its defaults at the end of the list; a type the list does not take is refused.</summary>
        public TStep Add()
        {
            return InvokeServices.DoInvoke(() =>
            {
                var kind = new TKind();
                if (!_steps.CanAddStep(kind.StepType))
                {
                    kind.Dispose();
                    throw ApiExtensions.MakeException(APError.StepTypeNotAllowedForMeasurement);
                }
                _steps.Add(kind);
                return Wrap(kind);
            });
        }

        public IEnumerator GetEnumerator()
        {
            return InvokeServices.DoInvoke(() => Kinds.Select(Wrap).ToList()).GetEnumerator();
        }

        private IEnumerable<TKind> Kinds
        {
            get { return _steps.Items.Where(s => s.GetType() == typeof(TKind)).Cast<TKind>(); }
        }

        private TStep Wrap(TKind kind)
        {
            return (TStep)SequenceStepCollection.Wrap(kind, _steps);
        }
    }
}
