/*
 * Picks a number of decimal places from a measurement result's data axis, sorting axis kinds into
 * two precision groups.
 */
using System;

using DalleVex.API;

namespace DalleVex.FenmeVio.Forms {
	// AP-27266 - Added an extension method to read the decimal precision
    // from the DataAxis Type
	static class MonitorExtensions {

		public static int DecimalPrecision(this MeasurementResultType monitorType) {
            switch (monitorType.DataAxis) {
				case AxisDataType.AmplitudeVoltsVAC:
                case AxisDataType.AmplitudeVoltsVDC:
                case AxisDataType.AmplitudeVoltage:
				case AxisDataType.AmplitudeChangePercent:
                case AxisDataType.AmplitudeVoltsPeak:
                case AxisDataType.AmplitudeVoltsPeakToPeak:
                case AxisDataType.AmplitudeFullScale:
                case AxisDataType.AmplitudeFullScaleRms:
                    // Voltage, percent-change and full-scale axes get 3 decimal places.
                    return 3;
				case AxisDataType.AmplitudeDecibelsr:
                case AxisDataType.AmplitudeWatts:
                case AxisDataType.AmplitudeAmps:
                case AxisDataType.AmplitudeOhms:
                case AxisDataType.AmplitudeSiemens:
                case AxisDataType.AmplitudePascals:
					// Decibel, power, current, resistance, conductance and pressure axes get 6
					// decimal places.
					return 6;
                default:
					// Any axis kind not listed above, including ones added to AxisDataType later,
					// lands here and gets -1.
					return -1;
            }
		}
	}
}
