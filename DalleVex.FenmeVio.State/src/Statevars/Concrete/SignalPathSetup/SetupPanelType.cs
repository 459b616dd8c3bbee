namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The panels of the signal path setup view: the one shown expanded (SignalPathSetupWpfMeasurementUiModel.ExpandedView),
    /// and the setup actions the project tree lists under their name.
    /// </summary>
    public enum SetupPanelType
    {
        None,
        Output,
        Input,
        VerifyConnections,
        References,
        Switchers,
        Dcx,
        Clocks,
        Triggers
    }
}
