/*
 * HDMI 2 input settings: CEC forwarding and logical address, bit depth, and an EDID chosen by
 * name, loaded from file or taken from AuxOut.
 */
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    public interface IHdmi2InputSettings
    {
        bool DisableCECForwarding { get; set; }
        int BitDepth { get; set; }
        CecDeviceType CecLogicalAddress { get; set; }
        string SelectedEdid { get; set; }
        string[] AvailableEdids { get; }
        void LoadEdid(string filename, bool replaceIfExists);
        bool UseAuxOutEdid { get; set; }
    }
}
