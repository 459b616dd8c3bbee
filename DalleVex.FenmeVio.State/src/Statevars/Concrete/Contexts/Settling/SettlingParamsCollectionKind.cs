/*
 * Creates one settling child per requested reading type, in the given order, and pairs each child
 * with its type so it can be listed or looked up by type.
 */
using System.Collections.Generic;
using System.Linq;
using DalleVex.Om;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The settling settings of a measurement, one per reading it settles, in the order given.</summary>
    public class SettlingParamsCollectionKind : ContainerKind
    {
        private readonly List<SettlingItem> _items;

        public SettlingParamsCollectionKind(params SettlingParametersType[] types)
            : base("Settling")
        {
            // Each child is added to the container before it is paired in its item. An empty type
            // list gives no children and no items.
            _items = types.Select(t => new SettlingItem(Add(new SettlingParamsKind(t)), t)).ToList();
        }

        public IReadOnlyList<SettlingItem> Items
        {
            get { return _items; }
        }

        public SettlingParamsKind this[SettlingParametersType type]
        {
            // If a type appears twice, the first match wins. A type that is not present gives
            // null.
            get { return _items.FirstOrDefault(i => i.SettlingType == type)?.Settler; }
        }
    }
}
