using System;
using System.Xml;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Schema.MajorTransforms
{
	/// <summary>
	/// About this schema transformer:
	///
	///		The calibrator level of an acoustic input was carried over from the acoustic
	///		references as a level in dB SPL (94 by default); the calibrator settings hold it as a
	///		pressure in pascals (the other inputs already have 1.0 Pa). Runs after the inputs'
	///		Measure value "Pressure" became "Acoustic", and converts the level of those inputs.
	/// </summary>
	internal static class FixupCalibratorLevel
	{
		/// <summary>The pressure of 0 dB SPL, in pascals.</summary>
		private const double ReferencePressure = 20e-6;

		public static void Apply(XmlDocument doc)
		{
			foreach (XmlElement input in doc.SelectNodes("//SignalPathInputConnectorSettings[Measure='Acoustic']"))
			{
				foreach (XmlElement level in input.SelectNodes(".//CalibratorSettings/CalibratorLevel"))
				{
					double dbSpl = XmlProtectedDocument.ParseDouble(level.InnerText);
					// A level that is no number (NaN) stays as it is.
					if (!double.IsNaN(dbSpl))
						level.InnerText = XmlProtectedDocument.DoubleToXmlString(ReferencePressure * Math.Pow(10, dbSpl / 20));
				}
			}
		}
	}
}
