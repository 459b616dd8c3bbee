/*
 * A handler is given a callback that takes a file name string.
 */
namespace DalleVex.FenmeVio.UserModel.Measurements
{
    using System;

    public delegate void BrowseForFileEventHandler(Action<string> loadSelectedFile);
}
