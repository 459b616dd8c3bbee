namespace DalleVex.Om.Common
{
    /// <summary>
    /// One meter reading read from a data file: the result's name, the unit text of the readings,
    /// one reading per channel with the channel's name, and the title the file gives the axis.
    /// </summary>
    public class ImportMeterResult
    {
        public ImportMeterResult(string name, string xUnit, double[] data, string[] channelNames)
        {
            Name = name;
            XUnit = xUnit;
            Data = data;
            ChannelNames = channelNames;
        }

        public string Name { get; }

        /// <summary>The unit of the readings as the file writes it.</summary>
        public string XUnit { get; }

        /// <summary>The readings, one per channel.</summary>
        public double[] Data { get; }

        public string[] ChannelNames { get; }

        public string XUnitTitle { get; set; }
    }
}
