using System;
using DalleVex.API;
using Instrument;

namespace DalleVex.Om.PpcLib
{
    /// <summary>An instrument found on the USB bus: what it says it is, and where it is.</summary>
    public class UsbDeviceInfo
    {
        internal UsbDeviceInfo(DeviceAddress address)
        {
            Address = address;
            Model = Enum.TryParse(address.Model, out HwModel model) ? model : HwModel.Unrecognized;
        }

        internal DeviceAddress Address { get; }

        public HwModel Model { get; }
        public string SerialNumber => Address.SerialNumber;

        public override string ToString()
        {
            return Address.Model + " SN " + Address.SerialNumber;
        }
    }
}
