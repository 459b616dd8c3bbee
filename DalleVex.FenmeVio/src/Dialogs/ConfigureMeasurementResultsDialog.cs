/*
 * Shows a read-only summary of one measurement result: its measurement, name, type description,
 * source, secondary result and the results derived from it. The constructor fills the text boxes
 * and list once from the result it is given. It hides the source and right-axis rows when they
 * have no data and moves the list up into the freed space. ResizeColumns sizes the Type column to
 * its contents and gives the Name column the rest of the list width. It runs after construction,
 * after saved window preferences are restored on load, and after each user resize, and the width
 * handler blocks manual column dragging.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Text;
using System.Windows.Forms;

using DalleVex.FenmeVio.Properties;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.Reports;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel.Results;

using ResourceService=DalleVex.Core.ResourceService;

namespace DalleVex.FenmeVio.Dialogs
{
    internal partial class ConfigureMeasurementResultsDialog : Form
    {
        private const int COLUMN_NAME = 0;
        private const int COLUMN_TYPE = 1;

        private ResultBase result;

        private const string BLOCK_STRING = "ConfigureResults";

        public ConfigureMeasurementResultsDialog(ResultBase r)
        {
            InitializeComponent();

            result = r;

            textBoxMeasurementName.Text = result.ParentCollection.Name;

            // When the operating mode equals its default value, the type box repeats the
            // collection name; otherwise it shows the resource string for the measurement's type.
            textBoxMeasurementType.Text = (OmManager.Instance.Statebase.OperatingMode.Value == default(TelviRixOperatingMode)) 
                ? result.ParentCollection.Name 
                : ResourceService.GetString(result.Measurement.Type);

            textBoxResultName.Text = result.Name;
            textBoxResultType.Text = GetResultDescription(result);
            
            if (result.IsDerived)
            {
                // Derived results take their source as a sequence result graph; the cast throws if
                // the source is another type.
                textBoxSource.Text = ((ISequenceResultGraph)result.Source).Name;
            }
            else
            {                    
                labelSource.Visible = false;
                textBoxSource.Visible = false;
                
                // Moves the list up into the hidden row's place and grows it by the same amount so
                // its bottom edge stays put: with the list top at 120 and the source box top at
                // 90, delta is 30.
                int delta = listViewResults.Top - textBoxSource.Top; 
                labelDerived.Top = textBoxSource.Top;
                listViewResults.Top = textBoxSource.Top;
                listViewResults.Height += delta;
            }

            if (result.SecondaryResult != null)
            {
                textBoxRightAxisResultType.Text = GetResultDescription(result.SecondaryResult);
            }
            else
            {
                labelRightAxisResultType.Visible = false;
                textBoxRightAxisResultType.Visible = false;
            }

            foreach (ResultBase m in result.GetDerivedResults(true))
            {
                // Each derived result becomes one row holding its name and, as a sub-item, its
                // type description, in the order GetDerivedResults returns them.
                ListViewItem item = new ListViewItem(m.Name, 48);
                item.SubItems.Add(m.ResultTypeDescription);
                listViewResults.Items.Add(item);
            }

            ResizeColumns();
        }


        /// <summary>
        /// Builds the description recursively: a derived result wraps its source's description and
        /// its own type in the derived format, so the chain unwinds until a non-derived result
        /// picks the custom or primary format.
        /// </summary>
        private static string GetResultDescription(ResultBase result)
        {
            if (result.IsDerived)
            {
                return String.Format(Properties.Resources.ResultFormatDerived,
                    GetResultDescription((ResultBase)result.Source),
                    result.ResultTypeDescription);
            }
            else
            {
                string format = result.IsCustomData ?
                    Properties.Resources.ResultFormatCustom : Properties.Resources.ResultFormatPrimary;

                return String.Format(format, result.ResultTypeDescription);
            }
        }


        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Restoring saved preferences may change the form size, so the columns are refitted
            // afterwards.
            WindowUtilities.RestoreWindowPreferences(this, Name);

            ResizeColumns();
        }


        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Preferences are saved before the base close handling runs.
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Both);

            base.OnFormClosed(e);
        }
        #endregion

        private void ResizeColumns()
        {
            // We need to have a column in the list in order to size properly the first time
            listViewResults.BeginUpdate();
            // Until the method ends, the block lets the widths set here through the
            // ColumnWidthChanging handler.
            using var block = new Blocker(BLOCK_STRING);
            //
            // Let the Type column size to its contents
            //
            var dummyColumn = listViewResults.Columns.Add("");

            Utility.AutoSizeListViewColumn(listViewResults, COLUMN_TYPE);

            listViewResults.Columns.Remove(dummyColumn);
            //
            // Let the name column take up the remaining space
            //
            int width = 0;

            // Sums every column except Name; with a 400-pixel client width and a 120-pixel Type
            // column, Name gets 280.
            for (int i = 0; i < listViewResults.Columns.Count; i++)
            {
                if (i != COLUMN_NAME)
                    width += listViewResults.Columns[i].Width;
            }

            listViewResults.Columns[COLUMN_NAME].Width = listViewResults.ClientSize.Width - width;

            listViewResults.EndUpdate();
        }

        private void listViewResults_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Outside ResizeColumns, a width change is cancelled and the new width reset to the
            // current one, so the user cannot drag the columns.
            if (!Blocker.IsBlocked(BLOCK_STRING))
            {
                e.Cancel = true;
                e.NewWidth = listViewResults.Columns[e.ColumnIndex].Width;
            }
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);

            ResizeColumns();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            this.helpContextProvider1.ShowHelp(this, null);
        }

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Drops the reference to the shown result once the form is disposed.
                result = null;
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
