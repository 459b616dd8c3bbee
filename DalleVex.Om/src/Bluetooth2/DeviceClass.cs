using System;
using DalleVex.API;

namespace DalleVex.Om.Bluetooth2
{
    /// <summary>The major device class of a Bluetooth Class of Device (bits 8-12, at their place).</summary>
    public enum MajorClassOfDevice
    {
        Reserved = 0x0000,
        Computer = 0x0100,
        Phone = 0x0200,
        LAN_Network = 0x0300,
        Audio_Video = 0x0400,
        Peripheral = 0x0500,
        Imaging = 0x0600,
        Wearable = 0x0700,
        Toy = 0x0800,
        Health = 0x0900,
        Uncategorized = 0x1F00,
    }

    /// <summary>The major service classes of a Class of Device (bits 13-23, at their place).</summary>
    [Flags]
    public enum MajorServiceClass
    {
        LimitedDiscoverableMode = 0x002000,
        LeAudio = 0x004000,
        Positioning = 0x010000,
        Networking = 0x020000,
        Rendering = 0x040000,
        Capturing = 0x080000,
        ObjectTransfer = 0x100000,
        Audio = 0x200000,
        Telephony = 0x400000,
        Information = 0x800000,
    }

    // The minor device classes of each major class (bits 2-7, at their place).

    public enum MinorDeviceClassComputer
    {
        Uncategorized = 0x00, Desktop = 0x04, Server = 0x08, Laptop = 0x0C, HandheldPcPda = 0x10, PalmSizedPcPda = 0x14, WearableComputer = 0x18, Tablet = 0x1C,
    }

    public enum MinorDeviceClassPhone
    {
        Uncategorized = 0x00, Cellular = 0x04, Cordless = 0x08, Smartphone = 0x0C, WiredModemOrVoiceGateway = 0x10, CommonIsdnAccess = 0x14,
    }

    /// <summary>The LAN access point's load (bits 5-7).</summary>
    public enum MinorDeviceClassLanNetwork
    {
        FullyAvailable = 0x00, Utilized1To17Percent = 0x20, Utilized17To33Percent = 0x40, Utilized33To50Percent = 0x60,
        Utilized50To67Percent = 0x80, Utilized67To83Percent = 0xA0, Utilized83To99Percent = 0xC0, NoServiceAvailable = 0xE0,
    }

    public enum MinorDeviceClassAudioVideo
    {
        Uncategorized = 0x00, WearableHeadset = 0x04, HandsFree = 0x08, Microphone = 0x10, Loudspeaker = 0x14, Headphones = 0x18,
        PortableAudio = 0x1C, CarAudio = 0x20, SetTopBox = 0x24, HiFiAudio = 0x28, Vcr = 0x2C, VideoCamera = 0x30, Camcorder = 0x34,
        VideoMonitor = 0x38, VideoDisplayAndLoudspeaker = 0x3C, VideoConferencing = 0x40, GamingToy = 0x48,
    }

    /// <summary>Keyboard/pointing (bits 6-7) with the device type (bits 2-5).</summary>
    public enum MinorDeviceClassPeripheral
    {
        Uncategorized = 0x00, Joystick = 0x04, Gamepad = 0x08, RemoteControl = 0x0C, SensingDevice = 0x10, DigitizerTablet = 0x14,
        CardReader = 0x18, DigitalPen = 0x1C, HandheldScanner = 0x20, HandheldGesturalInput = 0x24,
        Keyboard = 0x40, PointingDevice = 0x80, ComboKeyboardPointing = 0xC0,
    }

    /// <summary>Display, camera, scanner and printer (bits 4-7).</summary>
    public enum MinorDeviceClassImaging
    {
        Display = 0x10, Camera = 0x20, Scanner = 0x40, Printer = 0x80,
    }

    public enum MinorDeviceClassWearable
    {
        Wristwatch = 0x04, Pager = 0x08, Jacket = 0x0C, Helmet = 0x10, Glasses = 0x14,
    }

    public enum MinorDeviceClassToy
    {
        Robot = 0x04, Vehicle = 0x08, DollActionFigure = 0x0C, Controller = 0x10, Game = 0x14,
    }

    public enum MinorDeviceClassHealth
    {
        Undefined = 0x00, BloodPressureMonitor = 0x04, Thermometer = 0x08, WeighingScale = 0x0C, GlucoseMeter = 0x10,
        PulseOximeter = 0x14, HeartPulseRateMonitor = 0x18, HealthDataDisplay = 0x1C, StepCounter = 0x20,
        BodyCompositionAnalyzer = 0x24, PeakFlowMonitor = 0x28, MedicationMonitor = 0x2C, KneeProsthesis = 0x30,
        AnkleProsthesis = 0x34, GenericHealthManager = 0x38, PersonalMobilityDevice = 0x3C,
    }

    public static class BtExtensions
    {
        /// <summary>Whether a device's AVRCP event mask holds an event (bit n for event n).</summary>
        public static bool IsSupported(BluetoothAvrcpEvent eventType, uint avrcpEventMask)
        {
            int bit = (int)eventType;
            return bit >= 0 && bit < 32 && (avrcpEventMask & (1u << bit)) != 0;
        }
    }
}
