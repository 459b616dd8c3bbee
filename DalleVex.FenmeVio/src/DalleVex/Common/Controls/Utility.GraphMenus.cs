using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalleVex.Core;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Graphs;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.Common.Controls
{
    /// <summary>
    /// The graphs' shared context menus (one of each for the whole program, made when first
    /// asked for) and the menu pieces that graphs, legends and dialogs build from a result.
    /// </summary>
    public static partial class Utility
    {
        static ContextMenuAxis axisMenu;
        static ContextMenuTrace traceMenu;
        static CursorItemMenu cursorItemMenu;

        /// <summary>The menu of a graph axis (range, scale, unit, right axis data).</summary>
        public static ContextMenuAxis AxisMenu => axisMenu ?? (axisMenu = new ContextMenuAxis());

        /// <summary>The menu of a trace (style, colour, visibility, cursors).</summary>
        public static ContextMenuTrace TraceMenu => traceMenu ?? (traceMenu = new ContextMenuTrace());

        /// <summary>The menu of a cursor (style, shape, graticules, the trace it sits on).</summary>
        public static CursorItemMenu CursorItemMenu => cursorItemMenu ?? (cursorItemMenu = new CursorItemMenu());

        /// <summary>
        /// Fills the uncheck and check items with a submenu for each data type of the data sets
        /// (tagged with the type), holding the 1-based number of each data set of that type
        /// (tagged with the visibility the parent item sets). A click arrives at the handler from
        /// the type's submenu.
        /// </summary>
        public static void BuildDataSetMenu(ToolStripMenuItem uncheck, ToolStripMenuItem check, IEnumerable<DataSet> dataSets, ToolStripItemClickedEventHandler handler)
        {
            List<DataSet> sets = dataSets.Where(ds => !ds.IsAll && !ds.IsNone).ToList();
            foreach (var parent in new[] { Tuple.Create(uncheck, false), Tuple.Create(check, true) })
            {
                foreach (IGrouping<DataType, DataSet> type in sets.GroupBy(ds => ds.DataType))
                {
                    var typeItem = new ToolStripMenuItem(ResourceService.GetString(type.Key)) { Tag = type.Key };
                    foreach (DataSet ds in type.OrderBy(ds => ds.DataIndex))
                        typeItem.DropDownItems.Add(new ToolStripMenuItem((ds.DataIndex + 1).ToString()) { Tag = parent.Item2 });
                    typeItem.DropDownItemClicked += handler;
                    parent.Item1.DropDownItems.Add(typeItem);
                }
            }
        }

        /// <summary>Empties what BuildDataSetMenu put under the uncheck and check items, and shows them again.</summary>
        public static void ClearDataSetMenu(ToolStripMenuItem uncheck, ToolStripMenuItem check, ToolStripItemClickedEventHandler handler)
        {
            foreach (ToolStripMenuItem parent in new[] { uncheck, check })
            {
                foreach (ToolStripMenuItem typeItem in parent.DropDownItems.OfType<ToolStripMenuItem>().ToList())
                {
                    typeItem.DropDownItemClicked -= handler;
                    typeItem.Dispose();
                }
                parent.DropDownItems.Clear();
                parent.Visible = true;
            }
        }

        /// <summary>The right axis choices of a result (none, a primary result, a derived result); see ContextMenuAxis.</summary>
        public static void BuildRightAxisMenu(ToolStripItemCollection items, ResultBase result)
        {
            ContextMenuAxis.BuildRightAxisMenu(items, result);
        }

        /// <summary>One item for each active trace of the result (tagged with its graph channel) that a cursor can be put on.</summary>
        public static void BuildCursorChannelMenu(ResultBase result, ToolStripMenuItem menu, EventHandler click)
        {
            foreach (ToolStripItem item in menu.DropDownItems)
                item.Click -= click;
            menu.DropDownItems.Clear();
            foreach (GraphChannel gc in result.ActiveGraphChannels)
            {
                var item = new ToolStripMenuItem(gc.Label) { Tag = gc };
                item.Click += click;
                menu.DropDownItems.Add(item);
            }
            menu.Enabled = menu.DropDownItems.Count > 0;
        }
    }
}
