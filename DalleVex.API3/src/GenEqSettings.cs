/*
 * Exposes an IGenEqSettings object to COM clients and passes every member straight to it. Enum
 * values cross between the DalleVex.API3 and DalleVex.API types by numeric cast, so both enum
 * types must keep matching underlying values.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class GenEqSettings {
		internal IGenEqSettings Instance { get; }
		internal GenEqSettings(IGenEqSettings instance) => Instance = instance;

		/// <summary>
		/// The cast maps by underlying number, not by name, so a value with no named counterpart
		/// still passes through unchanged.
		/// </summary>
		public EQType EQTableType { get => (EQType)Instance.EQTableType; set => Instance.EQTableType = (DalleVex.API.EQType)value; }
		public string[] FrequencyUnitList => Instance.FrequencyUnitList;
		public string FrequencyUnit { get => Instance.FrequencyUnit; set => Instance.FrequencyUnit = value; }
		public double[] FrequencyValues => Instance.FrequencyValues;
		public string[] LevelUnitList => Instance.LevelUnitList;
		public string LevelUnit { get => Instance.LevelUnit; set => Instance.LevelUnit = value; }
		public double[] LevelValues => Instance.LevelValues;
		/// <summary>
		/// The [In] ref arrays suit COM callers that pass arrays, and the wrapper hands both arrays
		/// to Instance.SetEQTable as they are.
		/// </summary>
		public void SetEQTable([In] ref double[] frequency, [In] ref double[] level) => Instance.SetEQTable(frequency, level);
		public void ImportData(string fileName, string resultName, InputChannelIndex ch) => Instance.ImportData(fileName, resultName, (DalleVex.API.InputChannelIndex)ch);
		public void ImportRelativeEqData(string fileName, bool invertData) => Instance.ImportRelativeEqData(fileName, invertData);
		public void ExportData(string fileName) => Instance.ExportData(fileName);
		public void ResetTable() => Instance.ResetTable();
	}
}
