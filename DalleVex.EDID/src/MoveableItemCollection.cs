using DalleVex.Core;

namespace DalleVex.EDID
{
    /// <summary>
    /// The ordered items of an EDID block (its descriptors or data blocks), which the items ask to
    /// move them.
    /// </summary>
    public class MoveableItemCollection<T> : EnumerableCollection<T>, IMoveableItemCollection<T>
    {
        public MoveableItemCollection(string itemName) : base(itemName)
        {
        }
    }
}
