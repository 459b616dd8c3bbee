namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// The measurement a measurand is read from: the one running now or the last completed one
    /// (<see cref="MeasurandExtensions"/> gives each its index, 0 and 1).
    /// </summary>
    public enum MeasurandSource
    {
        Current,
        Completed
    }
}
