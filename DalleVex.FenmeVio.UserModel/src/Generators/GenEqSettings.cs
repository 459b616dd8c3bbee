/*
 * Exposes a generator EQ table and its settings to callers: the frequency/level table, its EQ
 * type, and the X and Y units. Reads and writes to the table statevars run inside
 * InvokeServices.DoInvoke. When the Y unit changes, the stored levels are converted and committed
 * in the same batch. Imports parse a file, pick Relative or Absolute from the Y unit, sort by
 * frequency and commit the table, type and units in one CommitMultipleChanges call. Exports wrap
 * the table as a one-channel graph collection for the export helper.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class GenEqSettings : MarshalByRefObject, IGenEqSettings, IDisposable
    {
        /// <summary>
        /// Every table, unit and type value in this class is read from or written to this object.
        /// </summary>
        readonly GenEqSettingsKind _eqSettings;

        internal GenEqSettings(GenEqSettingsKind genEqEqSettings, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
        {
            _eqSettings = genEqEqSettings;
            // The setting pairs the EQ type statevar with its include flag; Dispose releases it.
            EqTypeSetting = new EnumSetting<EQType>(_eqSettings.EqType, _eqSettings.IncludeEqType);
            UnitReferences = unitReferences;
        }

        public bool IsSignalPath
        {
            get { return InvokeServices.DoInvoke(() => _eqSettings.IsSignalPathSetupActive); }
        }

        /// <summary>
        /// Only the enum setting is released; handlers added through ValuesChanged and
        /// EnabledChanged live on the statevars and must be removed by their subscribers.
        /// </summary>
        public void Dispose()
        {
            if (EqTypeSetting != null) EqTypeSetting.Dispose();
            EqTypeSetting = null;
        }

        public event EventHandler ValuesChanged
        {
            add { _eqSettings.ValuesChanged += value; }
            remove { _eqSettings.ValuesChanged -= value; }
        }

        public event EventHandler EnabledChanged
        {
            add { _eqSettings.EnableTable.ValueChanged += value; }
            remove { _eqSettings.EnableTable.ValueChanged -= value; }
        }

        public EnumSetting<EQType> EqTypeSetting { get; private set; }

        public OmDataArray EqTable
        {
            get { return InvokeServices.DoInvoke(() => _eqSettings.Table.Value); }
        }

        public EQType EQTableType
        {
            get => EqTypeSetting.Value;
            // Goes through EqTypeSetting, so it throws NullReferenceException after Dispose.
            set => EqTypeSetting.Value = value;
        }

        public double[] FrequencyValues
        {
            // EqTable runs its own DoInvoke inside this one; the X values are cast to double[].
            get { return (double[])InvokeServices.DoInvoke(() => EqTable.XValues); }
        }

        public string[] LevelUnitList
        {
            get { return UnitServices.GetUnitFamilyStrings(YUnit); }
        }

        public string LevelUnit
        {
            get => UnitServices.GetUnitString(YUnit);
            // The string must name a unit in the current Y unit's family; the value then passes
            // through the YUnit setter, so the table levels are converted too.
            set => YUnit = UnitServices.GetUnitFromStringExact(value, YUnit, true);
        }

        public double[] LevelValues
        {
            get { return (double[])InvokeServices.DoInvoke(() => EqTable.YValues); }
        }

        public void SetEQTable(double[] freq, double[] level)
        {
            InvokeServices.DoInvoke(() => _eqSettings.Table.Value = new OmDataArray(freq, level));
        }

        public string[] FrequencyUnitList
        {
            get { return UnitServices.GetUnitFamilyStrings(XUnit); }
        }

        public string FrequencyUnit
        {
            get => UnitServices.GetUnitString(XUnit);
            // Unlike the Y unit, this setter writes only the unit statevar; stored frequencies are
            // not converted.
            set => XUnit = UnitServices.GetUnitFromStringExact(value, XUnit, true);
        }

        public Unit XUnit
        {
            get { return InvokeServices.DoInvoke(() => _eqSettings.XUnit.Value); }
            set { InvokeServices.DoInvoke(() => _eqSettings.XUnit.Value = value); }
        }

        public Unit YUnit
        {
            get { return InvokeServices.DoInvoke(() => _eqSettings.YUnit.Value); }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    // Only the levels change unit: X is converted from XUnit to XUnit, Y from the
                    // stored unit to the new one.
                    var yvalues = _eqSettings.Table.Value.ConvertArray(UnitReferences.Value, XUnit, XUnit, _eqSettings.YUnit.Value, value);
                    // The table and unit are committed together so the table never holds values in
                    // the old unit under the new unit's label.
                    OmManager.Instance.CommitMultipleChanges(new[] { new ScalarChange(_eqSettings.Table, yvalues), new ScalarChange(_eqSettings.YUnit, value) });
                });
            }
        }

        public Unit YUnitAbsolute
        {
            get { return InvokeServices.DoInvoke(() => _eqSettings.BaseUnitAbsolute); }
        }

        public bool EnableEdit
        {
            get { return InvokeServices.DoInvoke(() => _eqSettings.EnableTable.Value); }
        }

        public ICustomKind_ReadOnly<ReferencedValues> UnitReferences { get; }

        public EqGraphKind EqGraph => _eqSettings.EqGraph;

        void ClearTable()
        {
            // Commits an empty table; the EQ type and units keep their values.
            var changeItems = new System.Collections.Generic.List<ScalarChange>();
            changeItems.Add(new ScalarChange(_eqSettings.Table, OmDataArray.Empty));
            OmManager.Instance.CommitMultipleChanges((ScalarChange[])changeItems.ToArray());
        }

        public void ImportData(string fileName, string resultName, InputChannelIndex ch)
        {
            InvokeServices.DoInvoke(() => DoImport(fileName, resultName, (int)ch));
        }

        /// <summary>
        /// The parsed file is taken to be in dB. It is sorted by frequency, converted from dB into
        /// the Y unit of a relative table (the current one where it is relative), and marked
        /// Relative, all in one commit.
        /// </summary>
        public void ImportRelativeEqData(string fileName, bool invertData)
        {
            InvokeServices.DoInvoke(() =>
            {
                // The target Y unit is the one the settings use for a Relative table.
                Unit yUnit = _eqSettings.UnitFor(EQType.Relative);
                // invertData and the current XUnit are passed to the parser; the resulting table
                // is then sorted and converted from dB to yUnit.
                var eqtable = IoEqSettings.ParseEqFile(fileName, XUnit, UnitReferences.Value, invertData);
                OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
                {
                    new ScalarChange(_eqSettings.Table, OmDataArray.SortAscending(eqtable).ConvertArray(UnitReferences.Value, XUnit, XUnit, Unit.dB, yUnit)),
                    new ScalarChange(_eqSettings.EqType, EQType.Relative),
                    new ScalarChange(_eqSettings.XUnit, XUnit),
                    new ScalarChange(_eqSettings.YUnit, yUnit),
                });
            });
        }

        public void ExportData(string fileName)
        {
            InvokeServices.DoInvoke(() =>
            {
                // Exports the current table under the localized EQ-table label, with no progress
                // callback.
                DoExport(fileName, ResourceService.GetString(ResourceString._75_EqTable), null, EqTable, XUnit, YUnit, UnitReferences.Value);
            });
        }

        public void ResetTable()
        {
            InvokeServices.DoInvoke(ClearTable);
        }

        public void DoImport(string fileName, string resultName, int ch)
        {
            ImportGenEqFile(fileName, resultName, ch, _eqSettings);
        }

        /// <summary>
        /// Validation callback for the import: the Y unit is first matched in the dB family and, if
        /// not found, in the absolute base unit's family; ch must be a column the file has, e.g. a
        /// 2-channel file accepts ch 0 or 1.
        /// </summary>
        static void ValidateImport(ImportDataResult result, Unit xunit, Unit yAbsUnit, int ch)
        {
            var yunit = UnitServices.GetUnitFromStringExact(result.YUnit, Unit.dB, false);
            if (yunit == Unit.None) yunit = UnitServices.GetUnitFromStringExact(result.YUnit, yAbsUnit, true);
            var xunitin = UnitServices.GetUnitFromStringExact(result.XUnit, xunit, true);
            var data = result.GetDataCollection(xunitin, yunit);
            if (data.Length <= ch) throw new APException(ResourceService.GetString(APError.EQ_ImportFailed), APError.EQ_ImportFailed);
        }

        internal static void ImportGenEqFile(string fileName, string resultName, int ch, GenEqSettingsKind eqSettings)
        {
            InvokeServices.DoInvoke(() =>
            {
                // ValidateImport runs during import with the current X unit, the absolute base
                // unit and ch.
                var res = DataImport.ImportDataByName(fileName, resultName, s => ValidateImport(s, eqSettings.XUnit.Value, eqSettings.BaseUnitAbsolute, ch));
                var yunit = UnitServices.GetUnitFromStringExact(res.YUnit, Unit.dB, false);
                var eqtype = EQType.Relative;
                // A Y unit outside the dB family makes the table Absolute: for example, a file
                // labelled in a relative unit stays Relative, while one in the base absolute
                // unit's family becomes Absolute.
                if (yunit == Unit.None)
                {
                    eqtype = EQType.Absolute;
                    yunit = UnitServices.GetUnitFromStringExact(res.YUnit, eqSettings.BaseUnitAbsolute, true);
                }
                var xunit = UnitServices.GetUnitFromStringExact(res.XUnit, eqSettings.XUnit.Value, true);
                var data = res.GetDataCollection(xunit, yunit);
                // The channel count is checked again on the returned data before indexing it.
                if (data.Length <= ch) throw new APException(ResourceService.GetString(APError.EQ_ImportFailed), APError.EQ_ImportFailed);
                // Points are sorted by ascending frequency before the type, table and units are
                // committed together.
                var table = OmDataArray.SortAscending(data[ch]);
                OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
                {
                    new ScalarChange(eqSettings.EqType, eqtype),
                    new ScalarChange(eqSettings.Table, table),
                    new ScalarChange(eqSettings.XUnit,xunit),
                    new ScalarChange(eqSettings.YUnit,yunit),
                });
            });
        }
        
        public static void DoExport(string fileName, string label, MeasurementProgressEventHandler progress, OmDataArray array, Unit xUnit, Unit yUnit, IReferencedValues unitRefs)
        {
            // Builds a one-channel graph collection timestamped now with a NaN second value;
            // progress may be null, as ExportData passes.
            OmDataChannelCollection col = new OmDataChannelCollection(new string[] { label }, new OmDataArray[] { array }, xUnit, yUnit, DateTime.Now, Double.NaN, DataType.Graph);
            DataExportHelper.ExportData(label, label, col, xUnit, yUnit, fileName, unitRefs, progress, new string[] { label });
        }

        /// <summary>
        /// Commits the given table and both units together; the EQ type is left unchanged.
        /// </summary>
        public void CommitChanges(OmDataArray array, Unit xUnit, Unit yUnit, bool xLog, bool yLog, Func<string, string> prompt)
        {
            var changes = new System.Collections.Generic.List<StatebaseChange>
            {
                new ScalarChange(_eqSettings.Table, array),
                new ScalarChange(_eqSettings.XUnit,xUnit),
                new ScalarChange(_eqSettings.YUnit,yUnit),
            };

            OmManager.Instance.CommitMultipleChanges(changes);
        }
    }
}
