using System;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A fixed array of kinds (one per channel) that callers also look up through an interface of
    /// its elements (an array of BoolKind seen as IArrayLookupKind&lt;IBoolKind_ReadWrite&gt;).
    /// </summary>
    public class LookupArrayKind<TKind, TView> : ArrayKind<TKind>, IArrayLookupKind<TView>, IArrayLookupKindK<int, TView>
        where TKind : Kind, TView
    {
        public LookupArrayKind(string name, int length, Func<string, int, TKind> makeElement)
            : base(name, length, makeElement)
        {
        }

        TView IArrayLookupKind<TView>.this[int index]
        {
            get { return this[index]; }
        }

        TView IArrayLookupKindK<int, TView>.this[int index]
        {
            get { return this[index]; }
        }
    }
}
