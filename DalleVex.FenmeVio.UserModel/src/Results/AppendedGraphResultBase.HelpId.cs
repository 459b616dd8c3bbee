/*
 * Supplies help and data-source overrides: a help id that falls back to the XY graph topic, the
 * data sets listed from the appended data, grid data for the active data set, and the appended
 * data as the latest reading.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase
    {
        public override HelpContextId HelpId
        {
            get
            {
                HelpContextId id = base.HelpId;

                // A default id means the base class supplies none, so the XY graph topic is used
                // instead.
                if (id != default(HelpContextId))
                    return id;
                else
                    return HelpContextId.XYGraph;
            }
        }

        #region Per-Ascii overrides

        internal override IEnumerable<DataSet> CurrentDataSets
        {
            get 
            {
                var dataSets = _dataconfig.AppendedData;

                // With no appended data the iterator yields nothing rather than throwing.
                if (dataSets != null)
                {
                    foreach (var collection in dataSets.AllData)
                    {
                        yield return collection.DataSet;
                    }
                }
            }
        }

        #endregion

        public override object[,] GetGridData(int row = 0, int rowCount = -1, VerticalAxis verticalAxis = VerticalAxis.Left)
        {
            // Values are built for the single active data set using the config's grid spec; row
            // and rowCount then pick a slice of that grid.
            var values = GetValues(ActiveDataSetSingle, _dataconfig.GetDataGridSpec());
            return values.GetGridData(row, rowCount, verticalAxis);
        }
        public override Om.Common.Data LatestReading { get { return _dataconfig.AppendedData; } }
    }

}
