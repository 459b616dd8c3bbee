namespace DalleVex.FenmeVio.UserModel.Application
{
    /// <summary>
    /// Underlying values follow member order.
    /// </summary>
    public enum ClipboardDataType
    {   
        SignalPath,
        MeasurementContext,
        // Names the program uses: each alias keeps the value of the member it names (a copied
        // signal path; copied measurements, which a sequence paste and the clipboard file use).
        Signal = SignalPath,
        Measurement = MeasurementContext,
        Test = MeasurementContext,
        Sequence = MeasurementContext,
        Objects = MeasurementContext
    }
}
