using System;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>What an XY data file holds: its name, the data (in base units) and the axes it is shown on.</summary>
    public sealed class XYResultInfo
    {
        public XYResultInfo(string name, OmDataChannelCollectionList data, AxisInfo xAxis, AxisInfo yAxis, Version version)
        {
            Name = name;
            Data = data;
            XAxis = xAxis;
            YAxis = yAxis;
            Version = version;
        }

        public string Name { get; }

        public OmDataChannelCollectionList Data { get; }

        public AxisInfo XAxis { get; }

        public AxisInfo YAxis { get; }

        /// <summary>The version of the file's format.</summary>
        public Version Version { get; }
    }
}
