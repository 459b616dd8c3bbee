using System;
using System.Linq;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel.Results;

namespace DalleVex.Common.Controls
{
    public static partial class Utility
    {
        /// <summary>
        /// Fills a "go to source" menu anew: an item for each result of the collection that the
        /// result is computed from; a click shows that result.
        /// </summary>
        internal static void BuildGoToSourceResultsMenu(ResultBase result, ResultCollection collection, ToolStripItemCollection items)
        {
            ClearGoToResultMenuItems(items);
            var sources = result.ResultKind.Sources;
            if (sources == null)
                return;
            foreach (var source in sources.Select(collection.FindResult).Where(r => r != null))
                AddGoToResultItem(items, source);
        }

        /// <summary>
        /// Fills a "go to derived" menu anew: an item for each result of the collection computed
        /// from the result; a click shows that result.
        /// </summary>
        internal static void BuildGoToDerivedResultsMenu(ResultBase result, ResultCollection collection, ToolStripItemCollection items)
        {
            ClearGoToResultMenuItems(items);
            foreach (var derived in result.ResultKind.GetDerivedResults().Select(collection.FindResult).Where(r => r != null))
                AddGoToResultItem(items, derived);
        }

        /// <summary>Removes the items of a go-to menu, detaching their click handler.</summary>
        internal static void ClearGoToResultMenuItems(ToolStripItemCollection items)
        {
            items.ClearToolStripItems(GoToResult);
        }

        private static void AddGoToResultItem(ToolStripItemCollection items, ResultBase target)
        {
            var item = new ToolStripMenuItem(target.Name) { Tag = target };
            item.Click += GoToResult;
            items.Add(item);
        }

        private static void GoToResult(object sender, EventArgs e)
        {
            ((ResultBase)((ToolStripItem)sender).Tag).Show();
        }
    }
}
