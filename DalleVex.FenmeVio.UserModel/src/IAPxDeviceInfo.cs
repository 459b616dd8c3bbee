namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// An instrument found on the bus, as UserModel.EnumerateDevices hands it to the program's start;
    /// the start picks one and passes it back to UserModel.ConnectToDevice unchanged.
    /// </summary>
    public interface IAPxDeviceInfo
    {
    }
}
