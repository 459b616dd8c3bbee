namespace FenmeVio.UiModel
{
    /// <summary>
    /// The digital input connectors that share the digital input settings; each has its own
    /// DigitalInputSettingsUiModel (termination, level reading).
    /// </summary>
    public enum DigitalConnectorType
    {
        Unbalanced,
        Balanced,
        Optical
    }
}
