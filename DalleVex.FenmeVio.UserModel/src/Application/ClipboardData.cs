/*
 * Maps each clipboard data type to a format name that includes the application version, e.g.
 * SignalPath becomes "SignalPath_" followed by UserModel.Instance.ApplicationVersion, read once
 * when the class is first used.
 */
using System;

namespace DalleVex.FenmeVio.UserModel.Application
{
    public static class ClipboardData
    {
        private static readonly string ContextStr = string.Format("{0}_{1}", "Context", UserModel.Instance.ApplicationVersion);
        private static readonly string SignalPathStr = string.Format("{0}_{1}", "SignalPath", UserModel.Instance.ApplicationVersion);

        public static string GetClipboardTypeName(ClipboardDataType dataType)
        {
            if (dataType == ClipboardDataType.SignalPath)
                return SignalPathStr;
            if (dataType == ClipboardDataType.MeasurementContext)
                return ContextStr;

            // Any other ClipboardDataType value has no name.
            throw new ArgumentException("Unexpected data type");
        }
    }
}
