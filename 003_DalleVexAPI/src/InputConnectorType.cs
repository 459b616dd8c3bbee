namespace DalleVex.API {
  /// <summary>
  /// Specifies the input connector.
  /// </summary>
  public enum InputConnectorType {
    AnalogUnbalanced,
    AnalogBalanced,
    Analog,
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
    PDM16,
    ASIO,
    TransducerInterface,
    Microphone,
    BatteryVoltage,
    BatteryCurrent,
    SpeakerVoltage,
    TelecoilCurrent,
    MicBiasVoltage,
    AnalogFile,
    DigitalFile,
    MicInput,
    ImpedanceMonitor,
    CurrentMonitor,
    /// <summary>
    /// None has value 30, not 0, so default(InputConnectorType) is AnalogUnbalanced; adding members
    /// above None shifts it.
    /// </summary>
    None,
    WindowsAudio,
  }
}
