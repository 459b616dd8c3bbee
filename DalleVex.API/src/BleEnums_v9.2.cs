/*
 * Two enums with fixed numeric values: device types keyed by letters, and four pairing capability
 * levels.
 */
namespace DalleVex.API {

    /// <summary>
    /// Each value is its letter's ASCII code, so casting that character's byte yields the member.
    /// </summary>
    public enum BleDeviceType {
        Handset = 72,   // 'H'
        Sink    = 83,   // 'S'
        Earbud  = 69,   // 'E'
        Unknown = 85,   // 'U'
    };

    public enum BleSspCaps {
        DisplayOnly   = 0,
        DisplayYesNo  = 1,
        KeyboardOnly  = 2,
        JustWorks     = 3,
    };
}
