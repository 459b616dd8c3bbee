/*
 * Lets COM callers configure a measurement export by forwarding to a wrapped
 * IMeasurementExportSettings. The data set, append flag, per-channel enabling and per-result
 * enabling are written straight onto the wrapped object. That object is the one ExportData
 * receives when this wrapper is passed to a measurement's ExportData overload.
 */
using System.Runtime.InteropServices;

using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MeasurementExportSettings
    {
        internal IMeasurementExportSettings Instance { get; }
        internal MeasurementExportSettings(IMeasurementExportSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Both directions convert by numeric cast between the API3 and DalleVex.API SourceDataType
        /// enums.
        /// </summary>
        public SourceDataType DataType { get => (SourceDataType)Instance.DataType; set => Instance.DataType = (DalleVex.API.SourceDataType)value; }
        public int DataIndex { get => Instance.DataIndex; set => Instance.DataIndex = value; }
        public bool AppendIfExists { get => Instance.AppendIfExists; set => Instance.AppendIfExists = value; }
        public string[] ResultNames { get => Instance.ResultNames; }
        public void SetChannelEnabled(int ch, bool enabled) { Instance.SetChannelEnabled(ch, enabled); }
        /// <summary>
        /// The enum overload casts the channel by number and reaches the same wrapped method family
        /// as the int overload above.
        /// </summary>
        public void SetChannelEnabled(InputChannelIndex ch, bool enabled) { Instance.SetChannelEnabled((DalleVex.API.InputChannelIndex)ch, enabled); }
        public bool GetChannelEnabled(int ch) { return Instance.GetChannelEnabled(ch); }
        public bool GetChannelEnabled(InputChannelIndex ch) { return Instance.GetChannelEnabled((DalleVex.API.InputChannelIndex)ch); }
        /// <summary>
        /// resultName is forwarded unchanged. ResultNames lists the names the wrapped object
        /// reports.
        /// </summary>
        public void SetResultEnabled(string resultName, bool enabled) { Instance.SetResultEnabled(resultName, enabled); }
        public bool GetResultEnabled(string resultName) { return Instance.GetResultEnabled(resultName); }
    }
}
