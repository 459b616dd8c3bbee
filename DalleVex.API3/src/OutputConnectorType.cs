/*
 * Kinds of output connector.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum OutputConnectorType
	{
		/// <summary>
		/// AnalogUnbalanced is 0 and so the default. None is 20, so a zero value does not mean no
		/// connector.
		/// </summary>
		AnalogUnbalanced,
		AnalogBalanced,
		AnalogBalancedAdcTest,
		DigitalUnbalanced,
		DigitalBalanced,
		DigitalOptical,
		DigitalHdmi,
		DigitalHdmi2,
		HdmiArc,
		Hdmi2EArc,
		Hdmi2Arc,
		Bluetooth,
		BluetoothLe,
		DigitalSerial,
		PSIO,
		PDM,
		ASIO,
		TransducerInterface,
		Speaker,
		Telecoil,
		None,
		PowerAmp,
		HeadphoneAmp,
		WindowsAudio
	}
}
