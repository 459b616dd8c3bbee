using System.Windows.Forms;

namespace DalleVex.EDID.Forms
{
    /// <summary>
    /// Finding and selecting the grid items that show given EDID items in the editor's property grid,
    /// e.g. a descriptor just added, or one moved and shown again.
    /// </summary>
    public static class PropertyGridHelper
    {
        /// <summary>
        /// The first item, depth first from start (start included), whose value is the given object;
        /// null when none is.
        /// </summary>
        public static GridItem FindGridItemByValue(GridItem start, object value)
        {
            if (ReferenceEquals(start.Value, value))
            {
                return start;
            }
            foreach (GridItem child in start.GridItems)
            {
                GridItem found = FindGridItemByValue(child, value);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Selects the item showing the value anywhere in the grid and expands or collapses it;
        /// returns it, or null (and leaves the selection) when no item shows the value.
        /// </summary>
        public static GridItem SelectGridItemByValue(this PropertyGrid grid, object value, bool expand)
        {
            GridItem root = grid.SelectedGridItem;
            while (root?.Parent != null)
            {
                root = root.Parent;
            }
            GridItem item = root == null ? null : FindGridItemByValue(root, value);
            if (item != null)
            {
                grid.SelectedGridItem = item;
                if (item.Expandable)
                {
                    item.Expanded = expand;
                }
            }
            return item;
        }

        /// <summary>Expands the selected item and selects its last child, e.g. one just added to it.</summary>
        public static void SelectLastChildItem(this PropertyGrid grid)
        {
            GridItem selected = grid.SelectedGridItem;
            if (selected != null && selected.GridItems.Count > 0)
            {
                selected.Expanded = true;
                grid.SelectedGridItem = selected.GridItems[selected.GridItems.Count - 1];
            }
        }

        /// <summary>The place of the item among its parent's children; -1 for the root.</summary>
        public static int GetGridItemIndex(this GridItem item)
        {
            if (item.Parent == null)
            {
                return -1;
            }
            for (int i = 0; i < item.Parent.GridItems.Count; i++)
            {
                if (ReferenceEquals(item.Parent.GridItems[i], item))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
