using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DalleVex.Components;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.FarPoint;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Common;
using SheetView = FarPoint.Win.Spread.SheetView;

namespace DalleVex.Common.Controls
{
    /// <summary>
    /// What the result windows (graph toolbar, data grid, graph panel, filmstrip) share about a
    /// result's data: clearing data sets, adding derived results, limit failures in the grid and
    /// the thumbnail.
    /// </summary>
    public static partial class Utility
    {
        /// <summary>
        /// Whether results may be derived from a result of this kind: the measurement takes added
        /// results and some derived result type is shown the way the result is.
        /// </summary>
        public static bool CanAddDerivedResults(MeasurementContextKind contextRecord, ResultKindBase resultKind)
        {
            return contextRecord.SupportsDynamicResults && contextRecord.GetAvailableDerivedResults(resultKind, false).Any();
        }

        /// <summary>
        /// Asks the user, then clears the data set (DataSet.All: every data set) from the result's
        /// measurement. The question warns when other results hold data of the set too.
        /// </summary>
        public static void ClearResultData(ResultBase result, DataSet dataSet, IWin32Window owner)
        {
            ResultCollection collection = result.ParentCollection;
            bool shared = !dataSet.IsAll && collection != null && collection.IsDataSetShared(dataSet);
            string question = string.Format(shared ? UserModelResources.ConfirmDeleteSharedData : UserModelResources.AreYouSureYouWantToClearDataX,
                dataSet.IsAll ? UserModelResources.AllDataSets : dataSet.Name);
            if (MessageBox.Show(owner, question, Resources.DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            if (collection != null)
            {
                collection.ClearData(dataSet);
            }
            else
            {
                result.ClearMeasurementData(dataSet);
            }
        }

        /// <summary>
        /// Fills a clear-data menu: the checked and unchecked data set entries (tagged with their
        /// text; enabled by the flags), then one entry for each data set (tagged with the set).
        /// Every entry calls the handler; ClearToolStripItems empties the menu again.
        /// </summary>
        public static void PopulateDataSetToolStripDropDown(this ToolStripItemCollection items, IEnumerable<DataSet> dataSets, EventHandler click,
                                                            bool enableChecked, bool enableUnchecked)
        {
            foreach (var entry in new[] { Tuple.Create(Resources.CheckedDataSets, enableChecked), Tuple.Create(Resources.UncheckedDataSets, enableUnchecked) })
            {
                ToolStripItem item = items.Add(entry.Item1, null, click);
                item.Tag = entry.Item1;
                item.Enabled = entry.Item2;
            }
            items.Add(new ToolStripSeparator());
            foreach (DataSet dataSet in dataSets)
            {
                ToolStripItem item = items.Add(dataSet.IsAll ? UserModelResources.AllDataSets : dataSet.Name, null, click);
                item.Tag = dataSet;
            }
        }

        /// <summary>Fills the combo box with the data sets (the items are the sets) and selects the one given.</summary>
        public static void PopulateDataSetComboBox(this ToolStripComboBox comboBox, IEnumerable<DataSet> dataSets, DataSet selected)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(dataSets.Cast<object>().ToArray());
            comboBox.SelectedItem = selected;
        }

        /// <summary>
        /// Colours the grid rows (from firstRow to lastRow, shifted by rowOffset) of the channel's
        /// column pair whose x values lie between a pair of limit crossings, and notes the rows
        /// where the limit was crossed between two x values.
        /// </summary>
        public static void MarkLimitFailures(SheetView sheetView, double[] xValues, double[] crossings, int channel, int firstRow, int lastRow, int rowOffset)
        {
            SheetViewLimitFailures.MarkFailuresInSheet(xValues, crossings, channel, firstRow, lastRow, rowOffset,
                (row, column, row2, column2, backColor, foreColor) =>
                {
                    var cells = sheetView.Cells[row, column, row2, column2];
                    cells.BackColor = backColor;
                    cells.ForeColor = foreColor;
                },
                (row, column, row2, column2, note) => sheetView.Cells[row, column, row2, column2].Note = note);
        }

        /// <summary>
        /// Draws a graph drawn at full size (its top left sourceWidth by sourceHeight, as far as
        /// the bitmap reaches) into the thumbnail, scaled to fill it; a derived result gets the
        /// derived result mark at the bottom left, and the limit status image (if any) sits at
        /// the top right.
        /// </summary>
        public static void DrawThumbnailDirect(Bitmap graph, Image thumbnail, int sourceWidth, int sourceHeight, bool isDerived, Image statusImage)
        {
            var source = new Rectangle(0, 0, Math.Min(sourceWidth, graph.Width), Math.Min(sourceHeight, graph.Height));
            using (Graphics g = Graphics.FromImage(thumbnail))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(graph, new Rectangle(Point.Empty, thumbnail.Size), source, GraphicsUnit.Pixel);
                if (isDerived)
                {
                    Image derived = ImageManager.Instance.GetImage(ImageDescriptor.DisplayDerivedResult);
                    if (derived != null)
                    {
                        g.DrawImage(derived, 0, thumbnail.Height - derived.Height, derived.Width, derived.Height);
                    }
                }
                if (statusImage != null)
                {
                    g.DrawImage(statusImage, thumbnail.Width - statusImage.Width, 0, statusImage.Width, statusImage.Height);
                }
            }
        }
    }
}
