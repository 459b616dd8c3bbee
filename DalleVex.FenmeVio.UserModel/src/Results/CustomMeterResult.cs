/*
 * Shows meter readings loaded from a user-chosen file instead of from a measurement. The
 * constructor wraps the config's imported-file state in a file setting and gives the config
 * GetFileData as a callback, so the config can turn a file path into result data. GetFileData
 * copies the file to a temp file, parses it as meter data, deletes the temp copy, resolves or
 * registers the X unit, converts the values to base units and packs them into a MeterResultInfo.
 * Refresh and ClearMeasurementData pass their work to the config through InvokeServices. The data
 * set listing reports one XYSpectrum set, and only while the config holds data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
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
    /// <summary>
    /// This result lets you view meter data imported from a file.
    /// </summary>
    public class CustomMeterResult: MeterResult, ICustomMeterGraph
    {
        public CustomMeterKind Config { get; private set; }
        internal CustomMeterResult(ResultParameters resultParameters, CustomMeterKind config)
            : base(resultParameters, config)
        {
            // The setting reads the path from config.ImportedFile and writes changes back through
            // config.SetImportFileName; CustomDataFile and ImportFileSetting both expose this one
            // object.
            _importFileSetting = new CustomResultFileSetting(config.ImportedFile, config.SetImportFileName);
            Config = config;
            // The config calls this delegate whenever it needs to load a file, so loading logic
            // stays here while the config owns when it happens.
            Config.GetFileData = GetFileData;   
        }
        /// <summary>
        /// Returns null when no temp copy can be made, when the import yields nothing, or when the
        /// imported data array is empty, so callers get either usable data or null.
        /// </summary>
        public MeterResultInfo GetFileData(string file)
        {
            var importResult = GetImportResult(file);
            if (importResult == null)
                return null;
            if (importResult.Data.Length == 0)
                return null;

            // The unit text from the file is looked up in the "Input" context; an unrecognised
            // name is registered as a custom unit, so the axis always ends up with a unit.
            var xunit = UnitServices.LookupUnit(importResult.XUnit, "Input");
            if (xunit == DalleVex.Core.Unit.Unknown)
                xunit = UnitServices.AddCustomEntry(importResult.XUnit);
            // Channel names come from the file, values are converted from the resolved X unit to
            // base units using the measurement setup's unit references, and the timestamp is the
            // time of loading.
            var data = new OmMeterDataChannelCollection(importResult.ChannelNames, UnitServices.GetBaseUnit(xunit), UnitServices.ConvertToBase(((MeasurementContextKind)Measurement.SetupContext).UnitReferences.Value, importResult.Data, xunit), System.DateTime.Now);
            return new MeterResultInfo(importResult.Name, data, new AxisInfo(importResult.XUnitTitle, xunit, false, true, 0, 1), new Version(0, 0, 0, 0));
        }

        /// <summary>
        /// Returns null when no temp file could be made; otherwise the temp file is deleted as soon
        /// as the import has returned.
        /// </summary>
        private static ImportMeterResult GetImportResult(string file)
        {
            var tempFile = Import.GetTempFile(file);
            if (tempFile == null)
                return null;
            var result = DataImport.ImportMeterData(tempFile);
            File.Delete(tempFile);

            return result;
        }
        
        #region DataProperties for the given result only
        public override bool HasDataProperties { get { return false; } }
        /// <summary>
        /// Example: with includeAllDataSets true and data present the result is [AllDataSets,
        /// XYSpectrum name]; with it false and no data the result is an empty array.
        /// </summary>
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

        /// <summary>
        /// Matches GetDataSetNames without the "All" entry: one XYSpectrum set when data is
        /// present, otherwise an empty list.
        /// </summary>
        public override System.Collections.Generic.List<DataSet> DataSets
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

        public override bool CanExportData { get { return true; } }
        #endregion

        #region Importing data from a file
        CustomResultFileSetting _importFileSetting;
        public override IStringSetting ImportFileSetting { get { return _importFileSetting; } }
        
        #endregion

        #region Methods for implementing ICustomMeterGraph
        public string CustomDataFile
        {
            get { return _importFileSetting.Value; }
            set { _importFileSetting.Value = value; }
        }

        public void Refresh()
        {
            // Reloading is left to the config, which calls back into GetFileData for the current
            // file.
            InvokeServices.DoInvoke(() => Config.RefreshData(true));
        }

        public bool CenterXAxisAtOrigin
        {
            get { return XAxisModel.CenterAtZero; }
            set { XAxisModel.CenterAtZero = value; }
        }
        #endregion

        /// <summary>
        /// The base is disposed first, then the file setting, and the references are cleared last,
        /// so members that use the setting or Config must not be called after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _importFileSetting.Dispose();
            _importFileSetting = null;
            Config = null;
        }

        #region Overrides of DisplayResult
        public override void ClearMeasurementData(DataSet ds)
        {
            // The ds argument is not used; all data held by the config is cleared.
            InvokeServices.DoInvoke(() => Config.ClearData());
        }
        #endregion

    }
}
