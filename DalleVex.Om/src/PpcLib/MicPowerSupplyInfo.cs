namespace DalleVex.Om.PpcLib
{
    /// <summary>A microphone power module attached to the instrument: its serial number and the ID of each of its channels.</summary>
    public class MicPowerSupplyInfo
    {
        public MicPowerSupplyInfo(string serialNumber, byte[] chList)
        {
            SerialNumber = serialNumber;
            ChList = chList;
        }

        public string SerialNumber { get; }
        public byte[] ChList { get; }
    }
}
