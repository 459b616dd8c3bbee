/*
 * Shows two-dimensional X/Y data loaded from a user-chosen file. As with the meter variant, the
 * constructor binds a file setting to the config and gives the config GetFileData as a loading
 * callback. GetFileData accepts only imports whose result type is XYData, resolves or registers
 * both axis units, builds axes whose log scaling depends on each unit, converts the data to base
 * units and returns it as a one-entry collection list. Grid export always asks for all points, and
 * data lookup always uses the single XYSpectrum data set this result lists. Refresh and clearing
 * go to the config through InvokeServices, and the result never reports an active acquisition.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>This result lets you view 2D data imported from a file.</summary>
    public class CustomXYResult : AppendedGraphResult, ICustomXYGraph
    {
        public CustomXYResultKind Config { get; private set; }
        internal CustomXYResult(ResultParameters resultParameters, CustomXYResultKind config)
            : base(resultParameters, config)
        {
            // The setting reads config.ImportedFile and writes through config.SetImportFileName;
            // CustomDataFile gets and sets its Value.
            _importFileSetting = new CustomResultFileSetting(config.ImportedFile, config.SetImportFileName);
            Config = config;
            // The config calls this delegate to turn a file path into result data whenever it
            // reloads.
            Config.GetFileData = GetFileData;
        }

        CustomResultFileSetting _importFileSetting;
        public override IStringSetting ImportFileSetting { get { return _importFileSetting; } }

        public XYResultInfo GetFileData(string file)
        {
            var importResult = GetImportDataResult(file);

            // Any other import result type, or a failed import, makes this method return null.
            if (importResult != null && importResult.ResultType == ImportResultType.XYData)
            {
                // find or create the x and y units.
                var xunit = UnitServices.LookupUnit(importResult.XUnit, "Output");
                if (xunit == Unit.Unknown)
                    xunit = UnitServices.AddCustomEntry(importResult.XUnit);
                var yunit = UnitServices.LookupUnit(importResult.YUnit, "Input");
                if (yunit == Unit.Unknown)
                    yunit = UnitServices.AddCustomEntry(importResult.YUnit);

                // Log scaling is offered only where the unit service allows it for that unit.
                var xAxis = new AxisInfo(importResult.XUnitTitle, xunit, false, UnitServices.LogScalingAllowed(xunit));
                var yAxis = new AxisInfo(importResult.YUnitTitle, yunit, false, UnitServices.LogScalingAllowed(yunit));

                // DataIndex is set to 0 and the collection is converted to base units with the
                // setup's unit references before it is wrapped as the single entry of the list.
                var data = new OmDataChannelCollection(importResult.ChannelNames, 1, importResult.Data.ToArray(), xunit, yunit, DataType.XYSpectrum, System.DateTime.Now) { DataIndex = 0 };
                var dataList = new OmDataChannelCollectionList(data.GetConvertedCollectionInBaseUnits(((MeasurementContextKind)Measurement.SetupContext).UnitReferences.Value));

                return new XYResultInfo(importResult.Name, dataList, xAxis, yAxis, new Version(0, 0, 0, 0));
            }

            return null;
        }

        /// <summary>
        /// Both arguments are ignored: the base is always asked for all points and pointcount is
        /// never passed on.
        /// </summary>
        public override ExportXyDataSpec GetDataGridSpec(NumberOfGraphPoints? numberOfGraphPoints = null, int? pointcount = null)
        {
            return base.GetDataGridSpec(NumberOfGraphPoints.AllPoints);
        }

        /// <summary>
        /// The finally block removes the temp file whether the import returns or throws; the empty
        /// and existence checks skip deletion when no file was made.
        /// </summary>
        private static ImportDataResult GetImportDataResult(string file)
        {

            var tempFile = Import.GetTempFile(file);
            try
            {
                if (tempFile == null)
                    return null;
                // The progress callback passed to the import does nothing.
                return DataImport.ImportXYData(tempFile, _ => { });
            }
            finally
            {
                if (!string.IsNullOrEmpty(tempFile) && File.Exists(tempFile))
                    File.Delete(tempFile);
            }
        }
        public override string[] GetDataSetNames(bool includeAllDataSets)
        {
            var names = new List<string>();
            //Add the "All" entry to the beginning of the list.
            if (includeAllDataSets)
                names.Add(UserModelResources.AllDataSets);

            //Add each valid type of data to the list of names.
            if (Config.Data.Value != null)
                names.Add(ResourceService.GetString(DataType.XYSpectrum));

            //Return an array of the data names.
            return names.ToArray();
        }

        public override List<DataSet> DataSets
        {
            get
            {
                //Create a list to hold the DataSet objects.
                var ds = new List<DataSet>();

                if (Config.Data.Value != null)
                    ds.Add(new DataSet(DataType.XYSpectrum));

                return ds;
            }
        }

        public override bool HasDataProperties { get { return false; } }
        /// <summary>
        /// The requested data set is ignored and the XYSpectrum set is always read, which is the
        /// only set DataSets lists.
        /// </summary>
        internal override DalleVex.Om.Common.OmDataChannelCollection GetDataFromConfig(DataSet ds)
        {
            // The base implementation causes problems for custom graphs...
            DataSet d = new DataSet(DataType.XYSpectrum);
            return base.GetDataFromConfig(d);
        }

        public override bool CanExportData { get { return true; } }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _importFileSetting.Dispose();
            _importFileSetting = null;
            Config = null;
        }

        #region Methods for implementing ICustomXYGraph
        public string CustomDataFile
        {
            get { return _importFileSetting.Value; }
            set { _importFileSetting.Value = value; }
        }

        public void Refresh()
        {
            InvokeServices.DoInvoke(() => Config.RefreshData(true));
        }
        #endregion

        #region Overrides of DisplayResult
        public override void ClearMeasurementData(DataSet ds)
        {
            // The ds argument is not used; the config clears all of its data.
            InvokeServices.DoInvoke(() => Config.ClearData());
        }

        /// <summary>
        /// Data only ever comes from a file, so no acquisition is reported.
        /// </summary>
        public override bool HasActiveAcquisition { get { return false; } }
        #endregion

    }
}
