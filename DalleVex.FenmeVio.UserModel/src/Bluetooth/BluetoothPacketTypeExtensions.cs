using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
    /// <summary>
    /// The bit of a packet type in the mask of enabled (e)SCO packet types that the state holds: one bit a type, in
    /// the order of the enum (HV1 is bit 0), so the default eSCO mask 101 enables HV1, HV3, EV3 and 2-EV3 and the
    /// mSBC mask 96 EV3 and 2-EV3.
    /// </summary>
    public static class BluetoothPacketTypeExtensions
    {
        public static int ToFlagValue(this BluetoothPacketType packetType)
        {
            return 1 << (int)packetType;
        }
    }
}
