using System;
using System.Xml;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Schema.MajorTransforms
{
	/// <summary>
	/// About this schema transformer:
	///
	///		The analog scaling factors of the ASIO profiles related volts to the true RMS of the
	///		digital signal; full scale (FS) is now the RMS of a full-scale sine, which is √2 larger.
	///		Output factors (volts per FS: each output channel's and the profile's
	///		AnalogOutputScalingFactor) are divided by √2, input factors (FS per volt) multiplied,
	///		so that every channel keeps the voltage it had.
	/// </summary>
	internal static class FixupAnalogScalingFactorsSqrt2
	{
		public static void Apply(XmlDocument doc)
		{
			foreach (XmlElement profile in doc.SelectNodes("//AsioProfile"))
			{
				foreach (XmlElement channels in profile.SelectNodes("AsioMappedChannelArray"))
				{
					bool isInput = channels.GetAttribute("Name").Contains("Input");
					foreach (XmlElement factor in channels.SelectNodes("AsioChannelMap/ScalingFactor"))
						Scale(factor, isInput ? Math.Sqrt(2) : 1 / Math.Sqrt(2));
				}

				foreach (XmlElement factor in profile.SelectNodes("AnalogOutputScalingFactor"))
					Scale(factor, 1 / Math.Sqrt(2));
			}
		}

		private static void Scale(XmlElement factor, double by)
		{
			factor.InnerText = XmlProtectedDocument.DoubleToXmlString(XmlProtectedDocument.ParseDouble(factor.InnerText) * by);
		}
	}
}
