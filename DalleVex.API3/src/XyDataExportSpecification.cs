/*
 * Forwards the settings of an XY data export to the wrapped IXyDataExportSpecification and passes
 * save requests straight through. COM clients can then configure and save an export without
 * handling the API's own types. Enum settings cross by integer cast, and nothing is stored in the
 * wrapper itself.
 */
using System.Runtime.InteropServices;
using APAPI = DalleVex.API;

namespace DalleVex.API3 {
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class XyDataExportSpecification {

		internal APAPI.IXyDataExportSpecification Instance { get; }

		internal XyDataExportSpecification(APAPI.IXyDataExportSpecification instance) {
			Instance = instance;
		}

		public XyDataRange RangeType {
			// RangeType and StepType cast by integer value, so an undefined enum value passes
			// through unchecked.
			get { return (XyDataRange)Instance.RangeType; }
			set { Instance.RangeType = (DalleVex.API.XyDataRange)value; }
		}

		public double From {
			get { return Instance.From; }
			set { Instance.From = value; }
		}

		public double To {
			get { return Instance.To; }
			set { Instance.To = value; }
		}

		public SweepStepType StepType {
			get { return (SweepStepType)Instance.StepType; }
			set { Instance.StepType = (DalleVex.API.SweepStepType)value; }
		}

		public double[] DataPoints {
			get { return Instance.DataPoints; }
			set { Instance.DataPoints = value; }
		}

		public int NumberOfDataPoints {
			get { return Instance.NumberOfDataPoints; }
			set { Instance.NumberOfDataPoints = value; }
		}

		/// <summary>
		/// Read-only here: XUnit has no setter, so the unit can be read but not changed through
		/// this wrapper.
		/// </summary>
		public string XUnit { get { return Instance.XUnit; } }

		public void SaveToFile(string fileName) { Instance.SaveToFile(fileName); }
		/// <summary>
		/// Returns the wrapped SaveToProject result unchanged; replaceIfExists is passed through
		/// without being interpreted here.
		/// </summary>
		public string SaveToProject(string name, bool replaceIfExists) { return Instance.SaveToProject(name, replaceIfExists); }

	}
}
