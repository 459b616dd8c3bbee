using System;
using System.Reflection;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using static DalleVex.Core.Services.FakeSpreadsheet;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase : ResultBase
    {

        /// <summary>
        /// Export the data to the given filename in text or xlsx format depending upon the extension
        /// The following two lines of data is the unit string and the value for each row is based upon the 
        /// current unit specified to display in the graph.
        /// The numbers are separated by tabs.
        /// </summary>
        /// <param name="fileName">name of the file</param>
        /// <param name="xUnit">native or default x unit for exported data</param>
        /// <param name="yUnit">native or default y unit for exported data</param>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            InvokeServices.DoInvoke(() =>
            {
                // With no data, the export falls back to Input type, index 1.
                DataSet firstSet = DataSets.Count > 0 ? DataSets[0] : new DataSet(Om.DataType.Input, 0);
                ExportData(fileName, xUnit, yUnit, firstSet.DataType.ToSourceDataType(), 1);
            });      
        }

        /// <summary>
        /// Export the data to the given filename in text or xlsx format depending upon the extension
        /// The following two lines of data is the unit string and the value for each row is based upon the 
        /// current unit specified to display in the graph.
        /// The numbers are separated by tabs.
        /// </summary>
        /// <param name="fileName">name of the file</param>
        /// <param name="xUnit">native or default x unit for exported data</param>
        /// <param name="yUnit">native or default y unit for exported data</param>
        /// <param name="dataType">data type for data to be exported</param>
        /// <param name="dataIndex">index for the data set to be exported</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            ExportData(fileName, xUnit, yUnit, dataType, dataIndex, VerticalAxis.Left, false);
        }

        /// <summary>
        /// Export the data to the given filename in text or xlsx format depending upon the extension
        /// The following two lines of data is the unit string and the value for each row is based upon the 
        /// current unit specified to display in the graph.
        /// The numbers are separated by tabs.
        /// </summary>
        /// <param name="fileName">name of the file</param>
        /// <param name="xUnit">native or default x unit for exported data</param>
        /// <param name="yUnit">native or default y unit for exported data</param>
        /// <param name="dataType">data type for data to be exported</param>
        /// <param name="dataIndex">index for the data set to be exported</param>
        /// <param name="axis">left or right axis</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, false);
        }

        /// <summary>
        /// Export the data to the given filename in text or xlsx format depending upon the extension
        /// The following two lines of data is the unit string and the value for each row is based upon the 
        /// current unit specified to display in the graph.
        /// The numbers are separated by tabs.
        /// </summary>
        /// <param name="fileName">name of the file</param>
        /// <param name="xUnitStr">native or default x unit for exported data</param>
        /// <param name="yUnitStr">native or default y unit for exported data</param>
        /// <param name="dataType">data type for data to be exported</param>
        /// <param name="dataIndex">index for the data set to be exported</param>
        /// <param name="axis">left or right axis</param>
        /// <param name="append">create new or append to existing data</param>
        public void ExportData(string fileName, string xUnitStr, string yUnitStr, SourceDataType dataType, 
            int dataIndex, VerticalAxis axis, bool append)
        {
            InvokeServices.DoInvoke(() =>
            {
                if (axis == VerticalAxis.Right )
                {
                    if (_rightAppendedResult == null)
                    {
                        throw ApiExtensions.MakeException(APError.SourceDataTypeInactive);
                    }

                    _rightAppendedResult.ExportData(fileName, xUnitStr, yUnitStr, dataType, dataIndex, VerticalAxis.Left, append);
                    return;
                }

                // The spec is read before the blocking action so that the worker uses a fixed
                // spec.
                var exportSpec = _dataconfig.GetExportSpec();
                using (BlockingAction blockingAction = BlockingActionFactory.CreateBlockingAction(reportProgress =>
                {
                    DoExport(reportProgress, fileName, xUnitStr, yUnitStr, new DataSet(dataType.ToDataType(), dataIndex - 1), null, append,
                        exportSpec);
                }, true))
                {
                    // The exception is checked after Start. A reflection wrapper is removed so
                    // that the real cause is reported.
                    blockingAction.Start();

                    if (blockingAction.Exception != null)
                    {
                        Exception ex = blockingAction.Exception;
                        if (ex is TargetInvocationException)
                        {
                            ex = ex.InnerException;
                        }

                        if (ex is APException)
                        {
                            // API errors are rethrown unchanged. Others are wrapped as
                            // ExportDataFailed. The throw ex form resets the stack trace.
                            throw ex;
                        }

                        throw ApiExtensions.MakeException(APError.ExportDataFailed, ex);
                    }
                }
            });
        }

        private void DoExport(MeasurementProgressEventHandler progress, string fileName, string xUnitStr, string yUnitStr,
            DataSet dataSet, bool[] selectedChannels, bool append, ExportXyDataSpec exportSpec)
        {
            // The spreadsheet takes ownership of the sheet and disposes it.
            using (FakeSpreadsheet fs = new FakeSpreadsheet())
            {
                // get the data sheet (fs will dispose it)
                SheetView sheet = GetExportDataSheet(xUnitStr, yUnitStr, progress, dataSet, selectedChannels, exportSpec);
                fs.Sheets.Add(sheet);

                // data export
                DataExportHelper.ExportSpreadsheet(fs, fileName, true,
                                                   append, // append
                                                   progress, false,
                                                   false);
            }
        }
    }
}
