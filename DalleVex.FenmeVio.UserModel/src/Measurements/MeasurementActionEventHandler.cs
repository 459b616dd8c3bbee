/*
 * Standard sender-and-args event signature carrying MeasurementActionEventArgs.
 */
namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public delegate void MeasurementActionEventHandler(object sender, MeasurementActionEventArgs args);
}
