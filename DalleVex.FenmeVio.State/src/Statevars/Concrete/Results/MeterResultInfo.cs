using System;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>What a meter data file holds: its name, the readings (in base units) and the axis they are shown on.</summary>
    public sealed class MeterResultInfo
    {
        public MeterResultInfo(string name, OmMeterDataChannelCollection data, AxisInfo axis, Version version)
        {
            Name = name;
            Data = data;
            Axis = axis;
            Version = version;
        }

        public string Name { get; }

        public OmMeterDataChannelCollection Data { get; }

        public AxisInfo Axis { get; }

        /// <summary>The version of the file's format.</summary>
        public Version Version { get; }
    }
}
