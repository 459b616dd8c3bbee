namespace DalleVex.FenmeVio.UserModel.Application
{
    /// <summary>
    /// Underlying values follow member order.
    /// </summary>
    public enum ClipboardDataType
    {   
        SignalPath,
        MeasurementContext
    }
}
